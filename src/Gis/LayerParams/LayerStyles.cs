/*
 * Bundles a scale value, six DRAROVEL parameter blocks, an enabled flag and a MinScale and
 * MaxScale pair into one value type, so one assignment copies a whole style set.
 */
namespace Gis.LayerParams {
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct LayerStyles {
      public double Scale;
      public LorlaRel.NDK.DRAROVEL_ParamsLine LineParams;
      public LorlaRel.NDK.DRAROVEL_ParamsArea AreaParams;
      public LorlaRel.NDK.DRAROVEL_ParamsMarker MarkerParams;
      public LorlaRel.NDK.DRAROVEL_ParamsLabel LabelParams;
      public LorlaRel.NDK.DRAROVEL_ParamsChart ChartParams;
      public LorlaRel.NDK.DRAROVEL_ParamsRender RenderParams;
      /// <summary>
      /// A new default instance starts with IsEnabled false and with Scale, MinScale and MaxScale
      /// all zero.
      /// </summary>
      public bool IsEnabled;
      public double MinScale;
      public double MaxScale;
    }
}
