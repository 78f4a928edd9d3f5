/*
 * Start-up for the AMJournalEntryUnit unit: the type initializer makes sure each listed unit's
 * type initializer has run, one by one in list order, and then calls the empty Initialization.
 */
namespace AMJournalEntryUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class AMJournalEntryUnit
    {
        static AMJournalEntryUnit()
        {
            // AMLedgerEntryUnit and AccountsManagerUnit both list this unit in turn; when one of
            // them is reached from here, its entry for this unit is skipped because this
            // initializer is already under way, so that unit finishes before this one does.
            Type[] usedUnits = new Type[]
            {
                typeof(AMJournalEntryUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Controls),
                typeof(SortedInterfaceListUnit.Units.SortedInterfaceListUnit),
                typeof(AMConstantsUnit.Units.AMConstantsUnit),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(AMMiscellaneousRoutinesUnit.Units.AMMiscellaneousRoutinesUnit),
                typeof(AccountsDbUnit.Units.AccountsDbUnit),
                typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit),
                typeof(Borland.Vcl.Units.Variants),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.StrUtils),
                typeof(Borland.Vcl.Units.Db),
                typeof(AccountsManagerUnit.Units.AccountsManagerUnit),
                typeof(HighestUsedUniqueIdsUnit.Units.HighestUsedUniqueIdsUnit),
                typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit),
                typeof(AMLedgerEntryUnit.Units.AMLedgerEntryUnit),
                typeof(AMPeriodUnit.Units.AMPeriodUnit),
                typeof(AMBalanceUnit.Units.AMBalanceUnit),
                typeof(MakeJournalEntryIdsUniqueUnit.Units.MakeJournalEntryIdsUniqueUnit)
            };
            foreach (Type unit in usedUnits)
            {
                // RunClassConstructor does nothing for a type already initialized, so units shared
                // with other lists start up only once.
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
