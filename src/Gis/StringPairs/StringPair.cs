/*
 * Holds two strings, Key and Value, as one value; both are null in a default instance, and nothing
 * here enforces that Key is unique.
 */
namespace Gis.StringPairs {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct StringPair {
      public string Key;
      public string Value;
    }
}
