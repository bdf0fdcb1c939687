/*
 * Carries one arc span: element mode, start and end ColumnInfo with their indexes, start, end and
 * middle arc shapes, a reversal flag and a name.
 */
using System.Runtime.InteropServices;
using Points;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct ArcSegment
{
   public Geometry.ElementMode Mode;
   public ColumnInfo Start;
   public ColumnInfo End;
   public int StartIndex;
   public int EndIndex;
   public DRAROVEL_ShapeArc StartArc;
   public DRAROVEL_ShapeArc EndArc;
   public bool IsReversed;
   public string Name;
   public DRAROVEL_ShapeArc MidArc;
}
