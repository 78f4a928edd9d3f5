/*
 * Static holder for the AMDbConvert_DanUnit unit: its type initializer forces the type
 * initializers of the units it lists, in list order, then calls Initialization, which does nothing
 * here.
 */
namespace AMDbConvert_DanUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class AMDbConvert_DanUnit
    {
        static AMDbConvert_DanUnit()
        {
            // The class itself comes first; its initializer is already running on this thread, so
            // that entry does not run it again.
            Type[] usedUnits = new Type[]
            {
                typeof(AMDbConvert_DanUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(AccountsManagerUnit.Units.AccountsManagerUnit),
                typeof(AccountsDbUnit.Units.AccountsDbUnit),
                typeof(AMConstantsUnit.Units.AMConstantsUnit),
                typeof(AMSQLUnit.Units.AMSQLUnit),
                typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit),
                typeof(Borland.Vcl.Units.ComObj),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit)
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
