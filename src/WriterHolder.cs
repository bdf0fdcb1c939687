/*
 * Wraps one TWriter reference as the only field of a struct.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct WriterHolder
{
   public TWriter Writer;
}
