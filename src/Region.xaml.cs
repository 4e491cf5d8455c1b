/*
 * Shows the region settings on a page. Seven strings are copied from a RegionInfo into text blocks
 * once, in the constructor. Later arrivals rewrite nothing; they only attach the ad handlers,
 * which OnNavigatedFrom detaches again. An ad refresh shows AdControl1, and an error shows
 * AdDuplexAdControl1 instead, unless App.HideAds is set.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Advertising;
using RegionInfo = WinPhoneInfo.Classes.RegionInfo;

namespace WinPhoneInfo
{
    public partial class Region : PhoneApplicationPage
    {
        public Region()
        {
            InitializeComponent();

            if (App.HideAds)
            {
                AdControl1.Visibility = Visibility.Collapsed;
            }

            // Region values are read once, when the page is constructed.
            RegionFormatTextBlock.Text = _regionInfo.RegionFormat;
            // TimeZoneInfo.Local's display name, read once like the rest.
            TimeZoneTextBlock.Text = _regionInfo.TimeZone;
            ShortDateFormatTextBlock.Text = _regionInfo.ShortDateFormat;
            LongDateFormatTextBlock.Text = _regionInfo.LongDateFormat;
            ShortTimeFormatTextBlock.Text = _regionInfo.ShortTimeFormat;
            LongTimeFormatTextBlock.Text = _regionInfo.LongTimeFormat;
            FirstDayOfWeekTextBlock.Text = _regionInfo.FirstDayOfWeek;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so _regionInfo is already set when
        /// the constructor reads it, even though it is declared below.
        /// </summary>
        RegionInfo _regionInfo = new RegionInfo();

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The handlers are attached here rather than in the constructor, so that leaving the
            // page can detach them.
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
            if (App.HideAds)
                return;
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
