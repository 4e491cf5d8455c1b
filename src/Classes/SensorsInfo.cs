using Microsoft.Devices.Sensors;

namespace WinPhoneInfo.Classes
{
    /// <summary>
    /// Reports each sensor API as "Yes" or "No" text for direct display; values are read fresh on
    /// every get.
    /// </summary>
    public class SensorsInfo
    {
        /// <summary>
        /// Gets a value that determines if the accelerometer is supported.
        /// </summary>
        public string AccelerometerApiSupported
        {
            get
            {
                return Accelerometer.IsSupported ? "Yes" : "No";
            }
        }

        /// <summary>
        /// Gets a value that determines if the compass is supported.
        /// </summary>
        public string CompassApiSupported
        {
            get
            {
                return Compass.IsSupported ? "Yes" : "No";
            }
        }

        /// <summary>
        /// Gets a value that determines if the gyroscope is supported.
        /// </summary>
        public string GyroscopeApiSupported
        {
            get
            {
                return Gyroscope.IsSupported ? "Yes" : "No";
            }
        }

        /// <summary>
        /// Gets a value that determines if the motion API is supported.
        /// </summary>
        public string MotionApiSupported
        {
            get
            {
                return Motion.IsSupported ? "Yes" : "No";
            }
        }
    }
}
