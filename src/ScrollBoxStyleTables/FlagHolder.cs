/*
 * Holds a two-entry table of unsigned flag values, filled once by the static constructor after the
 * Forms unit's initializer has been forced; index 0 holds zero.
 */
namespace ScrollBoxStyleTables {
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System;
	using System.Runtime.InteropServices;
	
	
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct FlagHolder {
		
		internal static readonly uint[] Flags;
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FlagHolder() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			Flags = new uint[] {
					((((uint)(0)))),
					((((uint)(8388608))))};
		}
	}
}
