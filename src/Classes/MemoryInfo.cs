/*
 * Turns the phone's device and app memory counters, and the app's isolated-storage free space,
 * into display strings. Each value is computed fresh on every property read.
 */
using System.IO.IsolatedStorage;
using Microsoft.Phone.Info;

namespace WinPhoneInfo.Classes
{
    public class MemoryInfo
    {
        public string TotalDeviceMemory
        {
            get
            {
                long val = DeviceStatus.DeviceTotalMemory;
                // Two integer divisions turn bytes into whole megabytes and truncate. For example,
                // 536870912 bytes becomes 512, and 1572863 becomes 1.
                val = (val / 1024) / 1024;
                return val.ToString() + " MB" ?? "-";
            }
        }

        public string CurrMemoryUsage
        {
            get
            {
                long val = DeviceStatus.ApplicationCurrentMemoryUsage;
                val = (val / 1024) / 1024;
                return val.ToString() + " MB" ?? "-";
            }
        }

        public string PeakMemoryUsage
        {
            get
            {
                long val = DeviceStatus.ApplicationPeakMemoryUsage;
                val = (val/1024)/1024;
                return val.ToString() + " MB" ?? "-";
            }
        }

        public string AvailableStorage
        {
            get
            {
                // A new store handle is opened on each read and disposed by the using block.
                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    double val = isoStore.AvailableFreeSpace;
                    // Dividing by 1024^3 gives gigabytes in floating point, so 2147483648 bytes
                    // displays as 2.00 GB.
                    val = val/1073741824;
                    return val.ToString("#0.00") + " GB" ?? "-";
                }
            }

        }
    }
}
