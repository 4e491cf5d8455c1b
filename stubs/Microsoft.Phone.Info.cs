// Stand-in for the phone's Microsoft.Phone.Info API (DeviceStatus, DeviceExtendedProperties,
// UserExtendedProperties), so that src/Classes builds and runs off the phone. The device facts
// are values the phone would report, set by the caller; the memory figures are this machine's
// and this process's own, read through .NET, unless a caller has set its own.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Phone.Info
{
    public enum PowerSource
    {
        Battery,
        External
    }

    public static class DeviceStatus
    {
        private static long? _deviceTotalMemory;
        private static long? _applicationCurrentMemoryUsage;
        private static long? _applicationPeakMemoryUsage;

        public static string DeviceManufacturer { get; set; }

        public static string DeviceName { get; set; }

        public static string DeviceFirmwareVersion { get; set; }

        public static string DeviceHardwareVersion { get; set; }

        public static bool IsKeyboardPresent { get; set; }

        public static bool IsKeyboardDeployed { get; set; }

        public static PowerSource PowerSource { get; set; }

        /// <summary>
        /// Gets the memory this machine makes available to .NET, in bytes.
        /// </summary>
        public static long DeviceTotalMemory
        {
            get { return _deviceTotalMemory ?? GC.GetGCMemoryInfo().TotalAvailableMemoryBytes; }
            set { _deviceTotalMemory = value; }
        }

        /// <summary>
        /// Gets this process's working set, in bytes.
        /// </summary>
        public static long ApplicationCurrentMemoryUsage
        {
            get { return _applicationCurrentMemoryUsage ?? Environment.WorkingSet; }
            set { _applicationCurrentMemoryUsage = value; }
        }

        /// <summary>
        /// Gets this process's peak working set, in bytes.
        /// </summary>
        public static long ApplicationPeakMemoryUsage
        {
            get
            {
                if (_applicationPeakMemoryUsage.HasValue)
                {
                    return _applicationPeakMemoryUsage.Value;
                }
                using (Process process = Process.GetCurrentProcess())
                {
                    return process.PeakWorkingSet64;
                }
            }
            set { _applicationPeakMemoryUsage = value; }
        }
    }

    /// <summary>
    /// Holds the device's extended properties, such as "DeviceUniqueId" (a byte array); none
    /// unless a caller puts them in Values.
    /// </summary>
    public static class DeviceExtendedProperties
    {
        public static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public static bool TryGetValue(string propertyName, out object propertyValue)
        {
            return Values.TryGetValue(propertyName, out propertyValue);
        }
    }

    /// <summary>
    /// Holds the user's extended properties, such as "ANID"; none unless a caller puts them in
    /// Values.
    /// </summary>
    public static class UserExtendedProperties
    {
        public static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public static bool TryGetValue(string propertyName, out object propertyValue)
        {
            return Values.TryGetValue(propertyName, out propertyValue);
        }
    }
}
