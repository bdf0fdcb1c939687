/*
 * Groups a field, an offset pointer and a read-only flag in one value type.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Binding {
[StructLayout(LayoutKind.Auto)]
internal struct FieldSlot {
public TField Field;
public IntPtr Offset;
public bool IsReadOnly;
}
}
