/*
 * Turns a bound string or Uri into a BitmapImage for XAML bindings. Any other value type throws
 * NotSupportedException, and so does every attempt to convert back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace WinPhoneInfo.Classes
{
    public class BitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                // A string may be either a relative or an absolute path, so both kinds of address
                // produce an image.
                return new BitmapImage(new Uri((string)value, UriKind.RelativeOrAbsolute));
            }
            if (value is Uri)
            {
                return new BitmapImage((Uri)value);
            }
            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
