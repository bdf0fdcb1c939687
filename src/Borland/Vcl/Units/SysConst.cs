using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// The SysConst unit (the run-time library's messages). Its messages live in the assembly's
	/// resources; callers name this type to LoadResStringForType so the lookup goes to this
	/// assembly, and pass the key.
	/// </summary>
	[TUnitName("Borland.Vcl.SysConst")]
	public sealed class SysConst
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SysConst()
		{
		}
	}
}
