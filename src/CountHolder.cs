/*
 * Wraps a single integer count in a struct that is copied by value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct CountHolder
{
   public int Count;
}
