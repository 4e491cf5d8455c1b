/*
 * Checks that MemoryInfo turns device byte counts into whole megabytes and reports available
 * storage in gigabytes with two decimals.
 */
using System.Globalization;
using Microsoft.Phone.Info;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class MemoryInfoTests
    {
        [Fact]
        public void ShowsWholeMegabytesAndStorageInGigabytes()
        {
            // Invariant culture keeps the decimal separator a dot, so the storage pattern matches.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            DeviceStatus.DeviceTotalMemory = 512L * 1024 * 1024 + 1000;
            // 100 MiB minus one byte shows as 99, so megabytes are cut down, not rounded.
            DeviceStatus.ApplicationCurrentMemoryUsage = 100L * 1024 * 1024 - 1;
            DeviceStatus.ApplicationPeakMemoryUsage = 150L * 1024 * 1024;

            MemoryInfo memoryInfo = new MemoryInfo();

            Assert.Equal("512 MB", memoryInfo.TotalDeviceMemory);
            Assert.Equal("99 MB", memoryInfo.CurrMemoryUsage);
            Assert.Equal("150 MB", memoryInfo.PeakMemoryUsage);
            Assert.Matches(@"^\d+\.\d\d GB$", memoryInfo.AvailableStorage);
        }
    }
}
