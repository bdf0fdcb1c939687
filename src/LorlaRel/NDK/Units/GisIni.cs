namespace LorlaRel.NDK.Units
{
    /// <summary>
    ///   Ini - unit of DRAROVEL_Ini, the reader and writer of project and layer config files.
    /// </summary>
    public sealed class GisIni
    {
		/// <summary>
		/// Type initializer of the unit: the units it uses are initialized first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		static GisIni() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIni).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIniFiles).TypeHandle);
			InitializeIni();
		}

		/// <summary>
		/// Initialization hook called last by the static constructor; nothing to set up.
		/// </summary>
		[
		System.Runtime.CompilerServices.MethodImpl(
		  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		public static void InitializeIni() {
		}
    }
}
