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
}
