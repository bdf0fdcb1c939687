/*
 * Wraps one caption string in a value type with auto field layout.
 */
using System.Runtime.InteropServices;

namespace App.Captions {
[StructLayout(LayoutKind.Auto)]
internal struct CaptionHolder {
public string Caption;
}
}
