/*
 * Declares the COM interface for objects that persist to a named file. Save writes the file and
 * SaveCompleted tells the object the save has finished, so they are called in that order.
 * GetCurFile reports the current file name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("0000010B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPersistFile {
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetClassID(out Guid classID);

  /// <summary>
  /// S_OK means changed and S_FALSE means unchanged; both are successes, and only a preserved
  /// HRESULT tells them apart.
  /// </summary>
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int IsDirty();

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int Load([MarshalAs(UnmanagedType.LPWStr)] string pszFileName, int dwMode);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int Save([MarshalAs(UnmanagedType.LPWStr)] string pszFileName, LongBool fRemember);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int SaveCompleted([MarshalAs(UnmanagedType.LPWStr)] string pszFileName);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetCurFile([MarshalAs(UnmanagedType.LPWStr)] out string pszFileName);
}
