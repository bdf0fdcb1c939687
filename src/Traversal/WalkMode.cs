namespace Traversal
{
	/// <summary>
	/// Direction in which the topology overlay walks a ring from a vertex: Forward along its
	/// outgoing edge (to Next), Backward along its incoming edge (to Previous). Outgoing and
	/// Incoming name the same two directions by the edge that is followed.
	/// </summary>
	internal enum WalkMode
	{
		Forward,
		Backward,
		Outgoing = Forward,
		Incoming = Backward
	}
}
