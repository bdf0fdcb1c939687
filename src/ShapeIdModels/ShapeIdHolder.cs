/*
 * Struct wrapping one Int32 ShapeId, which is zero by default.
 */
namespace ShapeIdModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeIdHolder
    {
        public Int32 ShapeId;
    }
}
