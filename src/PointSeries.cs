/*
 * Holds a count, an array of 3D points and a separate integer index.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct PointSeries
{
   public int Count;
   public DRAROVEL_Point3D[] Points;
   public int Index;
}
