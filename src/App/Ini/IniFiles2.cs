/*
 * Pairs two in-memory INI file references, primary and secondary, in one struct.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Ini {
[StructLayout(LayoutKind.Auto)]
internal struct IniFiles2 {
public TMemIniFile Primary;
public TMemIniFile Secondary;
}
}
