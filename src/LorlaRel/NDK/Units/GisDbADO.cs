/*
 * Static unit class whose only work is ordering start-up: its static constructor forces the type
 * initializers of thirteen other units to run first, in the listed order, and then calls an
 * initialization hook that does nothing. Any type that initializes GisDbADO, such as a layer unit
 * that lists it among its own dependencies, therefore also triggers GisSharedConnections and the
 * other units named here.
 */
namespace LorlaRel.NDK.Units
{
    using Borland.Vcl.Units;
    /// <summary>
    ///   DbADO - DRAROVEL_DbAdo alias.
    /// </summary>
    public sealed class GisDbADO
    {
		[System.Runtime.CompilerServices.MethodImpl(
		    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		static GisDbADO() {
			// Requesting this type's own initializer from inside it returns at once, because the
			// runtime does not re-enter a type initializer already running on the current thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbADO).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIni).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSharedConnections).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			// Runs last, after every dependency call above has returned; its body is empty, so it
			// currently adds no work of its own.
			InitializeDbAdo();
		}
		[
		System.Runtime.CompilerServices.MethodImpl(
		  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		public static void InitializeDbAdo() {
		}
    }
}
