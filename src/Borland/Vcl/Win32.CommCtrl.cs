using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// Notification records of the CommCtrl unit, laid out as the Win32 API declares them
	// (commctrl.h).

	[StructLayout(LayoutKind.Sequential)]
	public struct tagNMHDR
	{
		public nint hwndFrom;
		public nint idFrom;
		public int code;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagNMSELCHANGE
	{
		public tagNMHDR nmhdr;
		public _SYSTEMTIME stSelStart;
		public _SYSTEMTIME stSelEnd;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagNMDAYSTATE
	{
		public tagNMHDR nmhdr;
		public _SYSTEMTIME stStart;
		public int cDayState;
		public nint prgDayState;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagNMHEADER
	{
		public tagNMHDR hdr;
		public int iItem;
		public int iButton;
		public nint pitem;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagNMDATETIMECHANGE
	{
		public tagNMHDR nmhdr;
		public uint dwFlags;
		public _SYSTEMTIME st;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagNMDATETIMESTRING
	{
		public tagNMHDR nmhdr;
		public nint pszUserString;
		public _SYSTEMTIME st;
		public uint dwFlags;
	}

	/// <summary>NMCUSTOMDRAW.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tagNMCUSTOMDRAWINFO
	{
		public tagNMHDR hdr;
		public uint dwDrawStage;
		public nint hdc;
		public TRect rc;
		public nint dwItemSpec;
		public uint uItemState;
		public nint lItemlParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _NM_UPDOWN
	{
		public tagNMHDR hdr;
		public int iPos;
		public int iDelta;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _IMAGEINFO
	{
		public nint hbmImage;
		public nint hbmMask;
		public int Unused1;
		public int Unused2;
		public TRect rcImage;
	}
}
namespace Borland.Vcl
{
	/// <summary>NMPGCALCSIZE: the pager asks for the size of its contained window.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NMPGCALCSIZE
	{
		public tagNMHDR hdr;
		public uint dwFlag;
		public int iWidth;
		public int iHeight;
	}

	/// <summary>NMPGSCROLL: the pager is about to scroll its contained window (packed to 1).</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct NMPGSCROLL
	{
		public tagNMHDR hdr;
		public ushort fwKeys;
		public TRect rcParent;
		public int iDir;
		public int iXpos;
		public int iYpos;
		public int iScroll;
	}

	/// <summary>TASKDIALOG_BUTTON: a custom button of a task dialog (packed to 1).</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TASKDIALOG_BUTTON
	{
		public int nButtonID;
		public nint pszButtonText;
	}
}
