/*
 * Stores a count, a dimension count and ten double statistics as plain fields; no code here
 * computes them or keeps them consistent.
 */
using System.Runtime.InteropServices;

namespace App.Statistics {
[StructLayout(LayoutKind.Auto)]
internal struct Summary {
public int Count;
public int Dimensions;
public double Mean;
public double Variance;
public double MinimumValue;
public double MaximumValue;
public double Sum;
public double SumOfSquares;
public double Median;
public double Skew;
public double Kurtosis;
public double StandardDeviation;
}
}
