/*
 * Wraps one byte array; struct copies share the same array instance.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct ByteBuffer
{
   public byte[] Data;
}
