/*
 * Wraps a single integer counter in a struct that is copied by value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct CounterHolder
{
   public int Counter;
}
