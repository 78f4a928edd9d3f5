/*
 * Initializes the DataUnit unit on first use by making the System unit initializer run and then
 * calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace DataUnit.Units
{
    public sealed class DataUnit
    {
        static DataUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
