namespace Elrevia.Vcl
{
	using Elrevia.Delphi;

	/// <summary>
	/// A themed element as the visual-styles API addresses it: the element (theme class), its
	/// part and the part's state. TThemeServices.GetElementDetails fills it.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Themes")]
	public struct TThemedElementDetails
	{
		public TThemedElement Element;
		public int Part;
		public int State;
	}
}
