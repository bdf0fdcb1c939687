using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Marks an int parameter or result as a COM HRESULT. Written as [HRESULT] or [HRESULTAttribute].
	/// </summary>
	[TAlias(typeof(int))]
	public class HRESULTAttribute : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type GetImplType()
		{
			return typeof(int);
		}
	}
}
