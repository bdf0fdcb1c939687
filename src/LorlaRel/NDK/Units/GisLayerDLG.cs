/*
 * Holds one resource table for a layer unit, registers that unit's layer class when the type is
 * first initialized, and frees the table again at program finalization. The static constructor
 * first initializes the listed dependency units, then hooks Finalization into the runtime's
 * finalize handlers, and only then calls RegisterDlgLayer, which creates the table before the
 * layer class reference is passed to SelfRegisterLayer.
 */
namespace LorlaRel.NDK.Units {
    using Borland.Delphi;
    using Borland.Vcl.Units;

    /// <summary>
    ///   LayerDLG - DRAROVEL_LayerDLG implementation.
    /// </summary>
    public sealed class GisLayerDLG {
        /// <summary>
        /// Stays null until RegisterDlgLayer runs; Finalization reads it and writes back the result
        /// of freeing it.
        /// </summary>
        internal static ResourceTables.ResourceTable DlgLayerInstance = null;
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
        ]
        static GisLayerDLG() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerDLG).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            // Registered before RegisterDlgLayer, so the handler is already in place once the
            // table exists.
            Borland.Delphi.Units.System.AddFinalizeHandler(
              new _FinalizeHandler(Finalization));
            RegisterDlgLayer();
        }
        [
        System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Finalization() {
            // Copied into an object local because a ref argument must match the parameter type
            // exactly; the as cast writes back whatever FreeObject left there, and yields null for
            // anything that is not a ResourceTable.
            object instance = DlgLayerInstance;
            GisDefs.FreeObject(ref instance);
            DlgLayerInstance = (instance as ResourceTables.ResourceTable);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RegisterDlgLayer() {
            DlgLayerInstance = new ResourceTables.ResourceTable();
            Unit_GisLayerDLG.SelfRegisterLayer(Unit_GisLayerDLG.LayerClassRef.Instance);
        }
    }
}
