/*
 * Groups Int32 Name, Count, Index and Capacity fields with a DRAROVEL_LayerAbstract array that
 * copies of the struct share.
 */
namespace LayerListModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct LayerListState
    {
        public Int32 Name;
        public Int32 Count;
        public Int32 Index;
        public LorlaRel.NDK.DRAROVEL_LayerAbstract[] Layers;
        public Int32 Capacity;
    }
}
