/*
 * Holds one char in a value type whose field layout the runtime chooses.
 */
using System;
using System.Runtime.InteropServices;

namespace App.Flags {
[StructLayout(LayoutKind.Auto)]
internal struct CharHolder {
public char Symbol;
}
}
