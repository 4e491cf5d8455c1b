/*
 * Stores the app's user preferences in the application's isolated-storage settings dictionary: one
 * int and many bool flags, each under a fixed string key with a compile-time default. Every
 * property getter goes through GetValueOrDefault, which returns the stored value, or the default
 * when the key is absent, and never writes. Every setter calls AddOrUpdateValue and then Save, so
 * each assignment is persisted straight away. The store is fetched once in the constructor and
 * shared by all members through the isolatedStore field. Keys are matched by exact string, so a
 * saved value can be read back only while its key constant stays unchanged.
 */
using System;
using System.IO.IsolatedStorage;

namespace WinPhoneInfo.Classes
{
    /// <summary>
    /// Typed wrapper over IsolatedStorageSettings.ApplicationSettings. Each property pairs a key
    /// constant with a default constant of the same stem, and all of them read and write the single
    /// store captured in the constructor.
    /// </summary>
    public class AppSettings
    {
        #region Fields
        // Setting Key names
        private const string MainPanoramaDefaultItemSettingKeyName = "MainPanoramaDefaultItemSetting";
        /// <summary>
        /// These strings are the dictionary keys the values are saved under. Renaming one leaves
        /// any value already saved under the old string unreachable, and its getter falls back to
        /// the default. Each key has a matching ...Default constant and a property with the same
        /// stem.
        /// </summary>
        private const string UptimeFavsToggleButtonSettingKeyName = "UptimeFavsToggleButtonSetting";
        private const string DeviceManufacturerFavsToggleButtonSettingKeyName = "DeviceManufacturerFavsToggleButtonSetting";
        private const string DeviceNameFavsToggleButtonSettingKeyName = "DeviceNameFavsToggleButtonSetting";
        private const string DeviceUniqueIdFavsToggleButtonSettingKeyName = "DeviceUniqueIdFavsToggleButtonSetting";
        private const string DeviceFirmwareVersionFavsToggleButtonSettingKeyName = "DeviceFirmwareVersionFavsToggleButtonSetting";
        private const string DeviceHardwareVersionFavsToggleButtonSettingKeyName = "DeviceHardwareVersionFavsToggleButtonSetting";
        private const string OSVersionFavsToggleButtonSettingKeyName = "OSVersionFavsToggleButtonSetting";
        private const string CLRVersionFavsToggleButtonSettingKeyName = "CLRVersionFavsToggleButtonSetting";
        private const string AnonymousIdFavsToggleButtonSettingKeyName = "AnonymousIdFavsToggleButtonSetting";
        private const string DeviceTotalMemoryFavsToggleButtonSettingKeyName = "DeviceTotalMemoryFavsToggleButtonSetting";
        private const string CurrentMemoryUsageFavsToggleButtonSettingKeyName = "CurrentMemoryUsageFavsToggleButtonSetting";
        private const string PeakMemoryUsageFavsToggleButtonSettingKeyName = "PeakMemoryUsageFavsToggleButtonSetting";
        private const string AvailableStorageFavsToggleButtonSettingKeyName = "AvailableStorageFavsToggleButtonSetting";
        private const string ArtistCountFavsToggleButtonSettingKeyName = "ArtistCountFavsToggleButtonSetting";
        private const string AlbumCountFavsToggleButtonSettingKeyName = "AlbumCountFavsToggleButtonSetting";
        private const string GenreCountFavsToggleButtonSettingKeyName = "GenreCountFavsToggleButtonSetting";
        private const string PlaylistCountFavsToggleButtonSettingKeyName = "PlaylistCountFavsToggleButtonSetting";
        private const string SongCountFavsToggleButtonSettingKeyName = "SongCountFavsToggleButtonSetting";
        private const string PictureCountFavsToggleButtonSettingKeyName = "PictureCountFavsToggleButtonSetting";
        private const string PrimaryCameraFavsToggleButtonSettingKeyName = "PrimaryCameraFavsToggleButtonSetting";
        private const string FrontFacingCameraFavsToggleButtonSettingKeyName = "FrontFacingCameraFavsToggleButtonSetting";
        private const string KeyboardPresentFavsToggleButtonSettingKeyName = "KeyboardPresentFavsToggleButtonSetting";
        private const string KeyboardDeployedFavsToggleButtonSettingKeyName = "KeyboardDeployedFavsToggleButtonSetting";
        private const string PowerSourceFavsToggleButtonSettingKeyName = "PowerSourceFavsToggleButtonSetting";
        private const string MobileOperatorFavsToggleButtonSettingKeyName = "MobileOperatorFavsToggleButtonSetting";
        private const string CellularDataEnabledFavsToggleButtonSettingKeyName = "CellularDataEnabledFavsToggleButtonSetting";
        private const string CellularDataRoamingEnabledFavsToggleButtonSettingKeyName = "CellularDataRoamingEnabledFavsToggleButtonSetting";
        private const string NetworkAvailableFavsToggleButtonSettingKeyName = "NetworkAvailableFavsToggleButtonSetting";
        private const string WiFiEnabledFavsToggleButtonSettingKeyName = "WiFiEnabledFavsToggleButtonSetting";
        /// <summary>
        /// The interface-type and interface-list flags use separate keys, so each can be shown or
        /// hidden on its own.
        /// </summary>
        private const string NetworkInterfaceTypeFavsToggleButtonSettingKeyName = "NetworkInterfaceTypeFavsToggleButtonSetting";
        private const string NetworkInterfaceListFavsToggleButtonSettingKeyName = "NetworkInterfaceListFavsToggleButtonSetting";
        private const string RegionFormatFavsToggleButtonSettingKeyName = "RegionFormatFavsToggleButtonSetting";
        private const string TimeZoneFavsToggleButtonSettingKeyName = "TimeZoneFavsToggleButtonSetting";
        private const string ShortDateFormatFavsToggleButtonSettingKeyName = "ShortDateFormatFavsToggleButtonSetting";
        private const string LongDateFormatFavsToggleButtonSettingKeyName = "LongDateFormatFavsToggleButtonSetting";
        private const string ShortTimeFormatFavsToggleButtonSettingKeyName = "ShortTimeFormatFavsToggleButtonSetting";
        private const string LongTimeFormatFavsToggleButtonSettingKeyName = "LongTimeFormatFavsToggleButtonSetting";
        private const string FirstDayOfWeekFavsToggleButtonSettingKeyName = "FirstDayOfWeekFavsToggleButtonSetting";
        private const string SupportedApisFavsToggleButtonSettingKeyName = "SupportedApisFavsToggleButtonSetting";
        private const string AccelerometerReadingsFavsToggleButtonSettingKeyName = "AccelerometerReadingsFavsToggleButtonSetting";
        /// <summary>
        /// The key strings for the compass, gyroscope and motion flags end in "FavsToggleButton"
        /// without "Setting", unlike their constant names. Editing these strings to match would
        /// orphan values already saved under the current text.
        /// </summary>
        private const string CompassReadingsFavsToggleButtonSettingKeyName = "CompassReadingsFavsToggleButton";
        private const string GyroscopeReadingsFavsToggleButtonSettingKeyName = "GyroscopeReadingsFavsToggleButton";
        private const string MotionReadingsFavsToggleButtonSettingKeyName = "MotionReadingsFavsToggleButton";
        /// <summary>
        /// This key has no "FavsToggleButton" part and backs LocationEnabledSetting. It is a
        /// separate on/off flag, not one of the favourites toggles.
        /// </summary>
        private const string LocationEnabledSettingKeyName = "LocationEnabledSetting";
        private const string LatFavsToggleButtonSettingKeyName = "LatFavsToggleButtonSetting";
        private const string LongFavsToggleButtonSettingKeyName = "LongFavsToggleButtonSetting";
        private const string HorizAccuracyFavsToggleButtonSettingKeyName = "HorizAccuracyFavsToggleButtonSetting";
        private const string VertAccuracyFavsToggleButtonSettingKeyName = "VertAccuracyFavsToggleButtonSetting";
        private const string AltitudeFavsToggleButtonSettingKeyName = "AltitudeFavsToggleButtonSetting";
        private const string HeadingFavsToggleButtonSettingKeyName = "HeadingFavsToggleButtonSetting";
        private const string SpeedFavsToggleButtonSettingKeyName = "SpeedFavsToggleButtonSetting";
        /// <summary>
        /// The AirplaneMode, Bluetooth, Cellular and WiFi keys are distinct from
        /// CellularDataEnabled and WiFiEnabled above, so each pair of flags is stored and toggled
        /// separately.
        /// </summary>
        private const string AirplaneModeFavsToggleButtonSettingKeyName = "AirplaneModeFavsToggleButtonSetting";
        private const string BluetoothFavsToggleButtonSettingKeyName = "BluetoothFavsToggleButtonSetting";
        private const string CellularFavsToggleButtonSettingKeyName = "CellularFavsToggleButtonSetting";
        private const string WiFiFavsToggleButtonSettingKeyName = "WiFiFavsToggleButtonSetting";

