/*
 * Initialises the accounts-manager UI component units and registers their component classes with
 * the VCL design-time palette. The static constructor starts the runtime and Classes units, then
 * every unit that supplies a registered class. Register is a separate call that initialisation
 * never makes, and it finds those units ready. It passes one palette page name and an array built
 * from eleven component classes to Classes.RegisterComponents.
 */
using AccountGroupViewerUnit.Units;
using AccountLedgerEntryViewerUnit.Units;
using AccountTypeComboBoxUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using JournalEntryFormFrame2ViewerUnit.Units;
using JournalEntryFormMainFrameViewerUnit.Units;
using System.Windows.Forms;
using UnknownLedgerEntriesViewUnit.Units;

namespace AccountsManagerUIRegisterComponentsUnit.Units
{
    public sealed class AccountsManagerUIRegisterComponentsUnit
    {
        /// <summary>
        /// An explicit static constructor runs before any static member is first used. The first
        /// call to Register therefore triggers this whole chain before the array below is built.
        /// </summary>
        static AccountsManagerUIRegisterComponentsUnit(){
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIRegisterComponentsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIComponents.Units.AccountsManagerUIComponents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountTypeComboBoxUnit.Units.AccountTypeComboBoxUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMFinancialYearComboBoxUnit.Units.AMFinancialYearComboBoxUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMPeriodComboBoxUnit.Units.AMPeriodComboBoxUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupViewerUnit.Units.AccountGroupViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryViewerUnit.Units.AccountLedgerEntryViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesViewerUnit.Units.JournalEntriesViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountViewerContainerUnit.Units.AccountViewerContainerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormMainFrameViewerUnit.Units.JournalEntryFormMainFrameViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormFrame2ViewerUnit.Units.JournalEntryFormFrame2ViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UnknownLedgerEntriesViewUnit.Units.UnknownLedgerEntriesViewUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Whoever installs the components must invoke this, because neither the static constructor
        /// nor Initialize calls it. Each array element is read from a member of one of the eleven
        /// component classes. To add a component, append an entry from its class to the array and
        /// add its unit to the static constructor so that it is initialised first.
        /// </summary>
        public static void Register()
        {
            Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA Finance", new Borland.Delphi.__na21253d601aa31a4612b438b[] {AccountTypeComboBoxUnit.TAccountTypeComboBox.n.gs, AMFinancialYearComboBoxUnit.TAMFinancialYearComboBox.aw.ia, AMPeriodComboBoxUnit.TAMPeriodComboBox.av.hz, AccountsManagerUIComponents.TAccountsListComponent.au.hy, AccountGroupViewerUnit.TAccountGroupViewer.x.hc, AccountLedgerEntryViewerUnit.TAccountLedgerEntryViewer.ah.hm, JournalEntriesViewerUnit.TJournalEntriesViewer.bb.ig, AccountViewerContainerUnit.TAccountViewerContainer.bc.ih, JournalEntryFormMainFrameViewerUnit.TJournalEntryFormMainFrameViewer.bl.ir, JournalEntryFormFrame2ViewerUnit.TJournalEntryFormFrame2Viewer.bh.im, UnknownLedgerEntriesViewUnit.TUnknownLedgerEntriesViewer.m.gr});
        }
        /// <summary>
        /// Empty; it runs last in the static constructor, after every listed unit is initialised.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
