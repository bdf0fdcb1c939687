using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// Shell records of the ShlObj and ShellAPI units, laid out as the Win32 API declares them
	// (shlobj.h, shellapi.h, shtypes.h).

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _browseinfo
	{
		public nint hwndOwner;
		public nint pidlRoot;
		public nint pszDisplayName;
		public string lpszTitle;
		public uint ulFlags;
		public BFFCALLBACK lpfn;
		public nint lParam;
		public int iImage;
	}

	/// <summary>ITEMIDLIST: the first SHITEMID's size; the rest follows in native memory.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _ITEMIDLIST
	{
		public ushort cb;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public byte[] abID;
	}

	/// <summary>STRRET; the union of pOleStr, uOffset and cStr is kept as its raw 260 bytes.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _STRRET
	{
		public uint uType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
		public byte[] cStr;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _SHELLDETAILS
	{
		public int fmt;
		public int cxChar;
		public _STRRET str;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _SHELLEXECUTEINFO
	{
		public uint cbSize;
		public uint fMask;
		public nint Wnd;
		public string lpVerb;
		public string lpFile;
		public string lpParameters;
		public string lpDirectory;
		public int nShow;
		public nint hInstApp;
		public nint lpIDList;
		public string lpClass;
		public nint hkeyClass;
		public uint dwHotKey;
		public nint hIcon;
		public nint hProcess;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _SHELLEXECUTEINFOW
	{
		public uint cbSize;
		public uint fMask;
		public nint Wnd;
		public string lpVerb;
		public string lpFile;
		public string lpParameters;
		public string lpDirectory;
		public int nShow;
		public nint hInstApp;
		public nint lpIDList;
		public string lpClass;
		public nint hkeyClass;
		public uint dwHotKey;
		public nint hIcon;
		public nint hProcess;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct FOLDERSETTINGS
	{
		public uint ViewMode;
		public uint fFlags;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _SV2CVW2_PARAMS
	{
		public uint cbSize;
		public nint psvPrev;
		public nint pfs;
		public nint psbOwner;
		public nint prcView;
		public nint pvid;
		public nint hwndView;
	}

	/// <summary>PROPERTYKEY (propsys.h).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _tagpropertykey
	{
		public Guid fmtid;
		public uint pid;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _UNIVERSAL_NAME_INFO
	{
		public string lpUniversalName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _STARTUPINFO
	{
		public uint cb;
		public string lpReserved;
		public string lpDesktop;
		public string lpTitle;
		public uint dwX;
		public uint dwY;
		public uint dwXSize;
		public uint dwYSize;
		public uint dwXCountChars;
		public uint dwYCountChars;
		public uint dwFillAttribute;
		public uint dwFlags;
		public ushort wShowWindow;
		public ushort cbReserved2;
		public nint lpReserved2;
		public nint hStdInput;
		public nint hStdOutput;
		public nint hStdError;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _SMALL_RECT
	{
		public short Left;
		public short Top;
		public short Right;
		public short Bottom;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _EXCEPTION_POINTERS
	{
		public nint ExceptionRecord;
		public nint ContextRecord;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagCHARSETINFO
	{
		public uint ciCharset;
		public uint ciACP;
		public tagFONTSIGNATURE fs;

		public void __Initialize__()
		{
			fs.__Initialize__();
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagFONTSIGNATURE
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public uint[] fsUsb;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public uint[] fsCsb;

		public void __Initialize__()
		{
			fsUsb = new uint[4];
			fsCsb = new uint[2];
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagVS_FIXEDFILEINFO
	{
		public uint dwSignature;
		public uint dwStrucVersion;
		public uint dwFileVersionMS;
		public uint dwFileVersionLS;
		public uint dwProductVersionMS;
		public uint dwProductVersionLS;
		public uint dwFileFlagsMask;
		public uint dwFileFlags;
		public uint dwFileOS;
		public uint dwFileType;
		public uint dwFileSubtype;
		public uint dwFileDateMS;
		public uint dwFileDateLS;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct tagTEXTMETRICA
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
	}
}
