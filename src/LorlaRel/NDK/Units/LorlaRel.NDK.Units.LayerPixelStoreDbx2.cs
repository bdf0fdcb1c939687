/*
 * Registers a pixel layer type with GisRegistredLayers when GisLayerPixelStoreDbx2 is first
 * touched. The static constructor calls the bootstrap initializer and forces the class
 * constructors of GisDefs, GisResource, GisLayerPixelStore2, GisFilePixelStoreDbx2,
 * GisRegistredLayers and GisFilePixelStore2, in that order. Only then does it call
 * RegisterPixelStoreDbx2Layer.
 */
namespace LorlaRel.NDK.Units {
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;

public sealed class GisLayerPixelStoreDbx2 {

/// <summary>
///   Initialization section.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerPixelStoreDbx2() {
   Bootstrap.RuntimeInitializer.Initialize();
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStoreDbx2).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStore2).TypeHandle);
   // This starts GisFilePixelStoreDbx2's own chain, which forces GisFilePixelStore2 among others.
   // When the later RunClassConstructor for GisFilePixelStore2 runs, it finds that constructor
   // already finished and returns.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStoreDbx2).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStore2).TypeHandle);
   RegisterPixelStoreDbx2Layer();
}

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterPixelStoreDbx2Layer() {
   // Unlike the vector SQL layers, this registration passes read, write and create with no merge
   // flag. The layer type is pixel and the format type is server.
   GisRegistredLayers.RegisterLayer(
      Strings.ResourceStrings.ResolveString(800600), Strings.ResourceStrings.ResolveString(800620), DRAROVEL_LayerPixelStoreDbx2.LayerPixelStoreDbx2Factory.Prototype, Strings.ResourceStrings.ResolveString(800662), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true
   ); 
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class LayerPixelStoreDbx2Holder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_LayerPixelStoreDbx2 type.</para>
        /// </summary>
        private static DRAROVEL_LayerPixelStoreDbx2 layer;
 }
#pragma warning restore 169

} 
}
