/*
 * Holds one Image reference; copies of the struct share that image.
 */
using System.Runtime.InteropServices;

namespace App.Images {
[StructLayout(LayoutKind.Auto)]
internal struct ImageHolder {
public System.Drawing.Image Picture;
}
}
