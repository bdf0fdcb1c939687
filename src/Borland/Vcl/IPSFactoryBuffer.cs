/*
 * Declares the COM factory that builds the proxy and stub pair used to marshal a given interface
 * across apartments or processes. CreateProxy returns both the proxy's control buffer and the
 * interface pointer that the client calls, aggregated into unkOuter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("D5F569D0-593B-101A-B569-08002B2DBF7A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPSFactoryBuffer {
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int CreateProxy([MarshalAs(UnmanagedType.IUnknown)] object unkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid iid,
    out IRpcProxyBuffer proxy, [MarshalAs(UnmanagedType.Interface)] out object pv);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int CreateStub([MarshalAs(UnmanagedType.LPStruct)] Guid iid,
    [MarshalAs(UnmanagedType.IUnknown)] object unkServer, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IRpcStubBuffer stub);
  }
