/*
 * Wraps a single integer tag in a struct that is copied by value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct TagHolder
{
   public int Tag;
}
