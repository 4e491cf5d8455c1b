/*
 * Page that fills text blocks with device details from a DeviceInfo created with the page, and
 * switches between two ad controls. Unless App.HideAds is set, AdControl1 is shown after it
 * refreshes an ad, and AdDuplexAdControl1 replaces it when it reports an error. Ad handlers are
 * attached when the page is navigated to and detached when it is left, so they run only while the
 * page is current.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Advertising;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Device : PhoneApplicationPage
    {
        public Device()
        {
            InitializeComponent();

            if (App.HideAds)
            {
                AdControl1.Visibility = Visibility.Collapsed;
            }

            // The _deviceInfo field initializer runs before this constructor body even though it
            // is declared below, so it is ready here. Values are read once at construction and not
            // refreshed on later visits.
            DeviceManufacturerTextBlock.Text = _deviceInfo.DeviceManufacturer;
            DeviceNameTextBlock.Text = _deviceInfo.DeviceName;
            DeviceUniqueIdTextBlock.Text = _deviceInfo.DeviceUniqueId;
            DeviceFirmwareVersionTextBlock.Text = _deviceInfo.DeviceFirmwareVersion;
            DeviceHardwareVersionTextBlock.Text = _deviceInfo.DeviceHardwareVersion;
            OSVersionTextBlock.Text = _deviceInfo.OSVersion;
            CLRVersionTextBlock.Text = _deviceInfo.CLRVersion;
            AnonymousIdTextBlock.Text = _deviceInfo.AnonymousId;
        }

        DeviceInfo _deviceInfo = new DeviceInfo();

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Subscribing here and unsubscribing in OnNavigatedFrom keeps one subscription per
            // visit, so returning to the page does not stack duplicate handlers.
            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;

            base.OnNavigatedFrom(e);
        }

        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            // Returning early when ads are hidden keeps AdControl1 collapsed even if it raises a
            // refresh.
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Visible;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void AdControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            // Likewise, when ads are hidden an ad error must not reveal AdDuplexAdControl1.
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
