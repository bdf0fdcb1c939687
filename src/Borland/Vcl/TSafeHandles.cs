using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>A loaded library module; closing (or collecting) it frees the library.</summary>
	[TUnitName("Borland.Vcl.WinUtils")]
	public class TSafeModuleHandle : SafeHandle
	{
		public TSafeModuleHandle() : base(IntPtr.Zero, true)
		{
		}

		public TSafeModuleHandle([THandle] nint PreexistingHandle) : base(IntPtr.Zero, true)
		{
			SetHandle(PreexistingHandle);
		}

		public override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		protected override bool ReleaseHandle()
		{
			return Interop.NativeMethods.FreeLibrary(handle);
		}
	}

	/// <summary>A cursor made by the application; closing (or collecting) it destroys the cursor.</summary>
	[TUnitName("Borland.Vcl.WinUtils")]
	public class TSafeCursorHandle : SafeHandle
	{
		public TSafeCursorHandle() : base(IntPtr.Zero, true)
		{
		}

		public TSafeCursorHandle([THandle] nint PreexistingHandle) : base(IntPtr.Zero, true)
		{
			SetHandle(PreexistingHandle);
		}

		public override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		protected override bool ReleaseHandle()
		{
			return Interop.NativeMethods.DestroyCursor(handle);
		}
	}
}
