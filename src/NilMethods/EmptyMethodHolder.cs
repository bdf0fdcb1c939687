/*
 * Holds a shared empty method reference whose Code and Data are both null. It is built after the
 * Classes unit's type initializer has been forced to run.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace NilMethods
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct EmptyMethodHolder
	{
		internal static TMethod NullMethod;
		
		static EmptyMethodHolder()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			TMethod TempMethod;
			TempMethod.Code = null;
			TempMethod.Data = null;
			NullMethod = TempMethod;
		}
	}

}