        // Setting defaults
        private const int MainPanoramaDefaultItemSettingDefault = 0;
        /// <summary>
        /// A default is only what a getter returns while its key has never been written. Defaults
        /// are never stored, so editing one here changes the reported value of every key not yet
        /// saved on the device, while saved keys keep their stored values.
        /// </summary>
        private const bool UptimeFavsToggleButtonSettingDefault = true;
        private const bool DeviceManufacturerFavsToggleButtonSettingDefault = true;
        private const bool DeviceNameFavsToggleButtonSettingDefault = true;
        /// <summary>
        /// The unique-id and version flags from here down to AnonymousId all start false.
        /// </summary>
        private const bool DeviceUniqueIdFavsToggleButtonSettingDefault = false;
        private const bool DeviceFirmwareVersionFavsToggleButtonSettingDefault = false;
        private const bool DeviceHardwareVersionFavsToggleButtonSettingDefault = false;
        private const bool OSVersionFavsToggleButtonSettingDefault = false;
        private const bool CLRVersionFavsToggleButtonSettingDefault = false;
        private const bool AnonymousIdFavsToggleButtonSettingDefault = false;
        private const bool DeviceTotalMemoryFavsToggleButtonSettingDefault = true;
        private const bool CurrentMemoryUsageFavsToggleButtonSettingDefault = true;
        private const bool PeakMemoryUsageFavsToggleButtonSettingDefault = false;
        private const bool AvailableStorageFavsToggleButtonSettingDefault = false;
        private const bool ArtistCountFavsToggleButtonSettingDefault = true;
        private const bool AlbumCountFavsToggleButtonSettingDefault = true;
        private const bool GenreCountFavsToggleButtonSettingDefault = false;
        private const bool PlaylistCountFavsToggleButtonSettingDefault = false;
        private const bool SongCountFavsToggleButtonSettingDefault = false;
        private const bool PictureCountFavsToggleButtonSettingDefault = false;
        /// <summary>
        /// Both camera flags start true.
        /// </summary>
        private const bool PrimaryCameraFavsToggleButtonSettingDefault = true;
        private const bool FrontFacingCameraFavsToggleButtonSettingDefault = true;
        private const bool KeyboardPresentFavsToggleButtonSettingDefault = false;
        private const bool KeyboardDeployedFavsToggleButtonSettingDefault = false;
        private const bool PowerSourceFavsToggleButtonSettingDefault = false;
        private const bool MobileOperatorFavsToggleButtonSettingDefault = true;
        private const bool CellularDataEnabledFavsToggleButtonSettingDefault = true;
        private const bool CellularDataRoamingEnabledFavsToggleButtonSettingDefault = false;
        private const bool NetworkAvailableFavsToggleButtonSettingDefault = false;
        private const bool WiFiEnabledFavsToggleButtonSettingDefault = false;
        private const bool NetworkInterfaceTypeFavsToggleButtonSettingDefault = false;
        private const bool NetworkInterfaceListFavsToggleButtonSettingDefault = false;
        private const bool RegionFormatFavsToggleButtonSettingDefault = true;
        private const bool TimeZoneFavsToggleButtonSettingDefault = true;
        private const bool ShortDateFormatFavsToggleButtonSettingDefault = false;
        private const bool LongDateFormatFavsToggleButtonSettingDefault = false;
        private const bool ShortTimeFormatFavsToggleButtonSettingDefault = false;
        private const bool LongTimeFormatFavsToggleButtonSettingDefault = false;
        private const bool FirstDayOfWeekFavsToggleButtonSettingDefault = false;
        private const bool SupportedApisFavsToggleButtonSettingDefault = true;
        private const bool AccelerometerReadingsFavsToggleButtonSettingDefault = true;
        private const bool CompassReadingsFavsToggleButtonSettingDefault = false;
        private const bool GyroscopeReadingsFavsToggleButtonSettingDefault = false;
        private const bool MotionReadingsFavsToggleButtonSettingDefault = false;
        /// <summary>
        /// Location starts false, so LocationEnabledSetting reads false until something assigns
        /// true through its setter.
        /// </summary>
        private const bool LocationEnabledSettingDefault = false;
        private const bool LatFavsToggleButtonSettingDefault = true;
        private const bool LongFavsToggleButtonSettingDefault = true;
        private const bool HorizAccuracyFavsToggleButtonSettingDefault = false;
        private const bool VertAccuracyFavsToggleButtonSettingDefault = false;
        private const bool AltitudeFavsToggleButtonSettingDefault = false;
        private const bool HeadingFavsToggleButtonSettingDefault = false;
        private const bool SpeedFavsToggleButtonSettingDefault = false;
        /// <summary>
        /// The four radio flags at the end all start true.
        /// </summary>
        private const bool AirplaneModeFavsToggleButtonSettingDefault = true;
        private const bool BluetoothFavsToggleButtonSettingDefault = true;
        private const bool CellularFavsToggleButtonSettingDefault = true;
        private const bool WiFiFavsToggleButtonSettingDefault = true;
        #endregion

