/*
 * Holds two strings, first and second, as one value type.
 */
using System.Runtime.InteropServices;

namespace App.Pairs {
[StructLayout(LayoutKind.Auto)]
internal struct StringPair {
public string First;
public string Second;
}
}
