/*
 * Wraps one string Label in a struct; strings are immutable, so one copy cannot change another
 * copy's text, only reassign its own field.
 */
namespace Gis.NameHolders {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct NameHolder {
      public string Label;
    }
}
