/*
 * Registers a vector layer type with GisRegistredLayers the first time GisLayerSqlPgdbDbx is
 * touched. Its static constructor calls the bootstrap initializer. It then forces the class
 * constructors of the Delphi and VCL support units, including SqlExpr, of the native interop
 * methods, of GisLayerSqlPgdb and GisDbDbx, and of the registry and the other Gis units. Finally
 * it calls RegisterSqlPgdbDbxLayer. Because registration sits inside the static constructor, it
 * happens once unless the method is also called directly.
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
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;

public sealed class GisLayerSqlPgdbDbx {

/// <summary>
///   Initialization section.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerSqlPgdbDbx() {
   Bootstrap.RuntimeInitializer.Initialize();
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgdbDbx).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
   // RunClassConstructor on a type whose class constructor has already finished returns without
   // running it again. Units shared with other chains, such as SqlExpr and GisDbDbx, which
   // GisFilePixelStoreDbx2 also forces, therefore start only once.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgdb).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
   // GisRegistredLayers is forced ahead of the RegisterLayer call at the end. If any forced
   // constructor throws, the exception comes out as a TypeInitializationException and this type
   // cannot be used afterwards.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
   RegisterSqlPgdbDbxLayer();
}

/// <summary>
/// The format type passed is server. The operations are read, write, create and merge combined with
/// bitwise OR, the same set GisLayerSqlMsSpatialAdo registers. A direct outside call first runs the
/// static constructor, which registers once, and then this body registers again.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterSqlPgdbDbxLayer() {
   // The registered format is a vector layer, and an external one. It supports read, write, create
   // and merge. Its names and description come from resource string ids rather than literals, and
   // the class reference builds the layer instance on demand.
   GisRegistredLayers.RegisterLayer(
      Strings.ResourceStrings.ResolveString(800524), Strings.ResourceStrings.ResolveString(800544), DRAROVEL_LayerSqlPgdbDbx.LayerSqlPgdbDbxFactory.Prototype, Strings.ResourceStrings.ResolveString(800584), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge, true
   ); 
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class PgdbDbxLayerHolder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_LayerSqlPgdbDbx type.</para>
        /// </summary>
        private static DRAROVEL_LayerSqlPgdbDbx layer;
 }
#pragma warning restore 169

} 
}
