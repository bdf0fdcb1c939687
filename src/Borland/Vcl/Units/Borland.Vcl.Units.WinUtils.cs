namespace Borland.Vcl.Units;

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using System.Security.Permissions;
using Microsoft.Win32;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

public sealed class @WinUtils
{
	internal static @TFNWndProc WndProcDelegate;

	internal static @tagWNDCLASS WindowClass;

	internal static global::System.Collections.Hashtable WndProcTable;

	private sealed class HandleHolder
	{
		private @TWndMethod Method;

		private @TSafeModuleHandle ModuleHandle;

		private @TSafeCursorHandle CursorHandle;
	}

	[DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="GetStartupInfo")]
	internal static extern void GetStartupInfo(ref @_STARTUPINFO p0);

	[MethodImpl(MethodImplOptions.NoInlining)]
	static WinUtils()
	{
		@tagWNDCLASS a;

		a.style = 0u;
		a.lpfnWndProc = null;
		a.cbClsExtra = 0;
		a.cbWndExtra = 0;
		a.hInstance = global::System.IntPtr.Zero;
		a.hIcon = global::System.IntPtr.Zero;
		a.hCursor = global::System.IntPtr.Zero;
		a.hbrBackground = global::System.IntPtr.Zero;
		a.lpszMenuName = "";
		a.lpszClassName = global::Strings.ResourceStrings.ResolveString(658722);
		WindowClass = a;
		// The static constructor sets up the class procedure delegate before any window is
		// allocated.
		InitWndProc();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static global::System.Array NativeBufToArray(nint Buffer, global::System.Array Data)
	{
		global::System.Array a;

		a = NativeBufToArray(Buffer, Data, Data.Length);
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static global::System.Array NativeBufToArray(global::System.IntPtr Buffer, global::System.Array Data, int ElementCount)
	{
		int a;
		global::System.Array c;
		int d;
		int e;
		int f;
		int h;

		c = Data;
		e = Data.GetLowerBound(0);
		f = global::System.Runtime.InteropServices.Marshal.SizeOf(Data.GetType().GetElementType());
		h = 0;
		// An ElementCount of zero or less leaves Data unchanged.
		d = ElementCount - 1;
		a = h;
		if (d >= a)
		{
			d++;
			do
			{
				// Element i is read at Buffer + i*size and stored at index i + lower bound. For a
				// lower bound of 1 and 8-byte elements, element 2 is read at offset 16 and stored
				// at index 3.
				c.SetValue(global::System.Runtime.InteropServices.Marshal.PtrToStructure(new global::System.IntPtr(Buffer.ToInt64() + a * f), Data.GetType().GetElementType()), a + e);
				a++;
			}
			while (a != d);
		}
		return c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static nint ArrayToNativeBuf(global::System.Array Data, nint Buffer = 0)
	{
		int a;
		int b;
		int c;
		int e;
		global::System.IntPtr f;
		int h;
		global::System.Exception i;

		e = Data.GetLowerBound(0);
		c = global::System.Runtime.InteropServices.Marshal.SizeOf(Data.GetType().GetElementType());
		// When no buffer is given, one of size*Length bytes is allocated (3 elements of 12 bytes
		// gives 36). The caller then owns it and frees it with FreeHGlobal.
		if (Buffer == global::System.IntPtr.Zero)
		{
			f = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(c * Data.Length);
		}
		else
		{
			f = Buffer;
		}
		try
		{
			h = 0;
			b = Data.Length - 1;
			a = h;
			if (b >= a)
			{
				b++;
				do
				{
					global::System.Runtime.InteropServices.Marshal.StructureToPtr(Data.GetValue(a + e), new global::System.IntPtr(f.ToInt64() + a * c), false);
					a++;
				}
				while (a != b);
			}
		}
		catch (global::System.Exception ex)
		{
			i = ex;
			@Borland.Delphi.Units.System.ExceptionObject = i;
			// Only a buffer allocated here is freed on failure. A buffer passed in by the caller
			// is left for the caller.
			if (Buffer == global::System.IntPtr.Zero)
			{
				global::System.Runtime.InteropServices.Marshal.FreeHGlobal(f);
			}
			throw ;
		}
		return f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static @TFNWndProc MakeObjectInstance(@TWndMethod Method)
	{
		@TFNWndProc a;

		global::WindowHandlers.WindowProcHandler handler = new global::WindowHandlers.WindowProcHandler(Method);
		a = new @TFNWndProc(handler.ProcessMessage);
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void FreeObjectInstance(@TFNWndProc ObjectInstance)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
	[return: THandle]
	public static nint AllocateHWnd(@TWndMethod Method)
	{
		bool a;
		@TFNWndProc b;
		nint c;
		@TWndClassInfo e;

		// The class procedure is the static DefWindowProc delegate, which this static field keeps
		// alive.
		WindowClass.lpfnWndProc = WndProcDelegate;
		WindowClass.hInstance = HInstance();
		// The class name includes the AppDomain hash code, so each application domain registers
		// and uses its own class.
		WindowClass.lpszClassName = @SysUtils.Format(global::Strings.ResourceStrings.ResolveString(658750), new global::System.Object[]
			{
				global::Strings.ResourceStrings.ResolveString(658764),
				global::System.AppDomain.CurrentDomain.GetHashCode()
			});
		// Registration is skipped when the class already exists for this instance, so repeated
		// calls reuse it.
		a = global::Interop.NativeMethods.GetClassInfo(HInstance(), WindowClass.lpszClassName, out e) != 0;
		if (!a)
		{
			global::Interop.NativeMethods.RegisterClass(ref WindowClass);
		}
		c = global::Interop.NativeMethods.CreateWindowEx(128u, WindowClass.lpszClassName, "", 0x80000000u, 0, 0, 0, 0, global::System.IntPtr.Zero, global::System.IntPtr.Zero, HInstance(), global::System.IntPtr.Zero);
		if (Method != null)
		{
			b = MakeObjectInstance(Method);
			if (WndProcTable == null)
			{
				WndProcTable = new global::System.Collections.Hashtable();
			}
			// The static table keeps the subclass delegate reachable. The native window holds only
			// a function pointer, which does not stop the delegate from being collected.
			WndProcTable[c] = b;
			// The window procedure (index -4) is replaced only after creation, so any messages
			// sent during CreateWindowEx go to the class procedure.
			global::Interop.NativeMethods.SetWindowLong(c, -4, b);
		}
		return c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
	public static void DeallocateHWnd([THandle] nint Wnd)
	{
		global::Interop.NativeMethods.DestroyWindow(Wnd);
		if (WndProcTable != null)
		{
			// The window is destroyed before its table entry is dropped, so the delegate stays
			// reachable while the messages sent during destruction are delivered.
			WndProcTable[Wnd] = null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: THandle]
	public static nint PointToLParam(@TPoint P)
	{
		nint a;

		// X fills the low 16 bits and Y the high bits. For example, X=-1, Y=2 gives 0xFFFF |
		// 0x20000 = 0x2FFFF.
		a = new global::System.IntPtr(P.X & 0xFFFF | P.Y << 16);
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int CmdShow()
	{
		int a;
		@_STARTUPINFO b;

		// The result stays 10 unless flag bit 1 marks ShowWindow as valid.
		a = 10;
		b = default;
		// The structure size must be set before the call.
		b.cb = (uint)global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(@_STARTUPINFO));
		GetStartupInfo(ref b);
		if ((b.dwFlags & 1u) != 0u)
		{
			a = b.wShowWindow;
		}
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int GetCmdShow()
	{
		int a;

		a = CmdShow();
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseSafeArrayError([HRESULT] int AResult)
	{
		switch (AResult)
		{
		case -2147352563:
			throw new global::SafeArrayErrors.SafeArrayLockedException(AResult, @Borland.Delphi.Units.System.LoadResStringForType(typeof(@SysConst), global::Strings.ResourceStrings.ResolveString(658868)), global::Vcl.Exceptions.VclException.ErrorKind.NONE);
		case -2147352565:
			throw new global::Vcl.ComErrors.ComException(AResult, @Borland.Delphi.Units.System.LoadResStringForType(typeof(@SysConst), global::Strings.ResourceStrings.ResolveString(658792)), global::Vcl.Exceptions.VclException.ErrorKind.NONE);
		default:
			throw new global::Vcl.Exceptions.VclException(AResult, "", global::Vcl.Exceptions.VclException.ErrorKind.NONE);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SafeArrayCheck([HRESULT] int AResult)
	{
		// Only values with the high bit set, meaning failure HRESULTs, raise an exception. Success
		// codes, including positive ones, pass.
		if ((AResult & int.MinValue) != 0)
		{
			RaiseSafeArrayError(AResult);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static object BytesToStructure([In] byte[] Bytes, global::System.Type AType)
	{
		object a;

		int b = global::System.Runtime.InteropServices.Marshal.SizeOf(AType);
		global::System.IntPtr c = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(b);
		try
		{
			// Exactly SizeOf(AType) bytes are copied. Extra bytes are ignored, and a shorter array
			// throws.
			global::System.Runtime.InteropServices.Marshal.Copy(Bytes, 0, c, b);
			a = global::System.Runtime.InteropServices.Marshal.PtrToStructure(c, AType);
		}
		finally
		{
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(c);
		}
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static byte[] StructureToBytes([In] global::System.Object Struct)
	{
		byte[] a = default;

		global::System.IntPtr b = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf(Struct.GetType()));
		try
		{
			global::System.Runtime.InteropServices.Marshal.StructureToPtr(Struct, b, false);
			byte[] i = a;
			int c = global::System.Runtime.InteropServices.Marshal.SizeOf(Struct.GetType());
			byte[] e = i;
			int l = c;
			if (c < 0)
			{
				l = 0;
			}
			byte[] n = new byte[l];
			byte[] f = n;
			if (c > 0 && e != null)
			{
				int h;
				if ((h = e.Length) > c)
				{
					h = c;
				}
				if (h > 0)
				{
					global::System.Array.Copy(e, f, h);
				}
			}
			a = n;
			global::System.Runtime.InteropServices.Marshal.Copy(b, a, 0, a != null ? a.Length : 0);
		}
		finally
		{
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(b);
		}
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: THandle]
	public static nint HInstance()
	{
		nint a;

		// GetCallingAssembly depends on the direct caller, and NoInlining keeps that caller from
		// shifting into another method.
		a = global::System.Runtime.InteropServices.Marshal.GetHINSTANCE(global::System.Reflection.Assembly.GetCallingAssembly().GetModules()[0]);
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: THandle]
	public static nint MainInstance()
	{
		nint a;

		if (!@Borland.Delphi.Units.System.IsLibrary())
		{
			a = global::System.Runtime.InteropServices.Marshal.GetHINSTANCE(global::System.Reflection.Assembly.GetEntryAssembly().GetModules()[0]);
		}
		else
		{
			a = global::System.IntPtr.Zero;
		}
		return a;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static nint GetNativeVariantsForObjects([In] params global::System.Object[] Objects)
	{
		int a;
		int b;
		global::System.IntPtr c;

		c = global::System.IntPtr.Zero;
		if (Objects != null)
		{
			// Each variant takes a slot of the native variant size (16 bytes in a 32-bit process,
			// 24 in a 64-bit one). A null array returns zero. Release the buffer with
			// FreeNativeVariants, passing the same count.
			c = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(Objects.Length * NativeVariantSize());
			int f = 0;
			b = Objects.Length - 1;
			a = f;
			if (b >= a)
			{
				b++;
				do
				{
					global::System.Runtime.InteropServices.Marshal.GetNativeVariantForObject(Objects[a], new global::System.IntPtr(c.ToInt64() + (long)a * NativeVariantSize()));
					a++;
				}
				while (a != b);
			}
		}
		return c;
	}

	private static int NativeVariantSize()
	{
		return 8 + 2 * global::System.IntPtr.Size;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void FinalizeNativeVariants(global::System.IntPtr Buffer, int Offset, int Count)
	{
		int a;
		int b;
		int c;

		c = 0;
		a = Count - 1;
		b = c;
		if (a >= b)
		{
			a++;
			do
			{
				// Offset is in bytes and is added before the 16-byte stride.
				global::ComInterop.OleNativeMethods.VariantClear(new global::System.IntPtr(Buffer.ToInt64() + Offset + (b << 4)));
				b++;
			}
			while (b != a);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void FreeNativeVariants(nint NativeVariants, int Count)
	{
		// Variants are cleared before the block is freed, so the values they hold are released.
		// The slots have the native variant size, as GetNativeVariantsForObjects laid them out.
		for (int a = 0; a < Count; a++)
			global::ComInterop.OleNativeMethods.VariantClear(new global::System.IntPtr(NativeVariants + (long)a * NativeVariantSize()));
		global::System.Runtime.InteropServices.Marshal.FreeHGlobal(NativeVariants);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BindProcAddress(ref object Proc, global::System.Type ProcType, [THandle] nint LibHandle, [In] string EntryPoint)
	{
		nint a;

		a = global::Interop.NativeMethods.GetProcAddress(LibHandle, EntryPoint);
		// When the entry point is missing, Proc keeps its previous value.
		if (a != global::System.IntPtr.Zero)
		{
			Proc = global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(a, ProcType);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitWndProc()
	{
		WndProcDelegate = new @TFNWndProc(global::Interop.NativeMethods.DefWindowProc);
	}
}
