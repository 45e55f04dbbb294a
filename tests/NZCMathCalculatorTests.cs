/*
 * Checks the power spectrum call on a sum of sines, on constant and one-cycle signals, and on
 * invalid input, expecting aligned lists, ascending peak frequencies, and empty results after
 * failure.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Melbelor.ZAF.Math.Tests
{
    public class NZCMathCalculatorTests
    {
        [Fact]
        public void FindsPeaksAndDominantFrequency()
        {
            // 200 samples at 100 Hz span 2 s, so 5 Hz and 12 Hz complete 10 and 24 whole cycles;
            // the 3 is a constant offset.
            var samples = Enumerable.Range(0, 200).Select(i => 3 + 2 * System.Math.Sin(2 * System.Math.PI * 5 * i / 100.0)
                + System.Math.Sin(2 * System.Math.PI * 12 * i / 100.0)).ToList();
            var powers = new List<double>();
            var frequencies = new List<double>();

            Assert.True(new NZCMathCalculator().CalcPowerSpectrumAndFrequencies(samples, 100, powers, frequencies, out double dMaxFrequency));

            Assert.Equal(powers.Count, frequencies.Count);
            Assert.Equal(frequencies.OrderBy(f => f), frequencies);
            Assert.Equal(5, dMaxFrequency, 9);
            int i5 = frequencies.FindIndex(f => System.Math.Abs(f - 5) < 1e-9);
            int i12 = frequencies.FindIndex(f => System.Math.Abs(f - 12) < 1e-9);
            // The expected powers are amplitude squared over two: 2²/2 = 2 at 5 Hz and 1²/2 = 0.5
            // at 12 Hz.
            Assert.Equal(2, powers[i5], 6);
            Assert.Equal(0.5, powers[i12], 6);
        }

        [Fact]
        public void FlatSpectrumHasNoPeakAndOffsetHidesNone()
        {
            var powers = new List<double>();
            var frequencies = new List<double>();
            var calculator = new NZCMathCalculator();

            Assert.True(calculator.CalcPowerSpectrumAndFrequencies(new List<double> { 2, 2, 2, 2 }, 4, powers, frequencies, out double dMaxFrequency));
            Assert.Empty(powers);
            Assert.Equal(0, dMaxFrequency);

            // Around their mean of 3 these samples are 1, 0, -1, 0, one cycle in 4 samples at rate
            // 4, so one 1 Hz peak of power 0.5 is expected.
            Assert.True(calculator.CalcPowerSpectrumAndFrequencies(new List<double> { 4, 3, 2, 3 }, 4, powers, frequencies, out dMaxFrequency));
            Assert.Equal(new[] { 1.0 }, frequencies);
            Assert.Equal(0.5, powers[0], 9);
            Assert.Equal(1, dMaxFrequency);
        }

        [Fact]
        public void FailsOnEmptySamplesOrZeroSampleRate()
        {
            var powers = new List<double>();
            var frequencies = new List<double>();
            var calculator = new NZCMathCalculator();

            Assert.False(calculator.CalcPowerSpectrumAndFrequencies(new List<double>(), 100, powers, frequencies, out double dMaxFrequency));
            Assert.False(calculator.CalcPowerSpectrumAndFrequencies(new List<double> { 1, 2, 3, 4 }, 0, powers, frequencies, out dMaxFrequency));
            Assert.Empty(powers);
            Assert.Empty(frequencies);
            Assert.Equal(0, dMaxFrequency);
        }
    }
}
