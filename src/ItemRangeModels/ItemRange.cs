/*
 * Groups an Index with Start, End and Step integers, an IsEnabled flag and a Label string.
 */
namespace ItemRangeModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemRange
    {
        public Int32 Index;
        public Int32 Start;
        public Int32 End;
        public Int32 Step;
        public Boolean IsEnabled;
        public String Label;
    }
}
