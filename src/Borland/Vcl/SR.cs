namespace Borland.Vcl
{
	/// <summary>
	/// Texts of the Variant unary operations: the operation names put into their error messages,
	/// and the names of the class methods an object value may supply for them (the names
	/// VariantHelper itself uses for these operators).
	/// </summary>
	internal static class SR
	{
		internal static string rsTruncEVariantError = "Trunc";
		internal static string rsRoundEVariantError = "Round";
		internal static string rsNegateEVariantError = "Negate";
		internal static string rsPositiveEVariantError = "Positive";
		internal static string rsInvokeTruncName = "op_Trunc";
		internal static string rsInvokeRoundName = "op_Round";
		internal static string rsInvokeNegateName = "op_UnaryNegation";
		internal static string rsInvokePositiveName = "op_UnaryPlus";

		/// <summary>The text held in the given entry.</summary>
		internal static string GetResString(ref string AEntry)
		{
			return AEntry;
		}
	}
}
