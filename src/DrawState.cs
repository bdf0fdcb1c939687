/*
 * Records a drawing step's kind, closed flag, element mode, current ColumnInfo vertex and origin
 * point.
 */
using System.Runtime.InteropServices;
using Points;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct DrawState
{
   public int Kind;
   public bool IsClosed;
   public Geometry.ElementMode Mode;
   public ColumnInfo Vertex;
   public DRAROVEL_Point Origin;
}
