/*
 * Declares the COM interface that turns a display name into a moniker. chEaten reports how many
 * characters were consumed, so when a name is only partly recognised, a caller can continue
 * parsing from that position.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
#nullable disable
namespace Borland.Vcl;
#pragma warning disable 1573, 1591
[ComImport, Guid("0000011A-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IParseDisplayName {
  [MethodImpl(MethodImplOptions.PreserveSig)] [return: HRESULT]
  int ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx bc,
    [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out int chEaten, out IMoniker mkOut);
}
