/*
 * Registers the DBX-based SQL vector layer once per application domain. The static constructor
 * runs the bootstrap and forces the class constructors of the SQL, database, vector-layer and
 * registry units. It ends by calling RegisterDbxLayer, which hands the layer's class instance and
 * its capabilities to GisRegistredLayers. Since a class constructor runs at most once, the
 * registration from here happens once however often the type is touched.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerSqlDbx 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerSqlDbx() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlDbx).TypeHandle);
              // GisDbDbx is forced before registration, and its own list forces DBXpress. A first
              // use of this type therefore runs DBXpress's constructor inside GisDbDbx's, both
              // before RegisterDbxLayer is called.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSql).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);RegisterDbxLayer();
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void RegisterDbxLayer(){
            // The operations argument is one value built by OR-ing the read, write and create
            // flags; dropping one removes it from the value passed. The three strings are resolved
            // from their resource ids at the moment of the call.
            GisRegistredLayers.RegisterLayer(
                    Strings.ResourceStrings.ResolveString(800296),
                    Strings.ResourceStrings.ResolveString(800316),
                    DRAROVEL_LayerSqlDbx.LayerSqlDbxClass.Instance402,
                    Strings.ResourceStrings.ResolveString(800356),
                    DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
                    DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,
                    DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead
                    | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite
                    | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,
                    true);
        }
      } // class

} // namespace LorlaRel.NDK.Units
