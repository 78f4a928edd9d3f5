/*
 * Start-up for the AMPeriodBalanceUnit unit, which lists balance, account, financial-year and
 * database units: its type initializer runs theirs first, in list order, then calls the empty
 * Initialization.
 */
namespace AMPeriodBalanceUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class AMPeriodBalanceUnit
    {
        static AMPeriodBalanceUnit()
        {
            // AccountsManagerUnit lists this unit, so when start-up begins there this list runs in
            // the middle of that one; no entry here names AccountsManagerUnit, so this unit never
            // waits on it directly.
            Type[] usedUnits = new Type[]
            {
                typeof(AMPeriodBalanceUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Controls),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(AccountsDbUnit.Units.AccountsDbUnit),
                typeof(AMConstantsUnit.Units.AMConstantsUnit),
                typeof(Borland.Vcl.Units.Types),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Variants),
                typeof(Borland.Vcl.Units.Db),
                typeof(AMAccountUnit.Units.AMAccountUnit),
                typeof(Borland.Vcl.Units.DateUtils),
                typeof(AMFinancialYearUnit.Units.AMFinancialYearUnit),
                typeof(AMMiscellaneousRoutinesUnit.Units.AMMiscellaneousRoutinesUnit),
                typeof(AMBalanceUnit.Units.AMBalanceUnit)
            };
            foreach (Type unit in usedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
