/*
 * Pairs an integer tag with a TPoint location in one value.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct TaggedPoint
{
   public int Tag;
   public TPoint Location;
}
