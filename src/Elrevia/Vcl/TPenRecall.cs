using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Keeps a copy of a pen's settings and puts them back into the pen when it is freed, so a
	/// drawing routine can change the pen freely.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Graphics")]
	public class TPenRecall : TRecall
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TPenRecall(TPen APen) : base(new TPen(), APen)
		{
		}
	}
}
