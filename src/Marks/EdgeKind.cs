namespace Marks
{
	/// <summary>
	/// Label of a ring edge or vertex in the topology overlay: where the edge lies against the
	/// other operand (Inside, Outside, shared in the same or in the opposite direction), and how
	/// a vertex joins the other ring (Crossing, Leading, Trailing). The arc builder names its
	/// connection kinds with the DRAROVEL_ArcType names. The split code reads these names on the
	/// marks that the edge builder writes, so each is one of the first four kinds.
	/// </summary>
	internal enum EdgeKind
	{
		None,
		Inside,
		Outside,
		SharedSame,
		SharedOpposite,
		Crossing = Inside,
		Leading = SharedOpposite,
		Trailing = Outside,
		DRAROVEL_ArcTypeStartConnected = Inside,
		DRAROVEL_ArcTypeEndConnected = Outside,
		DRAROVEL_ArcTypeCrossConnected = SharedSame,
		DRAROVEL_ArcTypeBothConnected = SharedOpposite,
		/// <summary>An edge shared in the same direction; the overlay selects it as Shared.</summary>
		Shared = SharedSame,
		/// <summary>An edge shared in the opposite direction.</summary>
		SharedReversed = SharedOpposite
	}
}
