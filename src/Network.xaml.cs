/*
 * Network status page that shows operator, cellular data, roaming, availability, Wi-Fi and
 * interface details read from a NetworkInfo instance, beside an ad area. On each navigation a new
 * BackgroundWorker copies NetworkInfo values into fields off the UI thread, and its completion
 * handler, running on the UI thread, writes the text blocks and refills the bound interface
 * collection. The network availability event copies the same values on its own thread and queues
 * the display update through the Dispatcher. Subscriptions made in OnNavigatedTo are removed in
 * OnNavigatedFrom.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Navigation;
using System.Collections.Generic;
using Microsoft.Advertising;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Net.NetworkInformation;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Network : PhoneApplicationPage
    {
        /// <summary>
        /// The list box is bound to this collection once in the constructor, so the collection is
        /// refilled in place and never replaced.
        /// </summary>
        private ObservableCollection<NetworkInterfaceInfoFormatted> _networkInterfaces { get; set; }
        private NetworkInfo _networkInfo = new NetworkInfo();
        /// <summary>
        /// Cache fields written by the worker or the availability handler and read on the UI
        /// thread; they hold empty strings until the first read finishes.
        /// </summary>
        private string _mobileOperator = "";
        private string _isCellularDataEnabled = "";
        private string _isCellularDataRoamingEnabled = "";
        private string _isNetworkAvailable = "";
        private string _isWiFiEnabled = "";
        private string _networkInterfaceType = "";
        /// <summary>
        /// Starts as an empty list so UpdateNetworkInterfaces can enumerate it before any read has
        /// run.
        /// </summary>
        private List<NetworkInterfaceInfoFormatted> _networkInterfaceInfoFormattedList = new List<NetworkInterfaceInfoFormatted>();

        BackgroundWorker _backgroundWorker;

        public Network()
        {
            InitializeComponent();

            // When ads are hidden the main ad control is collapsed up front; the ad handlers also
            // return early in that case, so neither control becomes visible later.
            if (App.HideAds)
            {
                AdControl1.Visibility = Visibility.Collapsed;
            }

            // Network interface data
            _networkInterfaces = new ObservableCollection<NetworkInterfaceInfoFormatted>();
            NetworkInterfaceListListBox.DataContext = _networkInterfaces;
        }

        // When page is navigated to set data context to network status
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;

            // Add event handler for network status change; OnNavigatedFrom removes it
            DeviceNetworkInformation.NetworkAvailabilityChanged += new EventHandler<NetworkNotificationEventArgs>(DeviceNetworkInformation_NetworkAvailabilityChanged);

            // A worker left from an earlier visit is asked to cancel before a new one replaces the
            // field.
            if (_backgroundWorker != null)
            {
                _backgroundWorker.CancelAsync();
            }

            // Cancellation support must be enabled, or the CancelAsync calls here and in
            // OnNavigatedFrom throw InvalidOperationException.
            _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.RunWorkerAsync();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;
            DeviceNetworkInformation.NetworkAvailabilityChanged -= DeviceNetworkInformation_NetworkAvailabilityChanged;

            // Handlers are detached before cancelling so that a read still running cannot update
            // the page after the user has left it.
            _backgroundWorker.DoWork -= _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted -= _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.CancelAsync();

            base.OnNavigatedFrom(e);
        }

        // Update network information on background thread
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!e.Cancel)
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
        /// Runs on the UI thread, so controls can be set directly; nothing is updated when the
        /// worker reports cancellation.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Do not continue if cancelled
            if (e.Cancelled)
            {
                return;
            }

            UpdateNetworkStatus();
            UpdateNetworkInterfaces();
        }

        /// <summary>
        /// Raised off the UI thread: the NetworkInfo values are copied here, and only the control
        /// updates are queued to the Dispatcher.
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

            Dispatcher.BeginInvoke(() =>
            {
                UpdateNetworkStatus();
                UpdateNetworkInterfaces();
            });
        }

        /// <summary>
        /// Sets the status text blocks; the interface type comes from the cached field, while the
        /// other five values are read again from _networkInfo.
        /// </summary>
        private void UpdateNetworkStatus()
        {
            MobileOperatorTextBlock.Text = _networkInfo.MobileOperator;
            CellularDataEnabledTextBlock.Text = _networkInfo.IsCellularDataEnabled;
            CellularDataRoamingEnabledTextBlock.Text = _networkInfo.IsCellularDataRoamingEnabled;
            NetworkAvailableTextBlock.Text = _networkInfo.IsNetworkAvailable;
            WiFiEnabledTextBlock.Text = _networkInfo.IsWiFiEnabled;
            NetworkInterfaceTypeTextBlock.Text = _networkInterfaceType;
        }

        /// <summary>
        /// Clears and re-adds items rather than swapping the collection, so the bound list box sees
        /// the change through collection notifications; an empty source leaves the list empty.
        /// </summary>
        private void UpdateNetworkInterfaces()
        {
            _networkInterfaces.Clear();
            foreach (NetworkInterfaceInfoFormatted networkInterfaceInfoFormatted in _networkInterfaceInfoFormattedList)
            {
                _networkInterfaces.Add(networkInterfaceInfoFormatted);
            }
        }

        #region Ad Control

        /// <summary>
        /// A received ad shows the main control and collapses the second ad control; an ad error
        /// below does the reverse.
        /// </summary>
        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = Visibility.Visible;
            AdDuplexAdControl1.Visibility = Visibility.Collapsed;
        }


        private void AdControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = Visibility.Visible;
        }

        #endregion

    }
}
