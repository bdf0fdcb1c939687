/*
 * Groups Start, End and Count integers with an Indices array that copies of the struct share.
 */
namespace IndexSetModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct IndexSet
    {
        public Int32 Start;
        public Int32 End;
        public Int32 Count;
        public Int32[] Indices;
    }
}
