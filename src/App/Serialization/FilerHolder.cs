/*
 * Wraps one TFiler, held in a field named Stream, in an auto-layout value type.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Serialization {
[StructLayout(LayoutKind.Auto)]
internal struct FilerHolder {
public TFiler Stream;
}
}
