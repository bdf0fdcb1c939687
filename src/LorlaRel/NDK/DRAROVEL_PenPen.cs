namespace LorlaRel.NDK
{
	/// <summary>
	/// End cap and join flags of an extended pen, as DRAROVEL_Pen.EndCap carries them
	/// (PS_ENDCAP_* in bits 8..11, PS_JOIN_* in bits 12..15).
	/// </summary>
	public enum DRAROVEL_PenPen : int
	{
		gisPenCapRound = 0x0000,
		gisPenCapSquare = 0x0100,
		gisPenCapFlat = 0x0200,
		gisPenJoinRound = 0x0000,
		gisPenJoinBevel = 0x1000,
		gisPenJoinMiter = 0x2000,
	}
}
