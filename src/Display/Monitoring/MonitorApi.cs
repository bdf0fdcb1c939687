/*
 * Wraps the USER32 multi-monitor functions so callers get an answer even when those functions are
 * unavailable. IsApiReady probes once, through GetModuleHandle and GetProcAddress, and caches the
 * answer; when it is true, each wrapper calls its DllImport directly. Otherwise the wrappers
 * emulate one monitor covering the rectangle from (0,0) to the sizes given by GetMetricSafe(0) and
 * GetMetricSafe(1). That monitor is identified by the fixed handle 305397826, which the wrappers
 * hand out and GetMonitorInfoSafe recognises.
 */
namespace Display.Monitoring {
	using Borland.Vcl;

	internal sealed class MonitorApi {
		/// <summary>
		/// Only meaningful once ApiProbed is true, which is why callers read it through IsApiReady.
		/// </summary>
		internal static bool MultiMonitorReady {
			get;
			set;
		}

		internal static bool ApiProbed {
			get;
			set;
		}

		[System.Runtime.InteropServices.DllImport("USER32.DLL",
			EntryPoint = "GetSystemMetrics",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics(int p0);

		[System.Runtime.InteropServices.DllImport("USER32.DLL",
			EntryPoint = "MonitorFromWindow",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern nint MonitorFromWindow([THandle]  nint hWnd, uint p1);

		[System.Runtime.InteropServices.DllImport("USER32.DLL",
			EntryPoint = "MonitorFromRect",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern nint MonitorFromRect([System.Runtime.InteropServices.In] ref TRect p0, uint p1);

		[System.Runtime.InteropServices.DllImport("USER32.DLL",
			EntryPoint = "MonitorFromPoint",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern nint MonitorFromPoint(TPoint p0, uint p1);

		[System.Runtime.InteropServices.DllImport("USER32.DLL",
			EntryPoint = "GetMonitorInfo",
			CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern bool GetMonitorInfo([THandle]  nint hMonitor, ref tagMONITORINFO p1);

		[System.Runtime.InteropServices.DllImport("USER32.DLL",
			EntryPoint = "EnumDisplayMonitors",
			CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern bool EnumDisplayMonitors([THandle]  nint hdc, nint p1, TMonitorEnumProc p2, [THandle]  nint lData);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MonitorApi() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MonitorApi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			PrepareStatics();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeMonitorApi() {
			// GetModuleHandle does not load a module, so the probe can succeed only if that module
			// is already loaded in the process.
			nint a = Interop.NativeMethods.GetModuleHandle(Strings.ResourceStrings.ResolveString(666104));
			MultiMonitorReady = Interop.NativeMethods.GetProcAddress(a, Strings.ResourceStrings.ResolveString(666128)) != System.IntPtr.Zero;
			// Set after the probe whatever its outcome, so IsApiReady never repeats it.
			ApiProbed = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsApiReady() {
			bool result = default;
			if (ApiProbed) {
				result = MultiMonitorReady;
			}
			else {
				InitializeMonitorApi();
				result = MultiMonitorReady;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMetricSafe(int a) {
			int result;
			if (IsApiReady()) {
				result = GetSystemMetrics(a);
			}
			else {
				result = -1;
				// Without the API, metrics 76 and 77 give 0 and metrics 80 and 81 give 1 without
				// asking the system, while 78 and 79 are redirected to metrics 0 and 1. For
				// example, a=79 leaves result at -1, sets a to 1 and returns
				// Interop.NativeMethods.GetSystemMetrics(1). Any other index is passed through
				// unchanged.
				switch (a) {
					case 76:
					case 77:
						result = 0;
						break;
					case 78:
						a = 0;
						break;
					case 79:
						a = 1;
						break;
					case 80:
					case 81:
						result = 1;
						break;
				}
				if (result == -1)
					result = Interop.NativeMethods.GetSystemMetrics(a);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal static nint MonitorFromRectSafe([System.Runtime.InteropServices.In] TRect a, uint b) {
			nint result;
			if (IsApiReady()) {
				result = MonitorFromRect(ref a, b);
				return result;
			}
			result = System.IntPtr.Zero;
			// With neither of the low two flag bits set, the handle is returned only if the
			// rectangle overlaps the emulated screen. For example, on a 1024 by 768 screen,
			// (1100,10,1200,100) fails the Left < 1024 test and yields zero. Any other flag value
			// always yields the single handle.
			if ((b & 3) == 0) {
				if (a.Right > 0) {
					if (a.Bottom > 0) {
						if (a.Left < GetMetricSafe(0)) {
							if (a.Top < GetMetricSafe(1)) {
								result = 305397826;
							}
						}
					}
				}
			}
			else
				result = 305397826;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal static nint MonitorFromWindowSafe([THandle] nint hWnd, uint a) {
			nint result;
			if (IsApiReady()) {
				result = MonitorFromWindow(hWnd, a);
			}
			else if ((a & 3) != 0) {
				result = 305397826;
			}
			else {
				tagWINDOWPLACEMENT a1 = default;
				// A minimized window is located by the restored position from its placement
				// instead of its current window rectangle. Both branches leave the rectangle in
				// rcNormalPosition for MonitorFromRectSafe.
				if ((int)Interop.NativeMethods.IsIconic(hWnd) != 0)
					Interop.NativeMethods.GetWindowPlacement(hWnd, out a1);
				else
					Interop.NativeMethods.GetWindowRect(hWnd, out a1.rcNormalPosition);
				result = MonitorFromRectSafe(a1.rcNormalPosition, a);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal static nint MonitorFromPointSafe(TPoint a, uint b) {
			nint result;
			if (IsApiReady()) {
				result = MonitorFromPoint(a, b);
				return result;
			}
			result = System.IntPtr.Zero;
			if ((b & 3) == 0) {
				// The point must lie in the half-open range [0, width) by [0, height), so (1024,
				// 5) on a 1024-wide screen gives zero.
				if (a.X >= 0) {
					if (a.X < GetMetricSafe(0)) {
						if (a.Y >= 0) {
							if (a.Y < GetMetricSafe(1)) {
								result = 305397826;
							}
						}
					}
				}
			}
			else
				result = 305397826;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static unsafe bool GetMonitorInfoSafe([THandle]  nint hMonitor, ref tagMONITORINFO a) {
			bool result;
			if (IsApiReady()) {
				result = GetMonitorInfo(hMonitor, ref a);
				return result;
			}
			result = false;
			// Only the fixed handle is described, and only if the caller has set cbSize to at
			// least the structure size. If SystemParametersInfo fails, the structure is left
			// untouched and false is returned.
			if ((long)hMonitor == 305397826) {
				if (a.cbSize >= (uint)sizeof(tagMONITORINFO)) {
					TRect a1 = default;
					if ((int)Interop.NativeMethods.SystemParametersInfo(48, 0, ref a1, 0U) != 0) {
						// The monitor rectangle is the whole emulated screen, the work area is
						// whatever SystemParametersInfo wrote into a1, and dwFlags is set to 1.
						a.rcMonitor.Left = 0;
						a.rcMonitor.Top = 0;
						a.rcMonitor.Right = GetMetricSafe(0);
						a.rcMonitor.Bottom = GetMetricSafe(1);
						a.rcWork = a1;
						a.dwFlags = 1;
						result = true;
					}
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool EnumDisplayMonitorsSafe([THandle] nint hdc, nint a, TMonitorEnumProc b, [THandle] nint lData) {
			bool result;
			if (IsApiReady()) {
				result = EnumDisplayMonitors(hdc, a, b, lData);
				return result;
			}
			result = false;
			// With no callback nothing is enumerated and false is returned.
			if (b != null) {
				TRect a1;
				a1.Left = 0;
				a1.Top = 0;
				a1.Right = GetMetricSafe(0);
				a1.Bottom = GetMetricSafe(1);
				// For a device context, the screen rectangle is shifted by the negated DC origin
				// into the DC's coordinates and then intersected with its clip box. If the origin
				// cannot be read, false is returned.
				if (hdc != 0) {
					TRect a2;
					int num = Interop.NativeMethods.GetClipBox(hdc, out a2);
					TPoint a3;
					if ((int)Interop.NativeMethods.GetDCOrgEx(hdc, out a3) == 0)
						return result;
					Interop.NativeMethods.OffsetRect(ref a1, -a3.X, -a3.Y);
					if ((int)Interop.NativeMethods.IntersectRect(out a1, ref a1, ref a2) == 0 || a != System.IntPtr.Zero) {
						if ((int)Interop.NativeMethods.IntersectRect(out a1, ref a1, a) == 0) {
							// When the final intersection is empty, no callback runs, and the
							// result is true only if GetClipBox returned 1.
							if (num == 1)
								result = true;
							return result;
						}
					}
				}
				else if (a != System.IntPtr.Zero && (int)Interop.NativeMethods.IntersectRect(out a1, ref a1, a) == 0) {
					// Without a DC, a clip rectangle that misses the screen ends with true and no
					// callback.
					result = true;
					return result;
				}
				// Otherwise the callback runs exactly once, for the single emulated monitor, and
				// its return value becomes the result.
				result = b((System.IntPtr)305397826, hdc, ref a1, lData);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PrepareStatics() {
		}
	}
}
