// Stand-in for the phone's Microsoft.Devices.Sensors API (IsSupported of each sensor), so that
// src/Classes builds and runs off the phone. This machine has no phone sensors: each reports
// false unless a caller sets it.
namespace Microsoft.Devices.Sensors
{
    public class Accelerometer
    {
        public static bool IsSupported { get; set; }
    }

    public class Compass
    {
        public static bool IsSupported { get; set; }
    }

    public class Gyroscope
    {
        public static bool IsSupported { get; set; }
    }

    public class Motion
    {
        public static bool IsSupported { get; set; }
    }
}
