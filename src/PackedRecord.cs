/*
 * Holds a versioned byte payload with compression and validity flags, a size and a path, integer
 * bounds and depth, and weight, tolerance, precision and minimum and maximum scale.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct PackedRecord
{
   public int Version;
   public byte[] Payload;
   public bool IsCompressed;
   public long Size;
   public string Path;
   public bool IsValid;
   public int Left;
   public int Top;
   public int Right;
   public int Bottom;
   public int Depth;
   public double Weight;
   public double Tolerance;
   public double Precision;
   public double MinScale;
   public double MaxScale;
}
