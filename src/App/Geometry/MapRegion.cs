/*
 * Bundles a rotation, minimum and maximum corner points and a tolerance as one value.
 */
using System.Runtime.InteropServices;
namespace App.Geometry {
[StructLayout(LayoutKind.Auto)]
internal struct MapRegion {
public double Rotation;
public LorlaRel.NDK.DRAROVEL_Point Min;
public LorlaRel.NDK.DRAROVEL_Point Max;
public double Tolerance;
}
}
