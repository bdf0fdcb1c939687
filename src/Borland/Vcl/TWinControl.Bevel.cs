namespace Borland.Vcl
{
	public partial class TWinControl
	{
		/// <summary>
		/// The DrawEdge flags for a control's bevel: the inner and outer edge of each TBevelCut,
		/// the border style of each TBevelKind, and the monochrome flag for a control without
		/// Ctl3D (index 0) or none with it (index 1).
		/// </summary>
		internal static class BevelLookup
		{
			/// <summary>bvNone, bvLowered (BDR_SUNKENINNER), bvRaised (BDR_RAISEDINNER), bvSpace.</summary>
			internal static readonly int[] InnerStyles = new int[] { 0, 0x8, 0x4, 0 };

			/// <summary>bvNone, bvLowered (BDR_SUNKENOUTER), bvRaised (BDR_RAISEDOUTER), bvSpace.</summary>
			internal static readonly int[] OuterStyles = new int[] { 0, 0x2, 0x1, 0 };

			/// <summary>bkNone, bkTile, bkSoft (BF_SOFT), bkFlat (BF_FLAT).</summary>
			internal static readonly int[] EdgeStyles = new int[] { 0, 0, 0x1000, 0x4000 };

			/// <summary>Without Ctl3D BF_MONO, with it nothing.</summary>
			internal static readonly int[] Ctl3DStyles = new int[] { 0x8000, 0 };
		}
	}
}
