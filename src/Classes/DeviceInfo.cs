using System;
using Microsoft.Phone.Info;

namespace WinPhoneInfo.Classes
{
    /// <summary>
    /// Every property returns "-" when the platform gives no value, so the UI never shows an empty
    /// or null field.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Gets uptime.
        /// </summary>
        public string Uptime
        {
            get
            {
                // TickCount is milliseconds since boot as a signed int; read as unsigned it stays
                // right for about 49.7 days of uptime.
                TimeSpan up = TimeSpan.FromMilliseconds((uint)Environment.TickCount);
                // Example: 90061000 ms gives "1 days, 1 hours, 1 minutes, 1 seconds".
                return String.Format("{0} days, {1} hours, {2} minutes, {3} seconds", up.Days, up.Hours, up.Minutes, up.Seconds);
            }
        }

        /// <summary>
        /// Gets device manufacturer.
        /// </summary>
        public string DeviceManufacturer
        {
            get { return (DeviceStatus.DeviceManufacturer ?? "-"); }
        }

        /// <summary>
        /// Gets device name.
        /// </summary>
        public string DeviceName
        {
            get { return (DeviceStatus.DeviceName ?? "-"); }
        }

        /// <summary>
        /// Gets unique device Id.
        /// </summary>
        public string DeviceUniqueId
        {
            get
            {
                object uniqueId;
                if (DeviceExtendedProperties.TryGetValue("DeviceUniqueId", out uniqueId))
                {
                    if (uniqueId != null)
                    {
                        // The platform returns this ID as a byte array; Base64 turns it into
                        // printable text.
                        byte[] myDeviceId = (byte[])uniqueId;
                        return Convert.ToBase64String(myDeviceId);
                    }
                    else
                    {
                        return "-";
                    }
                }
                else
                {
                    return "-";
                }
            }
        }

        /// <summary>
        /// Gets device firmware version.
        /// </summary>
        public string DeviceFirmwareVersion
        {
            get { return (DeviceStatus.DeviceFirmwareVersion ?? "-"); }
        }

        /// <summary>
        /// Gets device hardware version.
        /// </summary>
        public string DeviceHardwareVersion
        {
            get { return (DeviceStatus.DeviceHardwareVersion ?? "-"); }
        }

        /// <summary>
        /// Gets operating system version.
        /// </summary>
        public string OSVersion
        {
            // ToString does not return null here, so the "-" fallback is never used.
            get { return (Environment.OSVersion.ToString() ?? "-"); }
        }

        /// <summary>
        /// Gets Common Language Runtime version.
        /// </summary>
        public string CLRVersion
        {
            get { return (Environment.Version.ToString() ?? "-"); }
        }

        /// <summary>
        /// Gets anonymous id.
        /// </summary>
        public string AnonymousId
        {
            get
            {
                object uniqueId;
                // The ANID value is only available when the user property can be read; otherwise
                // "-" is returned.
                if (UserExtendedProperties.TryGetValue("ANID", out uniqueId))
                {
                    if (uniqueId != null)
                    {
                        return uniqueId.ToString();
                    }
                    else
                    {
                        return "-";
                    }
                }
                else
                {
                    return "-";
                }
            }
        }
    }
}
