/*
 * Declares the COM interface for a container-level window that negotiates border space with an
 * in-place object. The IOleWindow methods are redeclared first to keep the vtable order that the
 * interface identifier expects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("00000115-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleInPlaceUIWindow {
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetWindow([THandle] out IntPtr wnd);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int ContextSensitiveHelp(LongBool fEnterMode);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetBorder(out TRect rectBorder);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int RequestBorderSpace([In] ref TRect borderwidths);

  /// <summary>
  /// Takes a raw pointer rather than ref TRect, so IntPtr.Zero can be passed, which a by-reference
  /// struct cannot express.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetBorderSpace(IntPtr pborderwidths);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetActiveObject([In, MarshalAs(UnmanagedType.Interface)] IOleInPlaceActiveObject activeObject,
    [MarshalAs(UnmanagedType.LPWStr)] string pszObjName);
}
