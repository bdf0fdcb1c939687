/*
 * Holds three boolean arrays for enabled, selected and visible flags; struct copies share these
 * arrays.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct BoolMaskSet
{
   public bool[] Enabled;
   public bool[] Selected;
   public bool[] Visible;
}
