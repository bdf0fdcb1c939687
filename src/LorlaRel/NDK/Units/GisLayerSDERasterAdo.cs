/*
 * Registers the raster layer class behind DRAROVEL_LayerSDERasterAdo.LayerClassFactory.Instance400
 * with GisRegistredLayers the first time GisLayerSDERasterAdo is used. The static constructor runs
 * the runtime bootstrap and forces the class constructors of the units it depends on. It then
 * calls RegisterSdeRasterAdo, which passes three resolved resource strings, that factory instance,
 * and pixel, server and read flags to RegisterLayer.
 */
namespace LorlaRel.NDK.Units { 
using System.Runtime.CompilerServices;
public sealed class GisLayerSDERasterAdo
{
    #region Private declarations
    /// <summary>
    /// A private container with one public field and no constructor, so the field starts as null.
    /// </summary>
    private sealed class RasterHolder
    {
        public DRAROVEL_LayerSDERasterAdo FGIS_LayerSDERasterAdo ;
    }
    #endregion
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    static GisLayerSDERasterAdo() {
        // The bootstrap runs before any forced class constructor. RunClassConstructor runs a
        // type's static constructor only if it has not run yet.
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSDERasterAdo ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSDERaster ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisRegistredLayers ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDbADO ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisResource ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisBaseObject ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDb ).TypeHandle );
        // Registering last means GisRegistredLayers is initialized before RegisterLayer is called.
        // If this throws, the runtime wraps the failure in TypeInitializationException and later
        // uses of the type throw it as well.
        RegisterSdeRasterAdo() ;
    }

    /// <summary>
    /// If a direct call is the first use of this type, the static constructor runs first and
    /// already calls this method, so RegisterLayer receives the same arguments twice.
    /// </summary>
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    public static void RegisterSdeRasterAdo(
        ) {
        // Only DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead is passed, so the registry lists this layer without
        // write, edit or delete.
        GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 800932 )
                                        , Strings.ResourceStrings.ResolveString( 800952 )
                                        , DRAROVEL_LayerSDERasterAdo.LayerClassFactory.Instance400
                                        , Strings.ResourceStrings.ResolveString( 801000 )
                                        , DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel
                                        , DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer
                                        , DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead
                                        , true
                                        ) ;
    }
}

}
