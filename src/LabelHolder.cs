/*
 * Wraps a single caption string as the only field of a struct.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct LabelHolder
{
   public string Caption;
}
