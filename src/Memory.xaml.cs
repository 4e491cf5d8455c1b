/*
 * Displays total device memory, plus the app's current and peak memory use and free isolated
 * storage, all read through MemoryInfo. The dynamic values are refreshed every 60 seconds by a
 * DispatcherTimer. Arriving on the page refreshes the values at once and starts the timer; leaving
 * stops it and detaches its handler. Two ad controls swap visibility based on whether the primary
 * control loads.
 */
using System;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.Windows.Threading;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Memory : PhoneApplicationPage
    {
        private readonly MemoryInfo _memoryInfo = new MemoryInfo();

        private readonly DispatcherTimer _memoryUsageTimer = new DispatcherTimer();

        public Memory()
        {
            InitializeComponent();

            if (App.HideAds)
            {
                AdControl1.Visibility = System.Windows.Visibility.Collapsed;
            }
            // TimeSpan(0, 0, 60) gives 60 seconds between ticks.
            _memoryUsageTimer.Interval = new TimeSpan(0, 0, 60);
            DeviceTotalMemoryTextBlock.Text = _memoryInfo.TotalDeviceMemory;
            _memoryUsageTimer.Tick += _memoryUsageTimer_Tick;
            _memoryUsageTimer.Start();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;
            // Total memory does not change on a device, but it is read again on each arrival.
            DeviceTotalMemoryTextBlock.Text = _memoryInfo.TotalDeviceMemory;
            _memoryUsageTimer.Tick += _memoryUsageTimer_Tick;
            _memoryUsageTimer.Start();
            // Called directly so the dynamic values appear immediately rather than after the first
            // 60 second tick.
            GetCurrentMemoryUsage();

        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;
            _memoryUsageTimer.Tick -= _memoryUsageTimer_Tick;
            // Stopping the timer on leave keeps ticks from updating a page that is not shown.
            _memoryUsageTimer.Stop();


            base.OnNavigatedFrom(e);
        }

        private void _memoryUsageTimer_Tick(object sender, EventArgs e)
        {
            GetCurrentMemoryUsage();
        }

        /// <summary>
        /// Each call queries the memory counters again and opens the isolated store through
        /// MemoryInfo.
        /// </summary>
        private void GetCurrentMemoryUsage()
        {
            CurrentMemoryUsageTextBlock.Text = _memoryInfo.CurrMemoryUsage;
            PeakMemoryUsageTextBlock.Text = _memoryInfo.PeakMemoryUsage;
            AvailableStorageTextBlock.Text = _memoryInfo.AvailableStorage;
        }


        /// <summary>
        /// When the primary ad loads, it replaces the AdDuplex control, unless ads are hidden.
        /// </summary>
        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = System.Windows.Visibility.Visible;
            AdDuplexAdControl1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// On a primary ad error, the AdDuplex control takes its place.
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
