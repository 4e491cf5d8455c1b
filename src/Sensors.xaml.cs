/*
 * Shows which of the accelerometer, compass, gyroscope and motion APIs the device supports, and
 * streams their live readings into text blocks while the page is on screen. The constructor fills
 * the support labels once from SensorsInfo. OnNavigatedTo attaches handlers and starts each
 * supported sensor at a two-second interval, and OnNavigatedFrom detaches the same handlers and
 * stops the sensors, so each visit adds and removes one subscription per event. Sensor events are
 * passed through the Dispatcher to the CurrentValueChanged overload that matches the reading type.
 * Two ad handlers swap which ad control is visible unless App.HideAds is set.
 */
using Microsoft.Devices.Sensors;
using Microsoft.Phone.Controls;
using System;
using System.Windows;
using System.Windows.Navigation;

namespace WinPhoneInfo
{
    public partial class Sensors : PhoneApplicationPage
    {
        Classes.SensorsInfo _sensorsInfo = new Classes.SensorsInfo();
        /// <summary>
        /// The four sensor objects live as long as the page, so the same instances are started on
        /// each arrival and stopped on each departure.
        /// </summary>
        Accelerometer _accelerometer = new Accelerometer();
        Compass _compass = new Compass();
        Gyroscope _gyroscope = new Gyroscope();
        Motion _motion = new Motion();

