/*
 * Declares the COM interface a control uses to describe its properties to a browser: a display
 * string, a property page and a list of predefined values. GetPredefinedStrings returns parallel
 * counted arrays of strings and cookies. A chosen cookie is then passed to GetPredefinedValue,
 * which returns the matching value as a VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("376BD3AA-3845-101B-84ED-08002B2EC713"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPerPropertyBrowsing {
  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int GetDisplayString(int dispid, [MarshalAs(UnmanagedType.BStr)] out string bstr);

  [return: HRESULT]
  [MethodImpl(MethodImplOptions.PreserveSig)]
  int MapPropertyToPage(int dispid, out Guid clsid);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetPredefinedStrings(int dispid, out tagCALPOLESTR caStringsOut, out tagCADWORD caCookiesOut);

  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int GetPredefinedValue(int dispid, int dwCookie, out object varOut);
}
