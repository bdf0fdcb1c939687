/*
 * Declares the main COM interface that an embedded or linked object exposes to its container. It
 * covers site attachment, naming, activation through verbs, data exchange, sizing and change
 * notification. The declaration order mirrors the standard vtable and must not change. A container
 * usually calls SetClientSite first, then SetHostNames and DoVerb, and registers a sink with
 * Advise. It finishes with Unadvise and Close.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("00000112-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleObject {
  /// <summary>
  /// Passing null detaches the object from its current site.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int SetClientSite([In, MarshalAs(UnmanagedType.Interface)] IOleClientSite clientSite);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetClientSite(out IOleClientSite clientSite);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int SetHostNames([MarshalAs(UnmanagedType.LPWStr)] string szContainerApp,
    [MarshalAs(UnmanagedType.LPWStr)] string szContainerObj);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int Close(int dwSaveOption);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int SetMoniker(int dwWhichMoniker, [In, MarshalAs(UnmanagedType.Interface)] IMoniker mk);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetMoniker(int dwAssign, int dwWhichMoniker, out IMoniker mk);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int InitFromData([In, MarshalAs(UnmanagedType.Interface)] IDataObject dataObject, LongBool fCreation, int dwReserved);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetClipboardData(int dwReserved, out IDataObject dataObject);

  /// <summary>
  /// msg and posRect are passed by reference, so callers must supply a real message and rectangle
  /// even when the verb ignores them; hwndParent and activeSite say where the object should show
  /// itself.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int DoVerb(int iVerb, [In] ref tagMSG msg, [In, MarshalAs(UnmanagedType.Interface)] IOleClientSite activeSite,
    int lindex, [THandle] IntPtr hwndParent, [In] ref TRect posRect);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int EnumVerbs(out IEnumOLEVERB enumOleVerb);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int Update();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int IsUpToDate();

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetUserClassID(out Guid clsid);

  /// <summary>
  /// The marshaler copies the returned string into a managed string and releases its COM task
  /// memory.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int GetUserType(int dwFormOfType, [MarshalAs(UnmanagedType.LPWStr)] out string pszUserType);

  /// <summary>
  /// TPoint carries a width and height here, in HIMETRIC units for the given aspect, not a screen
  /// position.
  /// </summary>
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int SetExtent(int dwDrawAspect, [In] ref TPoint size);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetExtent(int dwDrawAspect, out TPoint size);

  /// <summary>
  /// The returned connection number is the only handle for removing the sink later through
  /// Unadvise, so it has to be kept.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int Advise([In, MarshalAs(UnmanagedType.Interface)] IAdviseSink advSink, out int dwConnection);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int Unadvise(int dwConnection);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int EnumAdvise(out IEnumSTATDATA enumAdvise);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetMiscStatus(int dwAspect, out int dwStatus);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  [return: HRESULT]
  int SetColorScheme([In] ref tagLOGPALETTE logpal);
}
