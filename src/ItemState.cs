/*
 * Groups an enabled flag and a visible flag with an integer priority.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct ItemState
{
   public bool IsEnabled;
   public bool IsVisible;
   public int Priority;
}
