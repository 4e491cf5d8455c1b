/*
 * Reports the phone's network state as display-ready strings. Operator name and on/off flags come
 * straight from DeviceNetworkInformation. Two getters enumerate a new NetworkInterfaceList on each
 * read and skip any interface whose name contains "software loopback interface". One flattens the
 * interfaces into a single multiline text block; the other builds NetworkInterfaceInfoFormatted
 * records suitable for list binding. No field holds state, so every property read goes back to the
 * platform APIs.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Phone.Net.NetworkInformation;

namespace WinPhoneInfo.Classes
{
    public class NetworkInfo
    {
        public string MobileOperator
        {
            get
            {
                // A null operator name is replaced by the fallback text.
                return DeviceNetworkInformation.CellularMobileOperator ?? "No network found";
            }
        }
        public string IsCellularDataEnabled
        {
            get
            {
                // Flags are rendered as Yes or No so a page can show them as plain text.
                return DeviceNetworkInformation.IsCellularDataEnabled ? "Yes" : "No";
            }
        }
        public string IsCellularDataRoamingEnabled
        {
            get
            {
                return DeviceNetworkInformation.IsCellularDataRoamingEnabled ? "Yes" : "No";
            }
        }
        public string IsNetworkAvailable
        {
            get
            {
                return DeviceNetworkInformation.IsNetworkAvailable ? "Yes" : "No";
            }
        }
        public string IsWiFiEnabled
        {
            get
            {
                return DeviceNetworkInformation.IsWiFiEnabled ? "Yes" : "No";
            }
        }
        public string NetworkInterfaceType
        {
            get
            {
                // The current interface type is shown by its enum name.
                return NetworkInterface.NetworkInterfaceType.ToString() ?? "no network interfaces found";
            }
        }
        public string NetworkInterfaceListString
        {
            get
            {
                // Starts empty and grows by concatenation; if every interface is filtered out, the
                // property returns an empty string.
                string networkInterfaceListString = "";

                foreach (NetworkInterfaceInfo networkInterfaceInfo in new NetworkInterfaceList())
                {
                    double bandwidth = networkInterfaceInfo.Bandwidth;

                    // The raw value is divided by 1000 and labelled Mbps, so 54000 shows as "54
                    // Mbps". Zero or negative values skip the division and keep the label.
                    if (bandwidth > 0)
                    {
                        bandwidth = bandwidth / 1000;
                    }

                    // Lowercasing the name makes the loopback filter ignore case, so a name such
                    // as "Software Loopback Interface 1" is dropped.
                    if (!networkInterfaceInfo.InterfaceName.ToLower().Contains("software loopback interface"))
                    {
                        // Each entry is five labelled lines followed by a blank line that
                        // separates it from the next.
                        networkInterfaceListString += string.Format("name: {0}\ntype: {1}\nsubtype: {2}\nbandwidth: {3} Mbps\ndescription: {4}\n\n", networkInterfaceInfo.InterfaceName, networkInterfaceInfo.InterfaceType.ToString(), networkInterfaceInfo.InterfaceSubtype.ToString(), bandwidth.ToString(), networkInterfaceInfo.Description);
                    }
                }

                // TrimEnd removes the trailing blank line left after the last entry.
                return networkInterfaceListString.TrimEnd() ?? "no network interfaces found";
            }
        }
        public List<NetworkInterfaceInfoFormatted> NetworkInterfaceInfoFormattedList
        {
            get
            {
                // Each read builds a new list, so a bound control gets a snapshot taken at that
                // moment.
                List<NetworkInterfaceInfoFormatted> networkInterfaceInfoFormattedList = new List<NetworkInterfaceInfoFormatted>();

                foreach (NetworkInterfaceInfo networkInterfaceInfo in new NetworkInterfaceList())
                {
                    NetworkInterfaceInfoFormatted networkInterfaceInfoFormatted = new NetworkInterfaceInfoFormatted();
                    double bandwidth = networkInterfaceInfo.Bandwidth;

                    // Name and description are copied first because the loopback filter reads the
                    // name from the formatted record.
                    networkInterfaceInfoFormatted.InterfaceName = networkInterfaceInfo.InterfaceName;
                    networkInterfaceInfoFormatted.Description = networkInterfaceInfo.Description;

                    if (!networkInterfaceInfoFormatted.InterfaceName.ToLower().Contains("software loopback interface"))
                    {
                        networkInterfaceInfoFormatted.InterfaceType = networkInterfaceInfo.InterfaceType.ToString();
                        networkInterfaceInfoFormatted.InterfaceSubtype = networkInterfaceInfo.InterfaceSubtype.ToString();

                        // Positive bandwidth is divided by 1000 and given the Mbps suffix, so
                        // 11000 becomes "11 Mbps". Zero or less is shown as the bare number with
                        // no unit.
                        if (bandwidth > 0)
                        {
                            bandwidth = bandwidth / 1000;
                            networkInterfaceInfoFormatted.Bandwidth = string.Format("{0} Mbps", bandwidth.ToString());
                        }
                        else
                        {
                            networkInterfaceInfoFormatted.Bandwidth = bandwidth.ToString();
                        }

                        networkInterfaceInfoFormattedList.Add(networkInterfaceInfoFormatted);
                    }
                }

                return networkInterfaceInfoFormattedList;
            }
        }
    }
}
