using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Keeps a copy of a pen's settings and puts them back into the pen when it is freed, so a
	/// drawing routine can change the pen freely.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TPenRecall : TRecall
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TPenRecall(TPen APen) : base(new TPen(), APen)
		{
		}
	}
}
