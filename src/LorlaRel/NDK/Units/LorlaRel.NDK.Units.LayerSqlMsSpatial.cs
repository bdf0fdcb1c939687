/*
 * Prepares, on first touch of GisLayerSqlMsSpatial, the units it needs, then calls an empty hook.
 * The static constructor calls the bootstrap initializer and forces class constructors in a fixed
 * order. The order runs from the Delphi System unit and the VCL Classes, SysUtils, Math and
 * Variants units, through the native interop methods, to the Gis viewer, vector, SQL vector,
 * resource, parameter, geometry factory, base object and database units. It ends with
 * InitializeMsSpatial. GisLayerSqlMsSpatialAdo forces this type before registering its layer, so
 * this chain finishes first.
 */
namespace LorlaRel.NDK.Units {

using System;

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

public sealed class GisLayerSqlMsSpatial {

/// <summary>
///   Initialization section.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerSqlMsSpatial() {
   Bootstrap.RuntimeInitializer.Initialize();
   // Forcing the type's own class constructor from inside it has no effect, because the runtime
   // counts one already running on this thread as done.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlMsSpatial).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
   InitializeMsSpatial();
}

/// <summary>
/// The body is empty, so a call here serves only to trigger the static constructor above, which
/// runs once per application domain.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void InitializeMsSpatial() {
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class LayerSqlMsSpatialHolder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_LayerSqlMsSpatialAbstract type.</para>
        /// </summary>
        private static DRAROVEL_LayerSqlMsSpatialAbstract layer;
 }
#pragma warning restore 169

} 
}
