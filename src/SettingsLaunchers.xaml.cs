/*
 * Acts as a pass-through page that opens one of the phone's connection settings screens, named in
 * the query string. On a new navigation carrying a SettingsTask value, it maps AirplaneMode,
 * Bluetooth, Cellular or WiFi to a ConnectionSettingsTask, sets App.OkToClose and shows the task.
 * Any other arrival, such as coming back to the page, sends the user to StartScreen instead.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System;
using System.Windows;
using System.Windows.Navigation;

namespace WinPhoneInfo
{
    public partial class SettingsLaunchers : PhoneApplicationPage
    {
        public SettingsLaunchers()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Only a fresh navigation that carries the key launches a task; a return through Back
            // is not New and takes the else branch, so the settings screen is not opened again.
            if (e.NavigationMode == NavigationMode.New && this.NavigationContext.QueryString.ContainsKey("SettingsTask"))
            {
                string settingsLauncher;
                if (this.NavigationContext.QueryString.TryGetValue("SettingsTask", out settingsLauncher))
                {
                    var settingsTask = new ConnectionSettingsTask();
                    switch (settingsLauncher)
                    {
                        case "AirplaneMode":
                            settingsTask.ConnectionSettingsType = ConnectionSettingsType.AirplaneMode;
                            break;
                        case "Bluetooth":
                            settingsTask.ConnectionSettingsType = ConnectionSettingsType.Bluetooth;
                            break;
                        case "Cellular":
                            settingsTask.ConnectionSettingsType = ConnectionSettingsType.Cellular;
                            break;
                        case "WiFi":
                            settingsTask.ConnectionSettingsType = ConnectionSettingsType.WiFi;
                            break;
                        // An unknown value shows the error and opens no settings task.
                        default:
                            MessageBox.Show("Settings task not recognized.", "Error", MessageBoxButton.OK);
                            return;
                    }
                    // The flag is set just before Show, so it is already true when the settings
                    // task takes over.
                    App.OkToClose = true;
                    settingsTask.Show();
                    return; 
                }
            }
            else
            {
                NavigationService.Navigate(new Uri("StartScreen", UriKind.Relative));
            }
        }
    }
}
