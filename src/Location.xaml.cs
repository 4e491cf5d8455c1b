/*
 * Shows live GPS readings on a page and controls whether location tracking runs. A high-accuracy
 * GeoCoordinateWatcher raises position events that fill text blocks with coordinates, accuracy,
 * altitude, speed and heading. On arrival, a persisted setting decides whether the watcher starts.
 * A toggle button flips that setting, starts or stops the watcher and enables or disables the map
 * button. Leaving the page detaches the handlers and stops the watcher, and two ad controls swap
 * visibility depending on whether the primary one loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.Device.Location;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Location : PhoneApplicationPage
    {
        private const string _locationServicesUsage = "In order to display your location information, WinPhone Info will need to use your phone's location services.\n\nWinPhone Info will not store or share this data, and you can always turn off the usage of location services by tapping the disable button on the location page or in your phone's location services settings.\n\nTap 'ok' to enable or 'cancel' to disable.";


        private readonly AppSettings _appSettings = new AppSettings();

        /// <summary>
        /// High accuracy with a MovementThreshold of 10 meters, so PositionChanged fires only after
        /// the reported location moves at least that far.
        /// </summary>
        private readonly GeoCoordinateWatcher _geoWatcher = new GeoCoordinateWatcher(GeoPositionAccuracy.High) { MovementThreshold = 10 };


        /// <summary>
        /// Latest raw readings in meters. The Feet fields below hold the same values converted.
        /// </summary>
        private double _latitude;
        private double _longitude;
        private double _horizAccuracy;
        private double _vertAccuracy;
        private double _altitude;
        private double _horizAccuracyFeet;
        private double _vertAccuracyFeet;
        private double _altitudeFeet;



        public Location()
        {
 
            InitializeComponent();

            // Collapsed at construction. The ad handlers also check the flag, so later ad events
            // never make it visible again.
            if(App.HideAds)
            {
                AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Attached on every arrival and removed in OnNavigatedFrom, which keeps each
            // subscription paired with its removal.
            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;

            _geoWatcher.StatusChanged += _geoWatcher_OnStatusChanged;
            _geoWatcher.PositionChanged += _geoWatcher_OnPositionChanged;

            // The stored setting alone decides whether tracking resumes. With it off, the watcher
            // stays stopped and the buttons keep their XAML state.
            if (_appSettings.LocationEnabledSetting)
            {
                SetGeoWatcherStatus("enabled");
                LocationEnableButton.Content = "disable";
                ViewMapButton.IsEnabled = true;
            }
        }


        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;

            _geoWatcher.StatusChanged -= _geoWatcher_OnStatusChanged;
            _geoWatcher.PositionChanged -= _geoWatcher_OnPositionChanged;

            // Stopping also clears the displayed values, so the text blocks show dashes until
            // tracking restarts and a new fix arrives.
            SetGeoWatcherStatus("disabled");   

            base.OnNavigatedFrom(e);
        }


        private void _geoWatcher_OnStatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            try
            {
                // Only Disabled and NoData produce a message. Initializing and Ready pass
                // silently.
                switch (e.Status)
                {
                    case GeoPositionStatus.Disabled:
                        MessageBox.Show("Location service is disabled.");
                        break;
                    case GeoPositionStatus.NoData:
                        MessageBox.Show("No location data returned.");
                        break;
                }
            }
            catch (Exception emsg)
            {
                MessageBox.Show(emsg.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void _geoWatcher_OnPositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            // Any error while reading or formatting the position is shown in a message box instead
            // of escaping the handler.
            try
            {
                _latitude = e.Position.Location.Latitude;
                _longitude = e.Position.Location.Longitude;
                _horizAccuracy = e.Position.Location.HorizontalAccuracy;
                _vertAccuracy = e.Position.Location.VerticalAccuracy;
                _altitude = e.Position.Location.Altitude;



                SpeedTextBlock.Text = string.Format("{0} MPH / {1} KPH", LocationHelper.GetMph(e.Position.Location.Speed).ToString("#0.0"), LocationHelper.GetKph(e.Position.Location.Speed).ToString("#0.0"));
                HeadingTextBlock.Text = LocationHelper.GetHeading(e.Position.Location.Course);


                // 3.2808399 is feet per meter, so an accuracy of 100 m displays as 328.08 feet /
                // 100.00 meters.
                _horizAccuracyFeet = (_horizAccuracy * 3.2808399);
                _vertAccuracyFeet = (_vertAccuracy * 3.2808399);
                _altitudeFeet = (_altitude * 3.2808399);


                LatTextBlock.Text = _latitude.ToString();
                LongTextBlock.Text = _longitude.ToString();
                HorizAccuracyTextBlock.Text = string.Format("{0} feet / {1} meters", _horizAccuracyFeet.ToString("#0.00"), _horizAccuracy.ToString("#0.00"));
                VertAccuracyTextBlock.Text = string.Format("{0} feet / {1} meters", _vertAccuracyFeet.ToString("#0.00"), _vertAccuracy.ToString("#0.00"));
                AltitudeTextBlock.Text = string.Format("{0} feet / {1} meters", _altitudeFeet.ToString("#0.00"), _altitude.ToString("#0.00"));
            }
            catch (Exception emsg)
            {
                MessageBox.Show(emsg.Message, "Error", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Any value other than the exact string "enabled" stops the watcher and clears the screen.
        /// </summary>
        private void SetGeoWatcherStatus(string value)
        {
            if (value == "enabled")
            {
                _geoWatcher.Start();

            }
            else
            {
                _geoWatcher.Stop();

                ClearLocationValues();
            }
        }

        private void ClearLocationValues()
        {
            LatTextBlock.Text = "-";
            LongTextBlock.Text = "-";
            HorizAccuracyTextBlock.Text = "-";
            VertAccuracyTextBlock.Text = "-";
            AltitudeTextBlock.Text = "-";
            HeadingTextBlock.Text = "-";
            SpeedTextBlock.Text = "-";
        }

        private void LocationEnableButton_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;

            // The button's current text is the toggle state. When it reads the enable label, the
            // user is asked for consent first; only on OK is the setting saved, the watcher
            // started, the button relabeled and the map allowed. Any other label saves false,
            // stops tracking and disables the map button.
            if (btn.Content.ToString() == "启用")
            {
                if (
                    MessageBox.Show("为了显示你的位置信息,该应用需要使用您手机的定位服务.\n\n该应用不会储存或分享这些数据,您随时可以在位置页面或您手机的定位服务设置,点击禁用按钮来关闭定位服务的使用.\n\n点击'确定'启用,点击'取消'不启用.", "启用定位服务吗?",
                                    MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    _appSettings.LocationEnabledSetting = true;

                    SetGeoWatcherStatus("enabled");

                    btn.Content = "不启用";
                    ViewMapButton.IsEnabled = true;
                }

            }
            else
            {
                _appSettings.LocationEnabledSetting = false;

                SetGeoWatcherStatus("disabled");

                btn.Content = "启用";
                ViewMapButton.IsEnabled = false;
            }
        }


        private void ViewMapButton_Click(object sender, RoutedEventArgs e)
        {
            // Latitude and longitude are passed to the map page as query-string values copied from
            // the text blocks, so the map receives exactly what is on screen.
            NavigationService.Navigate(new Uri("/Map.xaml?Latitude=" + LatTextBlock.Text + "&Longitude=" + LongTextBlock.Text, UriKind.Relative));
        }


        /// <summary>
        /// When the primary ad loads, it replaces the AdDuplex control. The HideAds check leaves
        /// both controls untouched when ads are off.
        /// </summary>
        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Visible;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// If the primary ad reports an error, the AdDuplex control is shown in its place.
        /// </summary>
        private void AdControl1_ErrorOccurred(object sender, Microsoft.Advertising.AdErrorEventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
