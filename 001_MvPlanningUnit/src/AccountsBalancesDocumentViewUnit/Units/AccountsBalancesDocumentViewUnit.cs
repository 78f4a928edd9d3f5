/*
 * Runs the one-time set-up for the accounts-balances document view when the runtime first
 * initializes this type. The static constructor forces the class constructors of its dependency
 * units to run in a fixed order. It then hands its Finalization method to the Delphi System unit
 * as a finalization callback. Last, it registers a new TAccountsBalancesErrorHandler with the
 * error seeker from ErrorRegistrationUnit. Nothing here runs again after that first
 * initialization, unless RegisterErrorHandler is called directly.
 */
using System;

namespace AccountsBalancesDocumentViewUnit.Units
{
    /// <summary>Ported one-time initialization from Delphi unit AccountsBalancesDocumentViewUnit.</summary>
    public sealed class AccountsBalancesDocumentViewUnit
    {
        // Initialization declarations
        internal static string CheckOpeningS;
        /// <summary>
        /// Both strings are internal, so any type in the same assembly can read or replace them; as
        /// reference-typed statics they hold null until something assigns them.
        /// </summary>
        internal static string CheckClosingS;

        /// <summary>
        /// The runtime runs this constructor at most once, before the first use of any static
        /// member of this type, and on a single thread. If it throws, the type is marked failed and
        /// every later access raises TypeInitializationException. RunClassConstructor on this same
        /// type, while its own constructor is in progress on this thread, returns at once without
        /// running it a second time.
        /// </summary>
        static AccountsBalancesDocumentViewUnit()
        {
            // Ensure dependency units are initialized before this unit body runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsBalancesDocumentViewUnit).TypeHandle);
            // Each RunClassConstructor call runs that type's static constructor if it has not run
            // yet and does nothing if it already has, so the order of these calls is the order in
            // which the dependencies initialize. A unit whose initialization reads another unit's
            // static state must stay below that unit. If a dependency's constructor forces this
            // type again on the same thread, the runtime returns without waiting, and that
            // dependency sees this type's statics in their default values.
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenmeNo.Units.RenmeNo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Project units are interleaved with the VCL units, not grouped, so moving a line can
            // change which unit initializes first. For example, ErrorRegistrationUnit must come
            // before this constructor's final step, and it does, well above the end of the list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMFinancialYearComboBoxUnit.Units.AMFinancialYearComboBoxUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIComponents.Units.AccountsManagerUIComponents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupViewerUnit.Units.AccountGroupViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesViewerUnit.Units.JournalEntriesViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryViewerUnit.Units.AccountLedgerEntryViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UnknownLedgerEntriesViewUnit.Units.UnknownLedgerEntriesViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            // ErrorRegistrationUnit is initialized here so that TRegisterErrorSeeker is ready when
            // RegisterErrorHandler runs after the whole list has finished.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit.Units.DataProviderUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            // AccountsBalancesUnit and PrintAccountsBalancesUnit below are both initialized before
            // this type's own body runs, so code reached from RegisterErrorHandler can use their
            // static state.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsBalancesUnit.Units.AccountsBalancesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(COAInfoFormUnit.Units.COAInfoFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ControlUtilsUnit.Units.ControlUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintAccountsBalancesUnit.Units.PrintAccountsBalancesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChangeAccountNoDlgUnit.Units.ChangeAccountNoDlgUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NoTextImportFormUnit.Units.NoTextImportFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
            // This is the last dependency. From here on every listed unit has finished its static
            // initialization. The finalization callback is registered before RegisterErrorHandler
            // runs, so if the registration throws, the callback has already been handed over even
            // though this type then fails to initialize.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);

            // Register finalization callback (Delphi finalization section)
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(AccountsBalancesDocumentViewUnit.Finalization));

            // Run unit initialization body
            AccountsBalancesDocumentViewUnit.RegisterErrorHandler();
        }

        /// <summary>Ported from Delphi finalization section.</summary>
        public static void Finalization()
        {
        }

        // Procedures
        public static void RegisterErrorHandler()
        {
            // Builds a new TAccountsBalancesErrorHandler on each call and passes it to whatever
            // GetInstance returns. The static constructor calls this once. Because the method is
            // public, each direct call registers one more new handler instance in addition.
            ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().Register(new TAccountsBalancesErrorHandler());
        }

        // Classes
        private static class AccountsBalancesFrameHolder
        {
            /// <summary>
            /// The field is private to a static nested class, so only code inside
            /// AccountsBalancesFrameHolder can reach it. Like any reference-typed static it starts
            /// as null, and the field name is spelled the same as its type.
            /// </summary>
            private static TAccountsBalancesFrame TAccountsBalancesFrame;
        }
    }
}
