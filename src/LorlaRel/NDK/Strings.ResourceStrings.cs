// STAND-IN. The product hides its own strings behind ResourceStrings.ResolveString(id); the data and
// the scheme behind it are not part of this code base. This stand-in decodes nothing: for every id it
// returns a placeholder made from the id alone ("#" and the number), never text of the product.
namespace Strings
{
	using System;

	/// <summary>
	/// Stand-in for the product's hidden-string table: ResolveString(id) gives "#id".
	/// </summary>
	public static class ResourceStrings
	{
		/// <summary>
		/// Returns the placeholder for the string with the given id: "#" followed by the id in decimal.
		/// </summary>
		public static string ResolveString(int id)
		{
			return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
