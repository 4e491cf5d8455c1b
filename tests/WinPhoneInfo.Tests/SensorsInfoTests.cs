/*
 * Checks that SensorsInfo reports each sensor's static IsSupported flag as Yes or No; the flags
 * alternate, so a swapped or constant mapping would fail.
 */
using Microsoft.Devices.Sensors;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class SensorsInfoTests
    {
        [Fact]
        public void ReportsEachSensorAsYesOrNo()
        {
            Accelerometer.IsSupported = true;
            Compass.IsSupported = false;
            Gyroscope.IsSupported = true;
            Motion.IsSupported = false;

            SensorsInfo sensorsInfo = new SensorsInfo();

            Assert.Equal("Yes", sensorsInfo.AccelerometerApiSupported);
            Assert.Equal("No", sensorsInfo.CompassApiSupported);
            Assert.Equal("Yes", sensorsInfo.GyroscopeApiSupported);
            Assert.Equal("No", sensorsInfo.MotionApiSupported);
        }
    }
}
