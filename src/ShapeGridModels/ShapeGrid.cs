/*
 * Pairs a jagged Int32 Cells array, whose rows may differ in length, with a DRAROVEL_Shape.
 */
namespace ShapeGridModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeGrid
    {
        public Int32[][] Cells;
        public LorlaRel.NDK.DRAROVEL_Shape Shape;
    }
}
