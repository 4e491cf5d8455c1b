/*
 * Gathers device, memory, media, miscellaneous, network, region, sensor and location details and
 * shows them on the main panorama, on its hub tiles, in a favourites section and on the back of
 * the app tile. The constructor fills the values that stay the same while the app runs.
 * OnNavigatedTo then loads media and region values, attaches the ad, timer, device status,
 * network, sensor and location handlers, and starts a background worker for network details.
 * OnNavigatedFrom detaches the same handlers, stops the sensors and the location watcher, and
 * saves the selected panorama item. Readings that arrive from sensors, the location watcher or
 * status events are moved onto the UI thread with the dispatcher before any label is set.
 */
using Microsoft.Advertising;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Devices.Sensors;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Info;
using Microsoft.Phone.Net.NetworkInformation;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Device.Location;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using WinPhoneInfo.Classes;
using WinPhoneInfo.UserControls;
using GestureEventArgs = System.Windows.Input.GestureEventArgs;
using RegionInfo = WinPhoneInfo.Classes.RegionInfo;

namespace WinPhoneInfo
{
    public partial class MainPage : PhoneApplicationPage
    {
        #region Variables
        /// <summary>
        /// Creates the Loading control the first time the property is read and hands back that same
        /// instance on every later read.
        /// </summary>
        private Loading Loading
        {
            get
            {
                if (_loading == null)
                {
                    _loading = new Loading();
                }
                return _loading;
            }
        }
        private Loading _loading;

        /// <summary>
        /// Collection that the network interface list box uses as its DataContext; it is emptied
        /// and refilled in place, never replaced, so the binding keeps pointing at the same
        /// instance.
        /// </summary>
        private ObservableCollection<NetworkInterfaceInfoFormatted> _networkInterfaces { get; set; }

        /// <summary>
        /// Holds the stored options: the default panorama item, whether location is enabled, and
        /// one flag for each row of the favourites section.
        /// </summary>
        private AppSettings _appSettings = new AppSettings();

        /// <summary>
        /// Turns each stored favourites flag into a Visibility value for the matching favourites
        /// grid.
        /// </summary>
        private BooleanToVisibilityConverter _converter = new BooleanToVisibilityConverter();

        /// <summary>
        /// Refreshes the memory readings; its interval is set in the constructor, and it is started
        /// and stopped along with page navigation.
        /// </summary>
        private DispatcherTimer _updateTimer = new DispatcherTimer();

        private DeviceInfo _deviceInfo = new DeviceInfo();

        private MemoryInfo _memoryInfo = new MemoryInfo();

        private MediaInfo _mediaInfo = new MediaInfo();

        private MiscInfo _miscInfo = new MiscInfo();

        private NetworkInfo _networkInfo = new NetworkInfo();

        /// <summary>
        /// Network text cached here by the background worker or by the availability-changed
        /// handler, and later copied into the labels by UpdateNetworkStatus on the UI thread.
        /// </summary>
        private string _mobileOperator = "";

        private string _isCellularDataEnabled = "";

        private string _isCellularDataRoamingEnabled = "";

        private string _isNetworkAvailable = "";

        private string _isWiFiEnabled = "";

        private string _networkInterfaceType = "";

        /// <summary>
        /// Latest interface list read from _networkInfo; UpdateNetworkInterfaces copies it into the
        /// bound collection.
        /// </summary>
        private List<NetworkInterfaceInfoFormatted> _networkInterfaceInfoFormattedList = new List<NetworkInterfaceInfoFormatted>();

        /// <summary>
        /// A new worker is made on every navigation to the page, so this field always refers to the
        /// most recent one, and OnNavigatedFrom detaches its handlers.
        /// </summary>
        private BackgroundWorker _backgroundWorker;

        private RegionInfo _regionInfo = new RegionInfo();

        private SensorsInfo _sensorsInfo = new SensorsInfo();

        /// <summary>
        /// Sensor instances are created with the page but only started in OnNavigatedTo, and only
        /// when the platform reports the sensor as supported.
        /// </summary>
        private Accelerometer _accelerometer = new Accelerometer();

        private Compass _compass = new Compass();

        private Gyroscope _gyroscope = new Gyroscope();

        private Motion _motion = new Motion();

        /// <summary>
        /// Asks for high-accuracy fixes and raises PositionChanged only after the device has moved
        /// at least 10 metres; it runs only while the location setting is on and the page is shown.
        /// </summary>
        private GeoCoordinateWatcher _geoWatcher = new GeoCoordinateWatcher(GeoPositionAccuracy.High) { MovementThreshold = 10 };

        /// <summary>
        /// Last fix in metres and degrees, and the same distances converted to feet, written by the
        /// position handler and used to build the location labels and hub tile.
        /// </summary>
        double _latitude; double _longitude; double _horizAccuracy; double _vertAccuracy; double _altitude;
        double _horizAccuracyFeet; double _vertAccuracyFeet; double _altitudeFeet;
        #endregion Variables

        /// <summary>
        /// Sets up the values that don't change while the app runs: background opacity, ad
        /// visibility, favourites headers, default panorama item, device, misc and sensor support
        /// labels, the network list binding and the live tile.
        /// </summary>
        public MainPage()
        {
		    InitializeComponent();
			
			// The platform resource is Visible only under the light theme, so the background image
			// is drawn fainter there (0.07) than under the dark theme (0.2).
			if ((Visibility)Application.Current.Resources["PhoneLightThemeVisibility"] == Visibility.Visible)
			{
				PanoramaBackgroundImageBrush.Opacity = 0.07;
			}
            else
            {
                PanoramaBackgroundImageBrush.Opacity = 0.2;
            }

            // When ads are hidden, the ad control and the "get full version" link are both
            // collapsed; the ad event handlers also return early in this case so that neither
            // control is shown again.
            if (App.HideAds == true)
            {
                AdControl1.Visibility = Visibility.Collapsed;
                GetFullVersionTextBlock.Visibility = Visibility.Collapsed;
            }

            // Update the favs headers
            UpdateFavsHeaders();

            // Update the default panorama item
            MainPanorama.DefaultItem = MainPanorama.Items[_appSettings.MainPanoramaDefaultItemSetting];


            // Update memory usage on timer tick
            _updateTimer.Interval = new TimeSpan(0, 0, 60);


            // Device
            DeviceManufacturerTextBlock.Text = _deviceInfo.DeviceManufacturer;
            // The device labels and the hub tile message all read the same DeviceInfo values, so
            // the tile shows manufacturer, name and OS version on three lines.
            DeviceNameTextBlock.Text = _deviceInfo.DeviceName;
            DeviceUniqueIdTextBlock.Text = _deviceInfo.DeviceUniqueId;
            DeviceFirmwareVersionTextBlock.Text = _deviceInfo.DeviceFirmwareVersion;
            DeviceHardwareVersionTextBlock.Text = _deviceInfo.DeviceHardwareVersion;
            OSVersionTextBlock.Text = _deviceInfo.OSVersion;
            CLRVersionTextBlock.Text = _deviceInfo.CLRVersion;
            AnonymousIdTextBlock.Text = _deviceInfo.AnonymousId;
            // Tile message lines are separated by "\n", for example "Maker\nModel\nOS"; the same
            // pattern is used for every hub tile below.
            DeviceHubTile.Message = string.Format("{0}\n{1}\n{2}", _deviceInfo.DeviceManufacturer, _deviceInfo.DeviceName, _deviceInfo.OSVersion);


            // Misc
            PrimaryCameraTextBlock.Text = _miscInfo.PrimaryCamera;
            FrontFacingCameraTextBlock.Text = _miscInfo.FrontFacingCamera;
            KeyboardPresentTextBlock.Text = _miscInfo.KeyboardPresent;


            // Network
            _networkInterfaces = new ObservableCollection<NetworkInterfaceInfoFormatted>();
            // The list box binds to the empty collection at this point; entries show up once the
            // background worker or a network change fills it.
            NetworkInterfaceListListBox.DataContext = _networkInterfaces;


            // Sensors
            AccelerometerApiSupportedTextBlock.Text = _sensorsInfo.AccelerometerApiSupported;
            CompassApiSupportedTextBlock.Text = _sensorsInfo.CompassApiSupported;
            GyroscopeApiSupportedTextBlock.Text = _sensorsInfo.GyroscopeApiSupported;
            MotionApiSupportedTextBlock.Text = _sensorsInfo.MotionApiSupported;
            // The accelerometer result is shown in its label but left out of the tile message,
            // which lists only the compass, gyroscope and motion support values.
            SensorsHubTile.Message = string.Format("Compass: {0}\nGyroscope: {1}\nMotion: {2}",
                _sensorsInfo.CompassApiSupported, _sensorsInfo.GyroscopeApiSupported, _sensorsInfo.MotionApiSupported);


            // Update the live tile
            UpdateLiveTile();
        }
		/// <summary>
		/// Starts every live source for the page: ads, the memory timer, media counts, device
		/// status events, network reading, region values, the four sensors and, if the setting
		/// allows, the location watcher.
		/// </summary>
		protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Ad events and the timer for the current memory usage
            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            // These handlers are added on every arrival and removed in OnNavigatedFrom; without
            // that pairing, each return to the page would add another copy of every handler.
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;
            _updateTimer.Tick += new EventHandler(_updateTimer_Tick);
            // The timer first fires 60 seconds after this call; the first memory reading comes
            // from PhoneApplicationPage_Loaded.
            _updateTimer.Start();

