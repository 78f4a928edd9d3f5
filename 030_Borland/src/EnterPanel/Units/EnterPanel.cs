/*
 * Brings up the EnterPanel unit: its static constructor makes the class constructors of the Delphi
 * System unit and of the VCL units Messages, SysUtils, Classes, Controls, ExtCtrls, CheckLst,
 * Windows, StdCtrls, Dialogs and Forms run in that order, then calls Initialization, whose body is
 * empty. The one type the class names is TEnterPanel, through a private nested class.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace EnterPanel.Units
{
    /// <summary>Enter COM port numbers one at a time</summary>
    public sealed class EnterPanel
    {
        public static void Initialization()
        {
        }

        private static class TypeReferences
        {
            /// <summary>
            /// The field is private and never assigned in this class, so it stays null.
            /// </summary>
            private static TEnterPanel TEnterPanel;
        }

        /// <summary>
        /// The runtime runs this once, before the class is first used; RunClassConstructor starts a
        /// listed type's constructor only if it has not run yet, so units already set up elsewhere
        /// are not initialized again.
        /// </summary>
        static EnterPanel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EnterPanel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            Initialization();
        }
    }
}
