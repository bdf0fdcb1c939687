using Borland.Delphi;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// A set of AnsiChar: the bytes that begin a two-byte character in the current code page
	/// (empty for single-byte code pages).
	/// </summary>
	public struct TLeadBytes
	{
		private bool[] FMembers;

		public TLeadBytes(params byte[] AMembers)
		{
			FMembers = new bool[256];
			if (AMembers != null)
				foreach (byte B in AMembers)
					FMembers[B] = true;
		}

		/// <summary>Whether C is in the set.</summary>
		public static bool op_In(AnsiChar C, TLeadBytes ASet)
		{
			return ASet.FMembers != null && ASet.FMembers[(byte)C];
		}
	}
}