            // Media
            ArtistCountTextBlock.Text = _mediaInfo.ArtistCount;
            AlbumCountTextBlock.Text = _mediaInfo.AlbumCount;
            GenreCountTextBlock.Text = _mediaInfo.GenreCount;
            PlaylistCountTextBlock.Text = _mediaInfo.PlaylistCount;
            SongCountTextBlock.Text = _mediaInfo.SongCount;
            PictureCountTextBlock.Text = _mediaInfo.PictureCount;
            // Genre and playlist counts are shown in their labels but not included in the hub tile
            // message.
            MediaHubTile.Message = string.Format("Artists: {0}\nAlbums: {1}\nSongs: {2}\nPictures: {3}",
                _mediaInfo.ArtistCount, _mediaInfo.AlbumCount, _mediaInfo.SongCount, _mediaInfo.PictureCount);


            // Misc
            DeviceStatus.KeyboardDeployedChanged += new EventHandler(DeviceStatus_KeyboardDeployedChanged);
            // DeviceStatus events are static, so they remain attached across page instances unless
            // OnNavigatedFrom removes them.
            DeviceStatus.PowerSourceChanged += new EventHandler(DeviceStatus_PowerSourceChanged);
            // The keyboard-deployed and power-source labels are filled here and kept current
            // afterwards by the two DeviceStatus handlers.
            KeyboardDeployedTextBlock.Text = _miscInfo.KeyboardDeployed;
            PowerSourceTextBlock.Text = _miscInfo.PowerSource;
            MiscHubTile.Message = string.Format("Primary camera: {0}\nFront camera: {1}\nPower: {2}",
                _miscInfo.PrimaryCamera, _miscInfo.FrontFacingCamera, _miscInfo.PowerSource);


            // Network
            DeviceNetworkInformation.NetworkAvailabilityChanged += new EventHandler<NetworkNotificationEventArgs>(DeviceNetworkInformation_NetworkAvailabilityChanged);
            // If an earlier worker exists from a previous visit, cancellation is requested on it
            // before it is replaced.
            if (_backgroundWorker != null)
            {
                _backgroundWorker.CancelAsync();
            }
            // The network values are read on a worker thread; RunWorkerCompleted is raised back on
            // the UI thread, which is where the labels are updated.
            _backgroundWorker = new BackgroundWorker();
            // Needed so that CancelAsync can be called on this worker here and in OnNavigatedFrom
            // without throwing.
            _backgroundWorker.WorkerSupportsCancellation = true; 
            _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            // RunWorkerAsync may only be called while the worker is idle; because a new worker is
            // made on each navigation, this call is never made on a busy one.
            _backgroundWorker.RunWorkerAsync();


            // Region
            RegionFormatTextBlock.Text = _regionInfo.RegionFormat;
            TimeZoneTextBlock.Text = _regionInfo.TimeZone;
            ShortDateFormatTextBlock.Text = _regionInfo.ShortDateFormat;
            LongDateFormatTextBlock.Text = _regionInfo.LongDateFormat;
            ShortTimeFormatTextBlock.Text = _regionInfo.ShortTimeFormat;
            LongTimeFormatTextBlock.Text = _regionInfo.LongTimeFormat;
            FirstDayOfWeekTextBlock.Text = _regionInfo.FirstDayOfWeek;
            RegionHubTile.Message = string.Format("{0}\n{1}",
                _regionInfo.RegionFormat, _regionInfo.TimeZone);


