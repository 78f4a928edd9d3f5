/*
 * Initialises the unit that holds TJournalEntryFormMainFrame and TLedgerRowData. Its static
 * constructor forces, in order: the Delphi runtime; the VCL windowing, dialog, grid and
 * common-control units; an application events unit; the model-view units, including an endless
 * control; and the second frame viewer unit. It continues with the accounts-manager interface,
 * type, constants and utility units, Math and StrUtils, and the form units for account and
 * balance, choosing an account and the first journal entry id. The UI utilities unit comes after
 * those, and finally an empty Initialize.
 */
using AccountAndBalanceFormUnit.Units;
using AccountsManagerUIInterfaceUnit.Units;
using AccountsManagerUITypes.Units;
using AMUIUtilitiesUnit.Units;
using AMUtilitiesUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ChooseAccountFormUnit.Units;
using CSharpApplicationEventsUnit.Units;
using FirstJournalEntryIdFormUnit.Units;
using JournalEntryFormFrame2ViewerUnit.Units;
using JournalEntryFormMainFrameUnit.Units;
using CYVEVIAMessagesUnit.Units;
using MvEndlessControlUnit.Units;
using MvModelViewControlsUnit.Units;
using MvModelUnit.Units;
using MvViewUnit.Units;
using System;
using System.Windows.Forms;

namespace JournalEntryFormMainFrameUnit.Units
{
    public sealed class JournalEntryFormMainFrameUnit
    {
        /// <summary>
        /// RunClassConstructor runs each static constructor at most once. A call that reaches a
        /// type whose constructor is already running on the current thread returns at once, and
        /// that type stays partly initialised.
        /// </summary>
        static JournalEntryFormMainFrameUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormMainFrameUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            // This unit, the second frame viewer unit and the second frame unit name each other in
            // a loop: main frame, then frame 2 viewer, then frame 2, then main frame again.
            // Whichever of them is reached first finishes last, and the others see it before its
            // Initialize has run. Static state set in any of their Initialize methods therefore
            // must not be read by the others during start-up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormFrame2ViewerUnit.Units.JournalEntryFormFrame2ViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUITypes.Units.AccountsManagerUITypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit).TypeHandle);
            // The choose-account, first-journal-entry-id and UI utilities units come after the
            // strings, messages and form units their own constructors name. Those units are
            // already started when these constructors run here.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChooseAccountFormUnit.Units.ChooseAccountFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FirstJournalEntryIdFormUnit.Units.FirstJournalEntryIdFormUnit).TypeHandle);
            // Starting the UI utilities unit here runs its Initialize, which resets
            // TAMUIUtilities.RunningUnitTest to false, unless that unit was started earlier.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUIUtilitiesUnit.Units.AMUIUtilitiesUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; the static constructor calls it after every unit above. Anything added here sees
        /// those units initialised, except a unit caught in the loop described above.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Declares fields of the ledger row type and the main frame type, which references both
        /// from this unit class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TLedgerRowData TLedgerRowData;
            private TJournalEntryFormMainFrame TJournalEntryFormMainFrame;
        }
    }
}
