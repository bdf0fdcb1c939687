/*
 * Declares the COM interface for a linked object, which records its source as a moniker or a
 * display name, binds to it and refreshes its cached data. A typical flow sets the source, calls
 * BindToSource or BindIfRunning, and reads the live object through GetBoundSource. It ends with
 * UnbindSource.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("0000011D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleLink {
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetUpdateOptions(int dwUpdateOpt);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetUpdateOptions(out int dwUpdateOpt);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetSourceMoniker([In, MarshalAs(UnmanagedType.Interface)] IMoniker mk,
    [MarshalAs(UnmanagedType.LPStruct)] Guid clsid);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetSourceMoniker(out IMoniker mk);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int SetSourceDisplayName([MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName);

  /// <summary>
  /// The marshaler turns the returned wide string into a managed string and frees the COM task
  /// memory behind it.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetSourceDisplayName([MarshalAs(UnmanagedType.LPWStr)] out string pszDisplayName);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int BindToSource(int bindflags, [In, MarshalAs(UnmanagedType.Interface)] IBindCtx bc);
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int BindIfRunning();
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetBoundSource([MarshalAs(UnmanagedType.IUnknown)] out object unk);
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int UnbindSource();
  /// <summary>
  /// Refreshes the link's cached data from its source, binding through the supplied context when it
  /// has to.
  /// </summary>
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int Update([In, MarshalAs(UnmanagedType.Interface)] IBindCtx bc);
}
