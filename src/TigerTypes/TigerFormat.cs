namespace TigerTypes
{
	/// <summary>
	/// TIGER/Line release a file belongs to, in release order, as FileTextReaders.TextRecordReader
	/// .ApplyCode finds it from the version code of a record. The record readers compare against
	/// the release number (Version1 is the release after Tiger2000); Version6, TIGER2007 and
	/// TIGER2008 lie past the newest release that ApplyCode knows.
	/// </summary>
	internal enum TigerFormat
	{
		Tiger2000,
		Tiger2001,
		Tiger2002,
		Tiger2003,
		Tiger2003Alternate,
		Tiger2004,
		Version6,
		TIGER2007,
		TIGER2008,
		Version1 = Tiger2001,
		Version3 = Tiger2003,
		Version5 = Tiger2004
	}
}
