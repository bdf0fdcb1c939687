/*
 * Wraps a System.Drawing.Font in a struct; copies of the struct share the same Font object, so
 * disposing it through one copy affects every copy.
 */
namespace Gis.FontSettings {
    using System.Drawing;
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct FontHolder {
      public System.Drawing.Font TextFont;
    }
}
