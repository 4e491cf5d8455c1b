/*
 * Page that shows media library counts from a MediaInfo created with the page. The counts are
 * reloaded each time the page is navigated to. It also switches between two ad controls: unless
 * App.HideAds is set, AdControl1 is shown after a refresh and AdDuplexAdControl1 after an error.
 * Ad handlers are attached on arrival and removed on leaving.
 */
using System;
using Microsoft.Phone.Controls;
using Microsoft.Advertising;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Media : PhoneApplicationPage
    {
        public Media()
        {
            InitializeComponent();

            if (App.HideAds)
            {
                AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        MediaInfo _mediaInfo = new MediaInfo();

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Paired with the removal in OnNavigatedFrom so repeated visits keep a single
            // subscription.
            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;

            // Loading here rather than in the constructor means each visit shows the counts at
            // that moment, since every MediaInfo getter reads Count anew.
            ArtistCountTextBlock.Text = _mediaInfo.ArtistCount;
            AlbumCountTextBlock.Text = _mediaInfo.AlbumCount;
            GenreCountTextBlock.Text = _mediaInfo.GenreCount;
            PlaylistCountTextBlock.Text = _mediaInfo.PlaylistCount;
            SongCountTextBlock.Text = _mediaInfo.SongCount;
            PictureCountTextBlock.Text = _mediaInfo.PictureCount;
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;

            base.OnNavigatedFrom(e);
        }

        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            // Returning early when ads are hidden keeps AdControl1 collapsed after a refresh.
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Visible;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void AdControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            // When ads are hidden the error is ignored, so the fallback control is not made
            // visible.
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
