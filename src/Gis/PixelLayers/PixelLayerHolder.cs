/*
 * Wraps a single DRAROVEL_LayerPixel field in an auto-layout struct, so the runtime may reorder
 * its storage and the type cannot be passed to unmanaged code.
 */
namespace Gis.PixelLayers {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct PixelLayerHolder {
      public LorlaRel.NDK.DRAROVEL_LayerPixel PixelLayer;
    }
}
