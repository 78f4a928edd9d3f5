using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WeltaTix.Converters
{
    [ValueConversion(typeof(DateTime), typeof(String))]
    public class DateToString : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime dateTimeValue = (DateTime)value;
            // Only the year 1899 is treated as "no date", together with the MinValue and MaxValue
            // sentinels; those dates show as an empty string.
            return (dateTimeValue > DateTime.MinValue && dateTimeValue < DateTime.MaxValue && dateTimeValue.Year != 1899) ? ((DateTime)value).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern) : "";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
