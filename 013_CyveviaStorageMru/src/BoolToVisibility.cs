/*
 * Converts a bool binding value to WPF Visibility, mapping true to Visible and false to Collapsed,
 * so a hidden element takes no layout space; converting back treats only Visible as true and both
 * Hidden and Collapsed as false.
 */
using System;
using System.Windows.Data;

namespace Cyvevia.Storage.Mru
{
    [ValueConversion(typeof(bool), typeof(System.Windows.Visibility))]
    public class BoolToVisibility : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast throws when the value is null or not a bool.
            bool boolValue = (bool)value;
            if (boolValue)
            {
                return System.Windows.Visibility.Visible;
            }
            else
            {
                return System.Windows.Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Windows.Visibility visibility = (System.Windows.Visibility)value;
            if (visibility == System.Windows.Visibility.Visible)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
