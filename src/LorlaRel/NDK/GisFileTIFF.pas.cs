/*
 * Declares a packed record holding one strip's 64-bit offset and byte count.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct DRAROVEL_FileTIFF_StripInfo64
	{
		public long StripOffsets;

		public long StripByteCounts;
	}
}
