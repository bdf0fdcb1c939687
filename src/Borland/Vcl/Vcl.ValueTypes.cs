using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A colour as $00BBGGRR; values with the high byte $FF name a system colour by its index.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public enum TColor : int
	{
		clBlack = 0x000000,
		clMaroon = 0x000080,
		clGreen = 0x008000,
		clOlive = 0x008080,
		clNavy = 0x800000,
		clPurple = 0x800080,
		clTeal = 0x808000,
		clGray = 0x808080,
		clSilver = 0xC0C0C0,
		clRed = 0x0000FF,
		clLime = 0x00FF00,
		clYellow = 0x00FFFF,
		clBlue = 0xFF0000,
		clFuchsia = 0xFF00FF,
		clWhite = 0xFFFFFF,
		clWindow = unchecked((int)0xFF000005),
		clHighlight = unchecked((int)0xFF00000D),
		clHighlightText = unchecked((int)0xFF00000E),
		clBtnFace = unchecked((int)0xFF00000F),
		clNone = 0x1FFFFFFF,
		clDefault = 0x20000000
	}

	/// <summary>A mouse cursor: 0 is the default, the built-in ones are negative.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public enum TCursor : short
	{
		crDefault = 0,
		crArrow = -2,
		crDrag = -12,
		crHSplit = -14,
		crVSplit = -15
	}

	/// <summary>The button that closed a modal form or dialog; 0 while it is still open.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public enum TModalResult : int
	{
		mrNone = 0,
		mrOk = 1,
		mrCancel = 2,
		mrAbort = 3,
		mrYes = 6,
		mrNo = 7,
		mrAll = 8,
		mrNoToAll = 9,
		mrYesToAll = 10
	}

	/// <summary>
	/// A key with modifiers: the virtual key code in the low byte, $2000 Shift, $4000 Ctrl and
	/// $8000 Alt.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public enum TShortCut : ushort
	{
	}

	/// <summary>A font's character set, as the Win32 charset byte.</summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public enum TFontCharset : byte
	{
		DEFAULT_CHARSET = 1
	}
}
