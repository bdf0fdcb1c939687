namespace Relations
{
	/// <summary>
	/// How another ring meets a ring node, as Geometry.ElementMode.ClassifyRelation finds it:
	/// no crossing (None), or a crossing that is split in before the node (Crossing, read as
	/// CrossBefore) or after it (Touching, read as CrossAfter).
	/// </summary>
	internal enum EdgeRelation
	{
		None,
		Crossing,
		Touching,
		CrossBefore = Crossing,
		CrossAfter = Touching
	}
}
