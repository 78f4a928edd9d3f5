/*
 * Initializes the LoopIteratorInterfaceUnit unit on first use by making the System, IxreVo,
 * expression-evaluator and data-provider-types unit initializers run, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace LoopIteratorInterfaceUnit.Units
{
    public sealed class LoopIteratorInterfaceUnit
    {
        static LoopIteratorInterfaceUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            // After this call, DataProviderTypesUnit's sort-order name table is filled.
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
