/*
 * Pairs two TList references, Items and Sources; struct copies share both lists.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct ListPair
{
   public TList Items;
   public TList Sources;
}
