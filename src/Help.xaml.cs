/*
 * Help page whose handlers launch phone tasks: an email compose for support, a marketplace review,
 * a marketplace search, and detail pages for several applications chosen by content identifier.
 * Every task launch is wrapped so that an exception from Show appears in a message box titled
 * "Error" instead of leaving the handler. The privacy handler only shows a fixed message.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using WinPhoneInfo.Classes;

namespace WinPhoneInfo
{
    public partial class Help : PhoneApplicationPage
    {
        DeviceInfo _deviceInfo = new DeviceInfo();
        NetworkInfo _networkInfo = new NetworkInfo();

        public Help()
        {
            InitializeComponent();
        }

        private void ContactHyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Recipient and subject are filled in and the body starts empty. The user still
                // edits and sends the message in the system compose screen.
                EmailComposeTask emailComposeTask = new EmailComposeTask()
                {
                    To = "support@appmaker.example",
                    Body = string.Empty,
                    Subject = "WinPhone Info (ver 2.5) - Support and Feedback"
                };

                // Show hands control to the system email UI; any exception from it is caught below
                // and its message displayed.
                emailComposeTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void MarketplaceReviewButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No identifier is set, so the review task targets the running application.
                MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();

                marketplaceReviewTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void MarketplaceSearchHyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The search runs on the fixed term set here, and results appear in the system
                // store screen, not on this page.
                MarketplaceSearchTask marketplaceSearchTask = new MarketplaceSearchTask()
                {
                    SearchTerms = "Sample Developer"
                };

                marketplaceSearchTask.Show();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void PrivacyPolicyHyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            // Only text is shown and no task is launched, so this handler has no try/catch.
            MessageBox.Show("Location services data is not stored or shared. To disable the usage of location services, if enabled, tap the disable button on the location page or turn off location services in your phone's settings.", "Privacy policy", MessageBoxButton.OK);
        }

        private void BillReminderStackPanel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The task is built outside the try, so only setting the identifier and calling Show
            // are guarded. Each application tap handler below repeats this pattern with a
            // different content identifier.
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask()
            {
                ContentType = MarketplaceContentType.Applications
            };

            try
            {
                // This identifier is all that tells this handler apart from the other detail-page
                // handlers.
                marketplaceDetailTask.ContentIdentifier = "d7106346-7191-e011-986b-78e7d1fa76f8";
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void BillReminderFreeStackPanel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same detail-page launch as above, for another application identifier.
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask()
            {
                ContentType = MarketplaceContentType.Applications
            };

            try
            {
                marketplaceDetailTask.ContentIdentifier = "29ce6173-269c-e011-986b-78e7d1fa76f8";
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void WinPhoneInfoStackPanel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same pattern again; only the identifier set inside the try differs.
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask()
            {
                ContentType = MarketplaceContentType.Applications
            };

            try
            {
                marketplaceDetailTask.ContentIdentifier = "51acfb52-2041-4cd4-bbfc-7ca9ee1ff78a";
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void WinPhoneInfoFreeStackPanel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same pattern, with its own identifier.
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask()
            {
                ContentType = MarketplaceContentType.Applications
            };

            try
            {
                marketplaceDetailTask.ContentIdentifier = "48eddb9a-ca83-e011-986b-78e7d1fa76f8";
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void WinGpsInfoStackPanel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same pattern, with its own identifier.
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask()
            {
                ContentType = MarketplaceContentType.Applications
            };

            try
            {
                marketplaceDetailTask.ContentIdentifier = "356f6335-e68b-e011-986b-78e7d1fa76f8";
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }

        private void UcfNewsStackPanel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Last detail-page handler, with the same structure and a different identifier.
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask()
            {
                ContentType = MarketplaceContentType.Applications
            };

            try
            {
                marketplaceDetailTask.ContentIdentifier = "7f6af197-d00a-4fef-8ab3-fe07264876c9";
                marketplaceDetailTask.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
            }
        }
    }
}
