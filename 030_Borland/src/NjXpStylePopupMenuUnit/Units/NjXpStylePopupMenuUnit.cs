/*
 * Loads the NjXpStylePopupMenuUnit unit: its static constructor makes the System, Messages, Forms,
 * ActnMan, XPActnCtrls, ActnMenus, Windows, Controls and Types units initialize in that order
 * before it calls the empty Initialization, and a private nested class names TNjXPStylePopupMenu.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace NjXpStylePopupMenuUnit.Units
{
    /// <summary>14-2-2004  More TActionMenus.  One that works from Delphi 5 and up</summary>
    public sealed class NjXpStylePopupMenuUnit
    {
        public static void Initialization()
        {
        }

        /// <summary>
        /// Its single static field is private and never assigned here, so it stays null.
        /// </summary>
        private static class TypeReferences
        {
            private static TNjXPStylePopupMenu TNjXPStylePopupMenu;
        }

        /// <summary>
        /// Runs at most once, before first use of the class; a unit whose class constructor has
        /// already run, from here or from another unit, is not initialized again by
        /// RunClassConstructor.
        /// </summary>
        static NjXpStylePopupMenuUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXpStylePopupMenuUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnMan).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XPActnCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnMenus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Initialization();
        }
    }

}
