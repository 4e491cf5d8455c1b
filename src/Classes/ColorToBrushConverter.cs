/*
 * Produces a SolidColorBrush from a bound Color or from a hex string in AARRGGBB form with an
 * optional leading '#'. A null value gives a fully transparent brush. Other types, and converting
 * back, throw NotSupportedException.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;

namespace WinPhoneInfo.Classes
{
    public class ColorToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // Alpha 0 makes the brush invisible, so a null binding paints nothing rather than
                // black.
                return new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
            }
            // The as-cast gives null for any value that is not a Color, so strings fall through to
            // the next check.
            Color? c = value as Color?;

            if (c.HasValue)
            {
                return new SolidColorBrush(c.Value);
            }
            if (value is string)
            {
                return new SolidColorBrush(Parse((string)value));
            }
            throw new NotSupportedException("ColorToBurshConverter only supports converting from Color and String");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        private static Color Parse(string color)
        {
            // Reads four two-digit hex pairs in alpha, red, green, blue order. For example
            // "#FF336699" gives offset 1, then a=255, r=51, g=102, b=153. A string that is too
            // short makes Substring throw ArgumentOutOfRangeException, non-hex digits make
            // Byte.Parse throw FormatException, and characters after the eighth digit are ignored.
            int offset = color.StartsWith("#") ? 1 : 0;
            byte a = Byte.Parse(color.Substring(0 + offset, 2), NumberStyles.HexNumber);
            byte r = Byte.Parse(color.Substring(2 + offset, 2), NumberStyles.HexNumber);
            byte g = Byte.Parse(color.Substring(4 + offset, 2), NumberStyles.HexNumber);
            byte b = Byte.Parse(color.Substring(6 + offset, 2), NumberStyles.HexNumber);

            return Color.FromArgb(a, r, g, b);
        }
    }
}
