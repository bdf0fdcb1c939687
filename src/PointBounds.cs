using System.Runtime.InteropServices;
using Elrevia.Vcl;

/// <summary>
/// Rectangle stored as two corner points.
/// </summary>
[StructLayout (LayoutKind.Auto)]
internal struct PointBounds
{
   public TPoint TopLeft;
   public TPoint BottomRight;
}
