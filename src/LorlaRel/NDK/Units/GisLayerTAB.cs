/*
 * Registers a table-file layer type when this unit is first initialized. Its static constructor
 * forces the type initializers of twenty-three other units in the listed order and then calls
 * RegisterTabLayer, which passes a registration factory to SelfRegisterLayer. Unlike the dialog
 * layer unit, it keeps no resource of its own and hooks no finalize handler.
 */
namespace LorlaRel.NDK.Units {
    using System;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;

    /// <summary>
    ///   LayerTAB - DRAROVEL_LayerTAB implementation.
    /// </summary>
    public sealed class GisLayerTAB {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
        ]
        static GisLayerTAB() {
            // Asking for this type's own initializer here returns immediately, since the runtime
            // does not re-run an initializer already in progress on the same thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerTAB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileDBF).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // Initializing GisDbADO also runs, through its own static constructor, the initializer
            // of GisSharedConnections, unless that has already run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbADO).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsMapInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            // Units already initialized by an earlier call, such as GisDefs through GisDbADO, are
            // not run a second time; RunClassConstructor only makes sure the initializer has been
            // run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRTree).TypeHandle);
            // Runs only after each dependency call above has returned.
            RegisterTabLayer();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RegisterTabLayer()
        {
            // Called from the static constructor, so this registration happens once when the type
            // is first initialized, unless code calls RegisterTabLayer again directly.
            Unit_GisLayerTAB.SelfRegisterLayer(Unit_GisLayerTAB.LayerTabRegistrationFactory.SharedInstance);
        }
    }
}
