/*
 * Holds a four-entry int table in a readonly static field, which the static constructor fills once
 * when the type is first used.
 */
namespace EllipsisTables
{
using Borland.Vcl;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
internal struct EllipsisFlags
{
	internal static readonly int[] Values;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static EllipsisFlags()
	{
		// Runs the StdCtrls unit's type initializer before the table is assigned.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		Values = new int[]{0, 16384, 32768, 262144};
	}
}
}
