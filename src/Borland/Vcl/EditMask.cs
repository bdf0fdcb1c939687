using System;
using Borland.Vcl;
using Borland.Delphi;
namespace Borland.Vcl
{
	/// <summary>
	/// This is C# version of Delphi typeAlias VCL.TEditMask
	/// </summary>
	
	[TAlias(typeof(String))]
	public class TEditMask : TUniqueTypeModifier
	{
		/// <summary>
		///  Get System Type of this typeAlias
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type GetImplType()
		{
			// Must match the TAlias attribute on this class, which also names String as the
			// underlying type.
			return typeof(string);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TEditMask():base()
		{
		}
	}
	/// <summary>
	/// This is C# version of Delphi record VCL.TStringItem
	/// </summary>
	
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	public struct TStringItem
	{
		public string FString;
		public object FObject;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TStringItem()
		{
			// Runs the Classes unit's class constructor so that unit is initialized before this
			// record's own type initializer completes.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
	}
}
