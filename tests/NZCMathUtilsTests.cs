/*
 * Checks percentage rounding and point distances, both in pixels and with per-axis unit scaling.
 */
using System.Drawing;
using Xunit;

namespace Melbelor.ZAF.Math.Tests
{
    public class NZCMathUtilsTests
    {
        [Fact]
        public void PercentageRoundsToNearest()
        {
            // 2/3 is 66.7% and 1/3 is 33.3%, so 67 and 33 show rounding to nearest.
            Assert.Equal(67, NZCMathUtils.Percentage(2, 3));
            Assert.Equal(33, NZCMathUtils.Percentage(1, 3));
        }

        [Fact]
        public void DistanceInPixels()
        {
            // dx = 3 and dy = 4 give sqrt(9 + 16) = 5.
            Assert.Equal(5, NZCMathUtils.CalculateDistanceBetweenPointsInPixels(new Point(1, 2), new Point(4, 6)), 9);
        }

        [Fact]
        public void DistanceInLengthUnitsScalesEachAxis()
        {
            // dx = 3 at width 4 gives 12, dy = 4 at height 1.25 gives 5
            Assert.Equal(13, NZCMathUtils.CalculateDistanceBetweenPointsInLengthUnits(new Point(1, 2), new Point(4, 6), 4, 1.25), 9);
        }
    }
}
