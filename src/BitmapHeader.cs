/*
 * Bundles width, height, a native handle, one flag byte and a byte array into one value.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct BitmapHeader
{
   public int Width;
   public int Height;
   public IntPtr Handle;
   public byte Flags;
   public byte[] Bytes;
}
