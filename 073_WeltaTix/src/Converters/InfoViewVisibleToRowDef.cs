using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WeltaTix.Converters
{
    [ValueConversion(typeof(Boolean), typeof(GridLength))]
    public class InfoViewVisibleToRowDef : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool boolValue = (bool)value;
            // Shown as Auto height when true; when false the row collapses to a fixed 25 pixels,
            // which leaves room for a header strip.
            return (boolValue ? new GridLength(1, GridUnitType.Auto) : new GridLength(25.0));
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
