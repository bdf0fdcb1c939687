/*
 * Holds row and column counts, a cell byte array and integer flags.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct GridBlock
{
   public int Rows;
   public int Columns;
   public byte[] Cells;
   public int Flags;
}
