/*
 * Start-up for the AMLedgerEntryUnit unit: the type initializer walks its list of units, runs each
 * one's type initializer if it has not run yet, then calls Initialization, which is empty.
 */
namespace AMLedgerEntryUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class AMLedgerEntryUnit
    {
        static AMLedgerEntryUnit()
        {
            // AMJournalEntryUnit lists this unit too; whichever of the two is touched first starts
            // the other, which then finds the first still in progress and carries on without it.
            Type[] usedUnits = new Type[]
            {
                typeof(AMLedgerEntryUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Contnrs),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Db),
                typeof(Borland.Vcl.Units.IniFiles),
                typeof(SortedInterfaceListUnit.Units.SortedInterfaceListUnit),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(AccountsDbUnit.Units.AccountsDbUnit),
                typeof(AMConstantsUnit.Units.AMConstantsUnit),
                typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit),
                typeof(Borland.Vcl.Units.Variants),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Windows),
                typeof(AMMiscellaneousRoutinesUnit.Units.AMMiscellaneousRoutinesUnit),
                typeof(HighestUsedUniqueIdsUnit.Units.HighestUsedUniqueIdsUnit),
                typeof(AMJournalEntryUnit.Units.AMJournalEntryUnit),
                typeof(AMAccountingObjectUnit.Units.AMAccountingObjectUnit),
                typeof(AMPeriodUnit.Units.AMPeriodUnit),
                typeof(AccountsDBCacheUnit.Units.AccountsDBCacheUnit),
                typeof(AMBalanceUnit.Units.AMBalanceUnit)
            };
            foreach (Type unit in usedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            // Runs only after every listed unit has been visited, so start-up work placed in
            // Initialization can rely on them, except AMJournalEntryUnit when that unit was the
            // one that started first.
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
