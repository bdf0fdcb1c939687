namespace ShortestPathNodes
{
	/// <summary>
	/// State of a network node during a shortest-path search: not reached yet, on the open list,
	/// or settled.
	/// </summary>
	internal enum NodeState
	{
		Unvisited,
		Open,
		Closed
	}
}
