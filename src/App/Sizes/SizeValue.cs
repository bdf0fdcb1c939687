/*
 * Holds integer width and height; a default instance is zero by zero.
 */
using System.Runtime.InteropServices;

namespace App.Sizes {
[StructLayout(LayoutKind.Auto)]
internal struct SizeValue {
public int Width;
public int Height;
}
}
