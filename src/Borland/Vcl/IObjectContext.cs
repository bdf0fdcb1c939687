namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Context of an object running under the transaction server (mtxex.dll / COM+): commit and
  /// abort votes, transaction and security state. BOOL results come back as int (0 = false).
  /// </summary>
  [ComImport, Guid("51372AE0-CAE7-11CF-BE81-00AA00A2FA25"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IObjectContext
  {
    [PreserveSig]
    [return: HRESULT]
    int CreateInstance([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, [MarshalAs(UnmanagedType.LPStruct)] Guid riid,
                       [MarshalAs(UnmanagedType.Interface)] out Object pv);

    [PreserveSig]
    [return: HRESULT]
    int SetComplete();

    [PreserveSig]
    [return: HRESULT]
    int SetAbort();

    [PreserveSig]
    [return: HRESULT]
    int EnableCommit();

    [PreserveSig]
    [return: HRESULT]
    int DisableCommit();

    [PreserveSig]
    int IsInTransaction();

    [PreserveSig]
    int IsSecurityEnabled();

    [PreserveSig]
    [return: HRESULT]
    int IsCallerInRole([MarshalAs(UnmanagedType.BStr)] String bstrRole, out int pfIsInRole);
  }

  /// <summary>Activation hooks the transaction server calls on a pooled object.</summary>
  [ComImport, Guid("51372AEC-CAE7-11CF-BE81-00AA00A2FA25"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IObjectControl
  {
    [PreserveSig]
    [return: HRESULT]
    int Activate();

    [PreserveSig]
    void Deactivate();

    [PreserveSig]
    int CanBePooled();
  }

  /// <summary>Enumerates the names of an object context's properties.</summary>
  [ComImport, Guid("51372AF2-CAE7-11CF-BE81-00AA00A2FA25"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IEnumNames
  {
    [PreserveSig]
    [return: HRESULT]
    int Next(uint celt, [MarshalAs(UnmanagedType.BStr)] out String rgname, out uint pceltFetched);

    [PreserveSig]
    [return: HRESULT]
    int Skip(uint celt);

    [PreserveSig]
    [return: HRESULT]
    int Reset();

    [PreserveSig]
    [return: HRESULT]
    int Clone(out IEnumNames ppenum);
  }

  /// <summary>Named properties of an object context.</summary>
  [ComImport, Guid("51372AF4-CAE7-11CF-BE81-00AA00A2FA25"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IGetContextProperties
  {
    [PreserveSig]
    [return: HRESULT]
    int Count(out int plCount);

    [PreserveSig]
    [return: HRESULT]
    int GetProperty([MarshalAs(UnmanagedType.BStr)] String name, [MarshalAs(UnmanagedType.Struct)] out Object pProperty);

    [PreserveSig]
    [return: HRESULT]
    int EnumNames(out IEnumNames ppenum);
  }

  /// <summary>Activity the object context belongs to.</summary>
  [ComImport, Guid("51372AFC-CAE7-11CF-BE81-00AA00A2FA25"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IObjectContextActivity
  {
    [PreserveSig]
    [return: HRESULT]
    int GetActivityId(out Guid pGUID);
  }
}
