/*
 * Gathers a names array with a count and an active index, and left, top, right and bottom edges.
 * It also holds near and far values, field of view and aspect, zoom, pitch, yaw and roll, scale,
 * opacity and an index array.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct ProjectionSettings
{
   public string[] Names;
   public int Count;
   public int ActiveIndex;
   public double Left;
   public double Top;
   public double Right;
   public double Bottom;
   public double Near;
   public double Far;
   public double Fov;
   public double Aspect;
   public double Zoom;
   public double Pitch;
   public double Yaw;
   public double Roll;
   public double Scale;
   public double Opacity;
   public int[] Indexes;
}
