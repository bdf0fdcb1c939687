namespace SqlParsing
{
	/// <summary>
	/// Scan state of TParameters.ParseSQL: the SQL text being rewritten and the character under
	/// the cursor, shared with the helpers that classify it.
	/// </summary>
	internal struct ParamScanState
	{
		/// <summary>The SQL text; parameter names are replaced by '?' in place.</summary>
		public System.Text.StringBuilder Builder;

		/// <summary>The character at the current scan position.</summary>
		public char Delimiter;
	}
}
