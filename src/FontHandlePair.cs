/*
 * Pairs a tagLOGFONT description with a native IntPtr handle in one value.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct FontHandlePair
{
   public tagLOGFONT Font;
   public IntPtr Handle;
}
