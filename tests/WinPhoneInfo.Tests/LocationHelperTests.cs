/*
 * Tests LocationHelper's mapping from a course to one of sixteen compass points, its "-" for
 * courses outside 0 to 360 or NaN, and its conversions from metres per second.
 */
using WinPhoneInfo.Classes;
using Xunit;

namespace WinPhoneInfo.Tests
{
    public class LocationHelperTests
    {
        [Theory]
        [InlineData(0, "N")]
        [InlineData(11.25, "N")]
        [InlineData(11.26, "NNE")]
        [InlineData(45, "NE")]
        [InlineData(100, "E")]
        [InlineData(200, "SSW")]
        [InlineData(300, "WNW")]
        [InlineData(348.75, "NNW")]
        [InlineData(350, "N")]
        [InlineData(360, "N")]
        public void GivesTheCompassPointOfACourse(double course, string heading)
        {
            Assert.Equal(heading, LocationHelper.GetHeading(course));
        }

        [Theory]
        [InlineData(-0.5)]
        [InlineData(360.5)]
        [InlineData(double.NaN)]
        public void GivesADashForAnUnknownCourse(double course)
        {
            Assert.Equal("-", LocationHelper.GetHeading(course));
        }

        [Fact]
        public void ConvertsMetresPerSecondAndTakesNaNAsZero()
        {
            // 10 m/s is 36 km/h (× 3.6) and about 22.369363 mph; the 6 sets how many decimal
            // places are compared.
            Assert.Equal(22.369363, LocationHelper.GetMph(10), 6);
            Assert.Equal(36, LocationHelper.GetKph(10), 6);
            Assert.Equal(0, LocationHelper.GetMph(double.NaN));
            Assert.Equal(0, LocationHelper.GetKph(double.NaN));
        }
    }
}
