/*
 * Calls two desktop window manager functions only after checking at run time that the DWM library
 * loads and exports them, so the program still runs where it is absent. LoadDwmModule loads the
 * library once into DwmModuleHandle. ExtendFrameSafe and IsCompositionEnabledSafe each probe their
 * own export with GetProcAddress and cache a found export in ExtendFrameLoaded or
 * CompositionLoaded. From then on they call the DllImport directly. IsAeroEnabled combines an OS
 * major-version check with IsCompositionEnabledSafe.
 */
namespace Compositing.Dwm {
	using Borland.Delphi;
	using Borland.Vcl;

	internal sealed class DwmApi {
		/// <summary>
		/// Becomes true only after GetProcAddress finds the export; while it is false, every
		/// ExtendFrameSafe call probes again.
		/// </summary>
		internal static bool ExtendFrameLoaded { get; set; }

		internal static bool CompositionLoaded { get; set; }

		[System.Runtime.InteropServices.DllImport("DWMAPI.DLL",
			EntryPoint = "DwmExtendFrameIntoClientArea",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: HRESULT]
		internal static extern int DwmExtendFrameIntoClientArea([THandle]  nint hWnd, [System.Runtime.InteropServices.In] ref _MARGINS p1);

		[System.Runtime.InteropServices.DllImport("DWMAPI.DLL",
			EntryPoint = "DwmIsCompositionEnabled",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: HRESULT]
		internal static extern int DwmIsCompositionEnabled(out LongBool p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DwmApi() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DwmApi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Gdi.MarginsLoader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			PrepareDwm();
		}

		/// <summary>
		/// Stays zero until LoadDwmModule succeeds; a failed load leaves it zero, so the next call
		/// tries LoadLibrary again.
		/// </summary>
		internal static nint DwmModuleHandle;

		internal static TSafeModuleHandle DwmModule;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadDwmModule() {
			if (DwmModuleHandle ==0L) {
				DwmModuleHandle = Interop.NativeMethods.LoadLibrary(Strings.ResourceStrings.ResolveString(666166));
				DwmModule = new TSafeModuleHandle(DwmModuleHandle);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT]
		internal static int ExtendFrameSafe([THandle] nint hWnd, [System.Runtime.InteropServices.In] _MARGINS a) {
			int result;
			// Fast path once the export is known. The DllImport binds by name, so calling it
			// without the probe would throw where the library or export is missing.
			if (ExtendFrameLoaded) {
				result = DwmExtendFrameIntoClientArea(hWnd, ref a);
				return result;
			}
			LoadDwmModule();
			// Negative HRESULT returned when the library or export is unavailable, so callers see
			// a failure without any DWM call being made.
			result = -2147467263;
			if (DwmModuleHandle > 0) {
				ExtendFrameLoaded = Interop.NativeMethods.GetProcAddress(DwmModuleHandle, Strings.ResourceStrings.ResolveString(666190)) != System.IntPtr.Zero;
				if (ExtendFrameLoaded) {
					result = DwmExtendFrameIntoClientArea(hWnd, ref a);
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT]
		internal static int IsCompositionEnabledSafe(out LongBool a) {
			int result;
			// Assigns the out value first so it reads as false on every failure path.
			a = default;
			if (CompositionLoaded) {
				result = DwmIsCompositionEnabled(out a);
				return result;
			}
			LoadDwmModule();
			result = -2147467263;
			if (DwmModuleHandle > 0) {
				CompositionLoaded = Interop.NativeMethods.GetProcAddress(DwmModuleHandle, Strings.ResourceStrings.ResolveString(666250)) != System.IntPtr.Zero;
				if (CompositionLoaded) {
					result = DwmIsCompositionEnabled(out a);
				}
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsAeroEnabled() {
			bool result;
			LongBool a;
			int num;
			// Asks only on major version 6 or later. Composition counts as enabled only when the
			// call returns 0 and the flag is nonzero, so any failure gives false.
			if (Borland.Vcl.Units.SysUtils.Win32MajorVersion >= 6) {
				if (IsCompositionEnabledSafe(out a) == 0) {
					if ((int)a != 0)
						num = 1;
					else
						num = 0;
				}
				else
					num = 0;
			}
			else
				num = 0;
			result = num != 0;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PrepareDwm() {
		}
	}
}
