namespace Borland.Vcl
{
	/// <summary>
	/// The rest of a component's TComponent state, kept by TComponentHelper next to the owner,
	/// name, state and owned components.
	/// </summary>
	public partial class TComponentSite
	{
		internal TComponentStyle FStyle;
		/// <summary>Components to notify when this one is destroyed; null when there are none.</summary>
		internal TList FFreeNotifies;
		internal object FTag;
		/// <summary>Low word: Left, high word: Top on the designer surface.</summary>
		internal int FDesignInfo;
	}
}
