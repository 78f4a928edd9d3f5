/*
 * Initialises the unit holding TFirstJournalEntryIdForm. The static constructor forces the Delphi
 * runtime and the VCL windowing, dialog and control units, then the messages and UI strings units,
 * and finally calls an empty Initialize. The text and message units are started after the VCL
 * units rather than before them.
 */
using AccountsManagerUIStrings.Units;
using AMUIConstantsUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using FirstJournalEntryIdFormUnit.Units;
using CYVEVIAMessagesUnit.Units;
using System.Windows.Forms;

namespace FirstJournalEntryIdFormUnit.Units
{
    public sealed class FirstJournalEntryIdFormUnit
    {
        /// <summary>
        /// Each listed type's static constructor runs at most once per process. Units already
        /// started elsewhere, such as SysUtils, are not rerun; the call only guarantees they are
        /// ready here.
        /// </summary>
        static FirstJournalEntryIdFormUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FirstJournalEntryIdFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; the static constructor calls it only after the messages and strings units are
        /// initialised.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Holds a TFirstJournalEntryIdForm field, which ties the form type to this unit class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TFirstJournalEntryIdForm TFirstJournalEntryIdForm;
        }
    }
}
