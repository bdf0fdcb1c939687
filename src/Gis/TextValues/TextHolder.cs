/*
 * Wraps a single string Text in a struct; a default instance has Text set to null.
 */
namespace Gis.TextValues {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct TextHolder {
      public string Text;
    }
}
