/*
 * Wraps a System.Drawing.Image reference, so struct copies share one image object.
 */
using System.Drawing;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct ImageHolder
{
   public Image Picture;
}
