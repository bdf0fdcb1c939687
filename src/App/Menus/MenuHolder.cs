/*
 * Wraps one MenuItem in a value type with auto field layout.
 */
using System.Runtime.InteropServices;
using BinaryLayerHeaders;

namespace App.Menus {
[StructLayout(LayoutKind.Auto)]
internal struct MenuHolder {
public MenuItem Item;
}
}
