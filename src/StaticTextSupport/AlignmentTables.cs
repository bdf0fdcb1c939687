using Borland.Delphi;

namespace StaticTextSupport {
	#region -static structs/ arrays initialization code- 
	/// <summary>
	///   Default CONST and Global ARRAY static class initialization for non-atomic values. 
	/// </summary>
	/// <remarks>
	/// <para>
	///   Records/structs/array initialization non-atomic values like : <br/>
	///   -Delphi ARRAY OF INT OF STRING = ( 'first val', 'secondValue') <br/>
	///   -Delphi SET OF TEnum = (someEnum, andEnum) <br/>
	///   -Delphi TYPES, RECORDS WITH EXTERNAL INITIALIZATION FUNCTIONS. <br/>
	/// </para>
	/// <para>
	///   https://msdn.microsoft.com/en-us/library/aa645612(v=vs.71).aspx  <br/>
	///   Satisfy 'before field init' making all initialization STATIC. <br/>
	///   https://msdn.microsoft.com/en-us/library/ms182275.aspx <br/>
	/// </para>
	/// </remarks>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct FlagValues2 {
		internal static readonly uint[] Values = new uint[] { 0u, 1u };
	} // FlagValues2

	#endregion -static structs/ arrays initialization code- 
} // namespace StaticTextSupport

namespace StaticTextTables {
	#region -static structs/ arrays initialization code- 
	/// <summary>
	///   Default CONST and Global ARRAY static class initialization for non-atomic values. 
	/// </summary>
	/// <remarks>
	/// <para>
	///   Records/structs/array initialization non-atomic values like : <br/>
	///   -Delphi ARRAY OF INT OF STRING = ( 'first val', 'secondValue') <br/>
	///   -Delphi SET OF TEnum = (someEnum, andEnum) <br/>
	///   -Delphi TYPES, RECORDS WITH EXTERNAL INITIALIZATION FUNCTIONS. <br/>
	/// </para>
	/// <para>
	///   https://msdn.microsoft.com/en-us/library/aa645612(v=vs.71).aspx  <br/>
	///   Satisfy 'before field init' making all initialization STATIC. <br/>
	///   https://msdn.microsoft.com/en-us/library/ms182275.aspx <br/>
	/// </para>
	/// </remarks>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct AlignmentTables {
		/// <summary>
		/// Row 0 is used for left-to-right and row 1 for right-to-left; columns follow the
		/// TAlignment ordinal. Row 1 swaps the first two entries of row 0, so those two alignments
		/// trade styles under right-to-left while the third stays the same.
		/// </summary>
		internal static readonly uint[,] AlignmentStyles = new uint[2, 3] {
			{ 0u, 2u, 1u },
			{ 2u, 0u, 1u }
		};
		/// <summary>
		/// This is indexed by the TStaticBorderStyle ordinal; the first entry adds no style bits.
		/// The array length must cover every enum value, or CreateParams throws when indexing.
		/// </summary>
		internal static readonly uint[] BorderStyles = new uint[] { 0u, 8388608u, 4096u };
	} // AlignmentTables

	#endregion -static structs/ arrays initialization code- 
} // namespace StaticTextTables
