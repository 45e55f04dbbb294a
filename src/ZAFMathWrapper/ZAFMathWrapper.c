/* ZAFMathWrapper: native math behind Melbelor.ZAF.Math.NZCMathCalculator */
#include <math.h>
#include <stdlib.h>

/* One-sided power spectrum of the mean-free samples (direct DFT), its peaks and the dominant frequency */
int CalcPowerSpectrumAndFrequencies(int iNrOfSamples, const double *samples, double dSampleRate,
    int *iNrOfPowersAndFrequencies, double *powers, double *frequencies, double *dMaxFrequency)
{
    int n = iNrOfSamples, k, i, iPeaks = 0;
    double dMean = 0, dMaxPower = -1, *spectrum;

    *iNrOfPowersAndFrequencies = 0;
    *dMaxFrequency = 0;
    if (n < 2 || !(dSampleRate > 0))
        return 0;
    spectrum = malloc((n / 2 + 1) * sizeof(double));
    if (!spectrum)
        return 0;

    for (i = 0; i < n; i++)
        dMean += samples[i] / n;
    for (k = 0; k <= n / 2; k++)
    {
        double re = 0, im = 0;
        for (i = 0; i < n; i++)
        {
            double angle = 2 * M_PI * ((long long)k * i % n) / n;
            re += (samples[i] - dMean) * cos(angle);
            im -= (samples[i] - dMean) * sin(angle);
        }
        spectrum[k] = 2 * (re * re + im * im) / ((double)n * n);
    }

    for (k = 1; k < n / 2; k++)
    {
        if (spectrum[k] > spectrum[k - 1] && spectrum[k] >= spectrum[k + 1])
        {
            powers[iPeaks] = spectrum[k];
            frequencies[iPeaks] = k * dSampleRate / n;
            if (spectrum[k] > dMaxPower)
            {
                dMaxPower = spectrum[k];
                *dMaxFrequency = frequencies[iPeaks];
            }
            iPeaks++;
        }
    }
    *iNrOfPowersAndFrequencies = iPeaks;
    free(spectrum);
    return 1;
}
