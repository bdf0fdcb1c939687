namespace MgrsBands
{
	/// <summary>
	/// The 24 letters of the military grid alphabet (A to Z without I and O), in order. The value
	/// of each letter is its index, so band, column and row letters convert to and from numbers
	/// by a cast.
	/// </summary>
	internal enum LatitudeBand : byte
	{
		A, B, C, D, E, F, G, H, J, K, L, M, N, P, Q, R, S, T, U, V, W, X, Y, Z
	}
}
