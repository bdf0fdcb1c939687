using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// Common dialog records of the CommDlg unit, laid out as the Win32 API declares them
	// (commdlg.h). Buffers the dialog writes into are IntPtr; hooks are TFNCommDlgHook.

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagOFN
	{
		public uint lStructSize;
		public nint hWndOwner;
		public nint hInstance;
		public string lpstrFilter;
		public nint lpstrCustomFilter;
		public uint nMaxCustFilter;
		public uint nFilterIndex;
		public nint lpstrFile;
		public uint nMaxFile;
		public nint lpstrFileTitle;
		public uint nMaxFileTitle;
		public string lpstrInitialDir;
		public string lpstrTitle;
		public uint Flags;
		public ushort nFileOffset;
		public ushort nFileExtension;
		public string lpstrDefExt;
		public nint lCustData;
		public TFNCommDlgHook lpfnHook;
		public string lpTemplateName;
		public nint pvReserved;
		public uint dwReserved;
		public uint FlagsEx;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _OFNOTIFY
	{
		public tagNMHDR hdr;
		public nint lpOFN;
		public nint pszFile;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _OFNOTIFYEX
	{
		public tagNMHDR hdr;
		public nint lpOFN;
		public nint psf;
		public nint pidl;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagCHOOSECOLOR
	{
		public uint lStructSize;
		public nint hWndOwner;
		public nint hInstance;
		public uint rgbResult;
		public nint lpCustColors;
		public uint Flags;
		public nint lCustData;
		public TFNCommDlgHook lpfnHook;
		public string lpTemplateName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagCHOOSEFONT
	{
		public uint lStructSize;
		public nint hWndOwner;
		public nint hDC;
		public nint lpLogFont;
		public int iPointSize;
		public uint Flags;
		public uint rgbColors;
		public nint lCustData;
		public TFNCommDlgHook lpfnHook;
		public string lpTemplateName;
		public nint hInstance;
		public nint lpszStyle;
		public ushort nFontType;
		public int nSizeMin;
		public int nSizeMax;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagPD
	{
		public uint lStructSize;
		public nint hWndOwner;
		public nint hDevMode;
		public nint hDevNames;
		public nint hDC;
		public uint Flags;
		public ushort nFromPage;
		public ushort nToPage;
		public ushort nMinPage;
		public ushort nMaxPage;
		public ushort nCopies;
		public nint hInstance;
		public nint lCustData;
		public TFNCommDlgHook lpfnPrintHook;
		public TFNCommDlgHook lpfnSetupHook;
		public string lpPrintTemplateName;
		public string lpSetupTemplateName;
		public nint hPrintTemplate;
		public nint hSetupTemplate;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagPSD
	{
		public uint lStructSize;
		public nint hwndOwner;
		public nint hDevMode;
		public nint hDevNames;
		public uint Flags;
		public TPoint ptPaperSize;
		public TRect rtMinMargin;
		public TRect rtMargin;
		public nint hInstance;
		public nint lCustData;
		public TFNCommDlgHook lpfnPageSetupHook;
		public TFNCommDlgHook lpfnPagePaintHook;
		public string lpPageSetupTemplateName;
		public nint hPageSetupTemplate;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagDEVNAMES
	{
		public ushort wDriverOffset;
		public ushort wDeviceOffset;
		public ushort wOutputOffset;
		public ushort wDefault;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagFINDREPLACE
	{
		public uint lStructSize;
		public nint hWndOwner;
		public nint hInstance;
		public uint Flags;
		public nint lpstrFindWhat;
		public nint lpstrReplaceWith;
		public ushort wFindWhatLen;
		public ushort wReplaceWithLen;
		public nint lCustData;
		public TFNCommDlgHook lpfnHook;
		public string lpTemplateName;
	}

	/// <summary>COMDLG_FILTERSPEC of the Vista file dialogs (shobjidl.h).</summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _COMDLG_FILTERSPEC
	{
		/// <summary>The filter's display name: a wide string the caller keeps alive.</summary>
		public nint pszName;
		/// <summary>The filter's pattern(s), such as *.txt: a wide string the caller keeps alive.</summary>
		public nint pszSpec;
	}
}
