namespace FieldNames
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The field name a shape's field lookup works on (DRAROVEL_Shape.GetFieldEx, MatchesName).
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FieldNameHolder
	{
		public string Name;
	}
}
