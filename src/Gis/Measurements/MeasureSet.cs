/*
 * Stores four double values and an int Kind in one struct; in a default instance all five fields
 * start at zero.
 */
namespace Gis.Measurements {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct MeasureSet {
      public double X;
      public double Y;
      /// <summary>
      /// Kind is a plain int with no enum or range check here, so any int value can be stored.
      /// </summary>
      public int Kind;
      public double Z;
      public double M;
    }
}
