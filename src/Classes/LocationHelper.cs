/*
 * Turns location readings into display values: a course in degrees becomes a 16-point compass
 * abbreviation, and a speed in metres per second becomes miles or kilometres per hour. No state is
 * kept, and each method depends only on its argument.
 */
namespace WinPhoneInfo.Classes
{
    public class LocationHelper
    {
        #region Utility methods
        /// <summary>
        /// Each of the sixteen points covers a 22.5-degree sector centred on it. For example, 45
        /// falls in (33.75, 56.25] and gives "NE".
        /// </summary>
        public static string GetHeading(double course)
        {
            string heading = string.Empty;

            // Only this first range includes its lower bound. Every later range excludes it, so a
            // boundary goes to the sector below: 11.25 gives "N" and 11.26 gives "NNE".
            if ((course >= 0) && (course <= 11.25))
            {
                heading = "N";
            }
            else if ((course > 11.25) && (course <= 33.75))
            {
                heading = "NNE";
            }
            else if ((course > 33.75) && (course <= 56.25))
            {
                heading = "NE";
            }
            else if ((course > 56.25) && (course <= 78.75))
            {
                heading = "ENE";
            }
            else if ((course > 78.75) && (course <= 101.25))
            {
                heading = "E";
            }
            else if ((course > 101.25) && (course <= 123.75))
            {
                heading = "ESE";
            }
            else if ((course > 123.75) && (course <= 146.25))
            {
                heading = "SE";
            }
            else if ((course > 146.25) && (course <= 168.75))
            {
                heading = "SSE";
            }
            else if ((course > 168.75) && (course <= 191.25))
            {
                heading = "S";
            }
            else if ((course > 191.25) && (course <= 213.75))
            {
                heading = "SSW";
            }
            else if ((course > 213.75) && (course <= 236.25))
            {
                heading = "SW";
            }
            else if ((course > 236.25) && (course <= 258.75))
            {
                heading = "WSW";
            }
            else if ((course > 258.75) && (course <= 281.25))
            {
                heading = "W";
            }
            else if ((course > 281.25) && (course <= 303.75))
            {
                heading = "WNW";
            }
            else if ((course > 303.75) && (course <= 326.25))
            {
                heading = "NW";
            }
            else if ((course > 326.25) && (course <= 348.75))
            {
                heading = "NNW";
            }
            else if ((course > 348.75) && (course <= 360))
            {
                // North straddles 0/360, so it appears twice: 350 and 5 both give "N", and exactly
                // 360 is accepted.
                heading = "N";
            }
            else
            {
                // Negative values, values above 360 and NaN, which fails every comparison, land
                // here. No wrap is applied, so 370 gives "-".
                heading = "-";
            }

            return heading;
        }
        #endregion

        #region Speed conversion
        /// <summary>
        /// Returns the speed in miles per hour.
        /// </summary>
        /// <param name="speed">The speed in meteres per second.</param>
        /// <returns>The speed in miles per hour.</returns>
        public static double GetMph(double speed)
        {
            // NaN becomes 0. Negative and infinite speeds are scaled like any other value.
            if (double.IsNaN(speed))
            {
                return 0;
            }
            else
            {
                // For example, 10 m/s times 2.2369363 is about 22.37 mph.
                return speed * 2.2369363;
            }
        }

        /// <summary>
        /// Returns the speed in kilometers per hour.
        /// </summary>
        /// <param name="speed">The speed in meteres per second.</param>
        /// <returns>The speed in kilometers per hour.</returns>
        public static double GetKph(double speed)
        {
            if (double.IsNaN(speed))
            {
                return 0;
            }
            else
            {
                // 3.6 is 3600 seconds per hour divided by 1000 metres per kilometre, so 10 m/s
                // gives 36 km/h.
                return speed * 3.6;
            }
        }
        #endregion
    }
}
