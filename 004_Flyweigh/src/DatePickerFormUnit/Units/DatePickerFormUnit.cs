/*
 * Holds a form reference and a handle that the whole assembly can reach. Both start empty, and the
 * static constructor calls Initialization, which is empty.
 */
using System;
using DatePickerFormUnit.Units;

namespace DatePickerFormUnit.Units
{
    public sealed class DatePickerFormUnit
    {
        internal static TDatePickerForm Frm = default;
        /// <summary>
        /// IntPtr.Zero means that no handle is held yet.
        /// </summary>
        internal static IntPtr Hook = IntPtr.Zero;

        static DatePickerFormUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TDatePickerForm TDatePickerForm = default;
        }
    }
}
