/*
 * Runs, once and on first touch of GisFilePixelStoreDbx2, a chain of static initializers so that
 * the Delphi and VCL support units, the native interop methods and the Gis units this one relies
 * on are set up before its own hook runs. The static constructor drives all of it. It calls the
 * bootstrap initializer, forces each dependency's class constructor in a fixed order, and then
 * calls InitializeFilePixelStore, whose body is empty.
 */
namespace LorlaRel.NDK.Units {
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

/// <summary>
/// The class has an explicit static constructor, so the runtime runs that constructor before the
/// first use of any static member. Calling InitializeFilePixelStore from elsewhere is therefore
/// enough to start the whole chain.
/// </summary>
public sealed class GisFilePixelStoreDbx2 {

/// <summary>
///   Initialization section.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisFilePixelStoreDbx2() {
   Bootstrap.RuntimeInitializer.Initialize();
   // Forcing the type's own class constructor from inside it returns at once, because the runtime
   // treats a class constructor already in progress on the same thread as done.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStoreDbx2).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSharedConnections).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStore2).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
   InitializeFilePixelStore();
}

[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void InitializeFilePixelStore() {
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class FilePixelStoreDbx2Holder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_FilePixelStoreDbx2 type.</para>
        /// </summary>
        private static DRAROVEL_FilePixelStoreDbx2 pixelStore;
 }
#pragma warning restore 169

} 
}
