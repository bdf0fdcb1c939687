namespace Arcs
{
	/// <summary>
	/// Which end of a topology node record an arc meets: the arc coming into the vertex or the
	/// arc leaving it.
	/// </summary>
	internal enum ArcDirection
	{
		Incoming,
		Outgoing
	}
}
