/*
 * Sets up static state for button-related types: the static constructor calls Initialization,
 * which is empty, before the class is first used. The nested private class declares one
 * default-valued field for each listed type, and only code inside that class can reach them.
 */
using CtlBtn.Units;

namespace CtlBtn.Units
{
    public sealed class CtlBtn
    {
        /// <summary>
        /// Runs at most once, before any static member of CtlBtn is first accessed.
        /// </summary>
        static CtlBtn()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TButtonKind TButtonKind = default;
            private static TButtonStyle TButtonStyle = default;
            private static TButtonCtrl TButtonCtrl = default;
            private static TSpeedCtrl TSpeedCtrl = default;
            private static TBitBtnCtrl TBitBtnCtrl = default;
            private static TVerticalAlignIndex TVerticalAlignIndex = default;
            private static THorisontalAlignIndex THorisontalAlignIndex = default;
            private static TEndlessHeaderCtrl TEndlessHeaderCtrl = default;
            private static TGetIdentFunc TGetIdentFunc = default;
        }
    }
}
