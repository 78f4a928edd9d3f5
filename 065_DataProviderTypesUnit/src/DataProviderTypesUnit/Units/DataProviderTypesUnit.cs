/*
 * Initializes the DataProviderTypesUnit unit on first use by filling the sort-order name table and
 * then making the System, IxreVo, expression-evaluator and sorted-list unit initializers run.
 */
using System.Runtime.CompilerServices;

namespace DataProviderTypesUnit.Units
{
    public sealed class DataProviderTypesUnit
    {
        public static readonly string[] TDataProviderSortOrderString;

        static DataProviderTypesUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit).TypeHandle);
            // The table is filled before the other units are forced, so it already exists if any
            // of their initializers reads it.
            TDataProviderSortOrderString = new string[] { "no-sorting", "increasing", "decreasing" };
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
