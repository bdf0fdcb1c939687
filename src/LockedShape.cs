/*
 * Pairs a DRAROVEL_Shape and its ColumnInfo vertex with a lock flag.
 */
using System.Runtime.InteropServices;
using Points;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct LockedShape
{
   public bool IsLocked;
   public DRAROVEL_Shape Shape;
   public ColumnInfo Vertex;
}
