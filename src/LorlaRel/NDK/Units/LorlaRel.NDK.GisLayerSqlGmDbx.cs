/*
 * Registers the SQL vector layer built on GisLayerSqlGm over DBX with GisRegistredLayers on first
 * use of the type. The static constructor runs the bootstrap, forces the runtime, SQL, database,
 * geometry-factory and registry units in order, then calls RegisterGmDbxLayer. Registration
 * therefore happens only after every listed unit has finished its own constructor.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerSqlGmDbx 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerSqlGmDbx() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlGmDbx).TypeHandle);
              // GisGeometryFactory is forced here but not by GisLayerSqlDbx. Otherwise the list
              // matches that unit's, with GisLayerSqlGm in place of GisLayerSql, and
              // GisRegistredLayers precedes the final registration call.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlGm).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);RegisterGmDbxLayer();
       }

       /// <summary>
       /// Public and static, so it can be invoked apart from the constructor. A call from outside
       /// still first runs the static constructor if the type is not yet initialized.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void RegisterGmDbxLayer(){
            // Unlike the other registrations here, the layer is given as
            // LayerSqlGmDbxFactory.Prototype. The remaining arguments are three resource-string
            // lookups, the vector layer type, the server format type, the read, write and create
            // flags, and true.
            GisRegistredLayers.RegisterLayer(
            Strings.ResourceStrings.ResolveString(800448),
            Strings.ResourceStrings.ResolveString(800468),
            DRAROVEL_LayerSqlGmDbx.LayerSqlGmDbxFactory.Prototype,
            Strings.ResourceStrings.ResolveString(800508),
            DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead
                 | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite
                 | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,
                 true);
        }
      } // class

} // namespace LorlaRel.NDK.Units
