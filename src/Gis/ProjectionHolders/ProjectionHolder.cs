/*
 * Holds a single Points.ColumnInfo in a struct whose field is public, so any code in the assembly
 * can read or replace it directly.
 */
namespace Gis.ProjectionHolders {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct ProjectionHolder {
      public
      Points.ColumnInfo Projection;
    }
}
