/*
 * Holds a start and an end double; nothing here enforces their order.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct RangePair
{
   public double Start;
   public double End;
}
