/*
 * Wraps one double length in a value type; a default length is zero.
 */
using System.Runtime.InteropServices;

namespace App.Measures {
[StructLayout(LayoutKind.Auto)]
internal struct Measure2 {
public double Length;
}
}
