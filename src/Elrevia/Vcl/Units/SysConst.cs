using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// The SysConst unit (the run-time library's messages). Its messages live in the assembly's
	/// resources; callers name this type to LoadResStringForType so the lookup goes to this
	/// assembly, and pass the key.
	/// </summary>
	[TUnitName("Elrevia.Vcl.SysConst")]
	public sealed class SysConst
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SysConst()
		{
		}
	}
}
