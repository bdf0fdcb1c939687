/*
 * Gathers 2D and 3D positions, radius, angle and length values, three Points.ColumnInfo links, a
 * DRAROVEL_Topology and a closed flag into one large value type.
 */
namespace Gis.TopologyData {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    /// <summary>
    /// With sixteen fields this struct is large, so passing it by value copies every field on each
    /// call, while ref parameters pass it without that copy.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TopologyState {
      public LorlaRel.NDK.DRAROVEL_Point Origin;
      public LorlaRel.NDK.DRAROVEL_Point3D Origin3D;
      public LorlaRel.NDK.DRAROVEL_Point Anchor;
      public LorlaRel.NDK.DRAROVEL_Point3D Anchor3D;
      public double Radius;
      public LorlaRel.NDK.DRAROVEL_Point Center;
      public double Angle;
      public double Length;
      public Points.ColumnInfo StartLink;
      public Points.ColumnInfo EndLink;
      public LorlaRel.NDK.DRAROVEL_Point Midpoint;
      public LorlaRel.NDK.DRAROVEL_Point3D Midpoint3D;
      public LorlaRel.NDK.DRAROVEL_Point3D Tail3D;
      public Points.ColumnInfo Neighbor;
      public LorlaRel.NDK.DRAROVEL_Topology Topology;
      /// <summary>
      /// IsClosed starts false and Radius, Angle and Length start at zero in a default instance.
      /// </summary>
      public bool IsClosed;
    }
}
