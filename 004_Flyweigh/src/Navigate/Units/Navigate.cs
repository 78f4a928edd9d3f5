/*
 * Gives vertical position tests for navigation: IsAbove and IsBelow compare a test Y against a
 * target Y, and a smaller Y counts as above. The static constructor calls Initialization, which is
 * empty.
 */
using Navigate.Units;

namespace Navigate.Units
{
    public sealed class Navigate
    {
        static Navigate()
        {
            Initialization();
        }

        /// <summary>
        /// The comparison is strict: with TargetY 100, a TestY of 99 is above, while 100 is neither
        /// above nor below.
        /// </summary>
        internal static bool IsAbove(int TargetY, int TestY)
        {
            var Result = default(bool);
            Result = TestY < TargetY;
            return Result;
        }

        internal static bool IsBelow(int TargetY, int TestY)
        {
            var Result = default(bool);
            Result = TestY > TargetY;
            return Result;
        }

        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TSelectableObj TSelectableObj = default;
            private static TSelectableControlList TSelectableControlList = default;
            private static TDistanceTestFunct TDistanceTestFunct = default;
            private static TNavigator TNavigator = default;
        }
    }
}
