using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// The Consts unit (the VCL's messages). Its messages live in the assembly's resources; callers name
	/// this type to LoadResStringForType so the lookup goes to this assembly, and pass the key.
	/// </summary>
	[TUnitName("Borland.Vcl.Consts")]
	public sealed class Consts
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Consts()
		{
		}
	}
}
