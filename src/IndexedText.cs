/*
 * Pairs a string with an integer index in one value.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct IndexedText
{
   public string Text;
   public int Index;
}
