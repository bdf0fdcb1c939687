/*
 * Holds three ColumnInfo values, previous, current and next, as one unit.
 */
using System.Runtime.InteropServices;
using Points;

namespace App.Links {
[StructLayout(LayoutKind.Auto)]
internal struct LinkSet {
public ColumnInfo Previous;
public ColumnInfo Current;
public ColumnInfo Next;
}
}
