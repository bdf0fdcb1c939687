/*
 * Pairs a string key with an integer count in one value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct KeyCount
{
   public string Key;
   public int Count;
}