            // Sensors
            #region Accelerometer
            if (Accelerometer.IsSupported == true)
            {
                // Readings are asked for every two seconds; each reading updates only a few labels
                // on the UI thread.
                _accelerometer.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _accelerometer.CurrentValueChanged +=
                    new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(_accelerometer_CurrentValueChanged);
                // Start can throw, for example when the sensor can't be acquired; the error is
                // shown to the user and the other sensors are still set up.
                try
                {
                    _accelerometer.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }
            #endregion Accelerometer
            #region Compass
            // Same pattern as the accelerometer: two-second interval, handler attached, start
            // guarded by a message box on failure.
            if (Compass.IsSupported == true)
            {
                _compass.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _compass.CurrentValueChanged +=
                    new EventHandler<SensorReadingEventArgs<CompassReading>>(_compass_CurrentValueChanged);
                try
                {
                    _compass.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);

                }
            }
            #endregion Compass
            #region Gyroscope
            // Same pattern for the gyroscope, which is set up only when the device supports it.
            if (Gyroscope.IsSupported == true)
            {
                _gyroscope.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _gyroscope.CurrentValueChanged +=
                    new EventHandler<SensorReadingEventArgs<GyroscopeReading>>(_gyroscope_CurrentValueChanged);
                try
                {
                    _gyroscope.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }
            #endregion Gyroscope
            #region Motion
            // Same pattern for the combined Motion API, which is set up only when it is supported.
            if (Motion.IsSupported == true)
            {
                _motion.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _motion.CurrentValueChanged +=
                    new EventHandler<SensorReadingEventArgs<MotionReading>>(_motion_CurrentValueChanged);
                try
                {
                    _motion.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }
            #endregion Motion


            // Location
            _geoWatcher.StatusChanged += new EventHandler<GeoPositionStatusChangedEventArgs>(_geoWatcher_OnStatusChanged);
            // The handlers are attached whether or not location is enabled, so turning the watcher
            // on later needs only SetGeoWatcherStatus.
            _geoWatcher.PositionChanged += new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(_geoWatcher_OnPositionChanged);

            // With the setting off, the watcher stays stopped and the location labels keep their
            // previous text.
            if (_appSettings.LocationEnabledSetting == true)
            {
                SetGeoWatcherStatus("enabled");
            }
        }
        /// <summary>
        /// Undoes everything OnNavigatedTo set up, so nothing keeps updating this page while it is
        /// not shown, and stores which panorama item was open.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Remove the ad and timer tick event handlers
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;
            // A new delegate built on the same method compares equal to the one that was added, so
            // this removes the existing subscription.
            _updateTimer.Tick -= new EventHandler(_updateTimer_Tick);
            _updateTimer.Stop();


            // Remove device status changed event handlers
            DeviceStatus.KeyboardDeployedChanged -= new EventHandler(DeviceStatus_KeyboardDeployedChanged);
            DeviceStatus.PowerSourceChanged -= new EventHandler(DeviceStatus_PowerSourceChanged);


            // Remove network event handlers
            DeviceNetworkInformation.NetworkAvailabilityChanged -= new EventHandler<NetworkNotificationEventArgs>(DeviceNetworkInformation_NetworkAvailabilityChanged);
            // Detaching the completion handler means a worker that is still running when the page
            // is left does not write its results to the labels.
            _backgroundWorker.DoWork -= new DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            _backgroundWorker.CancelAsync();


            // Remove sensors event handlers
            _accelerometer.CurrentValueChanged -= new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(_accelerometer_CurrentValueChanged);
            // Each sensor is stopped after its handler is removed, so no further readings are
            // queued to the dispatcher.
            _accelerometer.Stop();
            _compass.CurrentValueChanged -= new EventHandler<SensorReadingEventArgs<CompassReading>>(_compass_CurrentValueChanged);
            _compass.Stop();
            _gyroscope.CurrentValueChanged -= new EventHandler<SensorReadingEventArgs<GyroscopeReading>>(_gyroscope_CurrentValueChanged);
            _gyroscope.Stop();
            _motion.CurrentValueChanged -= new EventHandler<SensorReadingEventArgs<MotionReading>>(_motion_CurrentValueChanged);
            _motion.Stop();

            
            // Remove location event handlers and stop
            _geoWatcher.StatusChanged -= new EventHandler<GeoPositionStatusChangedEventArgs>(_geoWatcher_OnStatusChanged);
            _geoWatcher.PositionChanged -= new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(_geoWatcher_OnPositionChanged);
            // Stops the watcher and resets every location label to "-", so a stale position is not
            // shown on the next visit.
            SetGeoWatcherStatus("disabled");

            // Saved here and used in the constructor to pick MainPanorama.DefaultItem, so the
            // panorama reopens on the item last viewed.
            _appSettings.MainPanoramaDefaultItemSetting = MainPanorama.SelectedIndex;

            
            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Total memory is read once; the changing memory values are read now and then again on
        /// every timer tick, and the favourites section is rebuilt from the stored flags.
        /// </summary>
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            DeviceTotalMemoryTextBlock.Text = _memoryInfo.TotalDeviceMemory;
            GetCurrentMemoryUsage();
            UpdateFavsPanoramaItem();
        }


