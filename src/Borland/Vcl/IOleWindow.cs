/*
 * Declares the base COM interface for objects that own a window: it returns the window handle
 * through GetWindow and toggles context-sensitive help mode. IOleInPlaceSiteWindowless and
 * IOleInPlaceUIWindow repeat these two methods at the start of their vtables.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("00000114-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleWindow {
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetWindow([THandle] out IntPtr wnd);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int ContextSensitiveHelp(LongBool fEnterMode);
}
