/*
 * Initializes the ProviderAndIdUnit unit on first use by making the System and
 * DataProviderItemInterfaceUnit unit initializers run, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace ProviderAndIdUnit.Units
{
    public sealed class ProviderAndIdUnit
    {
        static ProviderAndIdUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ProviderAndIdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
