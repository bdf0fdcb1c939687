/*
 * Groups row and column counts, value and weight arrays, a scale and a capacity.
 */
using System.Runtime.InteropServices;

namespace App.Matrices {
[StructLayout(LayoutKind.Auto)]
internal struct MatrixData {
public int Rows;
public int Columns;
public float[] Values;
public double Scale;
public int Capacity;
public float[] Weights;
}
}
