/*
 * Wraps the uxtheme.dll visual-styles and buffered-paint API for the Gdi code. Each extern
 * declaration binds one uxtheme export, and each matching Checked method puts that export behind a
 * one-time availability probe. EnsureThemeLibraryLoaded tries to load the library once, stores the
 * outcome in ThemeLibraryState.IsAvailable, and sets InitializationGuard.IsInitialized so the
 * probe is not repeated. A wrapper calls the native export directly when the library is known to
 * be available. Otherwise it sets a failure value, runs the probe if it has not run yet, and
 * retries only if the probe succeeded. IsThemeSupported combines the probe with the app-themed and
 * theme-active queries into one yes/no answer.
 */
using System;
using Strings;
using Bootstrap;
using Interop;
using CommonControls;
using Borland.Delphi;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using Borland.Vcl;
namespace Gdi
{
	/// <summary>
	/// All members are static, so the static constructor below runs before the first call to any
	/// wrapper or binding in this class.
	/// </summary>
	internal sealed class MarginsLoader
	{
		/// <summary>
		/// Raw binding with no availability check; OpenThemeDataChecked adds the probe and the
		/// fallback value around it.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "OpenThemeData", SetLastError = true, CharSet = CharSet.Auto)]
		[return: THandle()]
		internal static extern IntPtr OpenThemeData([THandle()]
			IntPtr hwnd, string pszClassList);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "CloseThemeData", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int CloseThemeData([THandle()]
			IntPtr hTheme);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeText", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeText([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, string pszText, int cchText, uint dwTextFlags, uint dwTextFlags2, [In] ref TRect pRect);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "GetThemeBackgroundContentRect", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int GetThemeBackgroundContentRect([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, [In] ref TRect pBoundingRect, out TRect pContentRect);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeBackground", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeBackground([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, [In] ref TRect pRect, [In] ref TRect pClipRect);
		/// <summary>
		/// Second binding to the same DrawThemeBackground export, with the clip rectangle passed as
		/// a raw pointer, so a caller can pass IntPtr.Zero for no clip instead of building a TRect.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeBackground", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeBackgroundClipped([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, [In] ref TRect pRect, IntPtr pClipRect);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "GetThemePartSize", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int GetThemePartSize([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, IntPtr prc, THEMESIZE eSize, out TSize psz);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeIcon", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeIcon([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, [In] ref TRect pRect, [THandle()]
					IntPtr himl, int iImageIndex);
		/// <summary>
		/// Returns a LongBool rather than an HRESULT, so its wrapper falls back to a zero LongBool,
		/// which reads as false.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "IsThemeBackgroundPartiallyTransparent", SetLastError = true, CharSet = CharSet.Auto)]
		internal static extern LongBool IsThemeBackgroundPartiallyTransparent([THandle()]
				IntPtr hTheme, int iPartId, int iStateId);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "GetThemeColor", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int GetThemeColor([THandle()]
			IntPtr hTheme, int iPartId, int iStateId, int iPropId, out uint pColor);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeEdge", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeEdge([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, [In] ref TRect pDestRect, uint uEdge, uint uFlags, out TRect pContentRect);
		/// <summary>
		/// Second binding to the DrawThemeEdge export that takes the content rectangle as a raw
		/// pointer, so IntPtr.Zero can be passed when the adjusted rectangle is not wanted.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeEdge", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeEdgeWithHandle([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, [In] ref TRect pDestRect, uint uEdge, uint uFlags, IntPtr pContentRect);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "GetThemeMargins", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int GetThemeMargins([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, int iPropId, IntPtr prc, out _MARGINS pMargins);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int SetWindowTheme([THandle()]
			IntPtr hwnd, string pszSubAppName, string pszSubIdList);
		/// <summary>
		/// Returns the color value itself rather than an HRESULT, so its wrapper falls back to 0
		/// instead of a failure code.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "GetThemeSysColor", SetLastError = true, CharSet = CharSet.Auto)]
		internal static extern uint GetThemeSysColor([THandle()]
				IntPtr hTheme, int iColorId);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "GetThemeSysBool", SetLastError = true, CharSet = CharSet.Auto)]
		internal static extern LongBool GetThemeSysBool([THandle()]
				IntPtr hTheme, int iBoolId);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "IsThemeActive", SetLastError = true, CharSet = CharSet.Auto)]
		internal static extern LongBool IsThemeActive();
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "IsAppThemed", SetLastError = true, CharSet = CharSet.Auto)]
		internal static extern LongBool IsAppThemed();
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeParentBackground", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeParentBackground([THandle()]
			IntPtr hwnd, [THandle()]
				IntPtr hdc, [In] ref TRect prc);
		/// <summary>
		/// Pointer form of DrawThemeParentBackground, so a caller can pass IntPtr.Zero instead of a
		/// TRect.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeParentBackground", SetLastError = true, CharSet = CharSet.Auto)]
		[return: HRESULT()]
		internal static extern int DrawThemeParentBackgroundWithHandle([THandle()]
			IntPtr hwnd, [THandle()]
				IntPtr hdc, IntPtr prc);
		/// <summary>
		/// Declared with CharSet.Unicode rather than Auto, so the text is always marshalled as
		/// UTF-16. The options structure is passed by reference.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "DrawThemeTextEx", SetLastError = true, CharSet = CharSet.Unicode)]
		[return: HRESULT()]
		internal static extern int DrawThemeTextEx([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int iPartId, int iStateId, string pszText, int cchText, uint dwTextFlags, ref TRect pRect, ref DTTOPTS pOptions);
		/// <summary>
		/// Returns a buffered-paint handle and writes the device context to draw into through phdc.
		/// That handle is what EndBufferedPaint and BufferedPaintSetAlpha take.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "BeginBufferedPaint", SetLastError = true, CharSet = CharSet.Ansi)]
		[return: THandle()]
		internal static extern IntPtr BeginBufferedPaint([THandle()]
			IntPtr hdcTarget, ref TRect prcTarget, uint dwFormat, IntPtr pPaintParams, [THandle()]
					ref IntPtr phdc);
		/// <summary>
		/// fUpdateTarget decides whether the buffered content is copied to the target device
		/// context when the buffer is released.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "EndBufferedPaint", SetLastError = true, CharSet = CharSet.Ansi)]
		[return: HRESULT()]
		internal static extern int EndBufferedPaint([THandle()]
			IntPtr hBufferedPaint, LongBool fUpdateTarget);
		[SuppressUnmanagedCodeSecurity]
		[DllImport("uxtheme.dll", EntryPoint = "BufferedPaintSetAlpha", SetLastError = true, CharSet = CharSet.Ansi)]
		[return: HRESULT()]
		internal static extern int BufferedPaintSetAlpha([THandle()]
			IntPtr hBufferedPaint, [In] ref TRect prc, byte alpha);
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MarginsLoader()
		{
			// Runs RuntimeInitializer first, then forces the class constructors of the listed
			// types in this order. Their static state then exists before InitializeThemeState runs
			// and before any wrapper reads the shared availability flags.
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ClassInitializer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			InitializeThemeState();
		}
		/// <summary>
		/// Returns the theme handle from OpenThemeData. When the library is unavailable it returns
		/// an IntPtr holding 0x80004001, not IntPtr.Zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle()]
		internal static IntPtr OpenThemeDataChecked([THandle()]
			IntPtr hwnd, string classList)
		{
			IntPtr retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = OpenThemeData(hwnd, classList);
			}
			else
			{
				// unchecked turns the 32-bit pattern into a negative int before it is widened into
				// the pointer.
				retValue = new IntPtr(unchecked((int)0x80004001));
				// The probe runs at most once. After the guard is set and the library was missing,
				// every later call returns the fallback without trying again.
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = OpenThemeData(hwnd, classList);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int CloseThemeDataChecked([THandle()]
			IntPtr hTheme)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = CloseThemeData(hTheme);
			}
			else
			{
				// Cast to int, 0x80004001 is negative, so a caller that tests the HRESULT's high
				// bit sees a failure.
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = CloseThemeData(hTheme);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// rect is taken by value and passed by ref, so the native call sees a pointer to this
		/// method's local copy and the caller's TRect is not changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeTextChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, string text, int textLength, uint textFlags, uint textFlags2, 
				[In]
				TRect rect)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = DrawThemeText(hTheme, hdc, partId, stateId, text, textLength, textFlags, textFlags2, ref rect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						// Reached only on the first call made before any probe, and only when that
						// probe finds the library.
						retValue = DrawThemeText(hTheme, hdc, partId, stateId, text, textLength, textFlags, textFlags2, ref rect);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int GetThemeBackgroundContentRectChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, 
				[In]
				TRect boundingRect, out TRect contentRect)
		{
			int retValue;
			// Cleared first so that on the fallback path, where no native call runs, the caller
			// gets an all-zero rectangle.
			contentRect = default(TRect);
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = GetThemeBackgroundContentRect(hTheme, hdc, partId, stateId, ref boundingRect, out contentRect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = GetThemeBackgroundContentRect(hTheme, hdc, partId, stateId, ref boundingRect, out contentRect);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// Both rectangles are copied in by value and passed by ref to the native call, so neither
		/// of the caller's TRect values is changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeBackgroundChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, 
				[In]
				TRect rect, 
				[In]
				TRect clipRect)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = DrawThemeBackground(hTheme, hdc, partId, stateId, ref rect, ref clipRect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeBackground(hTheme, hdc, partId, stateId, ref rect, ref clipRect);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// clipRect goes through unchanged as a pointer, so IntPtr.Zero reaches DrawThemeBackground
		/// as a null clip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeBackgroundClippedChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, 
				[In]
				TRect rect, IntPtr clipRect)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = DrawThemeBackgroundClipped(hTheme, hdc, partId, stateId, ref rect, clipRect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeBackgroundClipped(hTheme, hdc, partId, stateId, ref rect, clipRect);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int GetThemePartSizeChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, IntPtr rect, THEMESIZE sizeType, out TSize size)
		{
			int retValue;
			// Zeroed first so a failed or skipped call leaves a 0 by 0 size. rect and sizeType are
			// passed through as given.
			size = default(TSize);
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = GetThemePartSize(hTheme, hdc, partId, stateId, rect, sizeType, out size);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = GetThemePartSize(hTheme, hdc, partId, stateId, rect, sizeType, out size);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// himl and imageIndex are passed through unchanged; only the rectangle is copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeIconChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, 
				[In]
				TRect rect, [THandle()]
					IntPtr himl, int imageIndex)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = DrawThemeIcon(hTheme, hdc, partId, stateId, ref rect, himl, imageIndex);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeIcon(hTheme, hdc, partId, stateId, ref rect, himl, imageIndex);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LongBool IsThemeBackgroundPartiallyTransparentChecked([THandle()]
			IntPtr hTheme, int partId, int stateId)
		{
			LongBool retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = IsThemeBackgroundPartiallyTransparent(hTheme, partId, stateId);
			}
			else
			{
				// The fallback is a zero LongBool, so an unavailable library reads as "not
				// partially transparent".
				retValue = (LongBool)0;
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = IsThemeBackgroundPartiallyTransparent(hTheme, partId, stateId);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int GetThemeColorChecked([THandle()]
			IntPtr hTheme, int partId, int stateId, int propId, out uint color)
		{
			int retValue;
			// Set to 0 first so the out value is defined when the fallback path skips the native
			// call.
			color = 0;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = GetThemeColor(hTheme, partId, stateId, propId, out color);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = GetThemeColor(hTheme, partId, stateId, propId, out color);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeEdgeChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, 
				[In]
				TRect destRect, uint edge, uint flags, out TRect contentRect)
		{
			int retValue;
			// Zeroed first, so a fallback result leaves the caller an all-zero content rectangle.
			contentRect = default(TRect);
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = DrawThemeEdge(hTheme, hdc, partId, stateId, ref destRect, edge, flags, out contentRect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeEdge(hTheme, hdc, partId, stateId, ref destRect, edge, flags, out contentRect);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeEdgeWithHandleChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, 
				[In]
				TRect destRect, uint edge, uint flags, IntPtr contentRect)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				// contentRect is a raw pointer passed straight through, so no out value is written
				// on the managed side.
				retValue = DrawThemeEdgeWithHandle(hTheme, hdc, partId, stateId, ref destRect, edge, flags, contentRect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeEdgeWithHandle(hTheme, hdc, partId, stateId, ref destRect, edge, flags, contentRect);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int GetThemeMarginsChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, int propId, IntPtr rect, out _MARGINS margins)
		{
			int retValue;
			// Margins are zeroed so a caller that ignores the HRESULT reads zero on all sides
			// after a fallback.
			margins = default(_MARGINS);
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = GetThemeMargins(hTheme, hdc, partId, stateId, propId, rect, out margins);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = GetThemeMargins(hTheme, hdc, partId, stateId, propId, rect, out margins);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// The two strings are marshalled under CharSet.Auto exactly as given, including null
		/// references.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int SetWindowThemeChecked([THandle()]
			IntPtr hwnd, string subAppName, string subIdList)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = SetWindowTheme(hwnd, subAppName, subIdList);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = SetWindowTheme(hwnd, subAppName, subIdList);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetThemeSysColorChecked([THandle()]
			IntPtr hTheme, int colorId)
		{
			uint retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = GetThemeSysColor(hTheme, colorId);
			}
			else
			{
				// A fallback of 0 cannot be told apart from a real color value of 0 by looking at
				// the result alone.
				retValue = 0;
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = GetThemeSysColor(hTheme, colorId);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LongBool GetThemeSysBoolChecked([THandle()]
			IntPtr hTheme, int boolId)
		{
			LongBool retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = GetThemeSysBool(hTheme, boolId);
			}
			else
			{
				retValue = (LongBool)0;
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = GetThemeSysBool(hTheme, boolId);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// Example: on a first call with no probe yet run and the library present, IsAvailable
		/// starts false and the guard is unset. The probe sets IsAvailable to true and the native
		/// result is returned. Every later call then takes the direct branch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LongBool IsThemeActiveChecked()
		{
			LongBool retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = IsThemeActive();
			}
			else
			{
				retValue = (LongBool)0;
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = IsThemeActive();
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LongBool IsAppThemedChecked()
		{
			LongBool retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = IsAppThemed();
			}
			else
			{
				// The fallback here is 0, so a missing library reads as "app not themed" in
				// IsThemeSupported.
				retValue = (LongBool)0;
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = IsAppThemed();
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeParentBackgroundChecked([THandle()]
			IntPtr hwnd, [THandle()]
				IntPtr hdc, 
				[In]
				TRect rect)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				// rect is a local copy, so the native call cannot change the caller's rectangle.
				retValue = DrawThemeParentBackground(hwnd, hdc, ref rect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeParentBackground(hwnd, hdc, ref rect);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeParentBackgroundWithHandleChecked([THandle()]
			IntPtr hwnd, [THandle()]
				IntPtr hdc, IntPtr rect)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				// rect is a raw pointer handed through unchanged.
				retValue = DrawThemeParentBackgroundWithHandle(hwnd, hdc, rect);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeParentBackgroundWithHandle(hwnd, hdc, rect);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// Unlike the other rectangle wrappers, rect and options are true ref parameters, so any
		/// change the native call makes to them reaches the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int DrawThemeTextExChecked([THandle()]
			IntPtr hTheme, [THandle()]
				IntPtr hdc, int partId, int stateId, string text, int textLength, uint textFlags, 
				ref TRect rect, 
				ref DTTOPTS options)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = DrawThemeTextEx(hTheme, hdc, partId, stateId, text, textLength, textFlags, ref rect, ref options);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = DrawThemeTextEx(hTheme, hdc, partId, stateId, text, textLength, textFlags, ref rect, ref options);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle()]
		internal static IntPtr BeginBufferedPaintChecked([THandle()]
			IntPtr hdcTarget, 
			ref TRect targetRect, uint format, IntPtr paintParams, 
			[THandle()]
				ref IntPtr phdc)
		{
			IntPtr retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = BeginBufferedPaint(hdcTarget, ref targetRect, format, paintParams, ref phdc);
			}
			else
			{
				// The fallback is a non-zero IntPtr holding the 0x80004001 pattern, and phdc is
				// left as the caller passed it.
				retValue = new IntPtr(unchecked((int)0x80004001));
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = BeginBufferedPaint(hdcTarget, ref targetRect, format, paintParams, ref phdc);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// hBufferedPaint is expected to be a handle returned by BeginBufferedPaintChecked; this
		/// wrapper passes it through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int EndBufferedPaintChecked([THandle()]
			IntPtr hBufferedPaint, 
			LongBool updateTarget)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				retValue = EndBufferedPaint(hBufferedPaint, updateTarget);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = EndBufferedPaint(hBufferedPaint, updateTarget);
					}
				}
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		internal static int BufferedPaintSetAlphaChecked([THandle()]
			IntPtr hBufferedPaint, 
			[In]
			TRect rect, byte alpha)
		{
			int retValue;
			if (ThemeLibraryState.IsAvailable)
			{
				// rect is this method's local copy; alpha is applied to the buffer region it
				// describes.
				retValue = BufferedPaintSetAlpha(hBufferedPaint, ref rect, alpha);
			}
			else
			{
				retValue = unchecked((int)0x80004001);
				if (!InitializationGuard.IsInitialized)
				{
					EnsureThemeLibraryLoaded();
					if (ThemeLibraryState.IsAvailable)
					{
						retValue = BufferedPaintSetAlpha(hBufferedPaint, ref rect, alpha);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// Probes once whether the theme library can be loaded, stores the answer in
		/// ThemeLibraryState.IsAvailable, and returns that stored answer on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnsureThemeLibraryLoaded()
		{
			bool retValue;
			if (!InitializationGuard.IsInitialized)
			{
				// The guard is set before the load is tried. A failing or throwing LoadLibrary
				// therefore still counts as the one attempt, and the wrappers' guard checks stop
				// calling back in here.
				InitializationGuard.IsInitialized = true;
				IntPtr dll = IntPtr.Zero;
				try
				{
					// The library name comes from ResourceStrings by id. Success is judged only by
					// whether the returned module handle is non-zero.
					dll = NativeMethods.LoadLibrary(ResourceStrings.ResolveString(666078));
					ThemeLibraryState.IsAvailable = (dll != IntPtr.Zero)
						;
				}
				finally
				{
					// The module is released straight after the test, so the probe keeps no handle
					// of its own. The DllImport bindings load the library through the runtime's
					// own mechanism when first called.
					NativeMethods.FreeLibrary(dll);
				}
			}
			// Read on every call, so calls after the first simply report the result stored by the
			// first probe.
			retValue = ThemeLibraryState.IsAvailable;
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsThemeSupported()
		{
			bool retValue;
			// Runs the probe if no wrapper has run it yet, then checks the stored result.
			if (EnsureThemeLibraryLoaded())
			{
				int actValue = 0;
				// Both queries go through the wrappers, and || skips IsThemeActiveChecked when
				// IsAppThemedChecked returns 0. Example: app themed (1) but theme inactive (0)
				// gives actValue 0, so the result is false; only 1 and 1 give true.
				if ((int)IsAppThemedChecked() == 0 || (int)IsThemeActiveChecked() == 0)
				{
					actValue = 0;
				}
				else
				{
					actValue = 1;
				}
				retValue = (actValue != 0)
					;
			}
			else
			{
				// The probe found no library, so neither theme query is made.
				retValue = false;
			}
			return retValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeThemeState()
		{
		}
	}
}
