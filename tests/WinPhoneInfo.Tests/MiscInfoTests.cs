/*
 * Checks that MiscInfo reports camera support, keyboard state and power source as strings, using
 * the shared static camera list and device status values that each test resets first.
 */
using Microsoft.Devices;
using Microsoft.Phone.Info;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class MiscInfoTests
    {
        [Fact]
        public void ReportsCamerasKeyboardAndPowerSource()
        {
            // The camera list is static and shared by both tests, so it is cleared before only the
            // primary camera is added.
            PhotoCamera.SupportedCameraTypes.Clear();
            PhotoCamera.SupportedCameraTypes.Add(CameraType.Primary);
            DeviceStatus.IsKeyboardPresent = true;
            DeviceStatus.IsKeyboardDeployed = false;
            // Power source is reported by its enum name.
            DeviceStatus.PowerSource = PowerSource.External;

            MiscInfo miscInfo = new MiscInfo();

            Assert.Equal("Yes", miscInfo.PrimaryCamera);
            Assert.Equal("No", miscInfo.FrontFacingCamera);
            Assert.Equal("Yes", miscInfo.KeyboardPresent);
            Assert.Equal("No", miscInfo.KeyboardDeployed);
            Assert.Equal("External", miscInfo.PowerSource);
        }

        [Fact]
        public void FollowsTheKeyboardAndPowerSourceAsTheyChange()
        {
            PhotoCamera.SupportedCameraTypes.Clear();
            PhotoCamera.SupportedCameraTypes.Add(CameraType.FrontFacing);
            DeviceStatus.IsKeyboardPresent = false;
            DeviceStatus.IsKeyboardDeployed = false;
            DeviceStatus.PowerSource = PowerSource.External;
            MiscInfo miscInfo = new MiscInfo();
            Assert.Equal("No", miscInfo.KeyboardDeployed);

            // These change after construction, and the asserts below show that MiscInfo reads
            // keyboard deployment and power source each time the property is read, not once when
            // it is built.
            DeviceStatus.IsKeyboardDeployed = true;
            DeviceStatus.PowerSource = PowerSource.Battery;

            Assert.Equal("No", miscInfo.PrimaryCamera);
            Assert.Equal("Yes", miscInfo.FrontFacingCamera);
            Assert.Equal("No", miscInfo.KeyboardPresent);
            Assert.Equal("Yes", miscInfo.KeyboardDeployed);
            Assert.Equal("Battery", miscInfo.PowerSource);
        }
    }
}
