/*
 * Holds four Int32 fields named Name, Count, Index and Layers, each zero in a default instance.
 */
namespace LayerIndexModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct LayerIndexState
    {
        public Int32 Name;
        public Int32 Count;
        public Int32 Index;
        public Int32 Layers;
    }
}
