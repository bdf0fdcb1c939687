namespace Borland.Vcl
{
	using Borland.Delphi;

	/// <summary>
	/// A themed element as the visual-styles API addresses it: the element (theme class), its
	/// part and the part's state. TThemeServices.GetElementDetails fills it.
	/// </summary>
	[TUnitName("Borland.Vcl.Themes")]
	public struct TThemedElementDetails
	{
		public TThemedElement Element;
		public int Part;
		public int State;
	}
}
