/*
 * Bundles a Visible flag, an integer Style and Width, integer Left, Top and Right values, and a
 * TColor into one struct.
 */
namespace ColorStyleModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ColorStyle
    {
        public Boolean Visible;
        public Int32 Style;
        public Int32 Width;
        public Int32 Left;
        public Int32 Top;
        public Int32 Right;
        public Borland.Vcl.TColor Color;
    }
}
