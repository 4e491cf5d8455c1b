/*
 * Exposes seven region settings as display strings, each read straight from
 * CultureInfo.CurrentCulture or TimeZoneInfo.Local. The class keeps no state, so any instance
 * gives the same results and needs no setup. The Region page copies each property into its own
 * text block.
 */
using System;
using System.Globalization;

namespace WinPhoneInfo.Classes
{
    /// <summary>
    /// Reports the phone's region settings from the current culture and the local time zone;
    /// values are read fresh on every get.
    /// </summary>
    public class RegionInfo
    {
        public string RegionFormat
        {
            get
            {
                // The culture's display name, such as "English (United States)" for en-US.
                return CultureInfo.CurrentCulture.DisplayName;
            }
        }

        public string TimeZone
        {
            get
            {
                return TimeZoneInfo.Local.DisplayName;
            }
        }

        public string ShortDateFormat
        {
            get
            {
                // These four getters return format patterns rather than formatted dates or times;
                // en-US gives "M/d/yyyy" for the short date.
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }
        }

        public string LongDateFormat
        {
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
            }
        }

        public string ShortTimeFormat
        {
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            }
        }

        public string LongTimeFormat
        {
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            }
        }

        public string FirstDayOfWeek
        {
            get
            {
                // ToString gives the DayOfWeek enum name, such as "Sunday" or "Monday". It stays
                // in English whatever the culture.
                return CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.ToString();
            }
        }
    }
}
