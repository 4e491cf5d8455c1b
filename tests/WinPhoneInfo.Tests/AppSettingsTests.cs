/*
 * Tests AppSettings against IsolatedStorageSettings.ApplicationSettings, a single static store
 * that every AppSettings instance shares. Values written in one test remain for the next, which is
 * why each test works from current values or restores what it changed.
 */
using System;
using System.IO.IsolatedStorage;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class AppSettingsTests
    {
        [Fact]
        public void AFavouriteSetThroughOneAppSettingsIsReadThroughAnother()
        {
            // The test reads the current values and changes them, so it holds whatever earlier
            // runs stored; a stored item 2 becomes (2 + 1) % 3 = 0.
            int next = (new AppSettings().MainPanoramaDefaultItemSetting + 1) % 3;
            bool favourite = !new AppSettings().WiFiEnabledFavsToggleButtonSetting;

            AppSettings page = new AppSettings();
            page.MainPanoramaDefaultItemSetting = next;
            page.WiFiEnabledFavsToggleButtonSetting = favourite;

            Assert.Equal(next, new AppSettings().MainPanoramaDefaultItemSetting);
            Assert.Equal(favourite, new AppSettings().WiFiEnabledFavsToggleButtonSetting);
        }

        [Fact]
        public void AnUnsetValueReadsAsItsDefaultWithoutBeingStored()
        {
            AppSettings appSettings = new AppSettings();

            // When nothing is stored, the airplane-mode favourite defaults to true and peak memory
            // to false. The Contains check shows that reading a default does not add the key.
            Assert.True(appSettings.AirplaneModeFavsToggleButtonSetting);
            Assert.False(appSettings.PeakMemoryUsageFavsToggleButtonSetting);
            Assert.False(IsolatedStorageSettings.ApplicationSettings.Contains("AirplaneModeFavsToggleButtonSetting"));
        }

        [Fact]
        public void ThreeSensorFavouritesAreStoredWithoutTheSettingSuffix()
        {
            AppSettings appSettings = new AppSettings();

            appSettings.CompassReadingsFavsToggleButtonSetting = true;
            appSettings.GyroscopeReadingsFavsToggleButtonSetting = true;
            appSettings.MotionReadingsFavsToggleButtonSetting = true;

            IsolatedStorageSettings store = IsolatedStorageSettings.ApplicationSettings;
            // These three keys drop the "Setting" suffix, so code that reads the store directly
            // must use the shorter names.
            Assert.Equal(true, store["CompassReadingsFavsToggleButton"]);
            Assert.Equal(true, store["GyroscopeReadingsFavsToggleButton"]);
            Assert.Equal(true, store["MotionReadingsFavsToggleButton"]);
            Assert.False(store.Contains("CompassReadingsFavsToggleButtonSetting"));
        }

        [Fact]
        public void AValueOfAnotherTypeThrowsInvalidCast()
        {
            AppSettings appSettings = new AppSettings();
            // Storing an int under a bool setting's key makes the typed getter throw. The finally
            // block puts a bool back so that later tests read normally.
            appSettings.AddOrUpdateValue("LocationEnabledSetting", 1);
            try
            {
                Assert.Throws<InvalidCastException>(() => appSettings.LocationEnabledSetting);
            }
            finally
            {
                appSettings.AddOrUpdateValue("LocationEnabledSetting", false);
            }
        }
    }
}
