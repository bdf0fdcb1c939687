/*
 * Stores the three DRAROVEL_Point vertices of a triangle as one value type.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Triangles {
[StructLayout(LayoutKind.Auto)]
internal struct Triangle {
public DRAROVEL_Point FirstVertex;
public DRAROVEL_Point SecondVertex;
public DRAROVEL_Point ThirdVertex;
}
}
