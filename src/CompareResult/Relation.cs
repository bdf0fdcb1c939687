namespace CompareResult
{
	/// <summary>
	/// Outcome of comparing two values: the first is less than, equal to or greater than the
	/// second.
	/// </summary>
	internal enum Relation : sbyte
	{
		LessThan = -1,
		EqualsValue = 0,
		GreaterThan = 1,
	}
}
