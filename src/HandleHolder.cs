/*
 * Wraps one IntPtr handle; copying the struct copies the pointer, not the native resource.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct HandleHolder
{
   public IntPtr Handle;
}
