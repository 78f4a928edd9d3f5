using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WeltaTix.Converters
{
    public class LevelConverter : DependencyObject, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any bad input, such as a null, too few values or the wrong boxed types, falls into
            // the catch and yields 0.
            try
            {
                int itemLevel = (int)values[0];
                double width = (double)values[1];
                // Level 3 with a width of 12.5 gives 37.5.
                return width * itemLevel;
            }
            catch
            {
                return 0;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
