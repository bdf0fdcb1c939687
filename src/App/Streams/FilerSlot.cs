/*
 * Wraps one TFiler in a value type whose layout the runtime chooses.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Streams {
[StructLayout(LayoutKind.Auto)]
internal struct FilerSlot {
public TFiler Filer;
}
}
