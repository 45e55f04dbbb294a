using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Melbelor.ZAF.Math
{
    /// <summary>
    /// Provides math algorithms for calculating signal power spectrum and power spectrum peak frequencies
    /// </summary>
	public class NZCMathCalculator
    {      
        /// <summary>
        /// Function imported from ZAFMathWrapper.dll to calculate peak frequencies for a number of markers
        /// given a time series for the marker change data
        /// </summary>
        /// <param name="iNrOfSamples">Input: Number of samples in the time series </param>
        /// <param name="samples">Input: Buffer holding markers time series data of the specified size</param>
        /// <param name="dSampleRate">Input: Sample rate of input data</param>
        /// <param name="iNrOfPowersAndFrequencies">Output: Number of peaks found in the spectrum power analysis</param>
        /// <param name="powers">Output: Power at peak point</param>
        /// <param name="frequencies">Output: Frequency at peak points</param>
        /// <param name="dMaxFrequency">Output: Maximum frequency in the signal</param>
        /// <returns>True on success, otherwise False</returns>
        [DllImport("ZAFMathWrapper.dll", EntryPoint = "CalcPowerSpectrumAndFrequencies", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _CalcPowerSpectrumAndFrequencies(
         [In]  int iNrOfSamples,
         [In]	double[] samples,
         [In]	double dSampleRate,
         ref int iNrOfPowersAndFrequencies,
         [Out] double[] powers,
         [Out] double[] frequencies,
         ref double dMaxFrequency
        );

        /// <summary>
        /// Constructor
        /// </summary>
		public NZCMathCalculator()
        {
        }

        /// <summary>
        /// Calculates the peak frequencies for a number of markers given a time series for the marker change data
        /// </summary>
        /// <param name="lstSamples">Input: Time series of marker change data</param>
        /// <param name="dSampleRate">Input: Sample rate of the data</param>
        /// <param name="lstPowers">Output: Power at peak point</param>
        /// <param name="lstFrequencies">Output: Frequency at peak points</param>
        /// <param name="dMaxFrequency">Output: Maximum frequency in the signal</param>
        /// <returns>True on success, false otherwise</returns>
        public bool CalcPowerSpectrumAndFrequencies(List<double> lstSamples, double dSampleRate, 
            List<double> lstPowers, List<double> lstFrequencies, out double dMaxFrequency)
        {
            // The native result is returned even on failure, and whatever count it reports is
            // still copied below.
            bool bSuccess = false;
            int iNrOfPowersAndFrequencies = 0;

            // dMaxFrequency is passed by ref, so the native call sees this 0 as its starting
            // value.
            dMaxFrequency = 0;

            // Both output buffers are sized to the sample count, so the native side can write up
            // to one power and one frequency per sample.
            double[] powers = new double[lstSamples.Count];
            double[] frequencies = new double[lstSamples.Count];

            // ToArray copies the list into the array that is marshalled; an empty list sends a
            // count of 0 and empty buffers.
            bSuccess = _CalcPowerSpectrumAndFrequencies(lstSamples.Count, lstSamples.ToArray(),
                    dSampleRate, ref iNrOfPowersAndFrequencies, powers, frequencies, ref dMaxFrequency);

            // Only the first iNrOfPowersAndFrequencies entries hold results. They are appended, so
            // existing items in the caller's lists are kept.
            for (int i = 0; i < iNrOfPowersAndFrequencies; i++)
            {
                lstPowers.Add(powers[i]);
                lstFrequencies.Add(frequencies[i]);
            }
            return bSuccess;
        }
    }
}
