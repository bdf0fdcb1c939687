using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// One 12-byte TIFF directory entry: tag code, value type, value count and the value itself
	/// or the offset of the values.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct DRAROVEL_FileTIFF_Tag
	{
		public ushort Tag;
		public ushort VarType;
		public uint Count;
		public uint Value;
	}

	/// <summary>
	/// One 20-byte BigTIFF directory entry: the count and the value or offset are 64-bit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct DRAROVEL_FileTIFF_Tag64
	{
		public ushort Tag;
		public ushort VarType;
		public ulong Count;
		public ulong Value;
	}

	/// <summary>
	/// Where a PackBits-compressed line starts: its byte offset in the file and its strip.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileTIFF_PackLineEntry
	{
		public uint LineOffset;
		public uint StripNo;
	}
}
