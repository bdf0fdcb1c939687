/*
 * Pairs a Borland.Vcl.TControl with two TPoint values and a visibility flag in one struct; each
 * copy keeps its own IsVisible, so changing it on a copy leaves the original unchanged.
 */
namespace Gis.ViewControls {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct ControlPlacement {
      public Borland.Vcl.TPoint Origin;
      public Borland.Vcl.TPoint Offset;
      public bool IsVisible;
      public Borland.Vcl.TControl Control;
    }
}
