using System;
using System.Drawing;

namespace Melbelor.ZAF.Math
{
	/// <summary>
	/// Some mathematical help functions
	/// </summary>
	public static class NZCMathUtils
	{
        /// <summary>
        /// Calculate for a specified total amount the percentage that a given value represents
        /// </summary>
        /// <param name="nValue">Value of the part</param>
        /// <param name="nTotal">Total</param>
        /// <returns>Percentage, i.e. the number of [nValue] out of [nTotal]</returns>
        public static int Percentage(int nValue, int nTotal)
        {
			// Dividing as double avoids integer truncation. Convert.ToInt32 rounds to nearest with
			// ties to even, e.g. 1 of 3 gives 33 and 1 of 8 (12.5) gives 12. A total of 0 yields
			// Infinity or NaN, which makes Convert.ToInt32 throw an OverflowException.
			return Convert.ToInt32( nValue / Convert.ToDouble(nTotal) * 100 );
        }

		/// <summary>
		/// Calculates the distance between two points according to Pythagoras
		/// </summary>
		/// <param name="p1">a location</param>
		/// <param name="p2">another location</param>
		/// <returns>the distance in pixels between these points</returns>
        public static double CalculateDistanceBetweenPointsInPixels(Point p1, Point p2)
        {
            // The integer differences are squared as doubles, e.g. (0,0) to (3,4) gives sqrt(9+16)
            // = 5.
            return System.Math.Sqrt(System.Math.Pow(p1.X - p2.X, 2) + System.Math.Pow(p1.Y - p2.Y, 2));
        }

        /// <summary>
        /// Calculates the distance between two points according to Pythagoras in length units
        /// </summary>
        /// <param name="p1">a location in pixels</param>
        /// <param name="p2">another location in pixels</param>
        /// <param name="dPixelWidthInLengthUnits">the width of a pixel in length units</param>
        /// <param name="dPixelHeightInLengthUnits">the height of a pixel in length units</param>
        /// <returns>calculate the distance between two points according to Pythagoras</returns>
        public static double CalculateDistanceBetweenPointsInLengthUnits(Point p1, Point p2, 
            double dPixelWidthInLengthUnits, double dPixelHeightInLengthUnits)
        {
            //Let the distance between two points be given by the formula:
            //D = sqrt[xpixelwidth^2(px2-px1)^2 + ypixelheight^2(py2-py1)^2],
            return System.Math.Sqrt(System.Math.Pow((p1.X - p2.X) * dPixelWidthInLengthUnits, 2) 
                + System.Math.Pow((p1.Y - p2.Y) * dPixelHeightInLengthUnits, 2));
        }
	}
}
