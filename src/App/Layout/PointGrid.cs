/*
 * Groups column and row counts, a level and an array of points.
 */
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace App.Layout {
[StructLayout(LayoutKind.Auto)]
internal struct PointGrid {
public int Columns;
public int Rows;
public int Level;
public TPoint[] Points;
}
}
