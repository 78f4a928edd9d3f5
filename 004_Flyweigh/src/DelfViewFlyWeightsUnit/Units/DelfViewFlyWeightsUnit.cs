/*
 * The static constructor runs Initialization, which is empty, before first use. The nested class
 * holds one default-valued field of TDelfViewFlyWeights.
 */
using DelfViewFlyWeightsUnit.Units;

namespace DelfViewFlyWeightsUnit.Units
{
    public sealed class DelfViewFlyWeightsUnit
    {
        static DelfViewFlyWeightsUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TDelfViewFlyWeights TDelfViewFlyWeights = default;
        }
    }
}
