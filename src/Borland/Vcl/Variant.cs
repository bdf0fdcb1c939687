using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
	/// <summary>
	/// Marker naming object as the runtime type behind Variant, which GetImplType returns.
	/// </summary>
	[TAlias(typeof(object))]
	public class Variant : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type GetImplType()
		{
			return typeof(object);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Variant()
		{
		}
	}
}
