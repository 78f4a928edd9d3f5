/*
 * Loading the class runs only an empty Initialization, so it sets up no state.
 */
using AccountIntervalUnit.Units;
using SieModelPart2Unit.Units;

namespace SieExtendedTypeInfoUnit.Units
{
    public sealed class SieExtendedTypeInfoUnit
    {
        static SieExtendedTypeInfoUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
