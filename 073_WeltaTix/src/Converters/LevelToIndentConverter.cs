using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace WeltaTix.Converters
{
    public class LevelToIndentConverter : System.Windows.Data.IValueConverter
    {
        private const double CIndentSize = 19.0;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Level 2 becomes a left margin of 38 pixels; the value must be a boxed int or the
            // unboxing cast throws.
            return new Thickness((int)value * CIndentSize, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
