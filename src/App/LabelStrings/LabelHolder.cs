/*
 * Wraps one label string in a value type; a default label is null.
 */
using System.Runtime.InteropServices;

namespace App.LabelStrings {
[StructLayout(LayoutKind.Auto)]
internal struct LabelHolder {
public string Label;
}
}
