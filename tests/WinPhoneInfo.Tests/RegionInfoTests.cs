/*
 * Checks that the app's RegionInfo reports the current culture's display name, the local time
 * zone, date and time patterns and the first day of the week, taken from the culture in effect
 * when each property is read.
 */
using System;
using System.Globalization;
using WinPhoneInfo.Classes;
using Xunit;
using RegionInfo = WinPhoneInfo.Classes.RegionInfo;

namespace WinPhoneInfo.Tests
{
    public class RegionInfoTests
    {
        [Fact]
        public void ReportsTheFormatsOfTheCurrentCulture()
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            RegionInfo regionInfo = new RegionInfo();

            Assert.Equal(CultureInfo.CurrentCulture.DisplayName, regionInfo.RegionFormat);
            Assert.Equal(TimeZoneInfo.Local.DisplayName, regionInfo.TimeZone);
            Assert.Equal("M/d/yyyy", regionInfo.ShortDateFormat);
            Assert.Equal("dddd, MMMM d, yyyy", regionInfo.LongDateFormat);
            // Time patterns are only checked for an AM/PM designator and for seconds.
            Assert.Contains("tt", regionInfo.ShortTimeFormat);
            Assert.Contains("ss", regionInfo.LongTimeFormat);
            Assert.Equal("Sunday", regionInfo.FirstDayOfWeek);
        }

        [Fact]
        public void FollowsTheCultureWhenItChanges()
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            RegionInfo regionInfo = new RegionInfo();
            string english = regionInfo.RegionFormat;

            // Switching the culture after construction changes every reported value, including
            // Monday as the first day.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            Assert.NotEqual(english, regionInfo.RegionFormat);
            Assert.Equal("dd.MM.yyyy", regionInfo.ShortDateFormat);
            Assert.Equal("HH:mm", regionInfo.ShortTimeFormat);
            Assert.Equal("HH:mm:ss", regionInfo.LongTimeFormat);
            Assert.Equal("Monday", regionInfo.FirstDayOfWeek);
        }
    }
}
