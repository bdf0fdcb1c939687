/*
 * Pairs a VCL point with an integer order value.
 */
namespace PointOrdering
{
  using System.Runtime.InteropServices;
  using Borland.Vcl;

  [StructLayout( LayoutKind.Auto )]
  internal struct IndexedPoint // record
  {
    public TPoint Location;
    public int Order;
  }
}
