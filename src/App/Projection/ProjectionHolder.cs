/*
 * Wraps one transform list in a value type with auto field layout.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Projection {
[StructLayout(LayoutKind.Auto)]
internal struct ProjectionHolder {
public DRAROVEL_CSTransformList TransformList;
}
}
