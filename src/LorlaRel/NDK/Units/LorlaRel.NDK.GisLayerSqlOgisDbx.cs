/*
 * Registers the GisLayerSqlOgis-based DBX vector layer the first time the type is used. Its static
 * constructor calls the bootstrap, then brings up the runtime, SqlExpr, GisLayerSqlOgis, GisDbDbx,
 * geometry-factory and registry units through RunClassConstructor. It then calls
 * RegisterOgisDbxLayer.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerSqlOgisDbx 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerSqlOgisDbx() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlOgisDbx).TypeHandle);
              // Each RunClassConstructor call completes the whole chain of the unit it names, so
              // GisDbDbx's call here also brings up DBXpress, SqlExpr and Db. GisDb at the end was
              // already reached that way and returns at once.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlOgis).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);RegisterOgisDbxLayer();
       }

       /// <summary>
       /// Runs from the static constructor after every listed unit is initialized; its only work is
       /// the single RegisterLayer call.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void RegisterOgisDbxLayer(){
            // The layer argument is DbxFactory.Instance408, and the strings come from resource ids
            // 800372, 800392 and 800432, resolved at the moment of the call. The flags mark a
            // vector layer in server format with read, write and create together.
            GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString(800372),
                Strings.ResourceStrings.ResolveString(800392),
                DRAROVEL_LayerSqlOgisDbx.DbxFactory.Instance408,
                Strings.ResourceStrings.ResolveString(800432),
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead
                 | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite
                 | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,
                 true);
        }
      } // class

} // namespace LorlaRel.NDK.Units
