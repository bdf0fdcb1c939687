/*
 * Holds one integer index; a default instance has index zero.
 */
using System;
using System.Runtime.InteropServices;

namespace App.KeyPositions {
[StructLayout(LayoutKind.Auto)]
internal struct IndexHolder {
public int Index;
}
}
