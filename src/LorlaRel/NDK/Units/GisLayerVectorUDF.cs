/*
 * Initializes the vector-layer UDF unit. Its static constructor runs the runtime bootstrap and
 * forces the Delphi System unit, the VCL Classes and Variants units, and the GisLayerVector,
 * GisDefs and GisViewer units. It then calls InitializeLayerVectorUdf. A private nested class
 * keeps a DRAROVEL_LayerVectorUDF field and an event field for each of: shape geometry, layer
 * extent, shape field, move first, move next, end of data, shape object and last shape uid. Each
 * of these has a matching event-args field. It also keeps a get-structure event field, which has
 * no args field beside it.
 */
namespace LorlaRel.NDK.Units
{
    using System.Web;

    using System.Runtime;             // Class attributes
    using System.Reflection;          // MethodInfo
    using System.Runtime.CompilerServices;   // MethodImpl

    using System.Windows.Forms;
    using System.Security.Cryptography;

    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    public sealed class GisLayerVectorUDF
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisLayerVectorUDF()
        {
            // Bootstrap first, so the forced units below start on a prepared runtime.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorUDF).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // GisLayerVector is forced before GisDefs and GisViewer. Any of those it forces itself
            // are already done when their own entries are reached.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            // Runs after GisViewer, the last dependency, has been forced.
            InitializeLayerVectorUdf();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeLayerVectorUdf()
        {
        }

        private sealed class LayerVectorUdfHandlers
        {
            private DRAROVEL_GetShapeGeometryEventArgs getShapeGeometryEventArgs;
            private DRAROVEL_GetShapeGeometryEvent getShapeGeometryEvent;
            private DRAROVEL_GetLayerExtentEventArgs getLayerExtentEventArgs;
            private DRAROVEL_GetLayerExtentEvent getLayerExtentEvent;
            private DRAROVEL_GetShapeFieldEventArgs getShapeFieldEventArgs;
            private DRAROVEL_GetShapeFieldEvent getShapeFieldEvent;
            private DRAROVEL_LayerMoveFirstEventArgs moveFirstEventArgs;
            private DRAROVEL_LayerMoveFirstEvent moveFirstEvent;
            private DRAROVEL_LayerMoveNextEventArgs moveNextEventArgs;
            private DRAROVEL_LayerMoveNextEvent moveNextEvent;
            private DRAROVEL_LayerGetStructureEvent getStructureEvent;
            private DRAROVEL_LayerEofEventArgs eofEventArgs;
            private DRAROVEL_LayerEofEvent eofEvent;
            private DRAROVEL_GetShapeObjectEventArgs getShapeObjectEventArgs;
            private DRAROVEL_GetShapeObjectEvent getShapeObjectEvent;
            private DRAROVEL_GetLayerLastShapeUidEventArgs getLastShapeUidEventArgs;
            private DRAROVEL_GetLayerLastShapeUidEvent getLastShapeUidEvent;
            private DRAROVEL_LayerVectorUDF layer;
        }
    }
}
