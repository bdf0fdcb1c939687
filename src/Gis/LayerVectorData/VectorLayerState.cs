/*
 * Keeps a raw byte buffer with its own Length count, status values, 2D and 3D point arrays and
 * several DRAROVEL values, including a DRAROVEL_LayerVector, together in a single struct.
 */
namespace Gis.LayerVectorData {
    using System;
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct VectorLayerState {
      /// <summary>
      /// Arrays are reference types, so copies of this struct share the same Data, Points and
      /// Points3D arrays.
      /// </summary>
      public byte[] Data;
      /// <summary>
      /// Length is stored apart from Data and nothing here ties it to Data.Length, so the two can
      /// differ.
      /// </summary>
      public int Length;
      public bool IsDirty;
      public int Version;
      public uint Flags;
      public LorlaRel.NDK.DRAROVEL_Point[] Points;
      public LorlaRel.NDK.DRAROVEL_Point3D[] Points3D;
      public LorlaRel.NDK.DRAROVEL_Shape Shape;
      public LorlaRel.NDK.DRAROVEL_Bytes Bytes;
      public bool IsLoaded;
      public int Handle;
      public LorlaRel.NDK.DRAROVEL_LayerVector Layer;
    }
}
