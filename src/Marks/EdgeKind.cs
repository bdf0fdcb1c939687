namespace Marks
{
	/// <summary>
	/// Label of a ring edge or vertex in the topology overlay: where the edge lies against the
	/// other operand (Inside, Outside, shared in the same or in the opposite direction), and how
	/// a vertex joins the other ring (Crossing, Leading, Trailing). The arc builder names its
	/// connection kinds with the DRAROVEL_ArcType names.
	/// </summary>
	internal enum EdgeKind
	{
		None,
		Inside,
		Outside,
		SharedSame,
		SharedOpposite,
		Crossing,
		Leading,
		Trailing,
		DRAROVEL_ArcTypeStartConnected,
		DRAROVEL_ArcTypeEndConnected,
		DRAROVEL_ArcTypeCrossConnected,
		DRAROVEL_ArcTypeBothConnected,
		/// <summary>An edge shared in the same direction; the overlay selects it as Shared.</summary>
		Shared = SharedSame,
		/// <summary>An edge shared in the opposite direction.</summary>
		SharedReversed = SharedOpposite
	}
}
