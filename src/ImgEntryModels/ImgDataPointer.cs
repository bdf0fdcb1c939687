namespace ImgEntryModels
{
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Pointer field of an IMG (HFA) entry: the count of items and the file offset where they
    /// start, stored in that order as two 32-bit values.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ImgDataPointer
    {
        public UInt32 Length;
        public UInt32 Position;

        /// <summary>
        /// Reads the count and then the offset from the current position of stream.
        /// </summary>
        public void Read(Borland.Vcl.TStream stream)
        {
            stream.Read(ref Length, 4);
            stream.Read(ref Position, 4);
        }
    }
}
