/*
 * Holds the fixed-size fields of one binary record and fills them from a TStream in a single
 * forward pass. Allocate creates the 39 byte arrays, ReadFrom reads consecutive runs of bytes into
 * the fields in declaration order, and CloneBuffers gives the struct its own copies of those
 * arrays. The four plain byte fields are values, so Allocate and CloneBuffers leave them alone.
 * Assigning the struct copies array references, not array contents, so two struct values share
 * their arrays until CloneBuffers runs on one of them.
 */
namespace FltLayerFormat {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;

    /// <summary>
    /// Sequential layout with 8-byte packing fixes the field order only for interop marshaling; the
    /// order in which bytes are read comes from the sequence of calls in ReadFrom, not from this
    /// attribute.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct FltFileBuffers
    {
#region Fields
        /// <summary>
        /// Section01 to Section43 are filled in this order by ReadFrom. The plain byte fields
        /// Section02, Section10, Section17 and Section18 take one byte each, and every array takes
        /// the count named in its ReadFrom call.
        /// </summary>
        public byte[] Section01;
        public byte Section02;
        public byte[] Section03;
        public byte[] Section04;
        public byte[] Section05;
        public byte[] Section06;
        public byte[] Section07;
        public byte[] Section08;
        public byte[] Section09;
        public byte Section10;
        public byte[] Section11;
        public byte[] Section12;
        public byte[] Section13;
        public byte[] Section14;
        public byte[] Section15;
        public byte[] Section16;
        public byte Section17;
        public byte Section18;
        public byte[] Section19;
        public byte[] Section20;
        public byte[] Section21;
        public byte[] Section22;
        public byte[] Section23;
        public byte[] Section24;
        public byte[] Section25;
        public byte[] Section26;
        public byte[] Section27;
        public byte[] Section28;
        public byte[] Section29;
        public byte[] Section30;
        public byte[] Section31;
        public byte[] Section32;
        public byte[] Section33;
        public byte[] Section34;
        public byte[] Section35;
        public byte[] Section36;
        public byte[] Section37;
        public byte[] Section38;
        public byte[] Section39;
        public byte[] Section40;
        public byte[] Section41;
        public byte[] Section42;
        public byte[] Section43;
#endregion

#region Constructors
    /// <summary>
    /// Makes the type initializer of GisLayerDTED run as part of this struct's own static
    /// initialization.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static FltFileBuffers(){
        {
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDTED).TypeHandle );
        }
    }
#endregion

