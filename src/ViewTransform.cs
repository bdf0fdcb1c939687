/*
 * Holds a 3D center point, minimum and maximum X, Y and Z bounds, pitch, yaw and roll, and zoom,
 * scale and opacity values.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct ViewTransform
{
   public DRAROVEL_Point3D Center;
   public double MinX;
   public double MinY;
   public double MinZ;
   public double MaxX;
   public double MaxY;
   public double MaxZ;
   public double Pitch;
   public double Yaw;
   public double Roll;
   public double Zoom;
   public double Scale;
   public double Opacity;
}
