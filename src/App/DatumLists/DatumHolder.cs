/*
 * Wraps one datum list in a value type; copies share the same list.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.DatumLists {
[StructLayout(LayoutKind.Auto)]
internal struct DatumHolder {
public DRAROVEL_CSDatumList DatumList;
}
}
