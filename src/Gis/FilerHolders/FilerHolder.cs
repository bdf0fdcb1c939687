/*
 * Carries a single Borland.Vcl.TFiler field in a struct; with LayoutKind.Auto the runtime picks
 * the field order, so the type cannot be marshaled to unmanaged code.
 */
namespace Gis.FilerHolders {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct FilerHolder {
      public Borland.Vcl.TFiler Filer;
    }
}
