/*
 * Holds the settings for a native task dialog, with fields laid out in order so interop marshaling
 * can copy the struct into unmanaged memory. Strings become Unicode pointers, the callback becomes
 * a function pointer, and two properties give a second name to each icon handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Pack = 1 leaves no padding between fields, so field order and types must not change or
	/// native reads shift.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct TASKDIALOGCONFIG
	{
		public uint cbSize;

		public nint hwndParent;

		public nint hInstance;

		public uint dwFlags;

		public uint dwCommonButtons;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszWindowTitle;

		public nint hMainIcon;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszMainInstruction;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszContent;

		public uint cButtons;

		/// <summary>
		/// Pointer to an unmanaged array whose length is cButtons; cRadioButtons and pRadioButtons
		/// pair the same way.
		/// </summary>
		public nint pButtons;

		public int nDefaultButton;

		public uint cRadioButtons;

		public nint pRadioButtons;

		public int nDefaultRadioButton;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszVerificationText;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszExpandedInformation;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszExpandedControlText;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszCollapsedControlText;

		public nint hFooterIcon;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string pszFooter;

		[MarshalAs(UnmanagedType.FunctionPtr)]
		public PFTASKDIALOGCALLBACK pfCallback;

		public nint lpCallbackData;

		public uint cxWidth;

		/// <summary>
		/// Reads and writes the same storage as hMainIcon, so only one icon value can be held at a
		/// time.
		/// </summary>
		public nint pszMainIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return THandleHelper.op_Implicit(hMainIcon);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hMainIcon = value;
			}
		}

		/// <summary>
		/// Shares storage with hFooterIcon in the same way.
		/// </summary>
		public nint pszFooterIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return THandleHelper.op_Implicit(hFooterIcon);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hFooterIcon = value;
			}
		}
	}
}
