using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// Window-manager records of the Windows and Messages units, laid out as the Win32 API
	// declares them (winuser.h).

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMSG
	{
		public nint hwnd;
		public uint message;
		public nint wParam;
		public nint lParam;
		public uint time;
		public TPoint pt;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagWNDCLASS
	{
		public uint style;
		public TFNWndProc lpfnWndProc;
		public int cbClsExtra;
		public int cbWndExtra;
		public nint hInstance;
		public nint hIcon;
		public nint hCursor;
		public nint hbrBackground;
		public string lpszMenuName;
		public string lpszClassName;
	}

	/// <summary>
	/// WNDCLASS with every pointer kept as a raw value (the window procedure and both names),
	/// as the create parameters of a control carry it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TWndClassInfo
	{
		public uint style;
		public nint lpfnWndProc;
		public int cbClsExtra;
		public int cbWndExtra;
		public nint hInstance;
		public nint hIcon;
		public nint hCursor;
		public nint hbrBackground;
		public nint lpszMenuName;
		public nint lpszClassName;
	}

	/// <summary>What a windowed control passes to CreateWindowEx, filled by its CreateParams.</summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public struct TCreateParams
	{
		public string Caption;
		public uint Style;
		public uint ExStyle;
		public int X;
		public int Y;
		public int Width;
		public int Height;
		public nint WndParent;
		public nint Param;
		public TWndClassInfo WindowClass;
		public string WinClassName;
		public TFNWndProc WndProc;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagWINDOWPOS
	{
		public nint hwnd;
		public nint hwndInsertAfter;
		public int x;
		public int y;
		public int cx;
		public int cy;
		public uint flags;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagWINDOWPLACEMENT
	{
		public uint length;
		public uint flags;
		public uint showCmd;
		public TPoint ptMinPosition;
		public TPoint ptMaxPosition;
		public TRect rcNormalPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagNCCALCSIZE_PARAMS
	{
		public TRect rgrc0;
		public TRect rgrc1;
		public TRect rgrc2;
		public nint lppos;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagCREATESTRUCT
	{
		public nint lpCreateParams;
		public nint hInstance;
		public nint hMenu;
		public nint hwndParent;
		public int cy;
		public int cx;
		public int y;
		public int x;
		public int style;
		public string lpszName;
		public string lpszClass;
		public uint dwExStyle;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagMDICREATESTRUCT
	{
		public string szClass;
		public string szTitle;
		public nint hOwner;
		public int x;
		public int y;
		public int cx;
		public int cy;
		public uint style;
		public nint lParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagCLIENTCREATESTRUCT
	{
		public nint hWindowMenu;
		public uint idFirstChild;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagCOPYDATASTRUCT
	{
		public nint dwData;
		public uint cbData;
		public nint lpData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagDRAWITEMSTRUCT
	{
		public uint CtlType;
		public uint CtlID;
		public uint itemID;
		public uint itemAction;
		public uint itemState;
		public nint hwndItem;
		public nint hDC;
		public TRect rcItem;
		public nint itemData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMEASUREITEMSTRUCT
	{
		public uint CtlType;
		public uint CtlID;
		public uint itemID;
		public uint itemWidth;
		public uint itemHeight;
		public nint itemData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagDELETEITEMSTRUCT
	{
		public uint CtlType;
		public uint CtlID;
		public uint itemID;
		public nint hwndItem;
		public nint itemData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagCOMPAREITEMSTRUCT
	{
		public uint CtlType;
		public uint CtlID;
		public nint hwndItem;
		public uint itemID1;
		public nint itemData1;
		public uint itemID2;
		public nint itemData2;
		public uint dwLocaleId;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagHELPINFO
	{
		public uint cbSize;
		public int iContextType;
		public int iCtrlId;
		public nint hItemHandle;
		public nint dwContextId;
		public TPoint MousePos;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMONITORINFO
	{
		public uint cbSize;
		public TRect rcMonitor;
		public TRect rcWork;
		public uint dwFlags;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagNONCLIENTMETRICS
	{
		public uint cbSize;
		public int iBorderWidth;
		public int iScrollWidth;
		public int iScrollHeight;
		public int iCaptionWidth;
		public int iCaptionHeight;
		public tagLOGFONT lfCaptionFont;
		public int iSmCaptionWidth;
		public int iSmCaptionHeight;
		public tagLOGFONT lfSmCaptionFont;
		public int iMenuWidth;
		public int iMenuHeight;
		public tagLOGFONT lfMenuFont;
		public tagLOGFONT lfStatusFont;
		public tagLOGFONT lfMessageFont;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagTRACKMOUSEEVENT
	{
		public uint cbSize;
		public uint dwFlags;
		public nint hwndTrack;
		public uint dwHoverTime;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMOUSEINPUT
	{
		public int dx;
		public int dy;
		public uint mouseData;
		public uint dwFlags;
		public uint time;
		public nint dwExtraInfo;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagKEYBDINPUT
	{
		public ushort wVk;
		public ushort wScan;
		public uint dwFlags;
		public uint time;
		public nint dwExtraInfo;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagHARDWAREINPUT
	{
		public uint uMsg;
		public ushort wParamL;
		public ushort wParamH;
	}

	/// <summary>Frame extension of the desktop window manager (MARGINS, uxtheme.h).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _MARGINS
	{
		public int cxLeftWidth;
		public int cxRightWidth;
		public int cyTopHeight;
		public int cyBottomHeight;
	}

	/// <summary>NOTIFYICONDATA (shellapi.h, version 5 layout).</summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _NOTIFYICONDATA
	{
		public uint cbSize;
		public nint Wnd;
		public uint uID;
		public uint uFlags;
		public uint uCallbackMessage;
		public nint hIcon;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szTip;
		public uint dwState;
		public uint dwStateMask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string szInfo;
		public uint uTimeout;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string szInfoTitle;
		public uint dwInfoFlags;
	}
}
