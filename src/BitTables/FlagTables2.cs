/*
 * Holds two read-only uint tables that the static constructor fills once, after runtime
 * initialization and the Dialogs unit's class constructor have run.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BitTables
{
	[StructLayout(LayoutKind.Sequential, Size = 1, Pack = 1)]
	internal struct FlagTables2
	{
		static internal readonly uint[] BitFlags;
		static internal readonly uint[] DefaultMask;
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FlagTables2()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// Each entry has exactly one bit set, but some bits are skipped, so an index is not
			// the bit position: index 5 holds 256, which is bit 8.
			BitFlags = new uint[]{1u, 2u, 4u, 8u, 16u, 256u, 512u, 
				1024u, 2048u, 4096u, 8192u, 16384u, 32768u, 65536u, 131072u, 262144u, 
				524288u, 1048576u, 4194304u, 8388608u, 33554432u, 268435456u};
			DefaultMask = new uint[]{1u};
		}
	}
}
