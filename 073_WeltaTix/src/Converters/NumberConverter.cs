/*
 * Formats numbers for display with thousands separators, using a copy of the current UI culture's
 * number format whatever the variable is named.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;

namespace WeltaTix.Converters
{
    [ValueConversion(typeof(Object), typeof(string))]
    public class NumberConverter : IValueConverter
    {
        public object Convert(
            object value, Type targetType, 
            object parameter, CultureInfo culture)
        {
            System.Globalization.NumberFormatInfo swedishNumberFormat = (System.Globalization.NumberFormatInfo)CultureInfo.CurrentUICulture.NumberFormat.Clone();

            // Decimals and doubles get two decimals and ints none: with an en-US format, 1234.5
            // becomes "1,234.50" and 1234 becomes "1,234". Any other value, including null or a
            // long, yields the boxed int 0.
            if (value is decimal)
                return ((decimal)value).ToString("#,0.00", swedishNumberFormat);
            else if (value is double)
                return ((double)value).ToString("#,0.00", swedishNumberFormat);
            else if (value is int)
                return ((int)value).ToString("#,0", swedishNumberFormat);
            else
                return 0;
        }

        public object ConvertBack(
            object value, Type targetType, 
            object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
