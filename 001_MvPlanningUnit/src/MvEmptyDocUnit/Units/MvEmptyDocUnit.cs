/*
 * On first use of this class, the static initializers of System, CYVEVIAModelUnit and
 * DataModelTypes are forced in that order, and then an empty InitializeUnit hook runs.
 */
using Borland.Delphi;
using CYVEVIAModelUnit;
using DataModelTypes;

namespace MvEmptyDocUnit.Units
{
    public sealed class MvEmptyDocUnit
    {
        static MvEmptyDocUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEmptyDocUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// A private static TEmptyModel field that starts as null and is reachable only inside
            /// UnitTypes.
            /// </summary>
            private static TEmptyModel TEmptyModel;
        }
    }
}
