using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// GDI records of the Windows unit, laid out as the Win32 API declares them (wingdi.h).
	// The neutral names use CharSet.Auto like the DllImports that take them; the A and W
	// forms are the ANSI and Unicode layouts.

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagLOGFONT
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct tagLOGFONTA
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagLOGFONTW
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagENUMLOGFONTEX
	{
		public tagLOGFONT elfLogFont;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string elfFullName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string elfStyle;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string elfScript;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct tagENUMLOGFONTEXA
	{
		public tagLOGFONTA elfLogFont;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string elfFullName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string elfStyle;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string elfScript;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagENUMLOGFONTEXW
	{
		public tagLOGFONTW elfLogFont;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string elfFullName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string elfStyle;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string elfScript;
	}

	/// <summary>Design vector of a multiple-master font (DESIGNVECTOR).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagDESIGNVECTOR
	{
		public uint dvReserved;
		public uint dvNumAxes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] dvValues;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagENUMLOGFONTEXDV
	{
		public tagENUMLOGFONTEX elfEnumLogfontEx;
		public tagDESIGNVECTOR elfDesignVector;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct tagENUMLOGFONTEXDVA
	{
		public tagENUMLOGFONTEXA elfEnumLogfontEx;
		public tagDESIGNVECTOR elfDesignVector;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagENUMLOGFONTEXDVW
	{
		public tagENUMLOGFONTEXW elfEnumLogfontEx;
		public tagDESIGNVECTOR elfDesignVector;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagTEXTMETRIC
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public char tmFirstChar;
		public char tmLastChar;
		public char tmDefaultChar;
		public char tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagTEXTMETRICW
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public char tmFirstChar;
		public char tmLastChar;
		public char tmDefaultChar;
		public char tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagNEWTEXTMETRIC
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public char tmFirstChar;
		public char tmLastChar;
		public char tmDefaultChar;
		public char tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
		public uint ntmFlags;
		public uint ntmSizeEM;
		public uint ntmCellHeight;
		public uint ntmAvgWidth;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct tagNEWTEXTMETRICA
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public byte tmFirstChar;
		public byte tmLastChar;
		public byte tmDefaultChar;
		public byte tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
		public uint ntmFlags;
		public uint ntmSizeEM;
		public uint ntmCellHeight;
		public uint ntmAvgWidth;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagNEWTEXTMETRICW
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public char tmFirstChar;
		public char tmLastChar;
		public char tmDefaultChar;
		public char tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
		public uint ntmFlags;
		public uint ntmSizeEM;
		public uint ntmCellHeight;
		public uint ntmAvgWidth;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagLOGBRUSH
	{
		public uint lbStyle;
		public uint lbColor;
		public nint lbHatch;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagLOGPEN
	{
		public uint lopnStyle;
		public TPoint lopnWidth;
		public uint lopnColor;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagRGBQUAD
	{
		public byte rgbBlue;
		public byte rgbGreen;
		public byte rgbRed;
		public byte rgbReserved;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagBITMAPINFOHEADER
	{
		public uint biSize;
		public int biWidth;
		public int biHeight;
		public ushort biPlanes;
		public ushort biBitCount;
		public uint biCompression;
		public uint biSizeImage;
		public int biXPelsPerMeter;
		public int biYPelsPerMeter;
		public uint biClrUsed;
		public uint biClrImportant;
	}

	/// <summary>
	/// BITMAPINFO with room for a full 256-entry colour table; each entry is an RGBQUAD packed
	/// in a uint (blue in the low byte).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagBITMAPINFO
	{
		public tagBITMAPINFOHEADER bmiHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public uint[] bmiColors;

		public void __Initialize__()
		{
			bmiColors = new uint[256];
		}
	}

	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct tagBITMAPFILEHEADER
	{
		public ushort bfType;
		public uint bfSize;
		public ushort bfReserved1;
		public ushort bfReserved2;
		public uint bfOffBits;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagBITMAP
	{
		public int bmType;
		public int bmWidth;
		public int bmHeight;
		public int bmWidthBytes;
		public ushort bmPlanes;
		public ushort bmBitsPixel;
		public nint bmBits;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagDIBSECTION
	{
		public tagBITMAP dsBm;
		public tagBITMAPINFOHEADER dsBmih;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dsBitfields;
		public nint dshSection;
		public uint dsOffset;

		public void __Initialize__()
		{
			dsBitfields = new uint[3];
		}
	}

	/// <summary>LOGPALETTE with room for 256 entries.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagLOGPALETTE
	{
		public ushort palVersion;
		public ushort palNumEntries;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public tagPALETTEENTRY[] palPalEntry;

		public void __Initialize__()
		{
			palPalEntry = new tagPALETTEENTRY[256];
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMETARECORD
	{
		public uint rdSize;
		public ushort rdFunction;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public ushort[] rdParm;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMETAFILEPICT
	{
		public int mm;
		public int xExt;
		public int yExt;
		public nint hMF;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagENHMETARECORD
	{
		public uint iType;
		public uint nSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public uint[] dParm;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagENHMETAHEADER
	{
		public uint iType;
		public uint nSize;
		public TRect rclBounds;
		public TRect rclFrame;
		public uint dSignature;
		public uint nVersion;
		public uint nBytes;
		public uint nRecords;
		public ushort nHandles;
		public ushort sReserved;
		public uint nDescription;
		public uint offDescription;
		public uint nPalEntries;
		public TSize szlDevice;
		public TSize szlMillimeters;
		public uint cbPixelFormat;
		public uint offPixelFormat;
		public uint bOpenGL;
		public TSize szlMicrometers;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _TRIVERTEX
	{
		public int x;
		public int y;
		public ushort Red;
		public ushort Green;
		public ushort Blue;
		public ushort Alpha;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _GRADIENT_RECT
	{
		public uint UpperLeft;
		public uint LowerRight;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagPAINTSTRUCT
	{
		public nint hdc;
		public int fErase;
		public TRect rcPaint;
		public int fRestore;
		public int fIncUpdate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] rgbReserved;

		/// <summary>Gives rgbReserved its fixed 32 bytes, as the marshaller needs.</summary>
		public void __Initialize__()
		{
			rgbReserved = new byte[32];
		}
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DOCINFO
	{
		public int cbSize;
		public string lpszDocName;
		public string lpszOutput;
		public string lpszDatatype;
		public uint fwType;
	}

	/// <summary>DEVMODE (printer form of the unions).</summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _devicemode
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string dmDeviceName;
		public ushort dmSpecVersion;
		public ushort dmDriverVersion;
		public ushort dmSize;
		public ushort dmDriverExtra;
		public uint dmFields;
		public short dmOrientation;
		public short dmPaperSize;
		public short dmPaperLength;
		public short dmPaperWidth;
		public short dmScale;
		public short dmCopies;
		public short dmDefaultSource;
		public short dmPrintQuality;
		public short dmColor;
		public short dmDuplex;
		public short dmYResolution;
		public short dmTTOption;
		public short dmCollate;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string dmFormName;
		public ushort dmLogPixels;
		public uint dmBitsPerPel;
		public uint dmPelsWidth;
		public uint dmPelsHeight;
		public uint dmDisplayFlags;
		public uint dmDisplayFrequency;
		public uint dmICMMethod;
		public uint dmICMIntent;
		public uint dmMediaType;
		public uint dmDitherType;
		public uint dmReserved1;
		public uint dmReserved2;
		public uint dmPanningWidth;
		public uint dmPanningHeight;
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// LOGPALETTE with room for all 256 entries; each entry is a PALETTEENTRY packed in a uint
	/// (red in the low byte).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TMaxLogPalette
	{
		public ushort palVersion;
		public ushort palNumEntries;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public uint[] palPalEntry;

		public void __Initialize__()
		{
			palPalEntry = new uint[256];
		}
	}
}
