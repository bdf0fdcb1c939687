/*
 * Struct with one Label string, null until assigned.
 */
namespace LabelHolderModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct LabelWrapper
    {
        public System.String Label;
    }
}
