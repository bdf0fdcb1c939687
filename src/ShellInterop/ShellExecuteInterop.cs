/*
 * Declares shell32 functions for launching a file or command and for managing a notification-area
 * icon. A static constructor runs the bootstrap and the constructors of the types these
 * declarations rely on. No managed logic stands between callers and the native calls.
 */
namespace ShellInterop
{
	internal sealed class ShellExecuteInterop
	{
		/// <summary>
		/// CharSet.Auto lets the runtime bind the A or W export from the bare name. Operation,
		/// parameters and directory are raw pointers in this overload, so any of them can be passed
		/// as zero. Return values above 32 mean success.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ShellExecute", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		[return: global::Borland.Vcl.THandle]
		internal static extern nint ShellExecute([global::Borland.Vcl.THandle()] nint hWnd, nint p1, string p2, nint p3, nint p4, int p5);

		/// <summary>
		/// Binds the same export, with operation, file and parameters as strings and only the
		/// directory as a pointer; the last argument is the show command.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ShellExecute", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		[return: global::Borland.Vcl.THandle]
		internal static extern nint ShellExecute([global::Borland.Vcl.THandle()] nint hWnd, string p1, string p2, string p3, nint p4, int p5);

		/// <summary>
		/// The first argument selects the action, such as add, modify or delete, applied to the
		/// icon that the struct describes.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "Shell_NotifyIcon", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern global::Borland.Delphi.LongBool Shell_NotifyIcon(uint p0, [global::System.Runtime.InteropServices.In()] ref global::Borland.Vcl._NOTIFYICONDATA p1);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ShellExecuteInterop()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ShellInterop.ShellExecuteInterop).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			global::ShellInterop.ShellExecuteInterop.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
	}
}
