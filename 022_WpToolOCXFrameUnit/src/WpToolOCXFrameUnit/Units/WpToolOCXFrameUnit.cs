/*
 * Converts centimetres to whole twips at 566.929 twips per centimetre.
 */
using System;

namespace WpToolOCXFrameUnit.Units
{
    public sealed class WpToolOCXFrameUnit
    {
        internal static int WPCentimeterToTwips(double value)
        {
            int result;
            double value2 = value * 566.929;
            // Example: 2.5 gives 1417.3225, which rounds to 1417; the checked conversion to long
            // throws OverflowException when out of range.
            result = (int)checked((long)Math.Round(value2));
            return result;
        }

    }
}