        public Sensors()
        {
            InitializeComponent();

            // The ad handlers leave both ad controls collapsed while App.HideAds is set.
            if (App.HideAds)
                AdControl1.Visibility = Visibility.Collapsed;

            // Set the text blocks for APIs supported
            AccelerometerApiSupportedTextBlock.Text = _sensorsInfo.AccelerometerApiSupported;
            CompassApiSupportedTextBlock.Text = _sensorsInfo.CompassApiSupported;
            GyroscopeApiSupportedTextBlock.Text = _sensorsInfo.GyroscopeApiSupported;
            MotionApiSupportedTextBlock.Text = _sensorsInfo.MotionApiSupported;
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor because OnNavigatedFrom
        /// removes them; each arrival must add them again, or a returning visit would get no
        /// readings or ad events.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Ads
            AdControl1.AdRefreshed += AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred += AdControl1_ErrorOccurred;

            // Accelerometer
            if (Accelerometer.IsSupported)
            {
                // The same 2000 ms interval is used for all four sensors, so each group of text
                // blocks refreshes about every two seconds.
                _accelerometer.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000); // milliseconds
                _accelerometer.CurrentValueChanged += new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(_accelerometer_CurrentValueChanged);
                // A sensor that fails to start is reported in a message box, and the method still
                // goes on to try the remaining sensors.
                try
                {
                    _accelerometer.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }

            // Compass
            if (Compass.IsSupported)
            {
                _compass.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _compass.CurrentValueChanged += new EventHandler<SensorReadingEventArgs<CompassReading>>(_compass_CurrentValueChanged);
                try
                {
                    _compass.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }

            // Gyroscope
            if (Gyroscope.IsSupported)
            {
                _gyroscope.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _gyroscope.CurrentValueChanged += new EventHandler<SensorReadingEventArgs<GyroscopeReading>>(_gyroscope_CurrentValueChanged);
                try
                {
                    _gyroscope.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }

            // Motion
            if (Motion.IsSupported)
            {
                _motion.TimeBetweenUpdates = TimeSpan.FromMilliseconds(2000);
                _motion.CurrentValueChanged += new EventHandler<SensorReadingEventArgs<MotionReading>>(_motion_CurrentValueChanged);
                try
                {
                    _motion.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Each handler is detached before its sensor is stopped, mirroring OnNavigatedTo, so the
        /// page holds no sensor or ad subscriptions while away. Stop is called on all four sensors
        /// whether or not they were started.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Ads
            AdControl1.AdRefreshed -= AdControl1_AdRefreshed;
            AdControl1.ErrorOccurred -= AdControl1_ErrorOccurred;

            _accelerometer.CurrentValueChanged -= _accelerometer_CurrentValueChanged;
            _accelerometer.Stop();

            _compass.CurrentValueChanged -= _compass_CurrentValueChanged;
            _compass.Stop();

            _gyroscope.CurrentValueChanged -= _gyroscope_CurrentValueChanged;
            _gyroscope.Stop();

            _motion.CurrentValueChanged -= _motion_CurrentValueChanged;
            _motion.Stop();

            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Sensor readings are raised off the UI thread, so the text blocks are only touched inside
        /// the call queued on the Dispatcher.
        /// </summary>
        private void _accelerometer_CurrentValueChanged(object sender, SensorReadingEventArgs<AccelerometerReading> e)
        {
            Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }

        /// <summary>
        /// Each axis gets at least one integer digit and eight decimals, and the doubled braces
        /// print literal braces: X = 0.123456789 becomes 0.12345679, giving a line like
        /// {X:0.12345679 Y:-0.01000000 Z:-1.00000000}.
        /// </summary>
        private void CurrentValueChanged(AccelerometerReading e)
        {
            AccelerometerTextBlock.Text = String.Format("{{X:{0} Y:{1} Z:{2}}}", e.Acceleration.X.ToString("#0.00000000"), e.Acceleration.Y.ToString("#0.00000000"), e.Acceleration.Z.ToString("#0.00000000"));
        }

        private void _compass_CurrentValueChanged(object sender, SensorReadingEventArgs<CompassReading> e)
        {
            Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }

        private void CurrentValueChanged(CompassReading e)
        {
            CompassAccuracyTextBlock.Text = String.Format("{0}°", e.HeadingAccuracy.ToString());
            CompassMagneticHeadingTextBlock.Text = String.Format("{0}°", e.MagneticHeading.ToString());
            CompassTrueHeadingTextBlock.Text = String.Format("{0}°", e.TrueHeading.ToString());
        }

        private void _gyroscope_CurrentValueChanged(object sender, SensorReadingEventArgs<GyroscopeReading> e)
        {
            Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }

        private void CurrentValueChanged(GyroscopeReading e)
        {
            // Prints the rotation-rate vector with its default ToString, without the fixed
            // precision used for the accelerometer.
            RotationRateTextBlock.Text = e.RotationRate.ToString();
        }

        private void _motion_CurrentValueChanged(object sender, SensorReadingEventArgs<MotionReading> e)
        {
            Dispatcher.BeginInvoke(() => CurrentValueChanged(e.SensorReading));
        }

        /// <summary>
        /// Yaw, pitch and roll come from the attitude part of the reading; the two acceleration
        /// values are vectors printed with their default ToString.
        /// </summary>
        private void CurrentValueChanged(MotionReading e)
        {
            YawTextBlock.Text = e.Attitude.Yaw.ToString();
            PitchTextBlock.Text = e.Attitude.Pitch.ToString();
            RollTextBlock.Text = e.Attitude.Roll.ToString();
            LinearAccelerationTextBlock.Text = e.DeviceAcceleration.ToString();
            RotationalAccelerationTextBlock.Text = e.DeviceRotationRate.ToString();
        }

        /// <summary>
        /// A refreshed ad shows AdControl1 and hides the AdDuplex control; the error handler below
        /// does the reverse, so each event leaves exactly one of the two visible.
        /// </summary>
        private void AdControl1_AdRefreshed(object sender, EventArgs e)
        {
            // With ads hidden the handler returns before touching either control's visibility.
            if (App.HideAds)
                return;
            AdControl1.Visibility = Visibility.Visible;
            AdDuplexAdControl1.Visibility = Visibility.Collapsed;
        }

        private void AdControl1_ErrorOccurred(object sender, Microsoft.Advertising.AdErrorEventArgs e)
        {
            if (App.HideAds)
                return;
            AdControl1.Visibility = Visibility.Collapsed;
            AdDuplexAdControl1.Visibility = Visibility.Visible;
        }
    }
}
