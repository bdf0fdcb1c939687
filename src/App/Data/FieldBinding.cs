/*
 * Groups a field, its variant data, an offset, a size and a read-only flag in one value.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace App.Data {
[StructLayout(LayoutKind.Auto)]
internal struct FieldBinding {
public TField Field;
public TOleVarData VarData;
public IntPtr Offset;
public IntPtr Size;
public bool IsReadOnly;
}
}
