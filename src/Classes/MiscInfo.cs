using Microsoft.Devices;
using Microsoft.Phone.Info;

namespace WinPhoneInfo.Classes
{
    /// <summary>
    /// Reports cameras, keyboard and power source as text for direct display; values are read
    /// fresh on every get, since the keyboard and the power source can change.
    /// </summary>
    public class MiscInfo
    {
        public string PrimaryCamera
        {
            get
            {
                return PhotoCamera.IsCameraTypeSupported(CameraType.Primary) ? "Yes" : "No";
            }
        }

        public string FrontFacingCamera
        {
            get
            {
                return PhotoCamera.IsCameraTypeSupported(CameraType.FrontFacing) ? "Yes" : "No";
            }
        }

        public string KeyboardPresent
        {
            get
            {
                return DeviceStatus.IsKeyboardPresent ? "Yes" : "No";
            }
        }

        public string KeyboardDeployed
        {
            get
            {
                return DeviceStatus.IsKeyboardDeployed ? "Yes" : "No";
            }
        }

        /// <summary>
        /// Gets the power source as text: "Battery" or "External".
        /// </summary>
        public string PowerSource
        {
            get
            {
                return DeviceStatus.PowerSource.ToString();
            }
        }
    }
}
