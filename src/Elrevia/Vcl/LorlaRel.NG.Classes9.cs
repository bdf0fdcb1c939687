using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
namespace Elrevia.Vcl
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
			System.Type result = typeof(string);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TComponentName()
		{
		}
	}
}
