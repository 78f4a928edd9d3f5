/*
 * Start-up and shutdown for the accounts manager package. The type initializer runs the type
 * initializers of a long list of units in order, hands Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75, and then runs Initialization, which
 * registers a model-manager creator and a storage entry under fixed keys. Finalization undoes both
 * registrations and frees the list held in TAMStorageReadEntry.FCurrentlyReadingStorageUnit.
 */
namespace AccountsManagerUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using NorteTo;
    using StorageEntryFactoryUnit;

    public sealed class AccountsManagerUnit
    {
        static AccountsManagerUnit()
        {
            // AMJournalEntryUnit lists this unit back; if start-up begins here, that unit
            // completes first and its Initialization runs before this one's, while these
            // registrations are not yet in place.
            Type[] usedUnits = new Type[]
            {
                typeof(AccountsManagerUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Forms),
                typeof(StorageTypes.Units.StorageTypes),
                typeof(DataModelTypes.Units.DataModelTypes),
                typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit),
                typeof(Borland.Vcl.Units.XmlIntf),
                typeof(TorvaVio.Units.TorvaVio),
                typeof(PelviZo.Units.PelviZo),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(AMConstantsUnit.Units.AMConstantsUnit),
                typeof(AccountsDbUnit.Units.AccountsDbUnit),
                typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit),
                typeof(AMNotifierUnit.Units.AMNotifierUnit),
                typeof(ExportLedgerEntriesUnit.Units.ExportLedgerEntriesUnit),
                typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit),
                typeof(Borland.Vcl.Units.Variants),
                typeof(Borland.Vcl.Units.Contnrs),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Db),
                typeof(Borland.Vcl.Units.StrUtils),
                typeof(Borland.Vcl.Units.DateUtils),
                typeof(AMMiscellaneousRoutinesUnit.Units.AMMiscellaneousRoutinesUnit),
                typeof(AMAccountUnit.Units.AMAccountUnit),
                typeof(AMFinancialYearUnit.Units.AMFinancialYearUnit),
                typeof(AMPeriodUnit.Units.AMPeriodUnit),
                typeof(AMJournalUnit.Units.AMJournalUnit),
                typeof(AMJournalEntryUnit.Units.AMJournalEntryUnit),
                typeof(AMJournalEntryOriginUnit.Units.AMJournalEntryOriginUnit),
                typeof(AMLedgerEntryUnit.Units.AMLedgerEntryUnit),
                typeof(AMBalanceUnit.Units.AMBalanceUnit),
                typeof(AMAccountingObjectBalanceUnit.Units.AMAccountingObjectBalanceUnit),
                typeof(AMAccountingObjectUnit.Units.AMAccountingObjectUnit),
                typeof(AMAccountingObjectTypeUnit.Units.AMAccountingObjectTypeUnit),
                typeof(HighestUsedUniqueIdsUnit.Units.HighestUsedUniqueIdsUnit),
                typeof(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit),
                typeof(MakeJournalEntryIdsUniqueUnit.Units.MakeJournalEntryIdsUniqueUnit),
                typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit),
                typeof(AccountsDBCacheUnit.Units.AccountsDBCacheUnit),
                typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
                typeof(NorteTo.Units.NorteTo),
                typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit),
                typeof(AccountListReportUnit.Units.AccountListReportUnit),
                typeof(SortedObjectListUnit.Units.SortedObjectListUnit),
                typeof(AMDbUtilsUnit.Units.AMDbUtilsUnit),
                typeof(AMPeriodBalanceUnit.Units.AMPeriodBalanceUnit),
                typeof(AccountIntervalUnit.Units.AccountIntervalUnit)
            };
            foreach (Type unit in usedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            // Finalization is passed on only after every listed unit has been visited and before
            // Initialization runs.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            Initialization();
        }

        /// <summary>
        /// The key text and TAccountsManager.ClassRef.Instance must match those used in
        /// Initialization for the unregister calls to reach the same registrations.
        /// </summary>
        public static void Finalization()
        {
            TStorageEntryFactory.UnregisterEntry("accounts-manager-package");
            TMEPModelManagerFactory.UnregisterModelManager(
                TAccountsManager.ClassRef.Instance);
            // A ref object argument needs a variable typed exactly as object, so the field goes
            // through the local en.
            object en = TAMStorageReadEntry.FCurrentlyReadingStorageUnit;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref en);
            // FreeAndNil leaves en null and as on null gives null, so the field ends up null and a
            // later read sees no list rather than a freed one.
            TAMStorageReadEntry.FCurrentlyReadingStorageUnit =
                en as Borland.Vcl.TObjectList;
        }

        /// <summary>
        /// The model manager is registered before the storage entry, and Finalization removes them
        /// in the opposite order; both keys must stay in step with Finalization.
        /// </summary>
        public static void Initialization()
        {
            TMEPModelManagerFactory.RegisterModelManager(
                TAccountsManager.ClassRef.Instance, new TAMModelManagerCreator());
            TStorageEntryFactory.RegisterEntry("accounts-manager-package",
                TAMStorageReadEntry.ClassRef.Instance);
        }
    }
}
