/*
 * Combines a visibility flag with a DRAROVEL_Shape and a DRAROVEL_Point position in one struct;
 * IsVisible starts false in a default instance.
 */
namespace Gis.ShapeFlags {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeFlags2 {
      public bool IsVisible;
      public LorlaRel.NDK.DRAROVEL_Shape Shape;
      public LorlaRel.NDK.DRAROVEL_Point Position;
    }
}
