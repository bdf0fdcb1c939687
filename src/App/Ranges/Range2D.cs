/*
 * Holds a minimum and a maximum double; nothing here enforces minimum below maximum.
 */
using System.Runtime.InteropServices;

namespace App.Ranges {
[StructLayout(LayoutKind.Auto)]
internal struct Range2D {
public double Minimum;
public double Maximum;
}
}
