namespace BlockModes
{
	/// <summary>
	///   How a TAB file block is opened: NONE (the default, neither only read nor only
	///   written: blocks are loaded or started as the seek asks), Read or Write.
	/// </summary>
	internal enum AccessMode
	{
		NONE = 0,
		Read = 1,
		Write = 2
	}

	internal static class AccessModes
	{
		/// <summary>
		///   The block mode of a file opened in mode: gisStreamCreate writes, gisStreamRead reads,
		///   any other mode (append) is NONE.
		/// </summary>
		internal static AccessMode FromStreamMode(LorlaRel.NDK.DRAROVEL_StreamMode mode)
		{
			switch (mode)
			{
				case LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamCreate:
					return AccessMode.Write;
				case LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead:
					return AccessMode.Read;
				default:
					return AccessMode.NONE;
			}
		}
	}
}