        /// <summary>
        /// Constructor that gets the application settings.
        /// </summary>
        public AppSettings()
        {
            // Get the settings for this application.
            try
            {
                // If fetching the store throws, the exception is swallowed and isolatedStore stays
                // null. Every later Contains, indexer or Save call through this instance would
                // then throw NullReferenceException.
                isolatedStore = IsolatedStorageSettings.ApplicationSettings;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Update a setting value for our application. If the setting does not
        /// exist, then add the setting.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool AddOrUpdateValue(string Key, Object value)
        {
            // Starts false and becomes true only on a branch that writes to the store. The
            // property setters ignore this result and call Save either way.
            bool valueChanged = false;

            // If the key exists
            if (isolatedStore.Contains(Key))
            {
                // If the value has changed
                if (isolatedStore[Key] != value)
                {
                    // Store the new value
                    isolatedStore[Key] = value;
                    // The existing entry is overwritten in memory. Nothing reaches disk until Save
                    // is called.
                    valueChanged = true;
                }
            }
            // Otherwise create the key.
            else
            {
                // First write of a key. For example, setting UptimeFavsToggleButtonSetting on a
                // fresh install finds no key, adds it here and returns true. Contains is checked
                // first because Add on a key that already exists throws ArgumentException.
                isolatedStore.Add(Key, value);
                valueChanged = true;
            }

            // True if the store was written by either branch, false only when the key existed and
            // the comparison above found nothing to change.
            return valueChanged;
        }

        /// <summary>
        /// Get the current value of the setting, or if it is not found, set the 
        /// setting to the default setting.
        /// </summary>
        /// <typeparam name="valueType"></typeparam>
        /// <param name="Key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public valueType GetValueOrDefault<valueType>(string Key, valueType defaultValue)
        {
            // The result is either the unboxed stored value or the caller's default, never a mix.
            valueType value;

            // If the key exists, retrieve the value.
            if (isolatedStore.Contains(Key))
            {
                // The cast unboxes the stored object, so it must hold exactly valueType. An int
                // saved under a key and read back with valueType bool throws InvalidCastException.
                value = (valueType)isolatedStore[Key];
            }
            // Otherwise, use the default value.
            else
            {
                // The default is returned without being added to the store, so reading never
                // changes saved data and a later read still returns the default until a setter
                // runs.
                value = defaultValue;
            }

            // The caller gets back the same default object it passed in when the key was absent.
            return value;
        }

        /// <summary>
        /// Save the settings.
        /// </summary>
        public void Save()
        {
            // Writes the whole settings dictionary to isolated storage, not only the entry just
            // changed. Because every setter calls this after every assignment, each property
            // change causes a save.
            isolatedStore.Save();
        }

        #region Public Properties
        /// <summary>
        /// Property to get and set MainPanoramaDefaultItemSetting Setting Key.
        /// </summary>
        public int MainPanoramaDefaultItemSetting
        {
            // Read with int as the type argument, so the stored object must be a boxed int. With
            // no entry the result is 0.
            get
            {
                return GetValueOrDefault<int>(MainPanoramaDefaultItemSettingKeyName, MainPanoramaDefaultItemSettingDefault);
            }
            // The int is boxed to object on its way into the store.
            set
            {
                AddOrUpdateValue(MainPanoramaDefaultItemSettingKeyName, value);
                // Saving right after the write means the value survives even if the app ends
                // before any other save.
                Save();
            }
        }

        /// <summary>
        /// Property to get and set UptimeFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool UptimeFavsToggleButtonSetting
        {
            // Returns the saved flag, or true when it has never been set.
            get
            {
                return GetValueOrDefault<bool>(UptimeFavsToggleButtonSettingKeyName, UptimeFavsToggleButtonSettingDefault);
            }
            // The write and the save happen in that order; a failing Save leaves the new value in
            // memory but not on disk.
            set
            {
                AddOrUpdateValue(UptimeFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set DeviceManufacturerFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool DeviceManufacturerFavsToggleButtonSetting
        {
            // Returns the saved flag, or true before any write.
            get
            {
                return GetValueOrDefault<bool>(DeviceManufacturerFavsToggleButtonSettingKeyName, DeviceManufacturerFavsToggleButtonSettingDefault);
            }
            // Each assignment writes and saves, even when the value assigned equals the current
            // one.
            set
            {
                AddOrUpdateValue(DeviceManufacturerFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set DeviceNameFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool DeviceNameFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(DeviceNameFavsToggleButtonSettingKeyName, DeviceNameFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(DeviceNameFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set DeviceUniqueIdFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool DeviceUniqueIdFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false, so this item stays off until it is
            // switched on.
            get
            {
                return GetValueOrDefault<bool>(DeviceUniqueIdFavsToggleButtonSettingKeyName, DeviceUniqueIdFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(DeviceUniqueIdFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set DeviceFirmwareVersionFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool DeviceFirmwareVersionFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(DeviceFirmwareVersionFavsToggleButtonSettingKeyName, DeviceFirmwareVersionFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(DeviceFirmwareVersionFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set DeviceHardwareVersionFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool DeviceHardwareVersionFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(DeviceHardwareVersionFavsToggleButtonSettingKeyName, DeviceHardwareVersionFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(DeviceHardwareVersionFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set OSVersionFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool OSVersionFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(OSVersionFavsToggleButtonSettingKeyName, OSVersionFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(OSVersionFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set CLRVersionFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool CLRVersionFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(CLRVersionFavsToggleButtonSettingKeyName, CLRVersionFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(CLRVersionFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set AnonymousIdFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool AnonymousIdFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(AnonymousIdFavsToggleButtonSettingKeyName, AnonymousIdFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(AnonymousIdFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set DeviceTotalMemoryFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool DeviceTotalMemoryFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(DeviceTotalMemoryFavsToggleButtonSettingKeyName, DeviceTotalMemoryFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(DeviceTotalMemoryFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set CurrentMemoryUsageFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool CurrentMemoryUsageFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(CurrentMemoryUsageFavsToggleButtonSettingKeyName, CurrentMemoryUsageFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(CurrentMemoryUsageFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set PeakMemoryUsageFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool PeakMemoryUsageFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false, unlike the current-usage flag just
            // above, which starts true.
            get
            {
                return GetValueOrDefault<bool>(PeakMemoryUsageFavsToggleButtonSettingKeyName, PeakMemoryUsageFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(PeakMemoryUsageFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set AvailableStorageFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool AvailableStorageFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(AvailableStorageFavsToggleButtonSettingKeyName, AvailableStorageFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(AvailableStorageFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set ArtistCountFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool ArtistCountFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(ArtistCountFavsToggleButtonSettingKeyName, ArtistCountFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(ArtistCountFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set AlbumCountFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool AlbumCountFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(AlbumCountFavsToggleButtonSettingKeyName, AlbumCountFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(AlbumCountFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set GenreCountFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool GenreCountFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false. Genre, playlist, song and picture
            // counts all start off, while artist and album counts start on.
            get
            {
                return GetValueOrDefault<bool>(GenreCountFavsToggleButtonSettingKeyName, GenreCountFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(GenreCountFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set PlaylistCountFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool PlaylistCountFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(PlaylistCountFavsToggleButtonSettingKeyName, PlaylistCountFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(PlaylistCountFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set SongCountFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool SongCountFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(SongCountFavsToggleButtonSettingKeyName, SongCountFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(SongCountFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set PictureCountFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool PictureCountFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(PictureCountFavsToggleButtonSettingKeyName, PictureCountFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(PictureCountFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set PrimaryCameraFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool PrimaryCameraFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(PrimaryCameraFavsToggleButtonSettingKeyName, PrimaryCameraFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(PrimaryCameraFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set FrontFacingCameraFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool FrontFacingCameraFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(FrontFacingCameraFavsToggleButtonSettingKeyName, FrontFacingCameraFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(FrontFacingCameraFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set KeyboardPresentFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool KeyboardPresentFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(KeyboardPresentFavsToggleButtonSettingKeyName, KeyboardPresentFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(KeyboardPresentFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set KeyboardDeployedFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool KeyboardDeployedFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false. It is stored independently of the
            // keyboard-present flag, so both can be on at once.
            get
            {
                return GetValueOrDefault<bool>(KeyboardDeployedFavsToggleButtonSettingKeyName, KeyboardDeployedFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(KeyboardDeployedFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set PowerSourceFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool PowerSourceFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(PowerSourceFavsToggleButtonSettingKeyName, PowerSourceFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(PowerSourceFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set MobileOperatorFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool MobileOperatorFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(MobileOperatorFavsToggleButtonSettingKeyName, MobileOperatorFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(MobileOperatorFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set CellularDataEnabledFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool CellularDataEnabledFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true. Its key is separate from
            // CellularFavsToggleButtonSetting further down.
            get
            {
                return GetValueOrDefault<bool>(CellularDataEnabledFavsToggleButtonSettingKeyName, CellularDataEnabledFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(CellularDataEnabledFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set CellularDataRoamingEnabledFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool CellularDataRoamingEnabledFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(CellularDataRoamingEnabledFavsToggleButtonSettingKeyName, CellularDataRoamingEnabledFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(CellularDataRoamingEnabledFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set NetworkAvailableFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool NetworkAvailableFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(NetworkAvailableFavsToggleButtonSettingKeyName, NetworkAvailableFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(NetworkAvailableFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set WiFiEnabledFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool WiFiEnabledFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false. Its key is separate from
            // WiFiFavsToggleButtonSetting further down, which defaults to true.
            get
            {
                return GetValueOrDefault<bool>(WiFiEnabledFavsToggleButtonSettingKeyName, WiFiEnabledFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(WiFiEnabledFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set NetworkInterfaceTypeFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool NetworkInterfaceTypeFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(NetworkInterfaceTypeFavsToggleButtonSettingKeyName, NetworkInterfaceTypeFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(NetworkInterfaceTypeFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set NetworkInterfaceListFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool NetworkInterfaceListFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(NetworkInterfaceListFavsToggleButtonSettingKeyName, NetworkInterfaceListFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(NetworkInterfaceListFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set RegionFormatFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool RegionFormatFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(RegionFormatFavsToggleButtonSettingKeyName, RegionFormatFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(RegionFormatFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set TimeZoneFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool TimeZoneFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(TimeZoneFavsToggleButtonSettingKeyName, TimeZoneFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(TimeZoneFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set ShortDateFormatFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool ShortDateFormatFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false. All four date and time format flags
            // start off.
            get
            {
                return GetValueOrDefault<bool>(ShortDateFormatFavsToggleButtonSettingKeyName, ShortDateFormatFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(ShortDateFormatFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set LongDateFormatFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool LongDateFormatFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(LongDateFormatFavsToggleButtonSettingKeyName, LongDateFormatFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(LongDateFormatFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set ShortTimeFormatFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool ShortTimeFormatFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(ShortTimeFormatFavsToggleButtonSettingKeyName, ShortTimeFormatFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(ShortTimeFormatFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set LongTimeFormatFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool LongTimeFormatFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(LongTimeFormatFavsToggleButtonSettingKeyName, LongTimeFormatFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(LongTimeFormatFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set FirstDayOfWeekFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool FirstDayOfWeekFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(FirstDayOfWeekFavsToggleButtonSettingKeyName, FirstDayOfWeekFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(FirstDayOfWeekFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set SupportedApisFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool SupportedApisFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(SupportedApisFavsToggleButtonSettingKeyName, SupportedApisFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(SupportedApisFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set AccelerometerReadingsFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool AccelerometerReadingsFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true. It is the only sensor-reading flag that
            // starts on.
            get
            {
                return GetValueOrDefault<bool>(AccelerometerReadingsFavsToggleButtonSettingKeyName, AccelerometerReadingsFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(AccelerometerReadingsFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set CompassReadingsFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool CompassReadingsFavsToggleButtonSetting
        {
            // Reads from the key string that lacks the "Setting" suffix, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(CompassReadingsFavsToggleButtonSettingKeyName, CompassReadingsFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(CompassReadingsFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set GyroscopeReadingsFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool GyroscopeReadingsFavsToggleButtonSetting
        {
            // Reads from the key string that lacks the "Setting" suffix, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(GyroscopeReadingsFavsToggleButtonSettingKeyName, GyroscopeReadingsFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(GyroscopeReadingsFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set MotionReadingsFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool MotionReadingsFavsToggleButtonSetting
        {
            // Reads from the key string that lacks the "Setting" suffix, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(MotionReadingsFavsToggleButtonSettingKeyName, MotionReadingsFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(MotionReadingsFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set LocationEnabledSetting Setting Key.
        /// </summary>
        public bool LocationEnabledSetting
        {
            // Returns the saved location flag, or false until a value has been assigned.
            get
            {
                return GetValueOrDefault<bool>(LocationEnabledSettingKeyName, LocationEnabledSettingDefault);
            }
            // Assigning true stores and saves the flag. Later reads, including those after a
            // restart, then return true without consulting the default.
            set
            {
                AddOrUpdateValue(LocationEnabledSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set LatFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool LatFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(LatFavsToggleButtonSettingKeyName, LatFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(LatFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set LongFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool LongFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(LongFavsToggleButtonSettingKeyName, LongFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(LongFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set HorizAccuracyFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool HorizAccuracyFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(HorizAccuracyFavsToggleButtonSettingKeyName, HorizAccuracyFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(HorizAccuracyFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set VertAccuracyFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool VertAccuracyFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(VertAccuracyFavsToggleButtonSettingKeyName, VertAccuracyFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(VertAccuracyFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set AltitudeFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool AltitudeFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(AltitudeFavsToggleButtonSettingKeyName, AltitudeFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(AltitudeFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set HeadingFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool HeadingFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(HeadingFavsToggleButtonSettingKeyName, HeadingFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(HeadingFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set SpeedFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool SpeedFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to false.
            get
            {
                return GetValueOrDefault<bool>(SpeedFavsToggleButtonSettingKeyName, SpeedFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(SpeedFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set AirplaneModeFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool AirplaneModeFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(AirplaneModeFavsToggleButtonSettingKeyName, AirplaneModeFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(AirplaneModeFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set BluetoothFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool BluetoothFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(BluetoothFavsToggleButtonSettingKeyName, BluetoothFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(BluetoothFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set CellularFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool CellularFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(CellularFavsToggleButtonSettingKeyName, CellularFavsToggleButtonSettingDefault);
            }
            set
            {
                AddOrUpdateValue(CellularFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Property to get and set WiFiFavsToggleButtonSetting Setting Key.
        /// </summary>
        public bool WiFiFavsToggleButtonSetting
        {
            // Returns the saved flag, defaulting to true.
            get
            {
                return GetValueOrDefault<bool>(WiFiFavsToggleButtonSettingKeyName, WiFiFavsToggleButtonSettingDefault);
            }
            // As with every setter, the value is stored and the whole store is saved before the
            // assignment returns.
            set
            {
                AddOrUpdateValue(WiFiFavsToggleButtonSettingKeyName, value);
                Save();
            }
        }
        #endregion

        /// <summary>
        /// Shared by every method and property of the instance. It is set only in the constructor
        /// and stays null if that fetch threw.
        /// </summary>
        private IsolatedStorageSettings isolatedStore;
    }
}
