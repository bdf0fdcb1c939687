using System;

namespace PatternSearch
{
	/// <summary>
	/// Options of GisFileCADRG.pos_EX (byte pattern search): search direction, case handling
	/// and whole-word matching.
	/// </summary>
	[Flags]
	internal enum ChecksumMode : byte
	{
		/// <summary>Search from the start position towards the end.</summary>
		ccoForward = 1,
		/// <summary>Compare letters with their case.</summary>
		ccoCaseSensitive = 2,
		/// <summary>Match whole words only.</summary>
		ccoWord = 4,
	}
}
