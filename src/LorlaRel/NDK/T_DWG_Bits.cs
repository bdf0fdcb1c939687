namespace LorlaRel.NDK
{
	/// <summary>
	///   Bit reader state over a DWG object's bytes: the bytes (chain), their count, the current
	///   byte (offset) and the current bit in it (bits, 0 = most significant).
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	public struct T_DWG_Bits
	{
		public byte[] chain;
		public uint offset;
		public byte bits;
		public uint count;
	}

	/// <summary>
	///   DWG handle reference as read by bit_read_H: the reference code (high nibble), the
	///   number of handle bytes (low nibble) and the handle value.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	public struct T_DWG_Handler
	{
		public byte code;
		public byte count;
		public uint value;
	}
}
