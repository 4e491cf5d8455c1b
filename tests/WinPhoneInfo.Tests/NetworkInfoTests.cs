/*
 * Checks NetworkInfo's status properties and its two views of the interface list, a list of
 * formatted entries and a single report string; both are fed from NetworkInterfaceList.Supplied
 * and both leave out the loopback interface.
 */
using System.Collections.Generic;
using Microsoft.Phone.Net.NetworkInformation;
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class NetworkInfoTests
    {
        /// <summary>
        /// Four interfaces: a loopback that should be skipped, and bandwidths of 54000, 0 and -1
        /// that show how positive, zero and negative values are formatted; only the Wi-Fi entry
        /// sets a subtype.
        /// </summary>
        private static List<NetworkInterfaceInfo> PhoneInterfaces()
        {
            return new List<NetworkInterfaceInfo>
            {
                new NetworkInterfaceInfo { InterfaceName = "Software Loopback Interface 1", Description = "loopback", InterfaceType = NetworkInterfaceType.Loopback, Bandwidth = 1000000 },
                new NetworkInterfaceInfo { InterfaceName = "Wi-Fi", Description = "wireless adapter", InterfaceType = NetworkInterfaceType.Wireless80211, InterfaceSubtype = NetworkInterfaceSubType.WiFi, Bandwidth = 54000 },
                new NetworkInterfaceInfo { InterfaceName = "Cellular", Description = "modem", InterfaceType = NetworkInterfaceType.MobileBroadbandGsm, Bandwidth = 0 },
                new NetworkInterfaceInfo { InterfaceName = "Tether", Description = "usb", InterfaceType = NetworkInterfaceType.Ethernet, Bandwidth = -1 }
            };
        }

        [Fact]
        public void ReportsTheNetworkStatus()
        {
            DeviceNetworkInformation.CellularMobileOperator = "Contoso Mobile";
            DeviceNetworkInformation.IsCellularDataEnabled = true;
            DeviceNetworkInformation.IsCellularDataRoamingEnabled = false;
            DeviceNetworkInformation.IsWiFiEnabled = true;
            NetworkInterface.NetworkInterfaceType = NetworkInterfaceType.Wireless80211;

            NetworkInfo networkInfo = new NetworkInfo();

            Assert.Equal("Contoso Mobile", networkInfo.MobileOperator);
            Assert.Equal("Yes", networkInfo.IsCellularDataEnabled);
            Assert.Equal("No", networkInfo.IsCellularDataRoamingEnabled);
            // Network availability is checked against the real System.Net result, since the test
            // sets no value for it.
            Assert.Equal(System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? "Yes" : "No", networkInfo.IsNetworkAvailable);
            Assert.Equal("Yes", networkInfo.IsWiFiEnabled);
            Assert.Equal("Wireless80211", networkInfo.NetworkInterfaceType);

            // A null operator set after construction is reported as "No network found", so the
            // operator is read when the property is read.
            DeviceNetworkInformation.CellularMobileOperator = null;
            Assert.Equal("No network found", networkInfo.MobileOperator);
        }

        [Fact]
        public void ListsTheInterfacesButLoopbackWithBandwidthInMbps()
        {
            NetworkInterfaceList.Supplied = PhoneInterfaces();

            List<NetworkInterfaceInfoFormatted> list = new NetworkInfo().NetworkInterfaceInfoFormattedList;

            Assert.Equal(new[] { "Wi-Fi", "Cellular", "Tether" }, list.ConvertAll(i => i.InterfaceName));
            // 54000 divided by 1000 gives "54 Mbps", while zero and negative bandwidths stay as
            // bare numbers with no unit in this list.
            Assert.Equal(new[] { "54 Mbps", "0", "-1" }, list.ConvertAll(i => i.Bandwidth));
            Assert.Equal("Wireless80211", list[0].InterfaceType);
            Assert.Equal("WiFi", list[0].InterfaceSubtype);
            Assert.Equal("wireless adapter", list[0].Description);
        }

        [Fact]
        public void ReportStringSkipsLoopbackAndDividesPositiveBandwidth()
        {
            NetworkInterfaceList.Supplied = PhoneInterfaces();

            string report = new NetworkInfo().NetworkInterfaceListString;

            // Entries are joined by a blank line with none after the last; an unset subtype prints
            // as Unknown, and every bandwidth here gets the Mbps unit, with 0 and -1 left
            // undivided.
            Assert.Equal(
                "name: Wi-Fi\ntype: Wireless80211\nsubtype: WiFi\nbandwidth: 54 Mbps\ndescription: wireless adapter\n\n" +
                "name: Cellular\ntype: MobileBroadbandGsm\nsubtype: Unknown\nbandwidth: 0 Mbps\ndescription: modem\n\n" +
                "name: Tether\ntype: Ethernet\nsubtype: Unknown\nbandwidth: -1 Mbps\ndescription: usb",
                report);
        }
    }
}
