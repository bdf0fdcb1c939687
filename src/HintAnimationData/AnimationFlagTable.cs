namespace Borland.Vcl
{
	/// <summary>How a hint window appears when hints are animated: fading in, or sliding up or down.</summary>
	internal enum AnimationSide
	{
		Blend,
		Upward,
		Downward
	}
}

namespace HintAnimationData
{
	/// <summary>
	/// The AnimateWindow flags of each Borland.Vcl.AnimationSide, in the order of that enum:
	/// AW_BLEND, AW_VER_NEGATIVE (moves up), AW_VER_POSITIVE (moves down).
	/// </summary>
	internal static class AnimationFlagTable
	{
		internal static readonly int[] StyleFlags = new int[] { 0x80000, 0x8, 0x4 };
	}
}
