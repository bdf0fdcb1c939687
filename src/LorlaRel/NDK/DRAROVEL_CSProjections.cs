namespace LorlaRel.NDK
{
	/// <summary>
	///   Names of the string tables that texts of the library are looked up in.
	/// </summary>
	public static class NDKStringsTable
	{
		/// <summary>
		///   The library's own table: names and descriptions of its classes.
		/// </summary>
		public const string NDK_Name = "NDK";
	}

	/// <summary>
	///   Look-up of the texts of the projections.
	/// </summary>
	public static class DRAROVEL_CSProjections
	{
		/// <summary>
		///   The text stored under _key in the table _table. The library registers no texts of
		///   its own under names, so the key itself is the text; a null or empty key gives an
		///   empty string. It never throws, whatever the table.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetGisResourceTranslationSafe(string _table, string _key)
		{
			return _key ?? "";
		}
	}
}
