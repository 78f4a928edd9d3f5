/*
 * Turns a bool into a brush for bindings: true gives the reddish brush defined below, and false
 * gives black.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace WeltaTix.Converters
{
    [ValueConversion(typeof(bool), typeof(System.Windows.Media.Brush))]
    public class BoolToColorConverter : IValueConverter
    {
        //Converter
        public object Convert(
            object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast throws if the bound value is null or not a bool.
            bool isError = (bool) value;

            if (isError)
            {
                //#FFD9522C RGB is 217, 82, 44
                object result = System.Windows.Media.ColorConverter.ConvertFromString("#FFD9522C");

                return new System.Windows.Media.SolidColorBrush((Color) result);
            }
            else
            {
                return new SolidColorBrush(Colors.Black);
            }
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value converts back to false.
            return false;
        }
    }
}
