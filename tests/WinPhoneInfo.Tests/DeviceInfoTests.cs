/*
 * Tests that DeviceInfo reports the values set on the static DeviceStatus properties and on the
 * extended-property dictionaries. It shows "-" for each value that is null, absent, or stored as
 * null. Both tests set every value they check, because these statics are shared across tests.
 */
using System;
using Microsoft.Phone.Info;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class DeviceInfoTests
    {
        [Fact]
        public void ReportsWhatThePhoneReports()
        {
            DeviceStatus.DeviceManufacturer = "Contoso";
            DeviceStatus.DeviceName = "Phone 7";
            DeviceStatus.DeviceFirmwareVersion = "2175.2";
            DeviceStatus.DeviceHardwareVersion = "3.1";
            // The unique id is a byte array shown as Base64: the bytes 1, 2, 3, 250 encode to
            // "AQID+g==".
            DeviceExtendedProperties.Values["DeviceUniqueId"] = new byte[] { 1, 2, 3, 250 };
            UserExtendedProperties.Values["ANID"] = "A=0123456789ABCDEF&E=ab1&W=1";

            DeviceInfo deviceInfo = new DeviceInfo();

            Assert.Equal("Contoso", deviceInfo.DeviceManufacturer);
            Assert.Equal("Phone 7", deviceInfo.DeviceName);
            Assert.Equal("2175.2", deviceInfo.DeviceFirmwareVersion);
            Assert.Equal("3.1", deviceInfo.DeviceHardwareVersion);
            Assert.Equal("AQID+g==", deviceInfo.DeviceUniqueId);
            Assert.Equal("A=0123456789ABCDEF&E=ab1&W=1", deviceInfo.AnonymousId);
            // The OS and CLR versions come from Environment on the machine running the tests, so
            // they are compared with Environment rather than with fixed text.
            Assert.Equal(Environment.OSVersion.ToString(), deviceInfo.OSVersion);
            Assert.Equal(Environment.Version.ToString(), deviceInfo.CLRVersion);
        }

        [Fact]
        public void ShowsADashWhereThePhoneReportsNothing()
        {
            DeviceStatus.DeviceManufacturer = null;
            DeviceStatus.DeviceName = null;
            DeviceStatus.DeviceFirmwareVersion = null;
            DeviceStatus.DeviceHardwareVersion = null;
            // Clear removes the values that the other test left in these shared dictionaries,
            // making the keys absent.
            DeviceExtendedProperties.Values.Clear();
            UserExtendedProperties.Values.Clear();
            DeviceInfo deviceInfo = new DeviceInfo();

            Assert.Equal("-", deviceInfo.DeviceManufacturer);
            Assert.Equal("-", deviceInfo.DeviceName);
            Assert.Equal("-", deviceInfo.DeviceFirmwareVersion);
            Assert.Equal("-", deviceInfo.DeviceHardwareVersion);
            Assert.Equal("-", deviceInfo.DeviceUniqueId);
            Assert.Equal("-", deviceInfo.AnonymousId);

            // A key that is present but holds null must also read as "-".
            DeviceExtendedProperties.Values["DeviceUniqueId"] = null;
            UserExtendedProperties.Values["ANID"] = null;

            Assert.Equal("-", deviceInfo.DeviceUniqueId);
            Assert.Equal("-", deviceInfo.AnonymousId);
        }
    }
}
