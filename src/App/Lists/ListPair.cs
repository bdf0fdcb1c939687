/*
 * Groups an item list, a source ColumnInfo and a target list together.
 */
using System.Runtime.InteropServices;
using Points;
using Borland.Vcl;

namespace App.Lists {
[StructLayout(LayoutKind.Auto)]
internal struct ListPair {
public TList Items;
public ColumnInfo Source;
public TList Targets;
}
}
