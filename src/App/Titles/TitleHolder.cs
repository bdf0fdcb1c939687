/*
 * Wraps one title string in a value type; a default title is null.
 */
using System.Runtime.InteropServices;

namespace App.Titles {
[StructLayout(LayoutKind.Auto)]
internal struct TitleHolder {
public string Title;
}
}
