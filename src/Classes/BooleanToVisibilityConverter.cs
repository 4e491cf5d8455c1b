/*
 * Maps a bound bool to Visible or Collapsed and back, treating a null source like false so the
 * element stays hidden.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace WinPhoneInfo.Classes
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Visibility.Collapsed;
            }
            // A non-null value that is not a bool makes this unboxing cast throw
            // InvalidCastException.
            bool b = (bool)value;

            return b ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            Visibility visibility = (Visibility)value;

            // Only Visible converts back to true; Collapsed gives false.
            return visibility == Visibility.Visible;
        }
    }
}
