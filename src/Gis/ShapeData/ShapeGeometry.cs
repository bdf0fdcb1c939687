/*
 * Collects part and point counts, a point array, an extent, a shape and separate start and end
 * points for one geometry in a value type.
 */
namespace Gis.ShapeData {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeGeometry {
      public int PartCount;
      /// <summary>
      /// PartCount and PointCount are plain ints with no link to Points.Length; a default instance
      /// has both at zero and Points null.
      /// </summary>
      public int PointCount;
      public LorlaRel.NDK.DRAROVEL_Point[] Points;
      public LorlaRel.NDK.DRAROVEL_Extent Extent;
      public LorlaRel.NDK.DRAROVEL_Shape Shape;
      public LorlaRel.NDK.DRAROVEL_Point StartPoint;
      public LorlaRel.NDK.DRAROVEL_Point EndPoint;
    }
}
