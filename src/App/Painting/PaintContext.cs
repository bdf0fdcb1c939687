/*
 * Bundles a shape, its paint event arguments and a painting device type value.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Painting {
[StructLayout(LayoutKind.Auto)]
internal struct PaintContext {
public DRAROVEL_Shape Shape;
public DRAROVEL_PaintShapeEventArgs PaintArgs;
public DRAROVEL_Device Device;
}
}
