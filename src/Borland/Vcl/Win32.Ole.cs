using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// COM and OLE records of the ActiveX, ObjIdl, OleCtl and UrlMon units, laid out as the
	// Win32 API declares them (objidl.h, oaidl.h, ocidl.h, urlmon.h).

	[StructLayout(LayoutKind.Sequential)]
	public struct tagFORMATETC
	{
		public ushort cfFormat;
		public nint ptd;
		public uint dwAspect;
		public int lindex;
		public uint tymed;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagSTGMEDIUM
	{
		public uint tymed;
		public nint unionmember;
		public nint pUnkForRelease;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagSTATSTG
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwcsName;
		public int dwType;
		public long cbSize;
		public _FILETIME mtime;
		public _FILETIME ctime;
		public _FILETIME atime;
		public int grfMode;
		public int grfLocksSupported;
		public Guid clsid;
		public int grfStateBits;
		public int reserved;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagEXCEPINFO
	{
		public ushort wCode;
		public ushort wReserved;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSource;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrDescription;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrHelpFile;
		public int dwHelpContext;
		public nint pvReserved;
		public nint pfnDeferredFillIn;
		public int scode;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagDISPPARAMS
	{
		public nint rgvarg;
		public nint rgdispidNamedArgs;
		public int cArgs;
		public int cNamedArgs;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagRPCOLEMESSAGE
	{
		public nint reserved1;
		public uint dataRepresentation;
		public nint Buffer;
		public uint cbBuffer;
		public uint iMethod;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public nint[] reserved2;
		public uint rpcFlags;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagBIND_OPTS
	{
		public uint cbStruct;
		public uint grfFlags;
		public uint grfMode;
		public uint dwTickCountDeadline;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMULTI_QI
	{
		public nint IID;
		[MarshalAs(UnmanagedType.IUnknown)]
		public object Itf;
		public int hr;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _COSERVERINFO
	{
		public uint dwReserved1;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwszName;
		public nint pAuthInfo;
		public uint dwReserved2;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagDVTARGETDEVICE
	{
		public uint tdSize;
		public ushort tdDriverNameOffset;
		public ushort tdDeviceNameOffset;
		public ushort tdPortNameOffset;
		public ushort tdExtDevmodeOffset;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public byte[] tdData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagOleMenuGroupWidths
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public int[] width;
	}

	/// <summary>OLEINPLACEFRAMEINFO.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagOIFI
	{
		public uint cb;
		public int fMDIApp;
		public nint hwndFrame;
		public nint haccel;
		public uint cAccelEntries;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagLICINFO
	{
		public int cbLicInfo;
		public int fRuntimeKeyAvail;
		public int fLicVerified;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagCATEGORYINFO
	{
		public Guid catid;
		public uint lcid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szDescription;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagCALPOLESTR
	{
		public uint cElems;
		public nint pElems;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagCADWORD
	{
		public uint cElems;
		public nint pElems;
	}

	/// <summary>BINDPTR: a union of one pointer (FUNCDESC*, VARDESC* or ITypeComp*).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagBINDPTR
	{
		public nint lpfuncdesc;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagPROPPAGEINFO
	{
		public uint cb;
		public nint pszTitle;
		public TSize size;
		public nint pszDocString;
		public nint pszHelpFile;
		public uint dwHelpContext;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagPAGESET
	{
		public uint cbStruct;
		public int fOddPages;
		public int fEvenPages;
		public uint cPageRange;
		public int nFromPage;
		public int nToPage;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _tagPROTOCOLDATA
	{
		public uint grfFlags;
		public uint dwState;
		public nint pData;
		public uint cbData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _tagBINDINFO
	{
		public uint cbSize;
		public nint szExtraInfo;
		public tagSTGMEDIUM stgmedData;
		public uint grfBindInfoF;
		public uint dwBindVerb;
		public nint szCustomVerb;
		public uint cbstgmedData;
		public uint dwOptions;
		public uint dwOptionsFlags;
		public uint dwCodePage;
		public _SECURITY_ATTRIBUTES securityAttributes;
		public Guid iid;
		public nint pUnk;
		public uint dwReserved;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _tagSOFTDISTINFO
	{
		public uint cbSize;
		public uint dwFlags;
		public uint dwAdState;
		public nint szTitle;
		public nint szAbstract;
		public nint szHREF;
		public uint dwInstalledVersionMS;
		public uint dwInstalledVersionLS;
		public uint dwUpdateVersionMS;
		public uint dwUpdateVersionLS;
		public uint dwAdvertisedVersionMS;
		public uint dwAdvertisedVersionLS;
		public uint dwReserved;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _tagCODEBASEHOLD
	{
		public uint cbSize;
		public nint szDistUnit;
		public nint szCodeBase;
		public uint dwVersionMS;
		public uint dwVersionLS;
		public uint dwStyle;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _ZONEATTRIBUTES
	{
		public uint cbSize;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
		public string szDescription;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szIconPath;
		public uint dwTemplateMinLevel;
		public uint dwTemplateRecommended;
		public uint dwTemplateCurrentLevel;
		public uint dwFlags;
	}

	/// <summary>XACTOPT (transact.h): the timeout and the ANSI description of a transaction.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct XACTOPT
	{
		public uint ulTimeout;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
		public byte[] szDescription;
	}

	/// <summary>SHCOLUMNID (shobjidl.h): a property set and the property in it.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SHCOLUMNID
	{
		public Guid fmtid;
		public uint pid;
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct ULARGE_INTEGER
	{
		[FieldOffset(0)]
		public uint LowPart;
		[FieldOffset(4)]
		public uint HighPart;
		[FieldOffset(0)]
		public ulong QuadPart;
	}
}
