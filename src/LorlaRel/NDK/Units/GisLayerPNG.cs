/*
 * Registers a layer type built by PngLayerFactory with the GisRegistredLayers registry when
 * GisLayerPNG is first initialized. The static constructor first calls the runtime initializer and
 * then forces the static constructors of the units this code relies on. Only after that does it
 * call RegisterPngLayer. That method passes resource-resolved name, syntax and filter strings, the
 * factory instance and capability flags to RegisterLayer.
 */
using LorlaRel.NDK;
using LorlaRel;
using Borland.Delphi.Units;
using Interop;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    ///   PNG file layer support.
    /// </summary>
    public sealed class GisLayerPNG
    {
        #region slots

        #region other slots

        /// <summary>
        /// Register as GisLayerPNG initializer
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RegisterPngLayer()
        {
            #region GisLayerPNG
                // The three strings come from resource IDs rather than literals. The flags declare
                // a pixel layer in a local format that supports read, write and create operations
                // together.
                GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString(765384), // registration name, must be unique
                Strings.ResourceStrings.ResolveString(765400), // syntax type
                DRAROVEL_LayerPNG.PngLayerFactory.Instance395, // object constructor
                Strings.ResourceStrings.ResolveString(765452), // filter type
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, // layer type - for detail see DRAROVEL_RegisteredLayerType
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, // format type - for detail see DRAROVEL_RegisteredFormatType
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,
                true // define if read once as a file
                                            );
            #endregion GisLayerPNG

        }

        #endregion other slots

        #endregion slots

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisLayerPNG()
        {
            // This call comes before every other step, so anything it sets up exists before the
            // dependent units initialize.
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPNG).TypeHandle);
            // Each call runs that type's static constructor now, in this order. A constructor that
            // has already run is not run again.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
            // The registry type is initialized here, before RegisterPngLayer calls RegisterLayer
            // on it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            #region GisLayerPNG
            // Because this call sits in the static constructor, the CLR runs it at most once per
            // application domain. Any direct call to RegisterPngLayer calls RegisterLayer again.
            RegisterPngLayer();
            #endregion GisLayerPNG
        }
    }
}
