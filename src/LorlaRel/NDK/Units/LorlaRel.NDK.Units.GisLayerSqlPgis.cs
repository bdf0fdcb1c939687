/*
 * Sets up, on first touch of GisLayerSqlPgis, every unit it depends on and then calls its own
 * hook. The static constructor calls the bootstrap initializer and then forces class constructors
 * in a fixed order. The order covers the Delphi System unit, the VCL Classes, SysUtils, Math and
 * Variants units, the native interop methods, and the Gis viewer, vector layer, SQL vector,
 * resource, base object, database and GisCsBase units. It ends with InitializePgis, whose body is
 * empty, and no layer is registered here.
 */
namespace LorlaRel.NDK.Units {

using System;

using Borland.Vcl.Units;
using Interop;
using Borland.Vcl.Units;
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

public sealed class GisLayerSqlPgis {

/// <summary>
///   Initialization section.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerSqlPgis() {
   Bootstrap.RuntimeInitializer.Initialize();
   // Forcing the type's own class constructor while it is already running on this thread returns
   // immediately without re-entering it.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgis).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
   // GisLayerVector is forced before GisLayerVectorSql, which keeps the base vector unit ahead of
   // the SQL one in start-up order.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
   InitializePgis();
}

/// <summary>
/// The body is empty, so a call here only makes the runtime finish the static constructor above if
/// it has not run yet. Later calls do nothing at all.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void InitializePgis() {
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class LayerSqlPgisHolder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_LayerSqlPgisAbstract type.</para>
        /// </summary>
        private static DRAROVEL_LayerSqlPgisAbstract layer;
 }
#pragma warning restore 169

} 
}
