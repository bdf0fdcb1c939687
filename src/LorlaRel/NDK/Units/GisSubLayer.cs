/*
 * Static unit class that only orders start-up: its static constructor forces the type initializers
 * of thirteen other units in the listed order, then calls InitializeSubLayer, whose body is empty.
 */
namespace LorlaRel.NDK.Units
{
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;

    /// <summary>
    ///   SubLayer - DRAROVEL_SubLayer and DRAROVEL_SubLayerVector aliases.
    /// </summary>
    public sealed class GisSubLayer
    {
		[System.Runtime.CompilerServices.MethodImpl(
		    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		static GisSubLayer() {
			// Requesting its own initializer from within it returns immediately, because the
			// runtime does not re-enter an initializer already running on the current thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSubLayer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIni).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRTree).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
			// Runs after all the dependency calls above and currently does nothing, so removing a
			// dependency line above changes which units are sure to have been initialized first.
			InitializeSubLayer();
		}
		[
		System.Runtime.CompilerServices.MethodImpl(
		  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		public static void InitializeSubLayer() {
		}
    }
}
