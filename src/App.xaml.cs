/*
 * Sets up the application object: it builds a transition-capable root frame, sends navigation
 * failures and unhandled exceptions to an error page, and decides at launch and on reactivation
 * whether pages should hide ads. That decision is stored in the static HideAds flag, which pages
 * read. It is based on the license trial state, or on the device id captured in the constructor
 * matching a fixed string.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Shell;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class App : Application
    {
        /// <summary>
        /// Checked by both error handlers. While false, they mark the exception handled and show
        /// the error page. When true, they leave e.Handled untouched.
        /// </summary>
        public static bool OkToClose;
        public bool IsTrial;
        /// <summary>
        /// Read by pages when they are built and in their ad event handlers. The code here only
        /// ever sets it to true, so once ads are hidden they stay hidden for the rest of the run.
        /// </summary>
        public static bool HideAds = false;

        public PhoneApplicationFrame RootFrame { get; private set; }

        private readonly DeviceInfo _deviceInfo = new DeviceInfo();
        private readonly LicenseInformation _licenseInfo = new LicenseInformation();
        /// <summary>
        /// Filled once in the constructor, then compared in both Launching and Activated.
        /// </summary>
        private string _deviceUniqueId = "";




        #region Constructor and Initializing Methods

        public App()
        {
            // Hooked before InitializeComponent so that exceptions raised while the XAML loads
            // also reach the handler.
            UnhandledException += Application_UnhandledException;

            InitializeComponent();

            InitializePhoneApplication();


            _deviceUniqueId = _deviceInfo.DeviceUniqueId;
        }

        #endregion

        #region Application LifeCyle

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            IsTrial = _licenseInfo.IsTrial();

            // A non-trial license or a matching device id hides ads. Otherwise HideAds keeps
            // whatever value it already had.
            if (IsTrial == false || _deviceUniqueId == "YOUR_DEVICE_UNIQUE_ID")  // ads free version of app
            {
                HideAds = true;
            }

        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {

            IsTrial = _licenseInfo.IsTrial();

            // Repeats the launch check so the flag is evaluated again when the app resumes instead
            // of launching fresh.
            if (IsTrial == false || _deviceUniqueId == "YOUR_DEVICE_UNIQUE_ID")  // ads free/paid version of app
            {
                HideAds = true;
            }


        }


        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            // The exception is handed to ErrorPage through its static field before the navigation
            // starts.
            if (OkToClose == false)
            {
                e.Handled = true;
                ErrorPage.exception = e.Exception;
                RootFrame.Source = new Uri("/ErrorPage.xaml", UriKind.Relative);
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            // Same route as navigation failures: handle, store the exception object, then navigate
            // to the error page.
            if (OkToClose == false)
            {
                e.Handled = true;
                ErrorPage.exception = e.ExceptionObject;
                RootFrame.Source = new Uri("/ErrorPage.xaml", UriKind.Relative);
            }
        }
        #endregion


        #region Initializing Application Methods


        /// <summary>
        /// Guards against building a second frame if initialization runs again.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;

            // TransitionFrame lets page transitions animate. NavigationFailed stays hooked for the
            // life of the frame.
            RootFrame = new TransitionFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
            
                RootFrame.NavigationFailed += RootFrame_NavigationFailed;
            
            phoneApplicationInitialized = true;
        }

        /// <summary>
        /// Runs on the first completed navigation, so the frame becomes the visible root only once
        /// a page exists. It then unsubscribes itself so later navigations skip it.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
        #endregion
    }
}
