/*
 * Initializes the pixel-layer UDF unit. Its static constructor runs the runtime bootstrap and
 * forces the Delphi System unit, native interop, and the VCL SysUtils, Classes and Types units. It
 * also forces the Gis definition, resource, viewer, pixel-layer, base-object and params units,
 * then calls InitializeLayerPixelUdf. A private nested class keeps a DRAROVEL_LayerPixelUDF field,
 * plus fields of its set-up, get-line, get-native-line and get-native-value event types.
 */
namespace LorlaRel.NDK.Units
{
    using System.Web;

    using System.Runtime;             // Class attributes
    using System.Reflection;          // MethodInfo
    using System.Runtime.CompilerServices;   // MethodImpl

    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Drawing.Drawing2D;

    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    public sealed class GisLayerPixelUDF
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisLayerPixelUDF()
        {
            // The runtime bootstrap comes before any unit is forced.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelUDF).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            // GisLayerPixel is forced after GisViewer and before Types, GisBaseObject and
            // GisParams. Only entries whose static constructors have not yet run do any work here.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            // Called after GisParams, the last dependency, has been forced.
            InitializeLayerPixelUdf();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeLayerPixelUdf()
        {
        }

        private sealed class LayerPixelUdfHandlers
        {
            private DRAROVEL_OnSetUpEvent setUpEvent;
            private DRAROVEL_OnGetLineEvent getLineEvent;
            private DRAROVEL_OnGetNativeLineEvent getNativeLineEvent;
            private DRAROVEL_OnGetNativeValueEvent getNativeValueEvent;
            private DRAROVEL_LayerPixelUDF layer;
        }
    }
}
