/*
 * Holds one integer; copying the struct copies the value itself.
 */
using System.Runtime.InteropServices;

namespace App.Counters {
[StructLayout(LayoutKind.Auto)]
internal struct Counter {
public int Value;
}
}
