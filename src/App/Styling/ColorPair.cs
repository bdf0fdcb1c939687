/*
 * Pairs a foreground and a background TColor as one value.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Styling {
[StructLayout(LayoutKind.Auto)]
internal struct ColorPair {
public TColor Foreground;
public TColor Background;
}
}
