using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// The RTLConsts unit. Its messages live in the assembly's resources; callers name this type
	/// to LoadResStringForType so the lookup goes to this assembly, and pass the key.
	/// </summary>
	[TUnitName("Borland.Vcl.RTLConsts")]
	public sealed class RTLConsts
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RTLConsts()
		{
		}
	}
}
