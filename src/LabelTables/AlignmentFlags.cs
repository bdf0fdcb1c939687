/*
 * Holds two ushort tables in readonly static fields, three alignment entries and two word-wrap
 * entries, which the static constructor fills once after the StdCtrls unit initializes.
 */
namespace LabelTables
{
using Borland.Vcl;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
internal struct AlignmentFlags
{
	internal static readonly ushort[] Alignments;
	internal static readonly ushort[] WordWraps;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static AlignmentFlags()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		// The entries are not ascending, so index 1 yields 2 and index 2 yields 1.
		Alignments = new ushort[]{0, 2, 1};
		WordWraps = new ushort[]{0, 16};
	}
}
}
