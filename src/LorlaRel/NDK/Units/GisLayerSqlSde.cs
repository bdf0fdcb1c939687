/*
 * Forces initialization of the units that GisLayerSqlSde depends on and registers nothing of its
 * own. The static constructor calls the runtime bootstrap and runs the class constructors of the
 * Borland.Vcl units, the native-method interop class, and GIS units such as GisTopology and
 * GisLayerVectorSql. It then calls InitializeSde, whose body is empty. GisLayerSqlSdeAdo reaches
 * this whole chain by forcing GisLayerSqlSde's class constructor.
 */
namespace LorlaRel.NDK.Units { 

using System;
using System.Runtime.CompilerServices;
public sealed class GisLayerSqlSde
{
    #region Private declarations
    /// <summary>
    /// A private container with one DRAROVEL_LayerSqlSdeAbstract field, which starts as null.
    /// </summary>
    private sealed class SdeHolder
    {
        public DRAROVEL_LayerSqlSdeAbstract FGIS_LayerSqlSde ;
    }
    #endregion
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    static GisLayerSqlSde() {
        // The bootstrap runs first. After that, each listed static constructor runs only if it has
        // not already.
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlSde ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Math ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Variants ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVector ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorSql ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisTopology ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisResource ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisBaseObject ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDb ).TypeHandle );
        // This is reached only after every forced type has initialized. An exception in any of
        // them surfaces as TypeInitializationException instead.
        InitializeSde() ;
    }

    /// <summary>
    /// The body is empty, so calling it, either directly or from the static constructor, changes no
    /// state.
    /// </summary>
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    public static void InitializeSde(
        ) {
    }
}

}