#region Mapped methods
    /// <summary>
    /// Returns the sum of the counts that each Read call reports. The requests add up to 647 bytes
    /// (3 + 1 + 2 + 27 + ... + 100 + 156), so a complete read returns 647 and a smaller sum shows
    /// that fewer bytes arrived. No seek is made, so the record is taken from wherever the stream
    /// currently stands.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ReadFrom(
                   TStream stream
                   )
    {
            int Result = 0;
            try
            {
                // C# evaluates the operands of + from left to right, so the reads happen in the
                // written order and each one takes the bytes right after the previous one.
                // Swapping two terms changes which bytes land in which field. Array reads write
                // from index 0 of their target.
                Result =
                      stream.Read(ref Section01, 0, 3) +
                      stream.Read(ref Section02, 1) +
                      stream.Read(ref Section03, 0, 2) +
                      stream.Read(ref Section04, 0, 27) +
                      stream.Read(ref Section05, 0, 26) +
                      stream.Read(ref Section06, 0, 5) +
                      stream.Read(ref Section07, 0, 15) +
                      stream.Read(ref Section08, 0, 8) +
                      stream.Read(ref Section09, 0, 2) +
                      stream.Read(ref Section10, 1) +
                      stream.Read(ref Section11, 0, 4) +
                      stream.Read(ref Section12, 0, 4) +
                      stream.Read(ref Section13, 0, 4) +
                      stream.Read(ref Section14, 0, 8) +
                      stream.Read(ref Section15, 0, 16) +
                      stream.Read(ref Section16, 0, 9) +
                      stream.Read(ref Section17, 1) +
                      stream.Read(ref Section18, 1) +
                      stream.Read(ref Section19, 0, 4) +
                      stream.Read(ref Section20, 0, 3) +
                      stream.Read(ref Section21, 0, 5) +
                      stream.Read(ref Section22, 0, 10) +
                      stream.Read(ref Section23, 0, 4) +
                      stream.Read(ref Section24, 0, 22) +
                      stream.Read(ref Section25, 0, 9) +
                      stream.Read(ref Section26, 0, 9) +
                      stream.Read(ref Section27, 0, 7) +
                      stream.Read(ref Section28, 0, 8) +
                      stream.Read(ref Section29, 0, 7) +
                      stream.Read(ref Section30, 0, 8) +
                      stream.Read(ref Section31, 0, 7) +
                      stream.Read(ref Section32, 0, 8) +
                      stream.Read(ref Section33, 0, 7) +
                      stream.Read(ref Section34, 0, 8) +
                      stream.Read(ref Section35, 0, 9) +
                      stream.Read(ref Section36, 0, 4) +
                      stream.Read(ref Section37, 0, 4) +
                      stream.Read(ref Section38, 0, 4) +
                      stream.Read(ref Section39, 0, 4) +
                      stream.Read(ref Section40, 0, 2) +
                      stream.Read(ref Section41, 0, 101) +
                      stream.Read(ref Section42, 0, 100) +
                      stream.Read(ref Section43, 0, 156)
                      ;
                return Result;
            }
            finally
            {
            }
        }
    /// <summary>
    /// Gives each array field a fresh zero-filled array and drops any earlier contents; these are
    /// the arrays that ReadFrom's array reads write into.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Allocate()
    {
            Section01 = new byte[3];
            Section03 = new byte[2];
            Section04 = new byte[27];
            Section05 = new byte[26];
            Section06 = new byte[5];
            Section07 = new byte[15];
            Section08 = new byte[8];
            Section09 = new byte[2];
            Section11 = new byte[4];
            Section12 = new byte[4];
            Section13 = new byte[4];
            Section14 = new byte[8];
            Section15 = new byte[16];
            Section16 = new byte[9];
            Section19 = new byte[4];
            Section20 = new byte[3];
            Section21 = new byte[5];
            Section22 = new byte[10];
            Section23 = new byte[4];
            Section24 = new byte[22];
            Section25 = new byte[9];
            Section26 = new byte[10];
            Section27 = new byte[7];
            Section28 = new byte[8];
            Section29 = new byte[7];
            Section30 = new byte[8];
            Section31 = new byte[7];
            Section32 = new byte[8];
            Section33 = new byte[7];
            Section34 = new byte[8];
            Section35 = new byte[9];
            Section36 = new byte[4];
            Section37 = new byte[4];
            Section38 = new byte[4];
            Section39 = new byte[4];
            Section40 = new byte[2];
            Section41 = new byte[101];
            Section42 = new byte[100];
            Section43 = new byte[156];
        }
    /// <summary>
    /// Replaces each array field with a copy of itself, because Clone on a byte array copies every
    /// element. Afterwards, writes through this struct no longer reach other struct values that
    /// held the same references. A null array field makes its Clone call throw
    /// NullReferenceException, so the arrays must already be set, as Allocate does. Fields before
    /// the failing one will already have been replaced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CloneBuffers() {
            Section01 = (byte[])Section01.Clone();
            Section03 = (byte[])Section03.Clone();
            Section04 = (byte[])Section04.Clone();
            Section05 = (byte[])Section05.Clone();
            Section06 = (byte[])Section06.Clone();
            Section07 = (byte[])Section07.Clone();
            Section08 = (byte[])Section08.Clone();
            Section09 = (byte[])Section09.Clone();
            Section11 = (byte[])Section11.Clone();
            Section12 = (byte[])Section12.Clone();
            Section13 = (byte[])Section13.Clone();
            Section14 = (byte[])Section14.Clone();
            Section15 = (byte[])Section15.Clone();
            Section16 = (byte[])Section16.Clone();
            Section19 = (byte[])Section19.Clone();
            Section20 = (byte[])Section20.Clone();
            Section21 = (byte[])Section21.Clone();
            Section22 = (byte[])Section22.Clone();
            Section23 = (byte[])Section23.Clone();
            Section24 = (byte[])Section24.Clone();
            Section25 = (byte[])Section25.Clone();
            Section26 = (byte[])Section26.Clone();
            Section27 = (byte[])Section27.Clone();
            Section28 = (byte[])Section28.Clone();
            Section29 = (byte[])Section29.Clone();
            Section30 = (byte[])Section30.Clone();
            Section31 = (byte[])Section31.Clone();
            Section32 = (byte[])Section32.Clone();
            Section33 = (byte[])Section33.Clone();
            Section34 = (byte[])Section34.Clone();
            Section35 = (byte[])Section35.Clone();
            Section36 = (byte[])Section36.Clone();
            Section37 = (byte[])Section37.Clone();
            Section38 = (byte[])Section38.Clone();
            Section39 = (byte[])Section39.Clone();
            Section40 = (byte[])Section40.Clone();
            Section41 = (byte[])Section41.Clone();
            Section42 = (byte[])Section42.Clone();
            Section43 = (byte[])Section43.Clone();
    }
#endregion
    }
} // namespace FltLayerFormat
