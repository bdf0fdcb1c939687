namespace ResourceTables
{
	/// <summary>
	/// One row of a DLG description table: a code, the version it applies to (-1 for any
	/// version) and its description.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ResourceEntry
	{
		public int Index;
		public int Version;
		public string Description;
	}
}
