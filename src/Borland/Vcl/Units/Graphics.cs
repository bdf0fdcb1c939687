/*
 * Shared support for drawing through Win32 GDI: colour, charset and raster-operation constants;
 * conversion between colours or charsets and their names; reading pen, brush and font handles back
 * into data records; palette and DIB helpers; transparent blitting; and process-wide caches. The
 * static constructor first runs the class constructors of the units it depends on, then calls
 * InitializeGraphics. InitializeGraphics creates the stock palette, the stock handles, the default
 * font data, the handle caches and the thread lists that the other methods read. PaletteChanged
 * resets every canvas in ActiveCanvases together with the colour-keyed handle caches.
 * CheckGdiResult and the Raise helpers turn native failures into VCL exceptions.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;

using Borland.Delphi.Units;
using Borland.Delphi;
using Interop;
using u = Borland.Delphi.Units;

namespace Borland.Vcl.Units {
		
		public sealed partial class Graphics {
				
				public const uint clSystemColor = 0xFF000000;
				
				/// <summary>
				/// System colours are 0xFF000000 plus an index, so as a 32-bit TColor they are
				/// negative. For example, clBtnFace is -16777201, which is 0xFF00000F, index 15.
				/// ColorToRGB detects the sign and passes only the low byte to GetSysColor.
				/// </summary>
				public const TColor clScrollBar = (TColor)(-16777216);
				
				public const TColor clBackground = (TColor)(-16777215);
				
				public const TColor clActiveCaption = (TColor)(-16777214);
				
				public const TColor clInactiveCaption = (TColor)(-16777213);
				
				public const TColor clMenu = (TColor)(-16777212);
				
				public const TColor clWindow = (TColor)(-16777211);
				
				public const TColor clWindowFrame = (TColor)(-16777210);
				
				public const TColor clMenuText = (TColor)(-16777209);
				
				public const TColor clWindowText = (TColor)(-16777208);
				
				public const TColor clCaptionText = (TColor)(-16777207);
				
				public const TColor clActiveBorder = (TColor)(-16777206);
				
				public const TColor clInactiveBorder = (TColor)(-16777205);
				
				public const TColor clAppWorkSpace = (TColor)(-16777204);
				
				public const TColor clHighlight = (TColor)(-16777203);
				
				public const TColor clHighlightText = (TColor)(-16777202);
				
				public const TColor clBtnFace = (TColor)(-16777201);
				
				public const TColor clBtnShadow = (TColor)(-16777200);
				
				public const TColor clGrayText = (TColor)(-16777199);
				
				public const TColor clBtnText = (TColor)(-16777198);
				
				public const TColor clInactiveCaptionText = (TColor)(-16777197);
				
				public const TColor clBtnHighlight = (TColor)(-16777196);
				
				public const TColor cl3DDkShadow = (TColor)(-16777195);
				
				public const TColor cl3DLight = (TColor)(-16777194);
				
				public const TColor clInfoText = (TColor)(-16777193);
				
				public const TColor clInfoBk = (TColor)(-16777192);
				
				public const TColor clHotLight = (TColor)(-16777190);
				
				public const TColor clGradientActiveCaption = (TColor)(-16777189);
				
				public const TColor clGradientInactiveCaption = (TColor)(-16777188);
				
				public const TColor clMenuHighlight = (TColor)(-16777187);
				
				public const TColor clMenuBar = (TColor)(-16777186);
				
				/// <summary>
				/// Plain colours keep blue in the high byte and red in the low byte, as in a
				/// Windows COLORREF. So clRed is 0x0000FF and clBlue is 0xFF0000. ColorToRGB
				/// returns these values unchanged.
				/// </summary>
				public const TColor clBlack = 0x000000;
				
				public const TColor clMaroon = (TColor)0x000080;
				
				public const TColor clGreen = (TColor)0x008000;
				
				public const TColor clOlive = (TColor)0x008080;
				
				public const TColor clNavy = (TColor)0x800000;
				
				public const TColor clPurple = (TColor)0x800080;
				
				public const TColor clTeal = (TColor)0x808000;
				
				public const TColor clGray = (TColor)0x808080;
				
				public const TColor clSilver = (TColor)0xC0C0C0;
				
				public const TColor clRed = (TColor)0x0000FF;
				
				public const TColor clLime = (TColor)0x00FF00;
				
				public const TColor clYellow = (TColor)0x00FFFF;
				
				public const TColor clBlue = (TColor)0xFF0000;
				
				public const TColor clFuchsia = (TColor)0xFF00FF;
				
				public const TColor clAqua = (TColor)0xFFFF00;
				
				/// <summary>
				/// These are aliases, so clLtGray and clSilver have equal values. Converting the
				/// value back to a name gives whichever entry ColorIdentMap finds for it.
				/// </summary>
				public const TColor clLtGray = clSilver;
				
				public const TColor clDkGray = clGray;
				
				public const TColor clWhite = (TColor)0xFFFFFF;
				
				/// <summary>
				/// Matches the length of the StandardColors array. CreateStockPalette copies
				/// exactly that many entries.
				/// </summary>
				public const byte StandardColorsCount = 16;
				
				public const TColor clMoneyGreen = (TColor)0xC0DCC0;
				
				public const TColor clSkyBlue = (TColor)0xF0CAA6;
				
				public const TColor clCream = (TColor)0xF0FBFF;
				
				public const TColor clMedGray = (TColor)0xA4A0A0;
				
				/// <summary>
				/// Counts the four colours declared just above, clMoneyGreen through clMedGray.
				/// </summary>
				public const byte ExtendedColorsCount = 4;
				
				/// <summary>
				/// clNone and clDefault are positive values above any 24-bit RGB. ColorToRGB
				/// therefore does not treat them as system colours and returns them unchanged.
				/// </summary>
				public const TColor clNone = (TColor)0x1FFFFFFF;
				
				public const TColor clDefault = (TColor)0x20000000;
				
				/// <summary>
				/// Web colours use the same blue-green-red byte order as the plain colours. Their
				/// declared type (uint, ushort or byte) only follows the size of the literal, so
				/// clWebRed is the byte 0xFF in the red position.
				/// </summary>
				public const uint clWebSnow = 0xfafaff;
				
				public const uint clWebFloralWhite = 0xf0faff;
				
				public const uint clWebLavenderBlush = 0xf5f0ff;
				
				public const uint clWebOldLace = 0xe6f5fd;
				
				public const uint clWebIvory = 0xf0ffff;
				
				public const uint clWebCornSilk = 0xdcf8ff;
				
				public const uint clWebBeige = 0xdcf5f5;
				
				public const uint clWebAntiqueWhite = 0xd7ebfa;
				
				public const uint clWebWheat = 0xb3def5;
				
				public const uint clWebAliceBlue = 0xfff8f0;
				
				public const uint clWebGhostWhite = 0xfff8f8;
				
				public const uint clWebLavender = 0xfae6e6;
				
				public const uint clWebSeashell = 0xeef5ff;
				
				public const uint clWebLightYellow = 0xe0ffff;
				
				public const uint clWebPapayaWhip = 0xd5efff;
				
				public const uint clWebNavajoWhite = 0xaddeff;
				
				public const uint clWebMoccasin = 0xb5e4ff;
				
				public const uint clWebBurlywood = 0x87b8de;
				
				public const uint clWebAzure = 0xfffff0;
				
				public const uint clWebMintcream = 0xfafff5;
				
				public const uint clWebHoneydew = 0xf0fff0;
				
				public const uint clWebLinen = 0xe6f0fa;
				
				public const uint clWebLemonChiffon = 0xcdfaff;
				
				public const uint clWebBlanchedAlmond = 0xcdebff;
				
				public const uint clWebBisque = 0xc4e4ff;
				
				public const uint clWebPeachPuff = 0xb9daff;
				
				public const uint clWebTan = 0x8cb4d2;
				
				public const ushort clWebYellow = 0x00FFFF;
				
				public const ushort clWebDarkOrange = 0x008CFF;
				
				public const byte clWebRed = 0xFF;
				
				public const byte clWebDarkRed = 0x8B;
				
				public const byte clWebMaroon = 0x80;
				
				public const uint clWebIndianRed = 0x5c5ccd;
				
				public const uint clWebSalmon = 0x7280fa;
				
				public const uint clWebCoral = 0x507fff;
				
				public const ushort clWebGold = 0x00D7FF;
				
				public const uint clWebTomato = 0x4763ff;
				
				public const uint clWebCrimson = 0x3c14dc;
				
				public const uint clWebBrown = 0x2a2aa5;
				
				public const uint clWebChocolate = 0x1e69d2;
				
				public const uint clWebSandyBrown = 0x60a4f4;
				
				public const uint clWebLightSalmon = 0x7aa0ff;
				
				public const uint clWebLightCoral = 0x8080f0;
				
				public const ushort clWebOrange = 0x00A5FF;
				
				public const ushort clWebOrangeRed = 0x0045FF;
				
				public const uint clWebFirebrick = 0x2222b2;
				
				public const uint clWebSaddleBrown = 0x13458b;
				
				public const uint clWebSienna = 0x2d52a0;
				
				public const uint clWebPeru = 0x3f85cd;
				
				public const uint clWebDarkSalmon = 0x7a96e9;
				
				public const uint clWebRosyBrown = 0x8f8fbc;
				
				public const uint clWebPaleGoldenrod = 0xaae8ee;
				
				public const uint clWebLightGoldenrodYellow = 0xd2fafa;
				
				public const ushort clWebOlive = 0x008080;
				
				public const uint clWebForestGreen = 0x228b22;
				
				public const uint clWebGreenYellow = 0x2fffad;
				
				public const ushort clWebChartreuse = 0x00FF7F;
				
				public const uint clWebLightGreen = 0x90ee90;
				
				public const uint clWebAquamarine = 0xd4ff7f;
				
				public const uint clWebSeaGreen = 0x578b2e;
				
				public const uint clWebGoldenRod = 0x20a5da;
				
				public const uint clWebKhaki = 0x8ce6f0;
				
				public const uint clWebOliveDrab = 0x238e6b;
				
				public const ushort clWebGreen = 0x008000;
				
				public const uint clWebYellowGreen = 0x32cd9a;
				
				public const ushort clWebLawnGreen = 0x00FC7C;
				
				public const uint clWebPaleGreen = 0x98fb98;
				
				public const uint clWebMediumAquamarine = 0xaacd66;
				
				public const uint clWebMediumSeaGreen = 0x71b33c;
				
				public const uint clWebDarkGoldenRod = 0x0b86b8;
				
				public const uint clWebDarkKhaki = 0x6bb7bd;
				
				public const uint clWebDarkOliveGreen = 0x2f6b55;
				
				public const ushort clWebDarkgreen = 0x006400;
				
				public const uint clWebLimeGreen = 0x32cd32;
				
				public const ushort clWebLime = 0x00FF00;
				
				public const uint clWebSpringGreen = 0x7fff00;
				
				public const uint clWebMediumSpringGreen = 0x9afa00;
				
				public const uint clWebDarkSeaGreen = 0x8fbc8f;
				
				public const uint clWebLightSeaGreen = 0xaab220;
				
				public const uint clWebPaleTurquoise = 0xeeeeaf;
				
				public const uint clWebLightCyan = 0xffffe0;
				
				public const uint clWebLightBlue = 0xe6d8ad;
				
				public const uint clWebLightSkyBlue = 0xface87;
				
				public const uint clWebCornFlowerBlue = 0xed9564;
				
				public const uint clWebDarkBlue = 0x8b0000;
				
				public const uint clWebIndigo = 0x82004b;
				
				public const uint clWebMediumTurquoise = 0xccd148;
				
				public const uint clWebTurquoise = 0xd0e040;
				
				public const uint clWebCyan = 0xffff00;
				
				public const uint clWebAqua = 0xffff00;
				
				public const uint clWebPowderBlue = 0xe6e0b0;
				
				public const uint clWebSkyBlue = 0xebce87;
				
				public const uint clWebRoyalBlue = 0xe16941;
				
				public const uint clWebMediumBlue = 0xcd0000;
				
				public const uint clWebMidnightBlue = 0x701919;
				
				public const uint clWebDarkTurquoise = 0xd1ce00;
				
				public const uint clWebCadetBlue = 0xa09e5f;
				
				public const uint clWebDarkCyan = 0x8b8b00;
				
				public const uint clWebTeal = 0x808000;
				
				public const uint clWebDeepskyBlue = 0xffbf00;
				
				public const uint clWebDodgerBlue = 0xff901e;
				
				public const uint clWebBlue = 0xff0000;
				
				public const uint clWebNavy = 0x800000;
				
				public const uint clWebDarkViolet = 0xd30094;
				
				public const uint clWebDarkOrchid = 0xcc3299;
				
				public const uint clWebMagenta = 0xff00ff;
				
				public const uint clWebFuchsia = 0xff00ff;
				
				public const uint clWebDarkMagenta = 0x8b008b;
				
				public const uint clWebMediumVioletRed = 0x8515c7;
				
				public const uint clWebPaleVioletRed = 0x9370db;
				
				public const uint clWebBlueViolet = 0xe22b8a;
				
				public const uint clWebMediumOrchid = 0xd355ba;
				
				public const uint clWebMediumPurple = 0xdb7093;
				
				public const uint clWebPurple = 0x800080;
				
				public const uint clWebDeepPink = 0x9314ff;
				
				public const uint clWebLightPink = 0xc1b6ff;
				
				public const uint clWebViolet = 0xee82ee;
				
				public const uint clWebOrchid = 0xd670da;
				
				public const uint clWebPlum = 0xdda0dd;
				
				public const uint clWebThistle = 0xd8bfd8;
				
				public const uint clWebHotPink = 0xb469ff;
				
				public const uint clWebPink = 0xcbc0ff;
				
				public const uint clWebLightSteelBlue = 0xdec4b0;
				
				public const uint clWebMediumSlateBlue = 0xee687b;
				
				public const uint clWebLightSlateGray = 0x998877;
				
				public const uint clWebWhite = 0xffffff;
				
				public const uint clWebLightgrey = 0xd3d3d3;
				
				public const uint clWebGray = 0x808080;
				
				public const uint clWebSteelBlue = 0xb48246;
				
				public const uint clWebSlateBlue = 0xcd5a6a;
				
				public const uint clWebSlateGray = 0x908070;
				
				public const uint clWebWhiteSmoke = 0xf5f5f5;
				
				public const uint clWebSilver = 0xc0c0c0;
				
				public const uint clWebDimGray = 0x696969;
				
				public const uint clWebMistyRose = 0xe1e4ff;
				
				public const uint clWebDarkSlateBlue = 0x8b3d48;
				
				public const uint clWebDarkSlategray = 0x4f4f2f;
				
				public const uint clWebGainsboro = 0xdcdcdc;
				
				public const uint clWebDarkGray = 0xa9a9a9;
				
				public const byte clWebBlack = 0x00;
				
				/// <summary>
				/// WebColorsCount is not used by any code here. ColorIdentMap holds none of the web
				/// colours, so ColorToString formats them as hex.
				/// </summary>
				public const byte WebColorsCount = 140;
				
				/// <summary>
				/// Raster-operation codes passed to StretchBlt and similar calls.
				/// TransparentStretchBlt uses cmSrcCopy, cmSrcErase, cmSrcAnd and cmSrcInvert.
				/// </summary>
				public const byte cmBlackness = 0x42;
				
				public const uint cmDstInvert = 0x00550009;
				
				public const uint cmMergeCopy = 0x00C000CA;
				
				public const uint cmMergePaint = 0x00BB0226;
				
				public const uint cmNotSrcCopy = 0x00330008;
				
				public const uint cmNotSrcErase = 0x001100A6;
				
				public const uint cmPatCopy = 0x00F00021;
				
				public const uint cmPatInvert = 0x005A0049;
				
				public const uint cmPatPaint = 0x00FB0A09;
				
				public const uint cmSrcAnd = 0x008800C6;
				
				public const uint cmSrcCopy = 0x00CC0020;
				
				public const uint cmSrcErase = 0x00440328;
				
				public const uint cmSrcInvert = 0x00660046;
				
				public const uint cmSrcPaint = 0x00EE0086;
				
				public const uint cmWhiteness = 0x00FF0062;
				
				public const byte rc3_StockIcon = 0;
				
				public const byte rc3_Icon = 1;
				
				public const byte rc3_Cursor = 2;
				/// <summary>
				/// Filled by InitializeDefaultFont. NewFontData clones it as its starting point,
				/// and FontDataEquals compares against its charset and name only.
				/// </summary>
				public static TFontData DefFontData;
				public static bool DDBsOnly = false;
				/// <summary>
				/// Vertical pixels per inch of the screen, read once in InitializeStockHandles.
				/// InitializeDefaultFont scales the default font height with it.
				/// </summary>
				internal static int LogPixelsY;
				internal static nint BlackPenHandle;
				internal static nint NullBrushHandle;
				internal static nint SystemFontHandle;
				internal static nint ArrowCursorHandle;
				internal static object SyncRoot;
				/// <summary>
				/// The 16-entry palette built from StandardColors. ReleasePalette never deletes it,
				/// and TryLoadSystemPalette copies its entries.
				/// </summary>
				internal static TResHandleWrapper StockPaletteHandle;
				/// <summary>
				/// Handle caches created in InitializeGraphics. PaletteChanged scans only the
				/// primary and secondary lists; the pending list is not touched here.
				/// </summary>
				internal static HandleStore.ResourceCache PendingHandleList;
				internal static HandleStore.ResourceCache PrimaryHandleList;
				internal static HandleStore.ResourceCache SecondaryHandleList;
				/// <summary>
				/// Canvases that PaletteChanged locks and resets. Access goes through
				/// LockList/UnlockList.
				/// </summary>
				internal static TThreadList ActiveCanvases;
				/// <summary>
				/// Name table for colour values, searched by ColorToIdent and IdentToColor and
				/// listed by GetColorValues. GetColorValues loops a fixed 52 times, so the entry
				/// count must stay in step with it.
				/// </summary>
				internal static readonly TIdentMapEntry[] ColorIdentMap = new TIdentMapEntry[52] {
	new TIdentMapEntry { Value = unchecked(0x00000000/*clBlack*/), Name = "clBlack" }, new TIdentMapEntry { Value = unchecked(0x00000080/*clMaroon*/), Name = "clMaroon" }, new TIdentMapEntry { Value = unchecked(0x00008000/*clGreen*/), Name = "clGreen" }, new TIdentMapEntry { Value = unchecked(0x00008080/*clOlive*/), Name = "clOlive" }, new TIdentMapEntry { Value = unchecked(0x00800000/*clNavy*/), Name = "clNavy" }, new TIdentMapEntry { Value = unchecked(0x00800080/*clPurple*/), Name = "clPurple" }, new TIdentMapEntry { Value = unchecked(0x00808000/*clTeal*/), Name = "clTeal" }, new TIdentMapEntry { Value = unchecked(0x00808080/*clGray*/), Name = "clGray" }, new TIdentMapEntry { Value = unchecked(0x00C0C0C0/*clSilver*/), Name = "clSilver" }, new TIdentMapEntry { Value = unchecked(0x000000FF/*clRed*/), Name = "clRed" }, new TIdentMapEntry { Value = unchecked(0x0000FF00/*clLime*/), Name = "clLime" }, new TIdentMapEntry { Value = unchecked(0x0000FFFF/*clYellow*/), Name = "clYellow" }, new TIdentMapEntry { Value = unchecked(0x00FF0000/*clBlue*/), Name = "clBlue" }, new TIdentMapEntry { Value = unchecked(0x00FF00FF/*clFuchsia*/), Name = "clFuchsia" }, new TIdentMapEntry { Value = unchecked(0x00FFFF00/*clAqua*/), Name = "clAqua" }, new TIdentMapEntry { Value = unchecked(0x00FFFFFF/*clWhite*/), Name = "clWhite" }, new TIdentMapEntry { Value = unchecked(0x00C0DCC0/*clMoneyGreen*/), Name = "clMoneyGreen" }, new TIdentMapEntry { Value = unchecked(0x00F0CAA6/*clSkyBlue*/), Name = "clSkyBlue" }, new TIdentMapEntry { Value = unchecked(0x00F0FBFF/*clCream*/), Name = "clCream" }, new TIdentMapEntry { Value = unchecked(0x00A4A0A0/*clMedGray*/), Name = "clMedGray" }, new TIdentMapEntry { Value = unchecked((int)0xFF00000A/*clActiveBorder*/), Name = "clActiveBorder" }, new TIdentMapEntry { Value = unchecked((int)0xFF000002/*clActiveCaption*/), Name = "clActiveCaption" }, new TIdentMapEntry { Value = unchecked((int)0xFF00000C/*clAppWorkSpace*/), Name = "clAppWorkSpace" }, new TIdentMapEntry { Value = unchecked((int)0xFF000001/*clBackground*/), Name = "clBackground" }, new TIdentMapEntry { Value = unchecked((int)0xFF00000F/*clBtnFace*/), Name = "clBtnFace" }, new TIdentMapEntry { Value = unchecked((int)0xFF000014/*clBtnHighlight*/), Name = "clBtnHighlight" }, new TIdentMapEntry { Value = unchecked((int)0xFF000010/*clBtnShadow*/), Name = "clBtnShadow" }, new TIdentMapEntry { Value = unchecked((int)0xFF000012/*clBtnText*/), Name = "clBtnText" }, new TIdentMapEntry { Value = unchecked((int)0xFF000009/*clCaptionText*/), Name = "clCaptionText" }, new TIdentMapEntry { Value = unchecked(0x20000000/*clDefault*/), Name = "clDefault" }, new TIdentMapEntry { Value = unchecked((int)0xFF00001B/*clGradientActiveCaption*/), Name = "clGradientActiveCaption" }, new TIdentMapEntry { Value = unchecked((int)0xFF00001C/*clGradientInactiveCaption*/), Name = "clGradientInactiveCaption" }, new TIdentMapEntry { Value = unchecked((int)0xFF000011/*clGrayText*/), Name = "clGrayText" }, new TIdentMapEntry { Value = unchecked((int)0xFF00000D/*clHighlight*/), Name = "clHighlight" }, new TIdentMapEntry { Value = unchecked((int)0xFF00000E/*clHighlightText*/), Name = "clHighlightText" }, new TIdentMapEntry { Value = unchecked((int)0xFF00001A/*clHotLight*/), Name = "clHotLight" }, new TIdentMapEntry { Value = unchecked((int)0xFF00000B/*clInactiveBorder*/), Name = "clInactiveBorder" }, new TIdentMapEntry { Value = unchecked((int)0xFF000003/*clInactiveCaption*/), Name = "clInactiveCaption" }, new TIdentMapEntry { Value = unchecked((int)0xFF000013/*clInactiveCaptionText*/), Name = "clInactiveCaptionText" }, new TIdentMapEntry { Value = unchecked((int)0xFF000018/*clInfoBk*/), Name = "clInfoBk" }, new TIdentMapEntry { Value = unchecked((int)0xFF000017/*clInfoText*/), Name = "clInfoText" }, new TIdentMapEntry { Value = unchecked((int)0xFF000004/*clMenu*/), Name = "clMenu" }, new TIdentMapEntry { Value = unchecked((int)0xFF00001E/*clMenuBar*/), Name = "clMenuBar" }, new TIdentMapEntry { Value = unchecked((int)0xFF00001D/*clMenuHighlight*/), Name = "clMenuHighlight" }, new TIdentMapEntry { Value = unchecked((int)0xFF000007/*clMenuText*/), Name = "clMenuText" }, new TIdentMapEntry { Value = unchecked(0x1FFFFFFF/*clNone*/), Name = "clNone" }, new TIdentMapEntry { Value = unchecked((int)0xFF000000/*clScrollBar*/), Name = "clScrollBar" }, new TIdentMapEntry { Value = unchecked((int)0xFF000015/*cl3DDkShadow*/), Name = "cl3DDkShadow" }, new TIdentMapEntry { Value = unchecked((int)0xFF000016/*cl3DLight*/), Name = "cl3DLight" }, new TIdentMapEntry { Value = unchecked((int)0xFF000005/*clWindow*/), Name = "clWindow" }, new TIdentMapEntry { Value = unchecked((int)0xFF000006/*clWindowFrame*/), Name = "clWindowFrame" }, new TIdentMapEntry { Value = unchecked((int)0xFF000008/*clWindowText*/), Name = "clWindowText" }
};
				/// <summary>
				/// Name table for charset bytes. GetCharsetValues loops a fixed 18 times over it.
				/// </summary>
				internal static readonly TIdentMapEntry[] CharsetIdentMap = new TIdentMapEntry[18] {
	new TIdentMapEntry { Value = unchecked(0/*ANSI_CHARSET*/), Name = "ANSI_CHARSET" }, new TIdentMapEntry { Value = unchecked(1/*DEFAULT_CHARSET*/), Name = "DEFAULT_CHARSET" }, new TIdentMapEntry { Value = unchecked(2/*SYMBOL_CHARSET*/), Name = "SYMBOL_CHARSET" }, new TIdentMapEntry { Value = unchecked(77/*MAC_CHARSET*/), Name = "MAC_CHARSET" }, new TIdentMapEntry { Value = unchecked(128/*SHIFTJIS_CHARSET*/), Name = "SHIFTJIS_CHARSET" }, new TIdentMapEntry { Value = unchecked(129/*HANGEUL_CHARSET*/), Name = "HANGEUL_CHARSET" }, new TIdentMapEntry { Value = unchecked(130/*JOHAB_CHARSET*/), Name = "JOHAB_CHARSET" }, new TIdentMapEntry { Value = unchecked(134/*GB2312_CHARSET*/), Name = "GB2312_CHARSET" }, new TIdentMapEntry { Value = unchecked(136/*CHINESEBIG5_CHARSET*/), Name = "CHINESEBIG5_CHARSET" }, new TIdentMapEntry { Value = unchecked(161/*GREEK_CHARSET*/), Name = "GREEK_CHARSET" }, new TIdentMapEntry { Value = unchecked(162/*TURKISH_CHARSET*/), Name = "TURKISH_CHARSET" }, new TIdentMapEntry { Value = unchecked(177/*HEBREW_CHARSET*/), Name = "HEBREW_CHARSET" }, new TIdentMapEntry { Value = unchecked(178/*ARABIC_CHARSET*/), Name = "ARABIC_CHARSET" }, new TIdentMapEntry { Value = unchecked(186/*BALTIC_CHARSET*/), Name = "BALTIC_CHARSET" }, new TIdentMapEntry { Value = unchecked(204/*RUSSIAN_CHARSET*/), Name = "RUSSIAN_CHARSET" }, new TIdentMapEntry { Value = unchecked(222/*THAI_CHARSET*/), Name = "THAI_CHARSET" }, new TIdentMapEntry { Value = unchecked(238/*EASTEUROPE_CHARSET*/), Name = "EASTEUROPE_CHARSET" }, new TIdentMapEntry { Value = unchecked(255/*OEM_CHARSET*/), Name = "OEM_CHARSET" }
};
				/// <summary>
				/// Indexed directly by the style value a LOGPEN or EXTLOGPEN reports, so entry n is
				/// the pen style for native style n. The order of these nine entries therefore
				/// matters.
				/// </summary>
				internal static readonly TPenStyle[] PenStyles = new TPenStyle[9] { TPenStyle.psSolid, TPenStyle.psDash, TPenStyle.psDot, TPenStyle.psDashDot, TPenStyle.psDashDotDot, TPenStyle.psClear, TPenStyle.psInsideFrame, TPenStyle.psUserStyle, TPenStyle.psAlternate };
				internal static GraphicsRegistry.ClassRegistry StockObjectCacheInstance = null;
				internal static Borland.Vcl.GraphicRegistration.GraphicRegistry GraphicFormats = null;
				internal static TThreadList MemoryContexts = null;
				/// <summary>
				/// The sixteen standard colours in ident-map order. InitializeStockHandles hands
				/// them to CreateStockPalette.
				/// </summary>
				internal static readonly TColor[] StandardColors = new TColor[16] { clBlack, clMaroon, clGreen, clOlive, clNavy, clPurple, clTeal, clGray, clSilver, clRed, clLime, clYellow, clBlue, clFuchsia, clAqua, clWhite };
				/// <summary>
				/// Created in InitializeGraphics. AllocPatternBitmap returns null until it exists.
				/// </summary>
				internal static CheckerboardCaching.CheckerboardCache PatternBitmapFactoryInstance;
				
				/// <summary>
				/// Forces the class constructors of the listed units to run before
				/// InitializeGraphics, so their static state is ready when it reads them.
				/// RunClassConstructor does nothing for a type whose constructor has already run.
				/// </summary>
				static Graphics() {
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(NativeMethods).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
					InitializeGraphics();
				}
				
				/// <summary>
				/// Deletes a palette handle unless it is zero or the shared stock palette, which
				/// must outlive every caller. While StockPaletteHandle is still null, nothing is
				/// deleted.
				/// </summary>
				internal static void ReleasePalette(IntPtr Pal) {
					if (Pal != IntPtr.Zero && StockPaletteHandle != null && Pal != StockPaletteHandle.Handle)
						NativeMethods.DeleteObject(Pal);
				}
				
				/// <summary>
				/// Compares the first Count bytes of Left and Right, stopping at the first
				/// difference. A Count of zero or less returns false, whereas SameBytes returns
				/// true in that case. Both arrays must hold at least Count bytes.
				/// </summary>
				internal static bool BytesEqual(byte[] Left, byte[] Right, int Count) {
					int i, last;
					bool Result = false;
					last = Count - 1;
					i = 0;
					if (last >= i) {
						// last becomes an exclusive end, so the loop visits indices 0 to Count-1.
						// For Count 3 it stops once i reaches 3.
						last++;
						do {
							Result = Left[i] == Right[i];
							if (!Result)
								break;
							i++;
						} while (i != last);
					}
					return Result;
				}
				
				/// <summary>
				/// Deletes the GDI objects that were built from system colours and clears their
				/// handles, so later users must create new ones. The cache lock is held for the
				/// whole walk, and the finally block releases it even if a delete throws.
				/// </summary>
				internal static void ReleaseColoredHandles(HandleStore.ResourceCache Cache) {
					Cache.Lock();
					try {
						TPaletteColoredData Data;
						IEnumerator Enumerator = ((IEnumerable)Cache.AtomicValues).GetEnumerator();
						while (Enumerator.MoveNext()) {
							DictionaryEntry Entry = (DictionaryEntry)Enumerator.Current;
							Data = (TPaletteColoredData)Cache.AtomicValues.GetAtomicValueFromEntry(Entry);
							// A negative Color marks a system colour, whose RGB ColorToRGB looks
							// up at the time of use. Handles built from such colours are dropped,
							// while entries with plain RGB colours keep their handles.
							if (Data != null && Data.Handle != IntPtr.Zero && (int)Data.Color < 0) {
								NativeMethods.DeleteObject(Data.Handle);
								Data.ClearHandle();
							}
						}
					}
					finally {
						Cache.Unlock();
					}
				}
				
				/// <summary>
				/// Resets every active canvas and the colour-keyed handle caches together. The
				/// canvas list stays locked and each canvas is locked before any handle is
				/// released, so no canvas draws with a handle that is being deleted.
				/// </summary>
				public static void PaletteChanged() {
					int Locked = 0;
					TList List = ActiveCanvases.LockList();
					try {
						while (Locked < List.Count) {
							TCanvas Canvas = (TCanvas)List[Locked];
							Canvas.Lock();
							// Locked is counted right after each Lock and before
							// ResetStockObjects. If a reset throws, the finally block still
							// unlocks exactly the canvases that were locked.
							Locked++;
							Canvas.ResetStockObjects();
						}
						// Both caches are swept while the canvases are still locked. Stock objects
						// reset above may refer to these handles.
						ReleaseColoredHandles(PrimaryHandleList);
						ReleaseColoredHandles(SecondaryHandleList);
					}
					finally {
						// Unlocks only the first Locked canvases, then releases the list lock
						// last, in reverse of the order they were taken.
						for (int i = 0; i < Locked; i++)
							((TCanvas)List[i]).Unlock();
						ActiveCanvases.UnlockList();
					}
				}
				
				/// <summary>
				/// Resolves a TColor to a plain RGB value. System colours are looked up through
				/// GetSysColor with their low byte, so clBtnFace (0xFF00000F) asks for index 15.
				/// Any non-negative value, including clNone and clDefault, is returned as is.
				/// </summary>
				public static int ColorToRGB(TColor Color) {
					int Result;
					if ((int)Color < 0) {
						Result = (int)NativeMethods.GetSysColor((int)Color & 0xFF);
					}
					else
						Result = (int)Color;
					return Result;
				}
				
				/// <summary>
				/// Returns the ident name when ColorIdentMap has one, for example "clRed" for
				/// 0x0000FF. Otherwise it returns HexDisplayPrefix followed by eight hex digits, so
				/// 0x00123456 becomes the prefix plus "00123456".
				/// </summary>
				public static string ColorToString(TColor Color) {
					string Result = default(string);
					if (!ColorToIdent((int)Color, ref Result))
						SysUtils.FmtStr(ref Result, "%s%.8x", new object[] {SysUtils.HexDisplayPrefix, (int)Color});
					return Result;
				}
				
				/// <summary>
				/// Ident names are tried first. Only when no name matches is S parsed as an integer
				/// by SysUtils.StrToInt.
				/// </summary>
				public static TColor StringToColor(string S) {
					TColor Result;
					int Color = default(int);
					if (!IdentToColor(S, ref Color))
						Result = (TColor)SysUtils.StrToInt(S);
					else
						Result = (TColor)Color;
					return Result;
				}
				
				/// <summary>
				/// Calls Proc once for each name in ColorIdentMap, in table order. The count of 52
				/// is hard-coded rather than taken from the array length.
				/// </summary>
				public static void GetColorValues(TGetStrProc Proc) {
					int i = 0;
					do {
						Proc(ColorIdentMap[i].Name);
						i++;
					} while (i != 52);
				}
				
				/// <summary>
				/// Both directions delegate to the shared table lookup in Classes. Each returns
				/// false when no entry matches, leaving the ref argument to that lookup.
				/// </summary>
				public static bool ColorToIdent(int Color, ref string Ident) {
					return Classes.IntToIdent(Color, ref Ident, ColorIdentMap);
				}
				
				public static bool IdentToColor(string Ident, ref int Color) {
					return Classes.IdentToInt(Ident, ref Color, ColorIdentMap);
				}
				
				/// <summary>
				/// Calls Proc once for each of the 18 charset names in CharsetIdentMap, in table
				/// order.
				/// </summary>
				public static void GetCharsetValues(TGetStrProc Proc) {
					int i = 0;
					do {
						Proc(CharsetIdentMap[i].Name);
						i++;
					} while (i != 18);
				}
				
				public static bool CharsetToIdent(int Charset, ref string Ident) {
					return Classes.IntToIdent(Charset, ref Ident, CharsetIdentMap);
				}
				
				public static bool IdentToCharset(string Ident, ref int Charset) {
					return Classes.IdentToInt(Ident, ref Charset, CharsetIdentMap);
				}
				
				/// <summary>
				/// Treats font data as matching the default when its charset equals DefFontData's
				/// and CompareStrings finds the names equal. Height, style and pitch are not
				/// compared.
				/// </summary>
				internal static bool FontDataEquals(TFontData FontData) {
					int Same;
					if (DefFontData.Charset != FontData.Charset || u.System.CompareStrings(DefFontData.Name, FontData.Name) != 0)
						Same = 0;
					else
						Same = 1;
					return Same != 0;
				}
				
				/// <summary>
				/// Default pen record: black, one unit wide, solid. PenDataFromHandle returns it
				/// unchanged when the handle is zero or cannot be read.
				/// </summary>
				internal static TPenData CreateDefaultPenData() {
					TPenData Result = new TPenData();
					Result.Color = clBlack;
					Result.Width = 1;
					Result.Style = TPenStyle.psSolid;
					return Result;
				}
				
				/// <summary>
				/// Reads a pen handle back into a TPenData. It first asks GetObject for the
				/// object's size. A LOGPEN-sized object is read as a simple pen; anything within
				/// four bytes of an EXTLOGPEN, or larger, is read as an extended pen. Smaller
				/// unknown sizes keep the defaults. PenHandle is set only when a read succeeds.
				/// </summary>
				internal static TPenData PenDataFromHandle(nint Pen) {
					TPenData Result;
					int Size = default(int);
					int ExtSize;
					tagLOGPEN LogPen;
					tagEXTLOGPEN ExtLogPen = default(tagEXTLOGPEN);
					ExtLogPen.__Initialize__();
					Result = CreateDefaultPenData();
					if (Pen != 0) {
						// A zero-length buffer makes GetObject return the size the object needs.
						// That size alone decides which structure to read.
						Size = NativeMethods.GetObject(Pen, 0, IntPtr.Zero);
						if (Size == Marshal.SizeOf(typeof(tagLOGPEN))) {
							if (NativeMethods.GetObject(Pen, Marshal.SizeOf(typeof(tagLOGPEN)), out LogPen) != 0) {
								// Simple pens use lopnStyle directly as an index into PenStyles,
								// and lopnWidth.X as the width.
								Result.Style = PenStyles[(int)LogPen.lopnStyle];
								Result.Width = LogPen.lopnWidth.X;
								Result.Color = (TColor)(int)LogPen.lopnColor;
								Result.PenHandle = Pen;
							}
						}
						else {
							ExtSize = Marshal.SizeOf(typeof(tagEXTLOGPEN));
							// An extended pen can carry trailing style entries. A size above the
							// struct size means those entries follow, so the data is read into an
							// unmanaged buffer of the full size before being marshalled.
							if (Size >= ExtSize - 4) {
								if (Size > ExtSize) {
									nint Buffer = Marshal.AllocHGlobal(Size);
									try {
										if (NativeMethods.GetObject(Pen, Size, Buffer) != 0) {
											ExtLogPen = (tagEXTLOGPEN)Marshal.PtrToStructure(Buffer, typeof(tagEXTLOGPEN));
											ExtLogPen.CopyStyleEntries();
											// Only the low four bits of elpPenStyle are the line
											// style. The rest of the value is masked off before
											// indexing PenStyles.
											Result.Style = PenStyles[(int)ExtLogPen.elpPenStyle & 15];
											Result.Width = (int)ExtLogPen.elpWidth;
											Result.Color = (TColor)(int)ExtLogPen.elpColor;
											Result.PenHandle = Pen;
										}
									}
									finally {
										Marshal.FreeHGlobal(Buffer);
									}
								}
								else
									if (NativeMethods.GetObject(Pen, Marshal.SizeOf(typeof(tagEXTLOGPEN)), out ExtLogPen) != 0) {
									Result.Style = PenStyles[(int)ExtLogPen.elpPenStyle & 15];
									Result.Width = (int)ExtLogPen.elpWidth;
									Result.Color = (TColor)(int)ExtLogPen.elpColor;
									Result.PenHandle = Pen;
								}
							}
						}
					}
					return Result;
				}
				
				internal static TBrushData CreateDefaultBrushData() {
					TBrushData Result = new TBrushData();
					Result.Color = clWhite;
					Result.Style = TBrushStyle.bsSolid;
					return Result;
				}
				
				/// <summary>
				/// Reads a brush handle back into TBrushData, starting from the white solid
				/// default. Style 0 maps to solid and style 1 to clear. Style 3 keeps the solid
				/// style and stores lbHatch as the handle of a pattern bitmap. Any other style maps
				/// hatch index n to the TBrushStyle with ordinal n + 2. Colour and handle are set
				/// only when GetObject succeeds.
				/// </summary>
				internal static TBrushData BrushDataFromHandle(nint Brush) {
					TBrushData Result = CreateDefaultBrushData();
					tagLOGBRUSH LogBrush;
					if (Brush != 0 && NativeMethods.GetObject(Brush, Marshal.SizeOf(typeof(tagLOGBRUSH)), out LogBrush) != 0) {
						switch (LogBrush.lbStyle) {
							case 0:
								Result.Style = TBrushStyle.bsSolid;
								break;
							case 1:
								Result.Style = TBrushStyle.bsClear;
								break;
							case 3:
								if (Result.Bitmap == null)
									Result.Bitmap = new TBitmap();
								// For this style lbHatch holds a bitmap handle, not a hatch index.
								// The bitmap object is created on demand to receive it.
								Result.Bitmap.Handle = LogBrush.lbHatch;
								break;
							default:
								Result.Style = (TBrushStyle)(byte)(LogBrush.lbHatch + 2);
								break;
						}
						Result.Color = (TColor)(int)LogBrush.lbColor;
						Result.BrushHandle = Brush;
					}
					return Result;
				}
				
				/// <summary>
				/// Each Raise helper always throws. The message helpers below load their text from
				/// Consts by resource name, so callers need no return path after calling one.
				/// </summary>
				internal static void RaiseInvalidOperation(string Message) {
					throw new EInvalidGraphicOperation(Message);
				}
				
				internal static void RaiseInvalidGraphic(string Message) {
					throw new EInvalidGraphic(Message);
				}
				
				internal static void RaiseInvalidGraphicResource() {
					RaiseInvalidGraphic(u.System.LoadResStringForType(typeof(Consts), "SInvalidImage"));
				}
				
				internal static void RaiseInvalidImageResource() {
					RaiseInvalidGraphic(u.System.LoadResStringForType(typeof(Consts), "SScanLine"));
				}
				
				internal static void RaiseInvalidPaletteResource() {
					RaiseInvalidGraphic(u.System.LoadResStringForType(typeof(Consts), "SResNotFound"));
				}
				
				internal static void RaiseOutOfResources() {
					throw new EOutOfResources(u.System.LoadResStringForType(typeof(Consts), "SOutOfResources"));
				}
				
				/// <summary>
				/// Throws EOutOfResources carrying the system message text for the last Win32 error
				/// when there is one and FormatMessage can produce text for it. Otherwise it throws
				/// with the generic out-of-resources message. It never returns.
				/// </summary>
				internal static void RaiseLastWin32Error() {
					int ErrorCode;
					StringBuilder MsgBufferA = new StringBuilder(256);
					ErrorCode = u.System.GetLastError();
					if (ErrorCode != 0)
						if (NativeMethods.FormatMessage(0x1000, IntPtr.Zero, (uint)ErrorCode, 0x400, MsgBufferA, 256, IntPtr.Zero) != 0)
							throw new EOutOfResources(MsgBufferA.ToString());
					RaiseOutOfResources();
				}
				
				/// <summary>
				/// Passes any non-zero value through, so handle-creating calls can be wrapped
				/// inline, as TransparentStretchBlt does. Zero raises through RaiseLastWin32Error.
				/// </summary>
				internal static int CheckGdiResult(int Value) {
					if (Value == 0)
						RaiseLastWin32Error();
					return Value;
				}
				
				/// <summary>
				/// Row size in bytes, with each row padded to Alignment bits. Alignment must be a
				/// power of two for the mask to round correctly. Example: 10 pixels at 24 bits with
				/// Alignment 32 gives 240 + 31 = 271, masked down to 256 bits, which is 32 bytes.
				/// </summary>
				public static int BytesPerScanline(int PixelsPerScanline, int BitsPerPixel, int Alignment) {
					Alignment--;
					int Result = (PixelsPerScanline * BitsPerPixel + Alignment) & ~Alignment;
					Result /= 8;
					return Result;
				}
				
				/// <summary>
				/// Draws SrcDC onto DstDC through a monochrome mask in MaskDC. White mask pixels
				/// leave the destination showing and black ones copy the source. The result is
				/// always true.
				/// </summary>
				public static bool TransparentStretchBlt(nint DstDC, int DstX, int DstY, int DstW, int DstH, nint SrcDC, int SrcX, int SrcY, int SrcW, int SrcH, nint MaskDC, int MaskX, int MaskY) {
					uint OldTextColor;
					uint OldBkColor;
					bool Result = true;
					nint MemDC, Bitmap;
					// The MaskBlt path is used only when Win32Platform is 2 and the source and
					// destination sizes are equal. Every other case takes the AND/XOR path below,
					// which can also stretch.
					if (SysUtils.Win32Platform == 2 && SrcW == DstW && SrcH == DstH) {
						Bitmap = CheckGdiResult((int)NativeMethods.CreateCompatibleBitmap(SrcDC, 1, 1));
						// A 1x1 bitmap is swapped into MaskDC, so Bitmap now holds the mask's own
						// bitmap, which is passed to MaskBlt. The second SelectObject puts the
						// mask back and returns the 1x1 bitmap, which is then deleted.
						Bitmap = NativeMethods.SelectObject(MaskDC, Bitmap);
						try {
							NativeMethods.MaskBlt(DstDC, DstX, DstY, DstW, DstH, SrcDC, SrcX, SrcY, Bitmap, MaskX, MaskY, 0xCCAA0029);
						}
						finally {
							Bitmap = NativeMethods.SelectObject(MaskDC, Bitmap);
							NativeMethods.DeleteObject(Bitmap);
						}
					}
					else {
						nint OldBitmap;
						nint OldPalette = IntPtr.Zero;
						MemDC = CheckGdiResult((int)NativeMethods.CreateCompatibleDC(IntPtr.Zero));
						try {
							Bitmap = CheckGdiResult((int)NativeMethods.CreateCompatibleBitmap(SrcDC, SrcW, SrcH));
							OldBitmap = NativeMethods.SelectObject(MemDC, Bitmap);
							// Selecting the stock palette only serves to read back SrcDC's current
							// palette, which is restored at once. The memory DC then gets that
							// palette, or the stock palette when there was none, so both DCs map
							// colours alike.
							OldPalette = NativeMethods.SelectPalette(SrcDC, StockPaletteHandle.Handle, (LongBool)0);
							NativeMethods.SelectPalette(SrcDC, OldPalette, (LongBool)0);
							if (OldPalette != 0)
								OldPalette = NativeMethods.SelectPalette(MemDC, OldPalette, (LongBool)(-1));
							else
								OldPalette = NativeMethods.SelectPalette(MemDC, StockPaletteHandle.Handle, (LongBool)(-1));
							NativeMethods.RealizePalette(MemDC);
							// The mask is copied into the memory bitmap, then combined with the
							// source using cmSrcErase. Where the mask is black the memory bitmap
							// ends up holding the source; where it is white it ends up black.
							NativeMethods.StretchBlt(MemDC, 0, 0, SrcW, SrcH, MaskDC, MaskX, MaskY, SrcW, SrcH, cmSrcCopy);
							NativeMethods.StretchBlt(MemDC, 0, 0, SrcW, SrcH, SrcDC, SrcX, SrcY, SrcW, SrcH, cmSrcErase);
							// Black text and white background colours on DstDC make the monochrome
							// mask expand to pure black and white. ANDing the mask blacks out the
							// opaque area, and XORing the memory bitmap then puts the source there
							// while leaving the rest of the destination unchanged.
							OldTextColor = NativeMethods.SetTextColor(DstDC, 0);
							OldBkColor = NativeMethods.SetBkColor(DstDC, clWebWhite);
							NativeMethods.StretchBlt(DstDC, DstX, DstY, DstW, DstH, MaskDC, MaskX, MaskY, SrcW, SrcH, cmSrcAnd);
							NativeMethods.StretchBlt(DstDC, DstX, DstY, DstW, DstH, MemDC, 0, 0, SrcW, SrcH, cmSrcInvert);
							NativeMethods.SetTextColor(DstDC, OldTextColor);
							NativeMethods.SetBkColor(DstDC, OldBkColor);
							if (OldBitmap != 0)
								NativeMethods.SelectObject(MemDC, OldBitmap);
							NativeMethods.DeleteObject(Bitmap);
						}
						finally {
							// OldPalette now holds the memory DC's previous palette. It is
							// reselected before DeleteDC so the palette the DC used is not left
							// selected.
							if (OldPalette != 0)
								NativeMethods.SelectPalette(MemDC, OldPalette, (LongBool)0);
							NativeMethods.DeleteDC(MemDC);
						}
					}
					return Result;
				}
				
				/// <summary>
				/// Swaps the first and third bytes of each of the first Count entries and keeps the
				/// second and fourth. This converts between RGBQUAD and PALETTEENTRY byte order.
				/// Example: 0x11223344 becomes 0x11443322.
				/// </summary>
				internal static void SwapRedBlueChannels(ref uint[] Colors, int Count) {
					uint Color;
					for (int i = 0; i < Count; i++) {
						Color = Colors[i];
						Colors[i] = (byte)(Color >> 16) | Color & 0xff00 | ((Color & 0xff) | Color >> 24 << 8) << 16;
					}
				}
				
				/// <summary>
				/// Builds a 16-entry logical palette from the first 16 Entries. On a palette device
				/// it overwrites the ends with the system palette's fixed entries. Entries must
				/// hold at least 16 colours.
				/// </summary>
				internal static nint CreateStockPalette(params TColor[] Entries) {
					int i;
					int PaletteSize;
					nint Result;
					TMaxLogPalette LogPalette = default(TMaxLogPalette);
					LogPalette.__Initialize__();
					LogPalette.palVersion = 0x300;
					LogPalette.palNumEntries = 16;
					i = 0;
					do {
						LogPalette.palPalEntry[i] = (uint)(int)Entries[i];
						i++;
					} while (i != 16);
					nint ScreenDC = NativeMethods.GetDC(IntPtr.Zero);
					uint[] SysColors = null;
					try {
						// PaletteSize is the device's palette size. Below 16, as on devices
						// without a palette, the given colours are used unchanged.
						PaletteSize = NativeMethods.GetDeviceCaps(ScreenDC, 104);
						if (PaletteSize >= 16) {
							Array.Resize(ref SysColors, 8);
							NativeMethods.GetSystemPaletteEntries(ScreenDC, 0, 8, SysColors);
							Array.Copy(SysColors, LogPalette.palPalEntry, 8);
							// When system entry 7 has the value 0xC0C0C0, the last seven system
							// entries fill slots 9 to 15, system entry PaletteSize-8 goes to slot
							// 7 and system entry 7 moves to slot 8. With PaletteSize 256 this
							// reads entries 249 to 255, then 248, then 7.
							if (LogPalette.palPalEntry[7] == clWebSilver) {
								NativeMethods.GetSystemPaletteEntries(ScreenDC, (uint)(PaletteSize - 7), 7, SysColors);
								Array.Copy(SysColors, 0, LogPalette.palPalEntry, LogPalette.palNumEntries - 7, 7);
								Array.Resize(ref SysColors, 1);
								NativeMethods.GetSystemPaletteEntries(ScreenDC, (uint)(PaletteSize - 8), 1, SysColors);
								LogPalette.palPalEntry[7] = SysColors[0];
								NativeMethods.GetSystemPaletteEntries(ScreenDC, 7, 1, SysColors);
								LogPalette.palPalEntry[8] = SysColors[0];
							}
							else {
								// Otherwise the system palette's last eight entries fill slots 8
								// to 15, so with PaletteSize 256 slots 8 to 15 receive entries 248
								// to 255.
								NativeMethods.GetSystemPaletteEntries(ScreenDC, (uint)(PaletteSize - 8), 8, SysColors);
								Array.Copy(SysColors, 0, LogPalette.palPalEntry, LogPalette.palNumEntries - 8, 8);
							}
						}
					}
					finally {
						NativeMethods.ReleaseDC(IntPtr.Zero, ScreenDC);
					}
					Result = NativeMethods.CreatePalette(ref LogPalette);
					return Result;
				}
				
				/// <summary>
				/// Replaces a 16-entry LogPalette with the stock palette's entries: stock entries 0
				/// to 7 into slots 0 to 7, and 8 to 15 into the last eight slots. This happens only
				/// when the stock palette exists and the screen palette has at least 16 entries.
				/// StockPaletteHandle must already be set, because its Handle is read without a
				/// null check.
				/// </summary>
				internal static bool TryLoadSystemPalette(ref TMaxLogPalette LogPalette) {
					bool Result = false;
					int PaletteSize;
					nint ScreenDC;
					uint[] SysColors = null;
					if (StockPaletteHandle.Handle != IntPtr.Zero) {
						ScreenDC = NativeMethods.GetDC(IntPtr.Zero);
						try {
							PaletteSize = NativeMethods.GetDeviceCaps(ScreenDC, 104);
							if (PaletteSize >= 16) {
								Array.Resize(ref SysColors, 8);
								NativeMethods.GetPaletteEntries(StockPaletteHandle.Handle, 0, 8, SysColors);
								Array.Copy(SysColors, LogPalette.palPalEntry, 8);
								NativeMethods.GetPaletteEntries(StockPaletteHandle.Handle, 8, 8, SysColors);
								// The offset is palNumEntries - 8. The only caller invokes this
								// with 16 entries, so it lands at slots 8 to 15.
								Array.Copy(SysColors, 0, LogPalette.palPalEntry, LogPalette.palNumEntries - 8, 8);
								Result = true;
							}
						}
						finally {
							NativeMethods.ReleaseDC(IntPtr.Zero, ScreenDC);
						}
					}
					return Result;
				}
				
				/// <summary>
				/// Creates a palette either from a DIB section's colour table (up to 256 entries)
				/// or from the first Count values of Colors. It returns zero when the result would
				/// have no entries. The caller owns the returned palette.
				/// </summary>
				internal static nint CreatePaletteFromColors(nint DIBHandle, uint[] Colors, int Count) {
					int i, last;
					nint Result = IntPtr.Zero;
					nint BitsDC;
					nint OldSel;
					TMaxLogPalette LogPalette = default(TMaxLogPalette);
					LogPalette.__Initialize__();
					LogPalette.palVersion = 0x300;
					if (DIBHandle != 0) {
						BitsDC = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
						OldSel = NativeMethods.SelectObject(BitsDC, DIBHandle);
						// The DIB is selected into a temporary memory DC only long enough to read
						// its colour table; it is then deselected and the DC deleted.
						LogPalette.palNumEntries = (ushort)NativeMethods.GetDIBColorTable(BitsDC, 0, 256, LogPalette.palPalEntry);
						NativeMethods.SelectObject(BitsDC, OldSel);
						NativeMethods.DeleteDC(BitsDC);
					}
					else {
						LogPalette.palNumEntries = (ushort)Count;
						if ((Colors != null ? Colors.Length : 0) > 0) {
							last = Count - 1;
							i = 0;
							if (last >= i) {
								last++;
								do {
									LogPalette.palPalEntry[i] = Colors[i];
									i++;
								} while (i != last);
							}
						}
					}
					if (LogPalette.palNumEntries != 0) {
						// Colour-table entries are in RGBQUAD order and are swapped into palette
						// order. The exception is a 16-entry table that TryLoadSystemPalette has
						// just overwritten: those entries already come from a palette and are left
						// alone.
						if (LogPalette.palNumEntries != 16 || !TryLoadSystemPalette(ref LogPalette))
							SwapRedBlueChannels(ref LogPalette.palPalEntry, LogPalette.palNumEntries);
						Result = NativeMethods.CreatePalette(ref LogPalette);
					}
					return Result;
				}
				
				/// <summary>
				/// Copies a palette's entries into ColorTable in RGBQUAD order and returns how many
				/// were copied. The count is capped at ColorTable's length, so a null table yields
				/// zero. A zero handle or a failed query returns zero without touching the table.
				/// </summary>
				internal static int GetPaletteColors(nint Pal, ref uint[] ColorTable) {
					int Result = 0;
					int Capacity;
					// For a palette handle GetObject writes the entry count into the 4-byte
					// buffer, and Result doubles as that buffer.
					if (Pal == 0 || NativeMethods.GetObject(Pal, 4, out Result) == 0 || Result == 0)
						return Result;
					Capacity = ColorTable != null ? ColorTable.Length : 0;
					if (Result > Capacity)
						Result = Capacity;
					NativeMethods.GetPaletteEntries(Pal, 0, (uint)Result, ColorTable);
					SwapRedBlueChannels(ref ColorTable, Result);
					return Result;
				}
				
				/// <summary>
				/// Folds a font record into 16 bits by XOR-ing the low and high halves of Color and
				/// Style with Height, the four Bounds edges and Charset. Different fonts can share
				/// a hash. Example: a colour of 0x00123456 contributes 0x3456 ^ 0x0012 = 0x3444. A
				/// height of -11 contributes 0xFFF5.
				/// </summary>
				internal static ushort ComputeFontHash(ref FontRecord Font) {
					ushort Hash = default(ushort);
					unsafe {
						// Bounds is a field of a struct reached by reference, so it has to be
						// pinned before its address is taken.
						fixed(_SMALL_RECT* Bounds = &Font.Bounds) {
							Hash = (ushort)(Hash ^ (uint)(ushort)Font.Color);
							uint ColorValue = (uint)Font.Color;
							ushort ColorHigh = (ushort)(ColorValue >> 16);
							Hash = (ushort)(Hash ^ (uint)ColorHigh);
							Hash = (ushort)(Hash ^ (uint)(ushort)Font.Height);
							Hash = (ushort)(Hash ^ (uint)(ushort)(*Bounds).Left);
							Hash = (ushort)(Hash ^ (uint)(ushort)(*Bounds).Top);
							Hash = (ushort)(Hash ^ (uint)(ushort)(*Bounds).Right);
							Hash = (ushort)(Hash ^ (uint)(ushort)(*Bounds).Bottom);
							Hash = (ushort)(Hash ^ (uint)Font.Charset);
							Hash = (ushort)(Hash ^ (uint)(ushort)Font.Style);
							uint StyleValue = (uint)Font.Style;
							ushort StyleHigh = (ushort)(StyleValue >> 16);
							Hash = (ushort)(Hash ^ (uint)StyleHigh);
							return Hash;
						}
					}
				}
				
				/// <summary>
				/// Fills BI with the header of Bitmap: a DIB section gives its own header, any other
				/// bitmap its size with the bits per pixel of its planes. A Colors count of 2, up to
				/// 16 or up to 256 asks for 1, 4 or 8 bits per pixel with that many colours. The image
				/// size is filled in when the header has none (rows padded to 32 bits). A handle that
				/// is not a bitmap raises EInvalidGraphic.
				/// </summary>
				internal static void InitializeBitmapInfoHeader(nint Bitmap, ref tagBITMAPINFOHEADER BI, int Colors) {
					tagDIBSECTION DS;
					int Bytes = NativeMethods.GetObject(Bitmap, Marshal.SizeOf(typeof(tagDIBSECTION)), out DS);
					if (Bytes == 0)
						RaiseInvalidGraphicResource();
					// GetObject fills the whole DIBSECTION only for a DIB section. A byte count at
					// least the size of BITMAP plus the header, together with a plausible biSize,
					// means the section's own header can be reused.
					if (Bytes >= Marshal.SizeOf(typeof(tagBITMAP)) + Marshal.SizeOf(typeof(tagBITMAPINFOHEADER)) && DS.dsBmih.biSize >= (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER)))
						BI = DS.dsBmih;
					else {
						BI = default(tagBITMAPINFOHEADER);
						BI.biSize = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
						BI.biWidth = DS.dsBm.bmWidth;
						BI.biHeight = DS.dsBm.bmHeight;
					}
					if (Colors == 2)
						BI.biBitCount = 1;
					else if (Colors >= 3 && Colors <= 16) {
						BI.biBitCount = 4;
						BI.biClrUsed = (uint)Colors;
					} else if (Colors >= 17 && Colors <= 256) {
						BI.biBitCount = 8;
						BI.biClrUsed = (uint)Colors;
					} else
						BI.biBitCount = (ushort)(DS.dsBm.bmBitsPixel * DS.dsBm.bmPlanes);
					BI.biPlanes = 1;
					if (BI.biClrImportant > BI.biClrUsed)
						BI.biClrImportant = BI.biClrUsed;
					// Rows are padded to 32 bits and the height is taken as absolute, so a
					// top-down bitmap sizes the same. Example: 10 pixels at 24 bits gives 32 bytes
					// per row, so 50 rows give 1600 bytes.
					if (BI.biSizeImage == 0)
						BI.biSizeImage = (uint)(BytesPerScanline(BI.biWidth, BI.biBitCount, 32) * System.Math.Abs(BI.biHeight));
				}

				/// <summary>
				/// Whether the first Count bytes of A and B are equal.
				/// </summary>
				internal static bool SameBytes(byte[] A, byte[] B, int Count) {
					// A Count of zero or less returns true.
					for (int i = 0; i < Count; i++) {
						if (A[i] != B[i])
							return false;
					}
					return true;
				}

				/// <summary>
				/// Sizes the buffers needed to read a bitmap as a DIB. The header size counts the
				/// colour table or the bit masks, and the image size comes from biSizeImage as
				/// InitializeBitmapInfoHeader computed it. Usage is passed on as the colour count
				/// for that header.
				/// </summary>
				internal static void ComputeDibHeaderSize(nint Bitmap, ref uint InfoHeaderSize, ref uint ImageSize, int Usage) {
					tagBITMAPINFOHEADER BI = default(tagBITMAPINFOHEADER);
					InitializeBitmapInfoHeader(Bitmap, ref BI, Usage);
					unsafe {
						if (BI.biBitCount > 8) {
							InfoHeaderSize = (uint)sizeof(tagBITMAPINFOHEADER);
							// Above 8 bits per pixel there is no colour table. When either low bit
							// of biCompression is set, three 4-byte masks follow the header, which
							// adds 12 bytes.
							if ((BI.biCompression & 3) != 0)
								InfoHeaderSize += 12;
						}
						else
							if (BI.biClrUsed == 0)
							InfoHeaderSize = (uint)sizeof(tagBITMAPINFOHEADER) + (uint)sizeof(tagRGBQUAD) * ((uint)1 << BI.biBitCount);
						else
							InfoHeaderSize = (uint)sizeof(tagBITMAPINFOHEADER) + (uint)sizeof(tagRGBQUAD) * BI.biClrUsed;
					}
					ImageSize = BI.biSizeImage;
				}
				
				/// <summary>
				/// Passes a colour count of 0, so the sizes follow the bitmap's own depth.
				/// </summary>
				public static void GetDIBSizes(nint Bitmap, ref uint InfoHeaderSize, ref uint ImageSize) {
					ComputeDibHeaderSize(Bitmap, ref InfoHeaderSize, ref ImageSize, 0);
				}
				
				/// <summary>
				/// Reads Bitmap's pixels into Bits in DIB form. BitmapInfo must point to unmanaged
				/// memory at least as large as the header size from ComputeDibHeaderSize, and Bits
				/// must hold the image size. Returns whether GetDIBits succeeded.
				/// </summary>
				internal static bool ReadDibBits(nint Bitmap, nint Palette, nint BitmapInfo, ref byte[] Bits, int Usage) {
					bool Result;
					nint OldPalette, MemDC;
					tagBITMAPINFOHEADER BI = (tagBITMAPINFOHEADER)Marshal.PtrToStructure(BitmapInfo, typeof(tagBITMAPINFOHEADER));
					InitializeBitmapInfoHeader(Bitmap, ref BI, Usage);
					OldPalette = IntPtr.Zero;
					MemDC = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
					try {
						if (Palette != 0) {
							OldPalette = NativeMethods.SelectPalette(MemDC, Palette, (LongBool)0);
							NativeMethods.RealizePalette(MemDC);
						}
						// The completed header is written back into BitmapInfo before GetDIBits,
						// which reads the requested format from that buffer and fills in its
						// colour table.
						Marshal.StructureToPtr((object)BI, BitmapInfo, true);
						// All rows from 0 to biHeight are requested. A given Palette stays
						// selected and realized in the memory DC during the call, so indexed
						// bitmaps map through it.
						Result = NativeMethods.GetDIBits(MemDC, Bitmap, 0, (uint)BI.biHeight, Bits, BitmapInfo, 0) != 0;
					}
					finally {
						if (OldPalette != 0)
							NativeMethods.SelectPalette(MemDC, OldPalette, (LongBool)0);
						NativeMethods.DeleteDC(MemDC);
					}
					return Result;
				}
				
				/// <summary>
				/// Passes a colour count of 0, so the DIB keeps the bitmap's own depth.
				/// </summary>
				public static bool GetDIB(nint Bitmap, nint Palette, nint BitmapInfo, ref byte[] Bits) {
					return ReadDibBits(Bitmap, Palette, BitmapInfo, ref Bits, 0);
				}
				
				/// <summary>
				/// Returns the upper 16 bits of the next four stream bytes read as a uint, then
				/// seeks back four bytes. The stream position is the same after the call as before
				/// it.
				/// </summary>
				internal static ushort PeekUInt16(TStream Stream) {
					int Size = 4;
					ushort Result;
					uint Buffer = default(uint);
					Stream.ReadBuffer(ref Buffer, Size);
					Result = (ushort)(Buffer >> 16);
					Stream.Seek(-Size, TSeekOrigin.soCurrent);
					return Result;
				}
				
				/// <summary>
				/// Creates the registry on first use. The check and assignment take no lock.
				/// </summary>
				internal static Borland.Vcl.GraphicRegistration.GraphicRegistry GetGraphicFormats() {
					if (GraphicFormats == null)
						GraphicFormats = new Borland.Vcl.GraphicRegistration.GraphicRegistry();
					return GraphicFormats;
				}
				
				internal static GraphicsRegistry.ClassRegistry GetStockObjectCache() {
					if (StockObjectCacheInstance == null)
						StockObjectCacheInstance = new GraphicsRegistry.ClassRegistry();
					return StockObjectCacheInstance;
				}
				
				/// <summary>
				/// Walks the memory contexts from last to first with the list locked. It releases
				/// each context it can lock without waiting, and skips any that another thread
				/// holds.
				/// </summary>
				public static void FreeMemoryContexts() {
					int i;
					MemoryContext Info;
					TList List = MemoryContexts.LockList();
					try {
						i = List.Count - 1;
						if (i >= 0) {
							do {
								Info = List[i] as MemoryContext;
								if (Info.TryLock()) {
									try {
										Info.Release();
									}
									finally {
										Info.Unlock();
									}
								}
								i--;
							} while (i != -1);
						}
					}
					finally {
						MemoryContexts.UnlockList();
					}
				}
				
				/// <summary>
				/// Releases every memory context whose bitmap image has handle AHandle. Unlike
				/// FreeMemoryContexts, it does not take each context's own lock. A zero handle does
				/// nothing.
				/// </summary>
				internal static void ReleaseMemoryContext(IntPtr AHandle) {
					if (AHandle != IntPtr.Zero) {
						MemoryContext Info;
						int i;
						TList List = MemoryContexts.LockList();
						try {
							i = List.Count - 1;
							if (i >= 0) {
								do {
									Info = List[i] as MemoryContext;
									if (Info.Bitmap != null && Info.Bitmap.image.Handle == AHandle)
										Info.Release();
									i--;
								} while (i != -1);
							}
						}
						finally {
							MemoryContexts.UnlockList();
						}
					}
				}
				
				/// <summary>
				/// Writes a palette's colours into the colour table of a DIB section of 8 bits per
				/// pixel or fewer. Deeper DIBs, a zero DIB handle or an empty palette are left
				/// unchanged. GetPaletteColors supplies up to 256 entries already in RGBQUAD order.
				/// </summary>
				internal static void ApplyPaletteToDib(nint DIBHandle, nint Pal, tagDIBSECTION DibSection) {
					int Count;
					nint ScreenDC, BitsDC, OldSel;
					uint[] Colors = new uint[256];
					if (DIBHandle != 0 && DibSection.dsBmih.biBitCount <= 8) {
						Count = GetPaletteColors(Pal, ref Colors);
						if (Count != 0) {
							ScreenDC = NativeMethods.GetDC(IntPtr.Zero);
							BitsDC = NativeMethods.CreateCompatibleDC(ScreenDC);
							OldSel = NativeMethods.SelectObject(BitsDC, DIBHandle);
							try {
								// The DIB must be selected into a DC for its colour table to be
								// set. The finally block deselects it and frees both DCs even if
								// the call throws.
								NativeMethods.SetDIBColorTable(BitsDC, 0, (uint)Count, Colors);
							}
							finally {
								NativeMethods.SelectObject(BitsDC, OldSel);
								NativeMethods.DeleteDC(BitsDC);
								NativeMethods.ReleaseDC(IntPtr.Zero, ScreenDC);
							}
						}
					}
				}
				
				/// <summary>
				/// Supplies default bit masks when a DIB's compression has either low bit set and
				/// the first mask is zero. 16-bit DIBs get 5-6-5 masks (0xF800, 0x7E0, 0x1F);
				/// 32-bit DIBs get 0xFF0000, 0xFF00 and 0xFF. Other depths and non-zero masks are
				/// unchanged.
				/// </summary>
				internal static void FillDefaultBitfields(ref tagDIBSECTION DibSection) {
					if ((DibSection.dsBmih.biCompression & 3) != 0 && DibSection.dsBitfields[0] == 0) {
						if (DibSection.dsBmih.biBitCount == 16) {
							DibSection.dsBitfields[0] = 0xF800;
							DibSection.dsBitfields[1] = 0x7E0;
							DibSection.dsBitfields[2] = 0x1F;
						}
						else
							if (DibSection.dsBmih.biBitCount == 32) {
							DibSection.dsBitfields[0] = clWebBlue;
							DibSection.dsBitfields[1] = 0xFF00;
							DibSection.dsBitfields[2] = 0xFF;
						}
					}
				}
				
				/// <summary>
				/// Returns a new palette holding the same entries as Palette. A zero handle, a
				/// failed query or an empty palette returns zero. The caller owns the new handle.
				/// </summary>
				public static nint CopyPalette(nint Palette) {
					nint Result;
					int EntryCount;
					TMaxLogPalette LogPalette = default(TMaxLogPalette);
					LogPalette.__Initialize__();
					Result = IntPtr.Zero;
					if (Palette != 0) {
						EntryCount = 0;
						if (NativeMethods.GetObject(Palette, 4, out EntryCount) != 0 && EntryCount != 0) {
							LogPalette.palVersion = 0x300;
							LogPalette.palNumEntries = (ushort)EntryCount;
							NativeMethods.GetPaletteEntries(Palette, 0, (uint)EntryCount, LogPalette.palPalEntry);
							Result = NativeMethods.CreatePalette(ref LogPalette);
						}
					}
					return Result;
				}
				
				/// <summary>
				/// GraphicFilter and GraphicFileMask make the same BuildFileFilter call and return
				/// different outputs of it.
				/// </summary>
				public static string GraphicFilter([TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef GraphicClass) {
					string Filter = default(string), FileMask = default(string);
					GetGraphicFormats().BuildFileFilter(GraphicClass, ref Filter, ref FileMask);
					return Filter;
				}
				
				/// <summary>
				/// Searches the registered formats from the last to the first for one whose class
				/// name matches GraphicClass's. The last registered match wins, and "" is returned
				/// when none does. GetGraphicFormats runs first so that GraphicFormats is not null
				/// when it is indexed.
				/// </summary>
				public static string GraphicExtension([TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef GraphicClass) {
					int i = GetGraphicFormats().Count - 1;
					string Result = "";
					Borland.Vcl.GraphicRegistration.GraphicEntry Entry;
					while (i >= 0) {
						Entry = GraphicFormats[i] as Borland.Vcl.GraphicRegistration.GraphicEntry;
						if (u.System.CompareStrings(TGraphic.ClassName(Entry.GraphicClass), TGraphic.ClassName(GraphicClass)) == 0) {
							Result = Entry.Extension;
							break;
						}
						i--;
					}
					return Result;
				}
				
				public static string GraphicFileMask([TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef GraphicClass) {
					string Filter = default(string), FileMask = default(string);
					GetGraphicFormats().BuildFileFilter(GraphicClass, ref Filter, ref FileMask);
					return FileMask;
				}
				
				/// <summary>
				/// Must run before InitializeDefaultFont, which scales the font height by
				/// LogPixelsY. Also creates the stock palette from StandardColors.
				/// </summary>
				internal static void InitializeStockHandles() {
					nint ScreenDC = NativeMethods.GetDC(IntPtr.Zero);
					try {
						LogPixelsY = NativeMethods.GetDeviceCaps(ScreenDC, 90);
					}
					finally {
						NativeMethods.ReleaseDC(IntPtr.Zero, ScreenDC);
					}
					StockPaletteHandle = new TResHandleWrapper();
					StockPaletteHandle.Handle = CreateStockPalette(StandardColors);
				}
				
				/// <summary>
				/// Reports the charset of the stock font held in SystemFontHandle by selecting it
				/// into a screen DC and reading its text metrics. It returns DEFAULT_CHARSET when
				/// no DC is available or either call fails. SystemFontHandle must already be set.
				/// </summary>
				public static TFontCharset GetDefFontCharSet() {
					TFontCharset Result = TFontCharset.DEFAULT_CHARSET;
					nint DC = NativeMethods.GetDC(IntPtr.Zero);
					if (DC != 0) {
						tagTEXTMETRIC tm;
						if (NativeMethods.SelectObject(DC, SystemFontHandle) != 0 && (int)NativeMethods.GetTextMetrics(DC, out tm) != 0)
							Result = (TFontCharset)tm.tmCharSet;
						NativeMethods.ReleaseDC(IntPtr.Zero, DC);
					}
					return Result;
				}
				
				/// <summary>
				/// Font data that describes the font Font (height, weight and other styles,
				/// charset, face, pitch) and holds it as its handle. A zero handle, or one that is
				/// not a font, gives a copy of the default font data without a handle.
				/// </summary>
				internal static TFontData NewFontData(IntPtr Font) {
					TFontData Result = DefFontData.Clone();
					tagLOGFONT LogFont;
					if (Font != IntPtr.Zero && NativeMethods.GetObject(Font, Marshal.SizeOf(typeof(tagLOGFONT)), out LogFont) != 0) {
						Result.Height = LogFont.lfHeight;
						Result.Orientation = LogFont.lfOrientation;
						// Style is rebuilt from scratch because the clone may carry the default's
						// styles. A weight of 700 or more counts as bold, and the other flags
						// count only when they equal 1.
						Result.Style = 0;
						if (LogFont.lfWeight >= 700)
							Result.Style |= TFontStyles.fsBold;
						if (LogFont.lfItalic == 1)
							Result.Style |= TFontStyles.fsItalic;
						if (LogFont.lfUnderline == 1)
							Result.Style |= TFontStyles.fsUnderline;
						if (LogFont.lfStrikeOut == 1)
							Result.Style |= TFontStyles.fsStrikeOut;
						Result.Charset = (TFontCharset) LogFont.lfCharSet;
						Result.Name = LogFont.lfFaceName;
						// Only the low four bits of lfPitchAndFamily hold the pitch; the family
						// bits above are ignored.
						switch (LogFont.lfPitchAndFamily & 0xF) {
							case 2: // VARIABLE_PITCH
								Result.Pitch = TFontPitch.fpVariable;
								break;
							case 1: // FIXED_PITCH
								Result.Pitch = TFontPitch.fpFixed;
								break;
							default:
								Result.Pitch = TFontPitch.fpDefault;
								break;
						}
						Result.FontHandle = Font;
					}
					return Result;
				}

				/// <summary>
				/// Asserts read access to the font-substitutes registry key so that callers without
				/// that permission can still build the default font.
				/// </summary>
				[RegistryPermission(SecurityAction.Assert, Read = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes\\")]
				internal static void InitializeDefaultFont() {
					DefFontData = new TFontData();
					DefFontData.Pitch = TFontPitch.fpDefault;
					DefFontData.Charset = TFontCharset.DEFAULT_CHARSET;
					Microsoft.Win32.RegistryKey Reg;
					string FontName = default(string);
					// On platform id 1 with a default charset of 128 (SHIFTJIS_CHARSET in
					// CharsetIdentMap), the vertical Gothic face is chosen first.
					if (SysUtils.Win32Platform == 1) {
						if (GetDefFontCharSet() == (TFontCharset)128)
							FontName = "@MS Gothic";
					}
					// Whenever the key opens, its "MS Shell Dlg" value replaces any name chosen
					// above. A missing value makes FontName null.
					Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes\\", false);
					if (Reg != null)
						FontName = Reg.GetValue("MS Shell Dlg") as string;
					// An empty name falls back to Tahoma.
					if (u.System.CompareStrings(FontName, "") != 0)
						DefFontData.Name = FontName;
					else
						DefFontData.Name = "Tahoma";
					// The height is the negative of 8 scaled by LogPixelsY / 72, rounded by
					// MulDiv. At 96 pixels per inch, 768 / 72 = 10.67 rounds to 11, giving -11.
					DefFontData.Height = -NativeMethods.MulDiv(8, LogPixelsY, 72);
					DefFontData.Orientation = 0;
				}
				
				/// <summary>
				/// Returns the cached pattern bitmap for a pair of colours, or null before
				/// InitializeGraphics has created the cache. Both colours pass through ColorToRGB
				/// first, so system colours are keyed by their current RGB.
				/// </summary>
				public static TBitmap AllocPatternBitmap(TColor BkColor, TColor FgColor) {
					TBitmap Result;
					if (PatternBitmapFactoryInstance != null)
						Result = PatternBitmapFactoryInstance.GetOrCreateEntry((uint)ColorToRGB(BkColor), (uint)ColorToRGB(FgColor)).Bitmap;
					else
						Result = null;
					return Result;
				}
				
				/// <summary>
				/// Builds all shared state in a fixed order. The stock handles come first because
				/// they set LogPixelsY, and SystemFontHandle is set before InitializeDefaultFont
				/// reads it. Every shared field is assigned a fresh object, so a second call
				/// replaces the caches and lists the first call created.
				/// </summary>
				public static void InitializeGraphics() {
					InitializeStockHandles();
					SyncRoot = new object();
					BlackPenHandle = NativeMethods.GetStockObject(7);
					NullBrushHandle = NativeMethods.GetStockObject(5);
					SystemFontHandle = NativeMethods.GetStockObject(13);
					ArrowCursorHandle = NativeMethods.LoadCursor(IntPtr.Zero, 32512);
					// Both prerequisites are in place here: LogPixelsY from InitializeStockHandles
					// and SystemFontHandle from the line above.
					InitializeDefaultFont();
					PendingHandleList = new HandleStore.ResourceCache();
					PrimaryHandleList = new HandleStore.ResourceCache();
					SecondaryHandleList = new HandleStore.ResourceCache();
					PatternBitmapFactoryInstance = new CheckerboardCaching.CheckerboardCache();
					MemoryContexts = new TThreadList();
					ActiveCanvases = new TThreadList();
					// Registers the ident converters with Classes so that TColor and TFontCharset
					// values can be read and written by name, using the same tables as
					// ColorToIdent and CharsetToIdent.
					Classes.RegisterIntegerConsts(typeof(TColor), new TIdentToInt(IdentToColor), new TIntToIdent(ColorToIdent));
					Classes.RegisterIntegerConsts(typeof(TFontCharset), new TIdentToInt(IdentToCharset), new TIntToIdent(CharsetToIdent));
				}
		}
}
