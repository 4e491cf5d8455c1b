/*
 * Formats a bound value with a composite format string passed as the converter parameter. For
 * example, parameter "{0:N0} MB" with value 1024 gives "1,024 MB" under an English current
 * culture.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WinPhoneInfo.Classes
{
    public class StringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // When both are null the result is empty text; a null parameter on its own falls back
            // to the value's own ToString.
            if (parameter == null && value == null)
            {
                return string.Empty;
            }
            if (parameter == null)
            {
                return value.ToString();
            }
            return string.Format(CultureInfo.CurrentCulture, parameter.ToString(), value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
