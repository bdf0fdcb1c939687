/*
 * Registers three GIS layer kinds with the layer registry when each of their classes is first
 * initialized. Each class's static constructor first calls the runtime initializer, then forces
 * the static constructors of the units it depends on in a fixed order, and only then calls its own
 * registration method. GisLayerFME passes names, a class-info instance and type flags straight to
 * GisRegistredLayers.RegisterLayer. GisLayerBMP and GisLayerJSON instead hand a shared unit-class
 * instance to their unit's SelfRegisterLayer.
 */
namespace LorlaRel.NDK.Units {
    using System;
    using System.Runtime;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;

    using Borland.Delphi.Units;
    using LorlaRel.Sys.FME.Units;
    
    public sealed class GisLayerFME {
        /// <summary>
        /// Runs once, on the first access to a static member of GisLayerFME.
        /// Bootstrap.RuntimeInitializer.Initialize comes before any RunClassConstructor.
        /// RunClassConstructor returns at once for a unit that is already initialized and runs its
        /// static constructor otherwise. Because registration is the last step, FmeComGuids,
        /// GisRegistredLayers and the other listed units are all initialized before RegisterLayer
        /// is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] static GisLayerFME() {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerFME).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FmeComGuids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // If any listed static constructor throws, this constructor stops before registering.
            // Every later access to GisLayerFME then fails with TypeInitializationException.
            RegisterFmeLayer();
        }
        
        /// <summary>
        /// A first outside call to this public method triggers the static constructor, which calls
        /// this method once before the outside call itself runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void RegisterFmeLayer() {
            // The FME class info is registered; the registry calls its CreateInstance to
            // create layer instances, not at the time of registration.
            GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(764996), Strings.ResourceStrings.ResolveString(765012), DRAROVEL_LayerFME.FmeClassInfo.Instance, Strings.ResourceStrings.ResolveString(765050), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false);
        }
    }
    
    public sealed class GisLayerBMP {
        /// <summary>
        /// Follows the same pattern as GisLayerFME, but its dependencies are the pixel-layer and
        /// stream units. SysUtils is forced after NativeMethods here, not before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] static GisLayerBMP() {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerBMP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            RegisterBmpLayer();
        }
        
        /// <summary>
        /// Registration goes through the BMP unit's own SelfRegisterLayer with its shared
        /// unit-class instance, so the names and type flags come from that unit, not from this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void RegisterBmpLayer() {
            Unit_GisLayerBMP.SelfRegisterLayer(Unit_GisLayerBMP.GisLayerBmpUnitClass.SharedInstance);
        }
    }
    
    public sealed class GisLayerJSON {
        /// <summary>
        /// Besides the vector-layer units, WinInetLoader and GisFileJSON are forced before
        /// registration, so both are initialized by the time SelfRegisterLayer runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] static GisLayerJSON() {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerJSON).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WinInet.Interop.WinInetLoader).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisFileJSON).TypeHandle);
            RegisterJsonLayer();
        }
        
        /// <summary>
        /// Works like RegisterBmpLayer. Calling it from outside first triggers the static
        /// constructor, which has already registered once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void RegisterJsonLayer() {
            Unit_GisLayerJSON.SelfRegisterLayer(Unit_GisLayerJSON.GisLayerJsonUnitClass.SharedInstance);
        }
    }
}
