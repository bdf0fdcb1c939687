using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
	/// <summary>
	/// Marker naming string as the runtime type behind TComponentName, which GetImplType returns.
	/// </summary>
	[TAlias(typeof(string))]
	public class TComponentName : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type GetImplType()
		{
			return typeof(string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TComponentName()
		{
		}
	}
}
