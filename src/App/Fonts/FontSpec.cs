/*
 * Groups a font family name with two separate FontStyle values, style and emphasis.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace App.Fonts {
[StructLayout(LayoutKind.Auto)]
internal struct FontSpec {
public string Family;
public System.Drawing.FontStyle Style;
public System.Drawing.FontStyle Emphasis;
}
}
