namespace BinaryLayerHeaders
{
    /// <summary>
    /// Header of a BT grid file.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    internal struct MenuItem
    {
        public System.Byte[] Signature;
        public System.Int32 BitWidth;
        public System.Int32 BitHeight;
        public System.UInt16 SampleFormat;
        public System.UInt16 HeaderFlags;
        public System.UInt16 UnitCode;
        public System.Int16 UtmZone;
        public System.Int16 EpsgCode;
        public System.Double XMin;
        public System.Double XMax;
        public System.Double YMin;
        public System.Double YMax;
        public System.UInt16 UseWktFile;
        public System.Single VerticalScale;

        /// <summary>
        /// Reads the header from a stream.
        /// </summary>
        /// <param name="F">stream positioned at the start of the file</param>
        /// <returns>number of bytes read</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadHeader(Borland.Vcl.TStream F)
        {
            int result;
            // Fields are read one by one in file order, 66 bytes in all, so the in-memory layout
            // does not affect parsing. The result is the sum of the byte counts each read reports,
            // so a short file yields less than 66.
            result = F.Read(ref Signature, 10) +
                F.Read(ref BitWidth, 4) +
                F.Read(ref BitHeight, 4) +
                F.Read(ref SampleFormat, 2) +
                F.Read(ref HeaderFlags, 2) +
                F.Read(ref UnitCode, 2) +
                F.Read(ref UtmZone, 2) +
                F.Read(ref EpsgCode, 2) +
                F.Read(ref XMin, 8) +
                F.Read(ref XMax, 8) +
                F.Read(ref YMin, 8) +
                F.Read(ref YMax, 8) +
                F.Read(ref UseWktFile, 2) +
                F.Read(ref VerticalScale, 4);
            return result;
        }

        /// <summary>
        /// Allocates the signature buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AllocateSignature()
        {
            // ReadHeader reads 10 bytes into this buffer, so it must be allocated first.
            Signature = new System.Byte[10];
        }

        /// <summary>
        /// Internal use only.
        /// Called on structure copy to prevent memory overlap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloneSignature()
        {
            // Copying the struct copies only the array reference. Cloning gives the copy its own
            // signature bytes.
            Signature = (System.Byte[])Signature.Clone();
        }
    }
}
