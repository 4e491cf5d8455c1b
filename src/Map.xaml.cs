/*
 * Shows a position on a map page. On each arrival the page reads latitude and longitude from the
 * query string and parses them with the current culture. Only if both parse does it centre the map
 * there and show the pushpin. While the page is shown it also listens to AdControl1: an ad that
 * arrives shows AdControl1, and an error falls back to AdDuplexAdControl1. Both handlers do
 * nothing when App.HideAds is set.
 */
using System;
using System.Device.Location;
using System.Globalization;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Advertising;

namespace WinPhoneInfo
{
    public partial class Map : PhoneApplicationPage
    {
        public Map()
        {
            InitializeComponent();

            // With HideAds set, AdControl1 is collapsed once here, and both handlers return early,
            // so nothing shows it again.
            if (App.HideAds)
            {
                AdControl1.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The location page passes the position as its text blocks show it: written in the
        /// current culture, or "-" before the first fix. The map only moves when both values
        /// parse.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The handlers are attached on arrival and detached in OnNavigatedFrom, so they run
            // only while the page is shown and are not added twice on a return.
            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;

            string latitudeText;
            string longitudeText;
            double latitude;
            double longitude;
            // Parsing with the current culture reads the text as it was written. In a
            // comma-decimal culture "47,6" gives 47.6, while "-" fails and leaves the map and
            // pushpin untouched.
            if (NavigationContext.QueryString.TryGetValue("Latitude", out latitudeText)
                && NavigationContext.QueryString.TryGetValue("Longitude", out longitudeText)
                && double.TryParse(latitudeText, NumberStyles.Float, CultureInfo.CurrentCulture, out latitude)
                && double.TryParse(longitudeText, NumberStyles.Float, CultureInfo.CurrentCulture, out longitude))
            {
                GeoCoordinate location = new GeoCoordinate(latitude, longitude);
                LocationMap.Center = location;
                LocationPushpin.Location = location;
                LocationPushpin.Visibility = Visibility.Visible;
            }
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;

            base.OnNavigatedFrom(e);
        }

        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            if (App.HideAds)
                return;
            // A fresh ad puts AdControl1 back in front, even after an earlier error had switched
            // to AdDuplexAdControl1.
            AdControl1.Visibility = System.Windows.Visibility.Visible;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void AdControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
