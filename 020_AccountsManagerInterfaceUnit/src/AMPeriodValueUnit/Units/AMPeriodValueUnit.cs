/*
 * Start-up for the AMPeriodValueUnit unit: its type initializer first runs those of the listed
 * units, among them Math, DateUtils and the database query unit, then calls Initialization, which
 * does nothing.
 */
namespace AMPeriodValueUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class AMPeriodValueUnit
    {
        static AMPeriodValueUnit()
        {
            Type[] usedUnits = new Type[]
            {
                typeof(AMPeriodValueUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Contnrs),
                typeof(Borland.Vcl.Units.Math),
                typeof(Borland.Vcl.Units.Variants),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(AccountsDbUnit.Units.AccountsDbUnit),
                typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.DateUtils)
            };
            // Order matters only where a later unit's start-up uses an earlier one;
            // RunClassConstructor skips any type already initialized.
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
