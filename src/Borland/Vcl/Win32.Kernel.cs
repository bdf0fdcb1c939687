using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// Kernel records of the Windows unit, laid out as the Win32 API declares them
	// (winbase.h, winnt.h).

	[StructLayout(LayoutKind.Sequential)]
	public struct _FILETIME
	{
		public uint dwLowDateTime;
		public uint dwHighDateTime;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _SYSTEMTIME
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wDayOfWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _RTL_CRITICAL_SECTION
	{
		public nint DebugInfo;
		public int LockCount;
		public int RecursionCount;
		public nint OwningThread;
		public nint LockSemaphore;
		public nint SpinCount;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _WIN32_FIND_DATA
	{
		public uint dwFileAttributes;
		public _FILETIME ftCreationTime;
		public _FILETIME ftLastAccessTime;
		public _FILETIME ftLastWriteTime;
		public uint nFileSizeHigh;
		public uint nFileSizeLow;
		public uint dwReserved0;
		public uint dwReserved1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string cFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string cAlternateFileName;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _SECURITY_ATTRIBUTES
	{
		public uint nLength;
		public nint lpSecurityDescriptor;
		public int bInheritHandle;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _OVERLAPPED
	{
		public nint Internal;
		public nint InternalHigh;
		public uint Offset;
		public uint OffsetHigh;
		public nint hEvent;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _OSVERSIONINFO
	{
		public uint dwOSVersionInfoSize;
		public uint dwMajorVersion;
		public uint dwMinorVersion;
		public uint dwBuildNumber;
		public uint dwPlatformId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szCSDVersion;
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct _LARGE_INTEGER
	{
		[FieldOffset(0)]
		public uint LowPart;
		[FieldOffset(4)]
		public int HighPart;
		[FieldOffset(0)]
		public long QuadPart;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _cpinfo
	{
		public uint MaxCharSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] DefaultChar;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public byte[] LeadByte;
	}

	/// <summary>DCB; the bit fields of the native record are packed in Flags.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _DCB
	{
		public uint DCBlength;
		public uint BaudRate;
		public uint Flags;
		public ushort wReserved;
		public ushort XonLim;
		public ushort XoffLim;
		public byte ByteSize;
		public byte Parity;
		public byte StopBits;
		public sbyte XonChar;
		public sbyte XoffChar;
		public sbyte ErrorChar;
		public sbyte EofChar;
		public sbyte EvtChar;
		public ushort wReserved1;
	}

	/// <summary>COMSTAT; the bit fields of the native record are packed in Flags.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _COMSTAT
	{
		public uint Flags;
		public uint cbInQue;
		public uint cbOutQue;

		/// <summary>The record holds no arrays, so there is nothing to allocate: all fields start at zero.</summary>
		public void __Initialize__()
		{
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>val_context (winreg.h): one value that a dynamic-key query handler fills.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct val_context
	{
		public int valuelen;
		public nint value_context;
		public nint val_buff_ptr;
	}

}
