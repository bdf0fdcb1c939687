/*
 * Registers the vector layer class behind DRAROVEL_LayerSqlPgisAdo.AdoLayerFactory.Prototype with
 * GisRegistredLayers, marked for both reading and writing. Touching GisLayerSqlPgisAdo runs its
 * static constructor once. That constructor calls the runtime bootstrap, forces the class
 * constructors of the Borland.Vcl units, ADODB, the native-method interop class and the listed GIS
 * units, and then calls RegisterPgisAdo. That method resolves three resource strings and hands
 * them, with the factory prototype and the vector, server and read-write flags, to RegisterLayer.
 */
namespace LorlaRel.NDK.Units { 
using System.Runtime.CompilerServices;
public sealed class GisLayerSqlPgisAdo
{
    #region Private declarations
    /// <summary>
    /// A private container holding one DRAROVEL_LayerSqlPgisAdo field. It has no constructor, so
    /// the field starts as null.
    /// </summary>
    private sealed class PgisAdoHolder
    {
        public DRAROVEL_LayerSqlPgisAdo FGIS_LayerSqlPgisAdo ;
    }
    #endregion
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    static GisLayerSqlPgisAdo() {
        // The bootstrap runs before the forced class constructors. Each RunClassConstructor call
        // does nothing for a type whose static constructor has already run.
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlPgisAdo ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Variants ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.ADODB ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVector ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlPgis ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDbADO ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisResource ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisGeometryFactory ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisRegistredLayers ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorSql ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisBaseObject ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDb ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle );
        // Called only after every listed type, including GisRegistredLayers and GisViewer, has
        // been initialized. If it throws, later uses of GisLayerSqlPgisAdo raise
        // TypeInitializationException.
        RegisterPgisAdo() ;
    }

    /// <summary>
    /// If a direct call is the first use of this type, the static constructor runs first and
    /// already calls this method, so RegisterLayer gets these arguments a second time.
    /// </summary>
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    public static void RegisterPgisAdo(
        ) {
        GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 800780 )
                                        , Strings.ResourceStrings.ResolveString( 800800 )
                                        , DRAROVEL_LayerSqlPgisAdo.AdoLayerFactory.Prototype
                                        , Strings.ResourceStrings.ResolveString( 800840 )
                                        , DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector
                                        , DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer
                                        , ( DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead  |  DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite )
                                        , true
                                        ) ;
    }
}

}
