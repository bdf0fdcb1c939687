/*
 * Declares the COM container interface that resolves item names inside a container to objects,
 * storages and monikers. Every method keeps its raw HRESULT, so a caller checks each return code
 * before reading the out values.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("0000011C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleItemContainer {
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx bc,
    [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out int chEaten, out IMoniker mkOut);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int EnumObjects(int grfFlags, out IEnumUnknown Enum);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int LockContainer(LongBool fLock);

  /// <summary>
  /// The Guid is marshaled as a pointer to the requested interface identifier, and vObject comes
  /// back as an interface pointer of that type; dwSpeedNeeded bounds how long the container may
  /// take to produce it.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetObject([MarshalAs(UnmanagedType.LPWStr)] string pszItem, int dwSpeedNeeded,
    [In, MarshalAs(UnmanagedType.Interface)] IBindCtx bc,
    [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [Out, MarshalAs(UnmanagedType.Interface)] out object vObject);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetObjectStorage([MarshalAs(UnmanagedType.LPWStr)] string pszItem, [In, MarshalAs(UnmanagedType.Interface)] IBindCtx bc,
    [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [Out, MarshalAs(UnmanagedType.Interface)] out object vStorage);

  /// <summary>
  /// Returns S_OK or S_FALSE, which stay distinct only because the signature preserves the HRESULT.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int IsRunning([MarshalAs(UnmanagedType.LPWStr)] string pszItem);
}
