/*
 * Loading this class only calls an empty Initialization.
 */
namespace SieModelSortedListUnit.Units
{
    public sealed class SieModelSortedListUnit
    {
        static SieModelSortedListUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
