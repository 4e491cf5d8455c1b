/*
 * Shortcut page that opens the phone's connection settings screens and pins or unpins Start tiles
 * for them. Four categories (airplane mode, Bluetooth, cellular, Wi-Fi) each have a tap handler
 * that shows a ConnectionSettingsTask, a pin handler that toggles a tile, and a style setter run
 * on every navigation. A category is tied to its tile only by the text "SettingsTask=<name>" in
 * the tile's navigation URI: the pin handler writes it and every lookup searches for it. Button
 * style mirrors tile state, with the pin style when no tile exists and the unpin style when one
 * does.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using GestureEventArgs = System.Windows.Input.GestureEventArgs;

namespace WinPhoneInfo
{
    public partial class ConnectivitySettings : PhoneApplicationPage
    {
        /// <summary>
        /// Both styles are fetched from application resources when the page is constructed; the
        /// cast throws if a key is missing or the resource is not a Style.
        /// </summary>
        private Style _pinStyle = (Style)Application.Current.Resources["PinButtonStyle"];
        private Style _unPinStyle = (Style)Application.Current.Resources["UnPinButtonStyle"];

        public ConnectivitySettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recomputes every pin button from the live tile list on each arrival, so a tile removed
        /// from the Start screen while the page was away shows correctly when the user returns.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            SetAirplaneModePinButtonStyle();
            SetBluetoothPinButtonStyle();
            SetCellularPinButtonStyle();
            SetWiFiPinButtonStyle();
        }

        /// <summary>
        /// Opens the system airplane mode settings screen; the other three text block handlers
        /// differ only in the ConnectionSettingsType they pass.
        /// </summary>
        private void AirplaneModeTextBlock_Tap(object sender, GestureEventArgs e)
        {
            var connectionSettingstask = new ConnectionSettingsTask { ConnectionSettingsType = ConnectionSettingsType.AirplaneMode };
            connectionSettingstask.Show();
        }

        private void BluetoothTextBlock_Tap(object sender, GestureEventArgs e)
        {
            var connectionSettingstask = new ConnectionSettingsTask { ConnectionSettingsType = ConnectionSettingsType.Bluetooth };
            connectionSettingstask.Show();
        }

        private void CellularTextBlock_Tap(object sender, GestureEventArgs e)
        {
            var connectionSettingstask = new ConnectionSettingsTask { ConnectionSettingsType = ConnectionSettingsType.Cellular };
            connectionSettingstask.Show();
        }

        private void WiFiTextBlock_Tap(object sender, GestureEventArgs e)
        {
            var connectionSettingstask = new ConnectionSettingsTask { ConnectionSettingsType = ConnectionSettingsType.WiFi };
            connectionSettingstask.Show();
        }

        /// <summary>
        /// Toggles the airplane mode tile: creates one when no active tile's URI contains the
        /// marker text, otherwise deletes the first match. Example: with nothing pinned, a tap sets
        /// the unpin style and creates a tile pointing at
        /// /SettingsLaunchers.xaml?SettingsTask=AirplaneMode; the next tap finds that tile,
        /// restores the pin style and deletes it.
        /// </summary>
        private void AirplaneModePinButton_Tap(object sender, GestureEventArgs e)
        {
            // Contains is a substring test, so a tile matches if this text appears anywhere in its
            // URI.
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=AirplaneMode"));

            if (tile == null)
            {
                var tileData = new StandardTileData
                {
                    BackgroundImage = new Uri("/Images/Tiles/AirplaneMode.png", UriKind.Relative),
                    Title = "WinPhone Info",
                    Count = 0,
                    BackTitle = "WinPhone Info",
                    BackContent = "Airplane Mode Settings",
                    BackBackgroundImage = new Uri("/Images/Tiles/BlueTileBackground.png", UriKind.Relative),
                };

                // The style is set before ShellTile.Create is called; when the page is shown
                // again, OnNavigatedTo recomputes it from the tile list anyway.
                AirplaneModePinButton.Style = _unPinStyle;
                // This query text must keep containing the lookup text used here and in
                // SetAirplaneModePinButtonStyle, or later taps and style checks will not find the
                // tile.
                ShellTile.Create(new Uri("/SettingsLaunchers.xaml?SettingsTask=AirplaneMode", UriKind.Relative), tileData);
            }
            else
            {
                AirplaneModePinButton.Style = _pinStyle;
                tile.Delete();
            }
        }

        /// <summary>
        /// Same toggle as the airplane mode handler, keyed on "SettingsTask=Bluetooth"; only the
        /// images, back text and URI differ.
        /// </summary>
        private void BluetoothPinButton_Tap(object sender, GestureEventArgs e)
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=Bluetooth"));

            if (tile == null)
            {
                var tileData = new StandardTileData
                {
                    BackgroundImage = new Uri("/Images/Tiles/Bluetooth.png", UriKind.Relative),
                    Title = "WinPhone Info",
                    Count = 0,
                    BackTitle = "WinPhone Info",
                    BackContent = "Bluetooth Settings",
                    BackBackgroundImage = new Uri("/Images/Tiles/BlueTileBackground.png", UriKind.Relative),
                };

                BluetoothPinButton.Style = _unPinStyle;
                ShellTile.Create(new Uri("/SettingsLaunchers.xaml?SettingsTask=Bluetooth", UriKind.Relative), tileData);
            }
            else
            {
                BluetoothPinButton.Style = _pinStyle;
                tile.Delete();
            }
        }

        /// <summary>
        /// Same toggle pattern keyed on "SettingsTask=Cellular"; the created tile points at the
        /// launcher page with that query.
        /// </summary>
        private void CellularPinButton_Tap(object sender, GestureEventArgs e)
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=Cellular"));

            if (tile == null)
            {
                var tileData = new StandardTileData
                {
                    BackgroundImage = new Uri("/Images/Tiles/Cellular.png", UriKind.Relative),
                    Title = "WinPhone Info",
                    Count = 0,
                    BackTitle = "WinPhone Info",
                    BackContent = "Cellular Settings",
                    BackBackgroundImage = new Uri("/Images/Tiles/BlueTileBackground.png", UriKind.Relative),
                };

                CellularPinButton.Style = _unPinStyle;
                ShellTile.Create(new Uri("/SettingsLaunchers.xaml?SettingsTask=Cellular", UriKind.Relative), tileData);
            }
            else
            {
                CellularPinButton.Style = _pinStyle;
                tile.Delete();
            }
        }

        /// <summary>
        /// Same toggle pattern keyed on "SettingsTask=WiFi"; the back text spells the name with a
        /// hyphen, but the marker text has none.
        /// </summary>
        private void WiFiPinButton_Tap(object sender, GestureEventArgs e)
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=WiFi"));

            if (tile == null)
            {
                var tileData = new StandardTileData
                {
                    BackgroundImage = new Uri("/Images/Tiles/WiFi.png", UriKind.Relative),
                    Title = "WinPhone Info",
                    Count = 0,
                    BackTitle = "WinPhone Info",
                    BackContent = "Wi-Fi Settings",
                    BackBackgroundImage = new Uri("/Images/Tiles/BlueTileBackground.png", UriKind.Relative),
                };

                WiFiPinButton.Style = _unPinStyle;
                ShellTile.Create(new Uri("/SettingsLaunchers.xaml?SettingsTask=WiFi", UriKind.Relative), tileData);
            }
            else
            {
                WiFiPinButton.Style = _pinStyle;
                tile.Delete();
            }
        }

        /// <summary>
        /// Reads tile state without changing it: pin style when no matching tile exists, unpin
        /// style when one does. The marker text must stay equal to the one the pin handler writes.
        /// </summary>
        private void SetAirplaneModePinButtonStyle()
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=AirplaneMode"));

            if (tile == null)
            {
                AirplaneModePinButton.Style = _pinStyle;
            }
            else
            {
                AirplaneModePinButton.Style = _unPinStyle;
            }
        }

        /// <summary>
        /// Same check as the airplane mode setter, for the Bluetooth marker.
        /// </summary>
        private void SetBluetoothPinButtonStyle()
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=Bluetooth"));

            if (tile == null)
            {
                BluetoothPinButton.Style = _pinStyle;
            }
            else
            {
                BluetoothPinButton.Style = _unPinStyle;
            }
        }

        /// <summary>
        /// Same check for the cellular marker.
        /// </summary>
        private void SetCellularPinButtonStyle()
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=Cellular"));

            if (tile == null)
            {
                CellularPinButton.Style = _pinStyle;
            }
            else
            {
                CellularPinButton.Style = _unPinStyle;
            }
        }

        /// <summary>
        /// Same check for the Wi-Fi marker, the last of the four run from OnNavigatedTo.
        /// </summary>
        private void SetWiFiPinButtonStyle()
        {
            var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("SettingsTask=WiFi"));

            if (tile == null)
            {
                WiFiPinButton.Style = _pinStyle;
            }
            else
            {
                WiFiPinButton.Style = _unPinStyle;
            }
        }
    }
}
