// Example: dotnet run --project examples/Spectrum -- RATE S1 S2 ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melbelor.ZAF.Math;

// The first argument is the sample rate and every later one is a sample; invariant culture makes a
// dot the decimal separator whatever the machine's locale.
var samples = args.Skip(1).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToList();
var powers = new List<double>();
var frequencies = new List<double>();

// A false result prints a message and ends the program with exit code 1.
if (!new NZCMathCalculator().CalcPowerSpectrumAndFrequencies(samples, double.Parse(args[0], CultureInfo.InvariantCulture),
        powers, frequencies, out double dMaxFrequency))
{
    Console.WriteLine("The calculation failed");
    return 1;
}
for (int i = 0; i < powers.Count; i++)
    Console.WriteLine($"peak at {frequencies[i]} Hz, power {powers[i]}");
Console.WriteLine($"max frequency: {dMaxFrequency} Hz");
return 0;
