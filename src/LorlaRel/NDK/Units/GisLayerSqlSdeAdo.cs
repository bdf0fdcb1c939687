/*
 * Registers the vector layer class behind DRAROVEL_LayerSqlSdeAdo.SdeAdoMetaclass.Instance413 with
 * GisRegistredLayers for reading and writing. The static constructor runs once per type. It calls
 * the runtime bootstrap, forces the class constructors of the Borland.Vcl, ADODB and GIS units,
 * and then calls RegisterSdeAdo. Forcing GisLayerSqlSde pulls in that unit's own chain, including
 * GisTopology and GisViewer, before this unit registers anything.
 */
namespace LorlaRel.NDK.Units { 
using System.Runtime.CompilerServices;
public sealed class GisLayerSqlSdeAdo
{
    #region Private declarations
    /// <summary>
    /// A private container holding a single DRAROVEL_LayerSqlSdeAdo field that starts as null.
    /// </summary>
    private sealed class SdeAdoHolder
    {
        public DRAROVEL_LayerSqlSdeAdo FGIS_LayerSqlSdeAdo ;
    }
    #endregion
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    static GisLayerSqlSdeAdo() {
        // The bootstrap runs ahead of every forced class constructor. RunClassConstructor does
        // nothing for a type that is already initialized.
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlSdeAdo ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Variants ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.ADODB ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVector ).TypeHandle );
        // Runs GisLayerSqlSde's static constructor. Its own list of forced types and its empty
        // InitializeSde call complete before the next line runs.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlSde ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDbADO ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisRegistredLayers ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisResource ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisGeometryFactory ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorSql ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisBaseObject ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDb ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle );
        // Registration waits until GisRegistredLayers and the other listed types are initialized.
        // A failure here makes later uses of this type throw TypeInitializationException.
        RegisterSdeAdo() ;
    }

    /// <summary>
    /// If a direct call is the first use of this type, the static constructor runs first and calls
    /// this method too, so RegisterLayer receives the same arguments twice.
    /// </summary>
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    public static void RegisterSdeAdo(
        ) {
        GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 800856 )
                                        , Strings.ResourceStrings.ResolveString( 800876 )
                                        , DRAROVEL_LayerSqlSdeAdo.SdeAdoMetaclass.Instance413
                                        , Strings.ResourceStrings.ResolveString( 800916 )
                                        , DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector
                                        , DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer
                                        , ( DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead  |  DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite )
                                        , true
                                        ) ;
    }
}

}
