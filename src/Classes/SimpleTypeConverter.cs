/*
 * Passes a bound value through Convert.ChangeType to the binding's target type in both directions,
 * using the current culture for number and date text. Values that ChangeType cannot convert make
 * it throw.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace WinPhoneInfo.Classes
{
    public class SimpleTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ChangeType(value, targetType, CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ChangeType(value, targetType, CultureInfo.CurrentCulture);
        }
    }
}
