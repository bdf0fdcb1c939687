// STAND-IN. The product hides its own strings behind ResourceStrings.ResolveString(id); the data and
// the scheme behind it are not part of this code base. This stand-in decodes nothing: for every id it
// returns a placeholder made from the id alone, never text of the product. The placeholder has the
// form of a GUID ("00000000-0000-0000-0000-" and the id in twelve hex digits), because the code
// builds GUIDs from many of these strings while its units start up.
namespace Strings
{
	using System;

	/// <summary>
	/// Stand-in for the product's hidden-string table: ResolveString(id) gives a placeholder made
	/// from the id.
	/// </summary>
	public static class ResourceStrings
	{
		/// <summary>
		/// Returns the placeholder for the string with the given id: "00000000-0000-0000-0000-"
		/// followed by the id in twelve lower-case hex digits.
		/// </summary>
		public static string ResolveString(int id)
		{
			return "00000000-0000-0000-0000-" + id.ToString("x12", System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
