/*
 * Struct wrapping a single Label string as one value.
 */
namespace LabelTextModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct LabelTextHolder
    {
        public String Label;
    }
}