        /// <summary>
        /// Runs on the UI thread, since DispatcherTimer ticks are raised through the dispatcher, so
        /// labels can be set directly.
        /// </summary>
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            GetCurrentMemoryUsage();
        }
        /// <summary>
        /// Reads current usage, peak usage and available storage again and rebuilds the memory hub
        /// tile text, which also repeats the total.
        /// </summary>
        private void GetCurrentMemoryUsage()
        {
            CurrentMemoryUsageTextBlock.Text = _memoryInfo.CurrMemoryUsage;
            PeakMemoryUsageTextBlock.Text = _memoryInfo.PeakMemoryUsage;
            AvailableStorageTextBlock.Text = _memoryInfo.AvailableStorage;
            MemoryHubTile.Message = string.Format("Total: {0}\nCurrent usage:\n{1}\nPeak usage:\n{2}",
                _memoryInfo.TotalDeviceMemory, _memoryInfo.CurrMemoryUsage, _memoryInfo.PeakMemoryUsage);
        }

        
        /// <summary>
        /// Status notifications can arrive off the UI thread, so the label update is posted to the
        /// dispatcher.
        /// </summary>
        private void DeviceStatus_KeyboardDeployedChanged(object sender, EventArgs e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    KeyboardDeployedTextBlock.Text = _miscInfo.KeyboardDeployed;
                });
        }
        /// <summary>
        /// Re-reads the power source, then rebuilds the misc hub tile text so that the tile and the
        /// label show the same value.
        /// </summary>
        private void DeviceStatus_PowerSourceChanged(object sender, EventArgs e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    PowerSourceTextBlock.Text = _miscInfo.PowerSource;
                    MiscHubTile.Message = string.Format("Primary camera: {0}\nFront camera: {1}\nPower: {2}",
                        _miscInfo.PrimaryCamera, _miscInfo.FrontFacingCamera, _miscInfo.PowerSource);
                });
        }


        /// <summary>
        /// Runs on the worker thread and only copies values into fields; no control is touched
        /// here, because controls may only be changed from the UI thread.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Cancel starts as false and nothing in this handler sets it, so the values are
            // always read.
            if (e.Cancel == false)
            {
                _mobileOperator = _networkInfo.MobileOperator;
                _isCellularDataEnabled = _networkInfo.IsCellularDataEnabled;
                _isCellularDataRoamingEnabled = _networkInfo.IsCellularDataRoamingEnabled;
                _isNetworkAvailable = _networkInfo.IsNetworkAvailable;
                _isWiFiEnabled = _networkInfo.IsWiFiEnabled;
                _networkInterfaceType = _networkInfo.NetworkInterfaceType;
                _networkInterfaceInfoFormattedList = _networkInfo.NetworkInterfaceInfoFormattedList;
            }
        }
        /// <summary>
        /// Runs on the UI thread and copies the cached network values into the labels, the hub tile
        /// and the bound interface collection.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == false)
            {
                UpdateNetworkStatus();
                UpdateNetworkInterfaces();
            }
        }
        /// <summary>
        /// Reads the network values on the thread that raised the event, then posts the UI updates
        /// to the dispatcher; the fields it writes are the same ones the background worker fills.
        /// </summary>
        private void DeviceNetworkInformation_NetworkAvailabilityChanged(object sender, NetworkNotificationEventArgs e)
        {
            _mobileOperator = _networkInfo.MobileOperator;
            _isCellularDataEnabled = _networkInfo.IsCellularDataEnabled;
            _isCellularDataRoamingEnabled = _networkInfo.IsCellularDataRoamingEnabled;
            _isNetworkAvailable = _networkInfo.IsNetworkAvailable;
            _isWiFiEnabled = _networkInfo.IsWiFiEnabled;
            _networkInterfaceType = _networkInfo.NetworkInterfaceType;
            _networkInterfaceInfoFormattedList = _networkInfo.NetworkInterfaceInfoFormattedList;
            // Both update methods touch controls or a bound collection, so they must run on the UI
            // thread.
            this.Dispatcher.BeginInvoke(() =>
            {
                UpdateNetworkStatus();
                UpdateNetworkInterfaces();
            });
        }
        /// <summary>
        /// Only copies the cached strings; it does no network queries, so it is cheap to call after
        /// every refresh.
        /// </summary>
        private void UpdateNetworkStatus()
        {
            MobileOperatorTextBlock.Text = _mobileOperator;
            CellularDataEnabledTextBlock.Text = _isCellularDataEnabled;
            CellularDataRoamingEnabledTextBlock.Text = _isCellularDataRoamingEnabled;
            NetworkAvailableTextBlock.Text = _isNetworkAvailable;
            WiFiEnabledTextBlock.Text = _isWiFiEnabled;
            NetworkInterfaceTypeTextBlock.Text = _networkInterfaceType;
            // The hub tile lists data, Wi-Fi and interface type, but not the operator, roaming or
            // availability values.
            NetworkHubTile.Message = string.Format("Data on: {0}\nWi-Fi on: {1}\nInterface: {2}",
                _isCellularDataEnabled, _isWiFiEnabled, _networkInterfaceType);
        }
        /// <summary>
        /// Clears and refills the bound collection one item at a time, so the list box gets a
        /// change notification for each item and no duplicates remain from an earlier refresh.
        /// </summary>
        private void UpdateNetworkInterfaces()
        {
            _networkInterfaces.Clear();
            foreach (var myNetworkInterface in _networkInterfaceInfoFormattedList)
            {
                _networkInterfaces.Add(myNetworkInterface);
            }
        }


        /// <summary>
        /// Sensor events arrive on a background thread, so the reading is taken from the event args
        /// and formatting is posted to the UI thread.
        /// </summary>
        private void _accelerometer_CurrentValueChanged(object sender, SensorReadingEventArgs<AccelerometerReading> e)
        {
            this.Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }
        /// <summary>
        /// Each axis is formatted with "#0.00000000", so 0.5 becomes "0.50000000"; the doubled
        /// braces in the format produce literal braces, giving "{X:0.50000000 Y:… Z:…}".
        /// </summary>
        private void CurrentValueChanged(AccelerometerReading e)
        {
            AccelerometerTextBlock.Text = string.Format("{{X:{0} Y:{1} Z:{2}}}",
                e.Acceleration.X.ToString("#0.00000000"), e.Acceleration.Y.ToString("#0.00000000"), e.Acceleration.Z.ToString("#0.00000000"));
        }

        /// <summary>
        /// Posts the compass reading to the UI thread; the overloaded CurrentValueChanged is chosen
        /// by the reading's type.
        /// </summary>
        private void _compass_CurrentValueChanged(object sender, SensorReadingEventArgs<CompassReading> e)
        {
            this.Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }
        /// <summary>
        /// Accuracy, magnetic heading and true heading are each shown with a degree sign added
        /// after the value's default text.
        /// </summary>
        private void CurrentValueChanged(CompassReading e)
        {
            CompassAccuracyTextBlock.Text = string.Format("{0}°", e.HeadingAccuracy.ToString());
            CompassMagneticHeadingTextBlock.Text = string.Format("{0}°", e.MagneticHeading.ToString());
            CompassTrueHeadingTextBlock.Text = string.Format("{0}°", e.TrueHeading.ToString());
        }

        /// <summary>
        /// Posts the gyroscope reading to the UI thread, where the matching overload fills the
        /// rotation label.
        /// </summary>
        private void _gyroscope_CurrentValueChanged(object sender, SensorReadingEventArgs<GyroscopeReading> e)
        {
            this.Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }
        private void CurrentValueChanged(GyroscopeReading e)
        {
            // RotationRate is a vector, so its default ToString gives all three axes in a single
            // string.
            RotationRateTextBlock.Text = e.RotationRate.ToString();
        }

        /// <summary>
        /// Posts the motion reading to the UI thread, where the matching overload fills the
        /// attitude and acceleration labels.
        /// </summary>
        private void _motion_CurrentValueChanged(object sender, SensorReadingEventArgs<MotionReading> e)
        {
            this.Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }
        /// <summary>
        /// Yaw, pitch and roll come from the attitude; linear and rotational acceleration are
        /// vectors shown with their default ToString.
        /// </summary>
        private void CurrentValueChanged(MotionReading e)
        {
            YawTextBlock.Text = e.Attitude.Yaw.ToString();
            PitchTextBlock.Text = e.Attitude.Pitch.ToString();
            RollTextBlock.Text = e.Attitude.Roll.ToString();
            LinearAccelerationTextBlock.Text = e.DeviceAcceleration.ToString();
            RotationalAccelerationTextBlock.Text = e.DeviceRotationRate.ToString();
        }

        /// <summary>
        /// Only the Disabled and NoData states produce a message; Ready and Initializing are
        /// ignored and the labels are left as they are.
        /// </summary>
        private void _geoWatcher_OnStatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            try
            {
                switch (e.Status)
                {
                    case GeoPositionStatus.Disabled:
                        // location service is disabled or unsupported
                        MessageBox.Show("Location service is disabled.");
                        break;
                    case GeoPositionStatus.NoData:
                        // no location data
                        MessageBox.Show("No location data returned.");
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// Stores the new fix in the fields, fills speed, heading, coordinates, accuracy and
        /// altitude labels in feet and metres, and rebuilds the location hub tile; any exception is
        /// shown in a message box.
        /// </summary>
        private void _geoWatcher_OnPositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            try
            {
                // The values are kept in fields before being formatted, because the feet
                // conversions and the hub tile text below reuse them.
                _latitude = e.Position.Location.Latitude;
                _longitude = e.Position.Location.Longitude;
                _horizAccuracy = e.Position.Location.HorizontalAccuracy;
                _vertAccuracy = e.Position.Location.VerticalAccuracy;
                _altitude = e.Position.Location.Altitude;

                // Speed is passed to LocationHelper for both units and shown with one decimal
                // place, for example "12.3 MPH / 19.8 KPH".
                SpeedTextBlock.Text = string.Format("{0} MPH / {1} KPH",
                LocationHelper.GetMph(e.Position.Location.Speed).ToString("#0.0"), LocationHelper.GetKph(e.Position.Location.Speed).ToString("#0.0"));
                // Course is turned into heading text by LocationHelper rather than shown as a raw
                // number.
                HeadingTextBlock.Text = LocationHelper.GetHeading(e.Position.Location.Course);

                // Convert to Feet; 1 Meter = 3.2808399 Feet
                _horizAccuracyFeet = _horizAccuracy * 3.2808399;
                // The conversion is the fixed factor times metres; for example a vertical accuracy
                // of 10 m gives 32.808399 ft, shown as "32.81". When the platform reports NaN for
                // a value, the product and the labels show NaN too.
                _vertAccuracyFeet = _vertAccuracy * 3.2808399;
                _altitudeFeet = _altitude * 3.2808399;
                // Latitude and longitude use default formatting in their labels and are rounded to
                // four decimals only on the hub tile.
                LatTextBlock.Text = _latitude.ToString();
                LongTextBlock.Text = _longitude.ToString();
                HorizAccuracyTextBlock.Text = string.Format("{0} feet / {1} meters", _horizAccuracyFeet.ToString("#0.00"), _horizAccuracy.ToString("#0.00"));
                VertAccuracyTextBlock.Text = string.Format("{0} feet / {1} meters", _vertAccuracyFeet.ToString("#0.00"), _vertAccuracy.ToString("#0.00"));
                AltitudeTextBlock.Text = string.Format("{0} feet / {1} meters", _altitudeFeet.ToString("#0.00"), _altitude.ToString("#0.00"));

                // With "#0.0000", a latitude of 47.123456 becomes "47.1235"; altitude uses the
                // same feet/metres text as its label.
                LocationHubTile.Message = string.Format("Lat: {0}\nLong: {1}\nAlt: {2}",
                    _latitude.ToString("#0.0000"), _longitude.ToString("#0.0000"), string.Format("{0} feet / {1} meters", _altitudeFeet.ToString("#0.00"), _altitude.ToString("#0.00")));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// Only the exact string "enabled" starts the watcher; any other value stops it and clears
        /// the location labels.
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
        /// <summary>
        /// Puts "-" in every location label; the email report copies these labels as they are, so
        /// it shows "-" when no fix has been received.
        /// </summary>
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
        
        
        /// <summary>
        /// Updates the back side of the app tile with the operator, manufacturer and device name,
        /// read directly from the info classes rather than from the labels.
        /// </summary>
        private void UpdateLiveTile()
        {
            #region ShellTile
            // The first entry in ActiveTiles is the application's primary tile.
            ShellTile tile = ShellTile.ActiveTiles.First();
            if (tile != null)
            {
                StandardTileData standardTile = new StandardTileData
                {
                    BackTitle = "WinPhone Info",
                    BackBackgroundImage = new Uri("/Images/Tiles/BlueTileBackground.png", UriKind.Relative),
                    BackContent = string.Format("{0}\n{1}\n{2}", _networkInfo.MobileOperator, _deviceInfo.DeviceManufacturer, _deviceInfo.DeviceName)
                };
                // Only the back title, back image and back content are set on the tile data
                // object, so these are the only tile properties this call changes.
                tile.Update(standardTile);
            }
            #endregion ShellTile
        }

        
        /// <summary>
        /// Each hub tile opens the detail page for its own category through the navigation service.
        /// </summary>
        private void DeviceHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Device.xaml", UriKind.Relative));
        }
        private void MemoryHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Memory.xaml", UriKind.Relative));
        }
        private void MediaHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Media.xaml", UriKind.Relative));
        }
        private void MiscHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Misc.xaml", UriKind.Relative));
        }
        private void NetworkHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Network.xaml", UriKind.Relative));
        }
        private void RegionHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Region.xaml", UriKind.Relative));
        }
        private void SensorsHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Sensors.xaml", UriKind.Relative));
        }
        private void LocationHubTile_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Location.xaml", UriKind.Relative));
        }


        /// <summary>
        /// Sets each favourites toggle button from its stored flag and shows or collapses the
        /// matching row, then hides any group header that has no visible rows.
        /// </summary>
        private void UpdateFavsPanoramaItem()
        {
            // Device
            DeviceManufacturerFavsToggleButton.IsChecked = _appSettings.DeviceManufacturerFavsToggleButtonSetting;
            // Each row's visibility is computed from the same flag that sets its toggle button, so
            // a row and its button always agree when this method runs.
            DeviceManufacturerFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.DeviceManufacturerFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            DeviceNameFavsToggleButton.IsChecked = _appSettings.DeviceNameFavsToggleButtonSetting;
            DeviceNameFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.DeviceNameFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            DeviceUniqueIdFavsToggleButton.IsChecked = _appSettings.DeviceUniqueIdFavsToggleButtonSetting;
            DeviceUniqueIdFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.DeviceUniqueIdFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            DeviceFirmwareVersionFavsToggleButton.IsChecked = _appSettings.DeviceFirmwareVersionFavsToggleButtonSetting;
            DeviceFirmwareVersionFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.DeviceFirmwareVersionFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            DeviceHardwareVersionFavsToggleButton.IsChecked = _appSettings.DeviceHardwareVersionFavsToggleButtonSetting;
            DeviceHardwareVersionFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.DeviceHardwareVersionFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            OSVersionFavsToggleButton.IsChecked = _appSettings.OSVersionFavsToggleButtonSetting;
            OSVersionFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.OSVersionFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            CLRVersionFavsToggleButton.IsChecked = _appSettings.CLRVersionFavsToggleButtonSetting;
            CLRVersionFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.CLRVersionFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            AnonymousIdFavsToggleButton.IsChecked = _appSettings.AnonymousIdFavsToggleButtonSetting;
            AnonymousIdFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.AnonymousIdFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
        
            // Memory
            DeviceTotalMemoryFavsToggleButton.IsChecked = _appSettings.DeviceTotalMemoryFavsToggleButtonSetting;
            DeviceTotalMemoryFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.DeviceTotalMemoryFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            CurrentMemoryUsageFavsToggleButton.IsChecked = _appSettings.CurrentMemoryUsageFavsToggleButtonSetting;
            CurrentMemoryUsageFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.CurrentMemoryUsageFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            PeakMemoryUsageFavsToggleButton.IsChecked = _appSettings.PeakMemoryUsageFavsToggleButtonSetting;
            PeakMemoryUsageFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.PeakMemoryUsageFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            AvailableStorageFavsToggleButton.IsChecked = _appSettings.AvailableStorageFavsToggleButtonSetting;
            AvailableStorageFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.AvailableStorageFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);

            // Media
            ArtistCountFavsToggleButton.IsChecked = _appSettings.ArtistCountFavsToggleButtonSetting;
            ArtistCountFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.ArtistCountFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            AlbumCountFavsToggleButton.IsChecked = _appSettings.AlbumCountFavsToggleButtonSetting;
            AlbumCountFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.AlbumCountFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            GenreCountFavsToggleButton.IsChecked = _appSettings.GenreCountFavsToggleButtonSetting;
            GenreCountFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.GenreCountFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            PlaylistCountFavsToggleButton.IsChecked = _appSettings.PlaylistCountFavsToggleButtonSetting;
            PlaylistCountFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.PlaylistCountFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            SongCountFavsToggleButton.IsChecked = _appSettings.SongCountFavsToggleButtonSetting;
            SongCountFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.SongCountFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            PictureCountFavsToggleButton.IsChecked = _appSettings.PictureCountFavsToggleButtonSetting;
            PictureCountFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.PictureCountFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);

            // Misc
            PrimaryCameraFavsToggleButton.IsChecked = _appSettings.PrimaryCameraFavsToggleButtonSetting;
            PrimaryCameraFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.PrimaryCameraFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            FrontFacingCameraFavsToggleButton.IsChecked = _appSettings.FrontFacingCameraFavsToggleButtonSetting;
            FrontFacingCameraFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.FrontFacingCameraFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            KeyboardPresentFavsToggleButton.IsChecked = _appSettings.KeyboardPresentFavsToggleButtonSetting;
            KeyboardPresentFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.KeyboardPresentFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            KeyboardDeployedFavsToggleButton.IsChecked = _appSettings.KeyboardDeployedFavsToggleButtonSetting;
            KeyboardDeployedFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.KeyboardDeployedFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            PowerSourceFavsToggleButton.IsChecked = _appSettings.PowerSourceFavsToggleButtonSetting;
            PowerSourceFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.PowerSourceFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            
            // Network
            MobileOperatorFavsToggleButton.IsChecked = _appSettings.MobileOperatorFavsToggleButtonSetting;
            MobileOperatorFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.MobileOperatorFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            CellularDataEnabledFavsToggleButton.IsChecked = _appSettings.CellularDataEnabledFavsToggleButtonSetting;
            CellularDataEnabledFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.CellularDataEnabledFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            CellularDataRoamingEnabledFavsToggleButton.IsChecked = _appSettings.CellularDataRoamingEnabledFavsToggleButtonSetting;
            CellularDataRoamingEnabledFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.CellularDataRoamingEnabledFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            NetworkAvailableFavsToggleButton.IsChecked = _appSettings.NetworkAvailableFavsToggleButtonSetting;
            NetworkAvailableFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.NetworkAvailableFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            WiFiEnabledFavsToggleButton.IsChecked = _appSettings.WiFiEnabledFavsToggleButtonSetting;
            WiFiEnabledFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.WiFiEnabledFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            NetworkInterfaceTypeFavsToggleButton.IsChecked = _appSettings.NetworkInterfaceTypeFavsToggleButtonSetting;
            NetworkInterfaceTypeFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.NetworkInterfaceTypeFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            NetworkInterfaceListFavsToggleButton.IsChecked = _appSettings.NetworkInterfaceListFavsToggleButtonSetting;
            NetworkInterfaceListFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.NetworkInterfaceListFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);

            // Region
            RegionFormatFavsToggleButton.IsChecked = _appSettings.RegionFormatFavsToggleButtonSetting;
            RegionFormatFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.RegionFormatFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            TimeZoneFavsToggleButton.IsChecked = _appSettings.TimeZoneFavsToggleButtonSetting;
            TimeZoneFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.TimeZoneFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            ShortDateFormatFavsToggleButton.IsChecked = _appSettings.ShortDateFormatFavsToggleButtonSetting;
            ShortDateFormatFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.ShortDateFormatFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            LongDateFormatFavsToggleButton.IsChecked = _appSettings.LongDateFormatFavsToggleButtonSetting;
            LongDateFormatFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.LongDateFormatFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            ShortTimeFormatFavsToggleButton.IsChecked = _appSettings.ShortTimeFormatFavsToggleButtonSetting;
            ShortTimeFormatFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.ShortTimeFormatFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            LongTimeFormatFavsToggleButton.IsChecked = _appSettings.LongTimeFormatFavsToggleButtonSetting;
            LongTimeFormatFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.LongTimeFormatFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            FirstDayOfWeekFavsToggleButton.IsChecked = _appSettings.FirstDayOfWeekFavsToggleButtonSetting;
            FirstDayOfWeekFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.FirstDayOfWeekFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);

            // Sensors
            SupportedApisFavsToggleButton.IsChecked = _appSettings.SupportedApisFavsToggleButtonSetting;
            SupportedApisFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.SupportedApisFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            AccelerometerReadingsFavsToggleButton.IsChecked = _appSettings.AccelerometerReadingsFavsToggleButtonSetting;
            AccelerometerReadingsFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.AccelerometerReadingsFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            CompassReadingsFavsToggleButton.IsChecked = _appSettings.CompassReadingsFavsToggleButtonSetting;
            CompassReadingsFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.CompassReadingsFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            GyroscopeReadingsFavsToggleButton.IsChecked = _appSettings.GyroscopeReadingsFavsToggleButtonSetting;
            GyroscopeReadingsFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.GyroscopeReadingsFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            MotionReadingsFavsToggleButton.IsChecked = _appSettings.MotionReadingsFavsToggleButtonSetting;
            MotionReadingsFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.MotionReadingsFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);

            // Location
            LatFavsToggleButton.IsChecked = _appSettings.LatFavsToggleButtonSetting;
            LatFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.LatFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            LongFavsToggleButton.IsChecked = _appSettings.LongFavsToggleButtonSetting;
            LongFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.LongFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            HorizAccuracyFavsToggleButton.IsChecked = _appSettings.HorizAccuracyFavsToggleButtonSetting;
            HorizAccuracyFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.HorizAccuracyFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            VertAccuracyFavsToggleButton.IsChecked = _appSettings.VertAccuracyFavsToggleButtonSetting;
            VertAccuracyFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.VertAccuracyFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            AltitudeFavsToggleButton.IsChecked = _appSettings.AltitudeFavsToggleButtonSetting;
            AltitudeFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.AltitudeFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            HeadingFavsToggleButton.IsChecked = _appSettings.HeadingFavsToggleButtonSetting;
            HeadingFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.HeadingFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            SpeedFavsToggleButton.IsChecked = _appSettings.SpeedFavsToggleButtonSetting;
            SpeedFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.SpeedFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);

            // Connectivity Settings
            AirplaneModeFavsToggleButton.IsChecked = _appSettings.AirplaneModeFavsToggleButtonSetting;
            AirplaneModeFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.AirplaneModeFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            BluetoothFavsToggleButton.IsChecked = _appSettings.BluetoothFavsToggleButtonSetting;
            BluetoothFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.BluetoothFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            CellularFavsToggleButton.IsChecked = _appSettings.CellularFavsToggleButtonSetting;
            CellularFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.CellularFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);
            WiFiFavsToggleButton.IsChecked = _appSettings.WiFiFavsToggleButtonSetting;
            WiFiFavsGrid.Visibility = (Visibility)_converter.Convert(_appSettings.WiFiFavsToggleButtonSetting, typeof(Visibility), null, CultureInfo.CurrentCulture);


            // always call UpdateFavsHeaders last    
            UpdateFavsHeaders();
        }


        /// <summary>
        /// A group header is collapsed only when every favourites grid in that group is collapsed;
        /// one visible grid is enough to show it. It reads the grids' current visibility, so it
        /// must run after the grids are updated.
        /// </summary>
        private void UpdateFavsHeaders()
        {
            // Device group: eight rows, from manufacturer to anonymous id, all have to be
            // collapsed for the header to be hidden.
            if (DeviceManufacturerFavsGrid.Visibility == Visibility.Collapsed
                && DeviceNameFavsGrid.Visibility == Visibility.Collapsed
                && DeviceUniqueIdFavsGrid.Visibility == Visibility.Collapsed
                && DeviceFirmwareVersionFavsGrid.Visibility == Visibility.Collapsed
                && DeviceHardwareVersionFavsGrid.Visibility == Visibility.Collapsed
                && OSVersionFavsGrid.Visibility == Visibility.Collapsed
                && CLRVersionFavsGrid.Visibility == Visibility.Collapsed
                && AnonymousIdFavsGrid.Visibility == Visibility.Collapsed)
            {
                DeviceFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                DeviceFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Memory group: total, current, peak and storage rows.
            if (DeviceTotalMemoryFavsGrid.Visibility == Visibility.Collapsed
                && CurrentMemoryUsageFavsGrid.Visibility == Visibility.Collapsed
                && PeakMemoryUsageFavsGrid.Visibility == Visibility.Collapsed
                && AvailableStorageFavsGrid.Visibility == Visibility.Collapsed)
            {
                MemoryFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                MemoryFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Media group: the six count rows.
            if (ArtistCountFavsGrid.Visibility == Visibility.Collapsed
                && AlbumCountFavsGrid.Visibility == Visibility.Collapsed
                && GenreCountFavsGrid.Visibility == Visibility.Collapsed
                && PlaylistCountFavsGrid.Visibility == Visibility.Collapsed
                && SongCountFavsGrid.Visibility == Visibility.Collapsed
                && PictureCountFavsGrid.Visibility == Visibility.Collapsed)
            {
                MediaFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                MediaFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Misc group: camera, keyboard and power rows.
            if (PrimaryCameraFavsGrid.Visibility == Visibility.Collapsed
                && FrontFacingCameraFavsGrid.Visibility == Visibility.Collapsed
                && KeyboardPresentFavsGrid.Visibility == Visibility.Collapsed
                && KeyboardDeployedFavsGrid.Visibility == Visibility.Collapsed
                && PowerSourceFavsGrid.Visibility == Visibility.Collapsed)
            {
                MiscFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                MiscFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Network group: seven rows, including the interface list.
            if (MobileOperatorFavsGrid.Visibility == Visibility.Collapsed
                && CellularDataEnabledFavsGrid.Visibility == Visibility.Collapsed
                && CellularDataRoamingEnabledFavsGrid.Visibility == Visibility.Collapsed
                && NetworkAvailableFavsGrid.Visibility == Visibility.Collapsed
                && WiFiEnabledFavsGrid.Visibility == Visibility.Collapsed
                && NetworkInterfaceTypeFavsGrid.Visibility == Visibility.Collapsed
                && NetworkInterfaceListFavsGrid.Visibility == Visibility.Collapsed)
            {
                NetworkFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                NetworkFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Region group: format, time zone, date, time and first-day rows.
            if (RegionFormatFavsGrid.Visibility == Visibility.Collapsed
                && TimeZoneFavsGrid.Visibility == Visibility.Collapsed
                && ShortDateFormatFavsGrid.Visibility == Visibility.Collapsed
                && LongDateFormatFavsGrid.Visibility == Visibility.Collapsed
                && ShortTimeFormatFavsGrid.Visibility == Visibility.Collapsed
                && LongTimeFormatFavsGrid.Visibility == Visibility.Collapsed
                && FirstDayOfWeekFavsGrid.Visibility == Visibility.Collapsed)
            {
                RegionFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                RegionFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Sensors group: the supported-API row and the four reading rows.
            if (SupportedApisFavsGrid.Visibility == Visibility.Collapsed
                && AccelerometerReadingsFavsGrid.Visibility == Visibility.Collapsed
                && CompassReadingsFavsGrid.Visibility == Visibility.Collapsed
                && GyroscopeReadingsFavsGrid.Visibility == Visibility.Collapsed
                && MotionReadingsFavsGrid.Visibility == Visibility.Collapsed)
            {
                SensorsFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                SensorsFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Location group: the seven location rows.
            if (LatFavsGrid.Visibility == Visibility.Collapsed
                && LongFavsGrid.Visibility == Visibility.Collapsed
                && HorizAccuracyFavsGrid.Visibility == Visibility.Collapsed
                && VertAccuracyFavsGrid.Visibility == Visibility.Collapsed
                && AltitudeFavsGrid.Visibility == Visibility.Collapsed
                && HeadingFavsGrid.Visibility == Visibility.Collapsed
                && SpeedFavsGrid.Visibility == Visibility.Collapsed)
            {
                LocationFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                LocationFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }


            // Connectivity settings group: airplane mode, Bluetooth, cellular and Wi-Fi rows.
            if (AirplaneModeFavsGrid.Visibility == Visibility.Collapsed
                && BluetoothFavsGrid.Visibility == Visibility.Collapsed
                && CellularFavsGrid.Visibility == Visibility.Collapsed
                && WiFiFavsGrid.Visibility == Visibility.Collapsed)
            {
                ConnectivitySettingsFavsHeaderTextBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                ConnectivitySettingsFavsHeaderTextBlock.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Shared by every favourites toggle button; it relies on each button sitting directly
        /// inside the Grid that forms its row, because the cast to Grid would fail otherwise.
        /// </summary>
        private void FavsToggleButton_Tap(object sender, GestureEventArgs e)
        {
            ToggleButton favsToggleButton = (ToggleButton)sender;
            Grid parentGrid = (Grid)favsToggleButton.Parent;
            // Hides the row on this page straight away; it is shown again when
            // UpdateFavsPanoramaItem runs and finds the stored flag set.
            parentGrid.Visibility = Visibility.Collapsed;

            // Runs after the row is hidden, so a header whose last visible row was just removed is
            // collapsed as well.
            UpdateFavsHeaders();
        }


        /// <summary>
        /// Opens the system airplane-mode settings page; the other three handlers below open
        /// Bluetooth, cellular and Wi-Fi settings in the same way.
        /// </summary>
        private void AirplaneModeTextBlock_Tap(object sender, GestureEventArgs e)
        {
            ConnectionSettingsTask task = new ConnectionSettingsTask()
                {
                    ConnectionSettingsType = ConnectionSettingsType.AirplaneMode
                };
            task.Show();
        }
        private void BluetoothTextBlock_Tap(object sender, GestureEventArgs e)
        {
            ConnectionSettingsTask task = new ConnectionSettingsTask()
            {
                ConnectionSettingsType = ConnectionSettingsType.Bluetooth
            };
            task.Show();
        }
        private void CellularTextBlock_Tap(object sender, GestureEventArgs e)
        {
            ConnectionSettingsTask task = new ConnectionSettingsTask()
            {
                ConnectionSettingsType = ConnectionSettingsType.Cellular
            };
            task.Show();
        }
        private void WiFiTextBlock_Tap(object sender, GestureEventArgs e)
        {
            ConnectionSettingsTask task = new ConnectionSettingsTask()
            {
                ConnectionSettingsType = ConnectionSettingsType.WiFi
            };
            task.Show();
        }
        

        /// <summary>
        /// Builds a plain-text report from the text the labels show right now, with one section per
        /// category, and opens an email draft with it as the body.
        /// </summary>
        private void EmailReportTextBlock_Tap(object sender, GestureEventArgs e)
        {
            string myHeader = "";
            // Each section begins with a title, a dashed rule and one "name: value" line per item;
            // sections after the first are preceded by two blank lines.
            myHeader = "Device" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("manufacturer: {0}\n", DeviceManufacturerTextBlock.Text);
            myHeader += string.Format("model: {0}\n", DeviceNameTextBlock.Text);
            myHeader += string.Format("unique id: {0}\n", DeviceUniqueIdTextBlock.Text);
            myHeader += string.Format("firmware version: {0}\n", DeviceFirmwareVersionTextBlock.Text);
            myHeader += string.Format("hardware version: {0}\n", DeviceHardwareVersionTextBlock.Text);
            myHeader += string.Format("os version: {0}\n", OSVersionTextBlock.Text);
            myHeader += string.Format(".net clr version: {0}\n", CLRVersionTextBlock.Text);
            myHeader += string.Format("anonymous user id: {0}\n", AnonymousIdTextBlock.Text);

            myHeader += "\n" + "\n" + "Memory" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("total: {0}\n", DeviceTotalMemoryTextBlock.Text);
            myHeader += string.Format("current usage: {0}\n", CurrentMemoryUsageTextBlock.Text);
            myHeader += string.Format("peak usage: {0}\n", PeakMemoryUsageTextBlock.Text);
            myHeader += string.Format("available storage: {0}\n", AvailableStorageTextBlock.Text);

            myHeader += "\n" + "\n" + "Media" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("artists: {0}\n", ArtistCountTextBlock.Text);
            myHeader += string.Format("albums: {0}\n", AlbumCountTextBlock.Text);
            myHeader += string.Format("genres: {0}\n", GenreCountTextBlock.Text);
            myHeader += string.Format("playlists: {0}\n", PlaylistCountTextBlock.Text);
            myHeader += string.Format("songs: {0}\n", SongCountTextBlock.Text);
            myHeader += string.Format("pictures: {0}\n", PictureCountTextBlock.Text);

            myHeader += "\n" + "\n" + "Miscellaneous" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("primary camera present: {0}\n", PrimaryCameraTextBlock.Text);
            myHeader += string.Format("front camera present: {0}\n", FrontFacingCameraTextBlock.Text);
            myHeader += string.Format("keyboard present: {0}\n", KeyboardPresentTextBlock.Text);
            myHeader += string.Format("keyboard deployed: {0}\n", KeyboardDeployedTextBlock.Text);
            myHeader += string.Format("power source: {0}\n", PowerSourceTextBlock.Text);

            myHeader += "\n" + "\n" + "Network" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("cellular: {0}\n", MobileOperatorTextBlock.Text);
            myHeader += string.Format("data enabled: {0}\n", CellularDataEnabledTextBlock.Text);
            myHeader += string.Format("data roaming enabled: {0}\n", CellularDataRoamingEnabledTextBlock.Text);
            myHeader += string.Format("network available: {0}\n", NetworkAvailableTextBlock.Text);
            myHeader += string.Format("wi-fi enabled: {0}\n", WiFiEnabledTextBlock.Text);
            myHeader += string.Format("current interface type: {0}\n",NetworkInterfaceTypeTextBlock.Text);
            // The interface list is read from _networkInfo at this point rather than from a label,
            // so it reflects the state when the report is made.
            myHeader += string.Format("connected interface list:\n{0}\n", _networkInfo.NetworkInterfaceListString);

            myHeader += "\n" + "\n" + "Region" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("region format: {0}\n", RegionFormatTextBlock.Text);
            myHeader += string.Format("time zone: {0}\n", TimeZoneTextBlock.Text);
            myHeader += string.Format("short date format: {0}\n", ShortDateFormatTextBlock.Text);
            myHeader += string.Format("long date format: {0}\n", LongDateFormatTextBlock.Text);
            myHeader += string.Format("short time format: {0}\n", ShortTimeFormatTextBlock.Text);
            myHeader += string.Format("long time format: {0}\n", LongTimeFormatTextBlock.Text);
            myHeader += string.Format("first day of week: {0}\n", FirstDayOfWeekTextBlock.Text);
            
            myHeader += "\n" + "\n" + "Sensors" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("supported apis:\naccelerometer: {0}\ncompass: {1}\n", AccelerometerApiSupportedTextBlock.Text, CompassApiSupportedTextBlock.Text);
            myHeader += string.Format("gyroscope: {0}\nmotion: {1}\n", GyroscopeApiSupportedTextBlock.Text, MotionApiSupportedTextBlock.Text);

            // Sensor readings are copied as last shown; if a sensor is unsupported or has not
            // reported yet, its label text goes into the report as it is.
            myHeader += string.Format("accelerometer readings:\n{0}\n", AccelerometerTextBlock.Text);
            myHeader += string.Format("compass readings\naccuracy: {0}\nmagnetic: {1}\ntrue: {2}\n",
                CompassAccuracyTextBlock.Text, CompassMagneticHeadingTextBlock.Text, CompassTrueHeadingTextBlock.Text);
            myHeader += string.Format("gyroscope readings:\nrotation rate:\n{0}\n", RotationRateTextBlock.Text);
            myHeader += string.Format("motion readings:\nyaw: {0}\npitch: {1}\nroll: {2}\n", YawTextBlock.Text, PitchTextBlock.Text, RollTextBlock.Text);
            myHeader += string.Format("linear acceleration:\n{0}\n", LinearAccelerationTextBlock.Text);
            myHeader += string.Format("rotational acceleration:\n{0}\n", RotationalAccelerationTextBlock.Text);

            myHeader += "\n" + "\n" + "Location" + "\n" + "-----------------------------------" + "\n";
            myHeader += string.Format("latitude: {0}\n", LatTextBlock.Text);
            myHeader += string.Format("longitude: {0}\n", LongTextBlock.Text);
            myHeader += string.Format("horizontal accuracy: {0}\n", HorizAccuracyTextBlock.Text);
            myHeader += string.Format("vertical accuracy: {0}\n", VertAccuracyTextBlock.Text);
            myHeader += string.Format("altitude: {0}\n", AltitudeTextBlock.Text);
            myHeader += string.Format("heading: {0}\n", HeadingTextBlock.Text);
            myHeader += string.Format("speed: {0}\n", SpeedTextBlock.Text);

            #region EmailComposeTask
            // Showing the compose task may throw; the error text is shown in a message box instead
            // of being raised.
            EmailComposeTask emailComposeTask = new EmailComposeTask();
            try
            {
                emailComposeTask.Body = myHeader;
                emailComposeTask.Subject = "WinPhone Info - Report";
                emailComposeTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
            #endregion EmailComposeTask
        }
        /// <summary>
        /// Opens a marketplace search with fixed search terms; any failure is shown in a message
        /// box.
        /// </summary>
        private void FindMoreAppsTextBlock_Tap(object sender, GestureEventArgs e)
        {
            #region MarketplaceSearchTask
            try
            {
                MarketplaceSearchTask marketplaceSearchTask = new MarketplaceSearchTask();
                marketplaceSearchTask.SearchTerms = "Sample Apps Studio";
                marketplaceSearchTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
            #endregion MarketplaceSearchTask
        }
        /// <summary>
        /// Opens the marketplace detail page for this app; unlike the other tasks, a failure is
        /// passed to the error page through its static field before navigating there.
        /// </summary>
        private void GetFullVersionTextBlock_Tap(object sender, GestureEventArgs e)
        {
            #region MarketplaceDetailTask
            try
            {
                MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                // The exception is stored before navigating, so it is already set when the error
                // page is shown.
                ErrorPage.exception = ex;
                this.NavigationService.Navigate(new Uri("/ErrorPage.xaml", UriKind.Relative));
            }
            #endregion MarketplaceDetailTask
        }
        /// <summary>
        /// Navigates to the help and about page.
        /// </summary>
        private void HelpAboutTextBlock_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Help.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Opens the marketplace review page for this app; any failure is shown in a message box.
        /// </summary>
        private void RateAndReviewTextBlock_Tap(object sender, GestureEventArgs e)
        {
            #region MarketplaceReviewTask
            try
            {
                MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
                marketplaceReviewTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
            #endregion MarketplaceReviewTask
        }
        /// <summary>
        /// Navigates to the connectivity settings page.
        /// </summary>
        private void ConnectivitySettingsTextBlock_Tap(object sender, GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/ConnectivitySettings.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Opens an email draft to the support address with an empty body and a fixed subject; any
        /// failure is shown in a message box.
        /// </summary>
        private void SupportAndFeedbackTextBlock_Tap(object sender, GestureEventArgs e)
        {
            #region EmailComposeTask
            try
            {
                EmailComposeTask emailComposeTask = new EmailComposeTask();
                emailComposeTask.To = "support@appsstudio.example";
                emailComposeTask.Body = string.Empty;
                emailComposeTask.Subject = "WinPhone Info (ver 2.5) - Support and Feedback";
                emailComposeTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
            #endregion EmailComposeTask
        }


        /// <summary>
        /// Hub tiles in the "Categories" group animate only while the first panorama item is
        /// selected; moving to any other item freezes them.
        /// </summary>
        private void MainPanorama_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Panorama myPanorama = (Panorama)sender;

            // Only pause when were not on the first panorama item
            if (myPanorama.SelectedIndex != 0)
            {
                // Freezing stops the tile animations while the tiles are out of view on other
                // panorama items.
                HubTileService.FreezeGroup("Categories");
            }

            // Resume when on first panorama item
            if (myPanorama.SelectedIndex == 0)
            {
                // Returning to item 0 lets the category tiles animate again.
                HubTileService.UnfreezeGroup("Categories");
            }
        }

        /// <summary>
        /// A successful ad refresh shows this ad control and collapses the other ad control.
        /// </summary>
        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = Visibility.Visible;
            AdDuplexAdControl1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// On an ad error the roles are swapped: this control is collapsed and the other ad control
        /// is shown in its place.
        /// </summary>
        private void AdControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = Visibility.Visible;
        }
    }
}
