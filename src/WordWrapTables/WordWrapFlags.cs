/*
 * Holds a two-entry ushort table in a readonly static field, which the static constructor fills
 * once after the StdCtrls unit initializes.
 */
namespace WordWrapTables
{
using Borland.Vcl;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
internal struct WordWrapFlags
{
	internal static readonly ushort[] Values;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static WordWrapFlags()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		// Index 0 yields zero and index 1 yields 16, the same values as AlignmentFlags.WordWraps.
		Values = new ushort[]{0, 16};
	}
}
}
