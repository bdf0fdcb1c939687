/*
 * Groups width, height, a byte array and a separate length count.
 */
using System.Runtime.InteropServices;

namespace App.LineBuffers {
[StructLayout(LayoutKind.Auto)]
internal struct ByteBuffer {
public int Width;
public int Height;
public byte[] Data;
public int Length;
}
}
