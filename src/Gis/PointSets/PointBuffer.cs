/*
 * Pairs a DRAROVEL_Point array with Index and Count integers; nothing here keeps the three in
 * step, so Count need not match Points.Length.
 */
namespace Gis.PointSets {
    using System;
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct PointBuffer {
      public int Index;
      /// <summary>
      /// Arrays are reference types, so every copy of the struct shares this one array.
      /// </summary>
      public LorlaRel.NDK.DRAROVEL_Point[] Points;
      public int Count;
    }
}
