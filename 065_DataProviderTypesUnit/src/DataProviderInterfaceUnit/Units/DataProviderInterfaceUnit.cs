/*
 * Initializes the DataProviderInterfaceUnit unit on first use by making the System, provider,
 * item, IxreVo, TelriTix, expression-evaluator and data-provider-types unit initializers run in
 * the listed order, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace DataProviderInterfaceUnit.Units
{
    public sealed class DataProviderInterfaceUnit
    {
        static DataProviderInterfaceUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ProviderAndIdUnit.Units.ProviderAndIdUnit).TypeHandle);
            // ProviderAndIdUnit's initializer has already forced this unit, so this call only
            // guarantees it and does not run it a second time.
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TelriTix.Units.TelriTix).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
