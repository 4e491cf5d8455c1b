/*
 * Shows camera, keyboard and power-source facts on a page, taking each as ready text from one
 * MiscInfo created with the page. The text blocks are written on every navigation to the page. The
 * ad handling matches Map and Region. The handlers are attached on arrival and detached on
 * leaving. AdControl1 is shown when an ad refreshes and replaced by AdDuplexAdControl1 on an
 * error, and both steps are skipped when App.HideAds is set.
 */
using System;
using Microsoft.Phone.Controls;
using Microsoft.Advertising;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Misc : PhoneApplicationPage
    {
        public Misc()
        {
            InitializeComponent();

            if (App.HideAds)
            {
                AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// MiscInfo holds no state, so this one instance serves every arrival, and each property
        /// read queries the device again.
        /// </summary>
        MiscInfo _miscInfo = new MiscInfo();

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;

            // The values are set on every arrival, because the keyboard and the power source can
            // change while the app is away.
            PrimaryCameraTextBlock.Text = _miscInfo.PrimaryCamera;
            FrontFacingCameraTextBlock.Text = _miscInfo.FrontFacingCamera;
            KeyboardPresentTextBlock.Text = _miscInfo.KeyboardPresent;
            KeyboardDeployedTextBlock.Text = _miscInfo.KeyboardDeployed;
            PowerSourceTextBlock.Text = _miscInfo.PowerSource;
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Detaching here matches the attach in OnNavigatedTo, so a page that is visited again
            // holds only one subscription to each event.
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;

            base.OnNavigatedFrom(e);
        }

        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Visible;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void AdControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            // When HideAds is set, AdControl1 stays collapsed from the constructor, and
            // AdDuplexAdControl1 keeps whatever visibility it already had.
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
