/*
 * Wraps one untyped object reference as the only struct field.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct ObjectHolder
{
   public object Value;
}
