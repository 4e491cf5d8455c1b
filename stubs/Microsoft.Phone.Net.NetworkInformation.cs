// Stand-in for the phone's Microsoft.Phone.Net.NetworkInformation API, so that src/Classes builds
// and runs off the phone. Network availability and the interface list are this machine's own,
// read through .NET's System.Net.NetworkInformation; the cellular and Wi-Fi switches are values
// the phone would report, set by the caller. A caller may also supply its own interface list
// and current interface type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MachineInterface = System.Net.NetworkInformation.NetworkInterface;
using MachineInterfaceType = System.Net.NetworkInformation.NetworkInterfaceType;

namespace Microsoft.Phone.Net.NetworkInformation
{
    public enum NetworkInterfaceType
    {
        None,
        Ethernet,
        Wireless80211,
        MobileBroadbandGsm,
        MobileBroadbandCdma,
        Loopback,
        Other
    }

    public enum NetworkInterfaceSubType
    {
        Unknown,
        WiFi
    }

    public static class DeviceNetworkInformation
    {
        public static string CellularMobileOperator { get; set; }

        public static bool IsCellularDataEnabled { get; set; }

        public static bool IsCellularDataRoamingEnabled { get; set; }

        public static bool IsWiFiEnabled { get; set; }

        public static bool IsNetworkAvailable
        {
            get { return MachineInterface.GetIsNetworkAvailable(); }
        }
    }

    public static class NetworkInterface
    {
        private static NetworkInterfaceType? _networkInterfaceType;

        /// <summary>
        /// Gets the type of the first interface of this machine that is up and not a loopback,
        /// or None.
        /// </summary>
        public static NetworkInterfaceType NetworkInterfaceType
        {
            get
            {
                if (_networkInterfaceType.HasValue)
                {
                    return _networkInterfaceType.Value;
                }
                NetworkInterfaceInfo connected = new NetworkInterfaceList().FirstOrDefault(
                    i => i.IsUp && i.InterfaceType != NetworkInterfaceType.Loopback);
                return connected == null ? NetworkInterfaceType.None : connected.InterfaceType;
            }
            set { _networkInterfaceType = value; }
        }
    }

    public sealed class NetworkInterfaceInfo
    {
        public string InterfaceName { get; set; }

        public string Description { get; set; }

        public NetworkInterfaceType InterfaceType { get; set; }

        public NetworkInterfaceSubType InterfaceSubtype { get; set; }

        /// <summary>
        /// Gets the speed in kbit/s, or -1 where it is not known.
        /// </summary>
        public int Bandwidth { get; set; }

        internal bool IsUp { get; set; }
    }

    /// <summary>
    /// Lists this machine's network interfaces, or those a caller has put in Supplied.
    /// </summary>
    public sealed class NetworkInterfaceList : IEnumerable<NetworkInterfaceInfo>
    {
        public static List<NetworkInterfaceInfo> Supplied { get; set; }

        private readonly List<NetworkInterfaceInfo> _interfaces;

        public NetworkInterfaceList()
        {
            _interfaces = Supplied != null
                ? new List<NetworkInterfaceInfo>(Supplied)
                : MachineInterface.GetAllNetworkInterfaces().Select(ToInfo).ToList();
        }

        public IEnumerator<NetworkInterfaceInfo> GetEnumerator()
        {
            return _interfaces.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static NetworkInterfaceInfo ToInfo(MachineInterface machineInterface)
        {
            long speed = machineInterface.Speed;
            NetworkInterfaceType type = ToType(machineInterface.NetworkInterfaceType);
            return new NetworkInterfaceInfo
            {
                InterfaceName = machineInterface.Name,
                Description = machineInterface.Description,
                InterfaceType = type,
                InterfaceSubtype = type == NetworkInterfaceType.Wireless80211 ? NetworkInterfaceSubType.WiFi : NetworkInterfaceSubType.Unknown,
                Bandwidth = speed < 0 ? -1 : (int)Math.Min(speed / 1000, int.MaxValue),
                IsUp = machineInterface.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
            };
        }

        private static NetworkInterfaceType ToType(MachineInterfaceType type)
        {
            switch (type)
            {
                case MachineInterfaceType.Ethernet:
                case MachineInterfaceType.Ethernet3Megabit:
                case MachineInterfaceType.FastEthernetT:
                case MachineInterfaceType.FastEthernetFx:
                case MachineInterfaceType.GigabitEthernet:
                    return NetworkInterfaceType.Ethernet;
                case MachineInterfaceType.Wireless80211:
                    return NetworkInterfaceType.Wireless80211;
                case MachineInterfaceType.Wwanpp:
                    return NetworkInterfaceType.MobileBroadbandGsm;
                case MachineInterfaceType.Wwanpp2:
                    return NetworkInterfaceType.MobileBroadbandCdma;
                case MachineInterfaceType.Loopback:
                    return NetworkInterfaceType.Loopback;
                default:
                    return NetworkInterfaceType.Other;
            }
        }
    }
}
