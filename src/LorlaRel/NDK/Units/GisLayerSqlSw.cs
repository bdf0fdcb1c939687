/*
 * Forces initialization of the units GisLayerSqlSw depends on and registers nothing itself. The
 * static constructor calls the runtime bootstrap and runs the class constructors of the
 * Borland.Vcl units, the COM interop units, the geometry, topology and coordinate-system units,
 * and the GIS base and database units. It then calls InitializeSw, whose body is empty.
 * GisLayerSqlSwAdo forces this class constructor, so this whole chain runs before that unit
 * registers its layer.
 */
namespace LorlaRel.NDK.Units { 

using System;
using System.Runtime.CompilerServices;
public sealed class GisLayerSqlSw
{
    #region Private declarations
    /// <summary>
    /// A private container with one DRAROVEL_LayerSqlSwAbstract field, which is null until
    /// assigned.
    /// </summary>
    private sealed class SwHolder
    {
        public DRAROVEL_LayerSqlSwAbstract FGIS_LayerSqlSw ;
    }
    #endregion
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    static GisLayerSqlSw() {
        // The bootstrap runs first. After that, each RunClassConstructor call runs a static
        // constructor only once, no matter how many units force it.
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlSw ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Math ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Variants ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVector ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorSql ).TypeHandle );
        // The native-method, ComObj and OLE interop types are initialized together, after the
        // vector units and before the GIS resource and coordinate-system units.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.ComObj ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( ComInterop.OleNativeMethods ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisResource ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisGeometryFactory ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisTopology ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsSystems ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsBase ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsMapInfo ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisBaseObject ).TypeHandle );
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDb ).TypeHandle );
        // This runs last, after every forced type is initialized. If any forced static constructor
        // throws, the failure surfaces as TypeInitializationException and this call is never
        // reached.
        InitializeSw() ;
    }

    /// <summary>
    /// The body is empty, so calls to it change no state.
    /// </summary>
    [MethodImplAttribute ( MethodImplOptions.NoInlining )]
    public static void InitializeSw(
        ) {
    }
}

}
