/*
 * Declares the COM site interface a container exposes to an in-place object that can run without
 * its own window, so managed code can call it or implement it. A ComImport interface does not
 * inherit its base's vtable, so the IOleWindow and IOleInPlaceSite methods are redeclared first,
 * in their standard order. The extended activation methods follow, then the windowless ones.
 * Reordering any of them would shift every later vtable slot. Each method keeps its raw HRESULT,
 * so success codes such as S_FALSE reach the caller instead of being folded into exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
/// <summary>
/// The GUID is the interface identifier the runtime uses in QueryInterface. InterfaceIsIUnknown
/// means the slots start right after QueryInterface, AddRef and Release, with no IDispatch slots
/// between them.
/// </summary>
[ComImport, Guid("922EADA0-3424-11CF-B670-00AA004CD6D8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleInPlaceSiteWindowless {
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetWindow([THandle] out IntPtr wnd);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int ContextSensitiveHelp(LongBool fEnterMode);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int CanInPlaceActivate();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnInPlaceActivate();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnUIActivate();

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetWindowContext(out IOleInPlaceFrame frame, out IOleInPlaceUIWindow doc,
    out TRect rcPosRect, out TRect rcClipRect, out tagOIFI frameInfo);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int Scroll(TPoint scrollExtent);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnUIDeactivate(LongBool fUndoable);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnInPlaceDeactivate();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int DiscardUndoState();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int DeactivateAndUndo();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnPosRectChange([In] ref TRect rcPosRect);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnInPlaceActivateEx(IntPtr fNoRedraw, uint dwFlags);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnInPlaceDeActivateEx(LongBool fNoRedraw);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int RequestUIActivate();

  /// <summary>
  /// The object activates windowless only when the site returns S_OK here; after that, drawing and
  /// input go through the methods below rather than through a child window.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int CanWindowlessActivate();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetCapture();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetCapture(LongBool fCapture);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetFocus();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetFocus(LongBool fFocus);

  /// <summary>
  /// A device context obtained here is handed back through ReleaseDC; the handle arrives through
  /// the ref argument rather than the return value.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetDC(ref TRect Rect, uint qrfFlags, [THandle] ref IntPtr hDC);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int ReleaseDC([THandle] IntPtr hDC);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int InvalidateRect(ref TRect Rect, LongBool fErase);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int InvalidateRgn([THandle] IntPtr hRGN, LongBool fErase);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int ScrollRect(int dx, int dy, ref TRect RectScroll, ref TRect RectClip);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int AdjustRect(ref TRect rc);

  /// <summary>
  /// Lets the object pass a message it did not handle to the container's default processing, with
  /// the message result written back into LResult.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int OnDefWindowMessage(uint msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam, [THandle] ref IntPtr LResult);
}
