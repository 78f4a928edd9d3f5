/*
 * The static constructor runs Initialization, which is empty, before first use. The nested class
 * holds one default-valued field of TDelfViewModalForm.
 */
using DelfViewModalFormUnit.Units;

namespace DelfViewModalFormUnit.Units
{
    public sealed class DelfViewModalFormUnit
    {
        static DelfViewModalFormUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TDelfViewModalForm TDelfViewModalForm = default;
        }
    }
}
