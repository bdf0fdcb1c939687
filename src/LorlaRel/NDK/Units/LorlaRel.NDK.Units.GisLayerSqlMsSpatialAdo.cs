/*
 * Registers a vector layer type with GisRegistredLayers the first time GisLayerSqlMsSpatialAdo is
 * touched. Its static constructor first calls the bootstrap initializer. It then forces the class
 * constructors of the support units, of GisDbAdoNet, which holds the ttkADONET.dll imports, and of
 * GisLayerSqlMsSpatial and the other layer and registry units. Only after that does it call
 * RegisterMsSpatialAdoLayer, so the registry and the class named in the registration are
 * initialized before registration happens.
 */
namespace LorlaRel.NDK.Units {
using Borland.Vcl.Units;
using Interop;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;

public sealed class GisLayerSqlMsSpatialAdo {

/// <summary>
///   Initialization section.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerSqlMsSpatialAdo() {
   Bootstrap.RuntimeInitializer.Initialize();
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlMsSpatialAdo).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlMsSpatial).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisTopology).TypeHandle);
   // GisDbAdoNet's static constructor runs its own chain at this point, so the units it forces are
   // set up before this layer is registered.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbAdoNet).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
   // GisRegistredLayers must be initialized before the RegisterLayer call at the end of this
   // constructor. If its class constructor throws, RunClassConstructor surfaces a
   // TypeInitializationException and this type fails to initialize as well.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
   RegisterMsSpatialAdoLayer();
}

/// <summary>
/// The static constructor calls this once. A direct outside call first runs that constructor, which
/// registers, and then runs this body, so RegisterLayer is reached twice.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterMsSpatialAdoLayer() {
   // The operations argument is a bitwise OR of four flags: read, write, create and merge. The
   // three text arguments are resource strings looked up by id at run time, and the class info
   // instance is what the registry is handed for this layer.
   GisRegistredLayers.RegisterLayer(
      Strings.ResourceStrings.ResolveString(800678), Strings.ResourceStrings.ResolveString(800698), DRAROVEL_LayerSqlMsSpatialAdo.AdoClassInfo.Instance405, Strings.ResourceStrings.ResolveString(800764), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge, true
   ); 
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class LayerSqlMsSpatialAdoHolder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_LayerSqlMsSpatialAdo type.</para>
        /// </summary>
        private static DRAROVEL_LayerSqlMsSpatialAdo layer;
 }
#pragma warning restore 169

} 
}
