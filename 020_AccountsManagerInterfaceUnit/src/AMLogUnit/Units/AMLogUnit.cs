/*
 * Start-up for the AMLogUnit unit: runs the type initializers of itself and its four listed
 * dependencies in list order, then the empty Initialization.
 */
namespace AMLogUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class AMLogUnit
    {
        static AMLogUnit()
        {
            Type[] usedUnits = new Type[]
            {
                typeof(AMLogUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Controls),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit)
            };
            // Each call returns at once for a unit already started.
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
