/*
 * Initializes the DataProviderItemInterfaceUnit unit on first use by making its dependent unit
 * initializers run in the listed order, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace DataProviderItemInterfaceUnit.Units
{
    public sealed class DataProviderItemInterfaceUnit
    {
        static DataProviderItemInterfaceUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorStackUnit.Units.LoopIteratorStackUnit).TypeHandle);
            // LoopIteratorStackUnit has already forced this unit, so this call does not run its
            // initializer again.
            RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TelriTix.Units.TelriTix).TypeHandle);
            // TelriTix has already forced ProviderDefaultListUnit, so this call only guarantees
            // it.
            RuntimeHelpers.RunClassConstructor(typeof(ProviderDefaultListUnit.Units.ProviderDefaultListUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
