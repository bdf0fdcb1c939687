/*
 * Declares shell32 entry points and wraps one of them, SHCreateItemFromParsingName, so that it is
 * called only after its export is found in a module already loaded in the process. The static
 * constructor runs the bootstrap and then the class constructors of the interop types these
 * declarations depend on. CreateShellItemFromName keeps the result of its lookup in two static
 * fields, a module handle and a flag. Once the flag is true, later calls go straight to the native
 * function.
 */
using System;

namespace ShellFolders
{
	internal sealed class ShellFolderApi
	{
		/// <summary>
		/// Holds the module handle from the most recent lookup and is rewritten on every call made
		/// while ShellLoaded is still false.
		/// </summary>
		internal static global::System.IntPtr ShellLibraryHandle;

		/// <summary>
		/// Set only after GetProcAddress finds the export; nothing here resets it, so once it is
		/// true the lookup is skipped for good.
		/// </summary>
		internal static bool ShellLoaded;

		/// <summary>
		/// SetLastError lets callers read the Win32 error through Marshal.GetLastWin32Error after a
		/// failed call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHBrowseForFolder", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern global::System.IntPtr SHBrowseForFolder(ref global::Borland.Vcl._browseinfo p0);

		/// <summary>
		/// The HRESULT comes back as a plain int and the interface through the ref parameter, so
		/// callers must check the code before using the interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetDesktopFolder", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		[return: global::Borland.Vcl.HRESULT]
		internal static extern int SHGetDesktopFolder(ref global::Borland.Vcl.IShellFolder p0);

		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetMalloc", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		[return: global::Borland.Vcl.HRESULT]
		internal static extern int SHGetMalloc(ref global::Borland.Vcl.IMalloc p0);

		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDList", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern global::Borland.Delphi.LongBool SHGetPathFromIDList(global::System.IntPtr p0, global::System.IntPtr p1);

		/// <summary>
		/// The GUID is marshaled as LPStruct, so the native side receives a pointer to it, and the
		/// created item comes back in the out parameter as a COM interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHCreateItemFromParsingName", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true), global::System.Security.SuppressUnmanagedCodeSecurity]
		[return: global::Borland.Vcl.HRESULT]
		internal static extern int SHCreateItemFromParsingName(string p0, [global::System.Runtime.InteropServices.In()] global::Borland.Vcl.IBindCtx p1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPStruct)] global::System.Guid p2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out object p3);

		/// <summary>
		/// Runs before any member is used, with the bootstrap first and then the dependency
		/// constructors; the entry naming this type returns at once because its constructor is
		/// already in progress.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ShellFolderApi()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ShellFolders.ShellFolderApi).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ComInterop.OleNativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommonControls.ClassInitializer).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ShellInterop.ShellExecuteInterop).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WinInet.Interop.WinInetLoader).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::InteropStartup.StartupInitializer).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			global::ShellFolders.ShellFolderApi.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Vcl.HRESULT]
		internal static int CreateShellItemFromName(string name, [global::System.Runtime.InteropServices.In()] global::Borland.Vcl.IBindCtx bindContext, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPStruct)] global::System.Guid riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out object shellItem)
		{
			int result;
			// An out parameter must be assigned on every path, so the failure paths return it as
			// null.
			shellItem = null;
			if (global::ShellFolders.ShellFolderApi.ShellLoaded)
			{
				result = global::ShellFolders.ShellFolderApi.SHCreateItemFromParsingName(name, bindContext, riid, out shellItem);
			}
			else
			{
				// GetModuleHandle only finds modules already mapped into the process, so this step
				// never loads a library itself.
				global::ShellFolders.ShellFolderApi.ShellLibraryHandle = global::Interop.NativeMethods.GetModuleHandle(global::Strings.ResourceStrings.ResolveString(665994));
				// The value is negative, so it is a failure HRESULT, and it is what the caller
				// gets when either the module or the export is not found.
				result = -2147467263;
				if (global::Borland.Vcl.THandleHelper.op_GreaterThan(global::ShellFolders.ShellFolderApi.ShellLibraryHandle, 0L))
				{
					// The flag becomes true only if the export resolves; if it does not, the next
					// call repeats both lookups.
					global::ShellFolders.ShellFolderApi.ShellLoaded = (global::Interop.NativeMethods.GetProcAddress(global::ShellFolders.ShellFolderApi.ShellLibraryHandle, global::Strings.ResourceStrings.ResolveString(666020)) != global::System.IntPtr.Zero);
					if (global::ShellFolders.ShellFolderApi.ShellLoaded)
					{
						result = global::ShellFolders.ShellFolderApi.SHCreateItemFromParsingName(name, bindContext, riid, out shellItem);
					}
				}
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
	}
}
