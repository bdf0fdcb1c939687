/*
 * Decodes one row of a TIFF image at a time into State.LineBuffer for CCITT modified Huffman,
 * CCITT Group 4, PackBits, ZLIB and JPEG data, and resets the LZW tables. The caller fills State
 * through DecodeState and calls SetUp first; SetUp sizes the run lists, the line buffer, the
 * bit-order table and the streams for that compression. Each DecodeLine method maps a row number
 * to a strip and a row within it. It reuses the strip already held where it can, and otherwise
 * reads the strip's bytes from State.TiffStream. The two fax paths turn bits into alternating
 * white and black run lengths through AddRun and FinishRuns, and WriteRunBits paints those runs as
 * bits; Group 4 also swaps the current and reference run lists after each row.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    /// <summary>
    /// TIFF decoder.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileTIFF")]
    public partial class DRAROVEL_FileTIFFDecoder : DRAROVEL_BaseObjectDisposable
    {
        #region Decode variables

        //	Group4 Fax Decoder Variables
        //	Note: runs of consecutive horizontal black-and-white picture elements that are referred to collectively as a run.
        internal int CodeIndex;         // index into the code lookup tables
        /// <summary>
        /// Makeup codes add to this before their terminating code closes the run, so it can pass
        /// RowWidth for a moment; FinishRuns trims the run list when the line ends past RowWidth.
        /// </summary>
        internal int OutputPos;         // column in current line
        /// <summary>
        /// Taken from State.RowPixels whenever a fax strip is restarted from its first row.
        /// </summary>
        internal int RowWidth;          // pixels in a line
                         //Input Bit-Buffer
        internal uint BitBuffer;        // Next Data
        /// <summary>
        /// Bits are consumed from the low end of BitBuffer, and each new byte is shifted in above
        /// the bits already held, so this count is also the position where the next byte goes.
        /// </summary>
        internal int BitCount;          // Bits available in the bit-buffer
        /// <summary>
        /// AddRun adds this to the next run it stores and then clears it, so a makeup length and
        /// its terminating length end up in one entry.
        /// </summary>
        internal int PendingRun;        // makeup length waiting for its terminating code
        /// <summary>
        /// Moved forward one byte per read; every refill first compares it with InEnd, so the
        /// decoders never read past the strip's bytes.
        /// </summary>
        internal IntPtr InPtr;          // Actual Pointer to Input Buffer
        internal IntPtr InEnd;          // Points After the Input Buffer
        /// <summary>
        /// Entries at even indices are white runs, which WriteRunBits clears to 0 bits, and entries
        /// at odd indices are black runs, which it sets to 1 bits.
        /// </summary>
        internal uint[] OutRuns;        // current white-black run-list
        internal int RunCount;          // number of runs in current line
        /// <summary>
        /// Holds the same array as OutRuns while a line is decoded, and is passed by ref to
        /// WriteRunBits as the list to paint.
        /// </summary>
        internal uint[] CurRunBuffer;
        /// <summary>
        /// Pixel position of the next changing element in the reference line (b1), moved forward
        /// one reference run at a time.
        /// </summary>
        internal int RefPos;            // position in reference line
        internal uint[] RefRuns;        // references white-black run-list
        /// <summary>
        /// Index of the next reference run to add to RefPos.
        /// </summary>
        internal int RefIndex;          // index in reference run-list
        /// <summary>
        /// Filled by SetUp for the fax compressions so that, after mapping, the next coded bit of
        /// every byte lands in bit 0 of BitBuffer.
        /// </summary>
        internal byte[] BitReverseTable;  // table for the bit order of input bytes
        /// <summary>
        /// Holds the shared decode state for every method here: strip list, stream, buffers, row
        /// sizes and the current strip and row.
        /// </summary>
        internal DRAROVEL_FileTIFFDecodeState State;

        //LZW Decoder Variables
        internal DRAROVEL_FileTIFFLZWDec LzwState;

        // JPEG and ZLIB streams
        internal Borland.Vcl.TMemoryStream JpegStream;
        /// <summary>
        /// Holds the compressed bytes of the current ZLIB strip or tile that ZlibDecompressor reads
        /// from.
        /// </summary>
        internal Borland.Vcl.TMemoryStream ZlibStream;
        /// <summary>
        /// Built again each time a new strip is loaded, and freed before it is replaced.
        /// </summary>
        internal TZDecompressionStream ZlibDecompressor;

        //JPEG decoder
        internal int JpegScaleValue;
        /// <summary>
        /// JpegScaleValue keeps the scale set through JpegScale, so JpegDecodeLine can apply it
        /// again after each strip load.
        /// </summary>
        internal DRAROVEL_JPEGDecoder JpegDecoder;

        #endregion Decode variables

        // masks with the given number of leading bits set
        private static readonly byte[] LeadingBitMask = { 0x00, 0x80, 0xC0, 0xE0, 0xF0, 0xF8, 0xFC, 0xFE, 0xFF };

        /// <summary>
        /// Create the decoder.
        /// </summary>
        public DRAROVEL_FileTIFFDecoder()
        {
            // Only allocated here; SetUp fills its 256 entries for the two fax compressions.
            BitReverseTable = new byte[256];
            // Prepares the LZW state record; ResetLzw later sets its table size and first code
            // width.
            LzwState.__Initialize__();
        }

        /// <summary>
        /// Additional helper function that buffers the actual strip.
        /// Also used to decide whether strip must be read.
        /// </summary>
        /// <returns>IntPtr</returns>
        internal IntPtr GetReadPointer()
        {
            // Returns a pointer into the unmanaged State.ReadBuffer for the file offset in
            // State.Position. The strip is read only when MustRead is set and the buffered window
            // does not already cover StartOffset through StartOffset + TiffRawCC. Example: the
            // buffer holds 500 bytes from offset 1000 and the strip is 200 bytes at 1200; since
            // 1400 <= 1500 nothing is read, and a Position of 1250 gives ReadBuffer + 250.
            IntPtr result;
            byte[] TempBuffer = null;

            if (State.MustRead)
            {
                // An empty buffer, a strip that starts before the window, or a strip that ends
                // past it all force a read.
                if ((State.InBufferBytes == 0) ||
                    (State.StartOffset < State.InBufferStart) ||
                    (State.StartOffset + (uint)State.TiffRawCC > State.InBufferStart + State.InBufferBytes))
                {
                    State.TiffStream.Position = State.StartOffset;
                    // The unmanaged buffer only grows, so a later, smaller strip reuses the larger
                    // block without a new allocation.
                    if (State.ReadBufferSize < State.TiffRawCC)
                    {
                        State.ReadBufferSize = (uint)State.TiffRawCC;
                        if (State.ReadBuffer != IntPtr.Zero)
                            Marshal.FreeHGlobal(State.ReadBuffer);
                        State.ReadBuffer = Marshal.AllocHGlobal((int)State.ReadBufferSize);
                    }

                    // The stream reads into a managed array, so the bytes pass through this
                    // staging array before Marshal.Copy moves them into unmanaged memory.
                    TempBuffer = GisCommonFunctions.Fit(TempBuffer, (int)State.ReadBufferSize);

                    try
                    {
                        State.TiffStream.Read(ref TempBuffer, State.TiffRawCC);  // read strip using TIFF stream
                        Marshal.Copy(TempBuffer,0,State.ReadBuffer,State.TiffRawCC); 
                        // copy to unmanaged buffer
                    }
                    finally
                    {
                       TempBuffer = null;
                    } 

                    // Records the window now held, so the next call with an offset inside this
                    // strip can skip the read.
                    State.InBufferStart = State.StartOffset;  // mark as 'afterward readed' strip using offset in TIFF
                    State.InBufferBytes = (uint)State.TiffRawCC; // size of strip in bytes
                    
                }
            }
                    // When MustRead is false no check is made, and the caller relies on the window
                    // already holding Position.
                    result = (State.ReadBuffer + (State.Position - (int)(State.InBufferStart)));

            return result;
        }

        /// <summary>
        /// Decode the runs of one line coded in 1D mode (modified Huffman).
        /// </summary>
        /// <returns>bool</returns>
        internal bool DecodeHuffmanRuns()
        {
            // Decodes one line of modified Huffman codes. Each pass of the outer loop reads one
            // white run, using a 12-bit lookup together with any makeup codes, and the inner loop
            // then reads one black run with a 13-bit lookup. It returns true when a code is
            // unknown or when the input ends with no bits left, and false when the line is
            // complete. Every exit goes through FinishRuns, so the stored runs add up to RowWidth.
            int lCode;
            ushort lTemp;
            byte lMode;
            bool result = false;

            while (true)
            {
                // Refills to at least 12 bits, reading up to two bytes. If the input ends while
                // bits remain, BitCount is raised to 12 so the lookup runs on the last bits, with
                // zero bits above them.
                if (BitCount < 12)
                {
                    if (InPtr.ToInt64() >= InEnd.ToInt64())
                    {
                        if (BitCount == 0)
                        {
                            result = true;
                            FinishRuns();
                            return result;
                        }
                        else
                            BitCount = 12;
                    }
                    else
                    {
                        lCode = Marshal.ReadByte(InPtr);
                        InPtr = new IntPtr(InPtr.ToInt64() + 1);
                        // The mapped byte is placed above the bits already held, so codes are
                        // still taken in stream order from bit 0 upward.
                        BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                        BitCount += 8;

                        if (BitCount < 12)
                        {
                            if (InPtr.ToInt64() >= InEnd.ToInt64())
                                BitCount = 12;
                            else
                            {
                                lCode = Marshal.ReadByte(InPtr);
                                InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                BitCount += 8;
                            }
                        }
                    }
                }

                // The low 12 bits index the white tables: WordTableC gives the run length,
                // ByteTableF the code length to drop, and ByteTableE the kind of code.
                CodeIndex = (int)(BitBuffer & 4095);
                lTemp = GisFileTIFF.WordTableC[CodeIndex];
                BitCount -= GisFileTIFF.ByteTableF[CodeIndex];
                BitBuffer >>= GisFileTIFF.ByteTableF[CodeIndex];

                switch (GisFileTIFF.ByteTableE[CodeIndex])
                {
                    // A terminating code closes the white run, and AddRun folds in any makeup
                    // length already gathered in PendingRun.
                    case 7:		// terminating code
                        {
                            AddRun(lTemp);
                            break;
                        }
                    // A makeup code adds its length to both OutputPos and PendingRun, then
                    // continue reads another white code. Example: a makeup of 64 followed by a
                    // terminating 5 stores a single entry of 69.
                    case 9:
                    case 11:		// makeup code
                        {
                            OutputPos += lTemp;
                            PendingRun += lTemp;
                            continue;
                        }
                    // An unknown code still stores its length, then sets the error result and
                    // closes the line.
                    default:	// error
                        AddRun(lTemp);
                        result = true;	// set error flag
                        FinishRuns();
                        return result;
                }  // end switch


                // A line that is complete after a white run stops here, with an odd run count;
                // WriteRunBits and FinishRuns deal with the missing black run.
                if (OutputPos >= RowWidth) 
                    break;

                // Reads black codes until one is a terminating code, which gives the black run
                // that follows the white one.
                while (true)
                {
                    // Same refill as for white codes, but with 13 bits because black codes are
                    // looked up with a 13-bit index.
                    if (BitCount < 13)
                    {
                        if (InPtr.ToInt64() >= InEnd.ToInt64())
                        {
                            if (BitCount == 0)
                            {
                                result = true;
                                FinishRuns();
                                return result;
                            }
                            else
                                BitCount = 13;
                        }
                        else
                        {
                            lCode = Marshal.ReadByte(InPtr);
                            InPtr = new IntPtr(InPtr.ToInt64() + 1);
                            BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                            BitCount += 8;

                            if (BitCount < 13)
                            {
                                if (InPtr.ToInt64() >= InEnd.ToInt64())
                                    BitCount = 13;
                                else
                                {
                                    lCode = Marshal.ReadByte(InPtr);
                                    InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                    BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                    BitCount += 8;
                                }
                            }
                        }
                    }

                    // The low 13 bits index the black tables: WordTableD gives the length,
                    // ByteTableH the bits to drop, and ByteTableG the kind of code.
                    CodeIndex = (int)(BitBuffer & 8191);
                    lTemp = GisFileTIFF.WordTableD[CodeIndex];
                    BitCount -= GisFileTIFF.ByteTableH[CodeIndex];
                    BitBuffer >>= GisFileTIFF.ByteTableH[CodeIndex];

                    lMode = GisFileTIFF.ByteTableG[CodeIndex];
                    // Kind 8 terminates the black run, and kinds 10 and 11 are makeup codes that
                    // add to PendingRun.
                    if (lMode == 8)         // terminating code
                    {
                        AddRun(lTemp);
                        break;
                    }
                    else if (lMode == 10 || lMode == 11)   // makeup code
                    {
                        OutputPos += lTemp;
                        PendingRun += lTemp;
                    }
                    else	// error
                    {
                        AddRun(lTemp);
                        result = true;	// set error flag
                        FinishRuns();
                        return result;
                    }
                }

                // Ends the line once the black run reaches the row width; otherwise another white
                // and black pair follows.
                if (OutputPos >= RowWidth)
                    break;
            }

            // Normal end of the line; FinishRuns pads or trims the run list to exactly RowWidth.
            FinishRuns();
            return result;
        }

        /// <summary>
        /// Decode the runs of one line coded in 2D mode (Group 4).
        /// </summary>
        /// <returns>bool</returns>
        internal bool DecodeGroup4Runs()
        {
            // Decodes one Group 4 line against the previous line's runs in RefRuns. Mode codes are
            // looked up with a 7-bit index in WordTableB, ByteTableD and ByteTableC. Pass,
            // vertical and horizontal modes move OutputPos and RefPos as T.6 describes. It returns
            // true when the input runs out or a fill code is met, and false after a complete line,
            // an EOL code or an unknown code; Group4DecodeLine only swaps the run lists on false.
            ushort _aux;
            byte _mode;
            byte _mode1;
            bool result = false;
            int lCode;

            while (OutputPos < RowWidth)
            {
                // Mode codes need at most 7 bits, so a single byte refill is enough here.
                if (BitCount < 7)
                {
                    if (InPtr.ToInt64() >= InEnd.ToInt64())
                    {
                        if (BitCount == 0)
                        {
                            FinishRuns();
                            result = true;
                            return result;
                        }
                        else
                            BitCount = 7;
                    }
                    else
                    {
                        lCode = Marshal.ReadByte(InPtr);
                        InPtr = new IntPtr(InPtr.ToInt64() + 1); 
                        BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                        BitCount += 8;
                    }
                }

                // _aux holds the table value for the mode, which the vertical modes use as the
                // distance from b1.
                CodeIndex = (int)(BitBuffer & 127);
                _aux = GisFileTIFF.WordTableB[CodeIndex];
                BitCount -= GisFileTIFF.ByteTableD[CodeIndex];
                BitBuffer >>= GisFileTIFF.ByteTableD[CodeIndex];

                _mode = GisFileTIFF.ByteTableC[CodeIndex];

                switch (_mode)
                {
                    // Pass mode: b2 becomes the new position, and PendingRun grows by the same
                    // amount, so the current colour keeps going and no run is closed. RefPos is
                    // then moved one more reference run, to the next b1 of the same colour.
                    case 1:		// pass mode
                        {
                            AdvanceRefRuns();
                            RefPos += (int)RefRuns[RefIndex];
                            RefIndex++;
                            PendingRun = PendingRun + RefPos - OutputPos;
                            OutputPos = RefPos;
                            RefPos += (int)RefRuns[RefIndex];
                            RefIndex++;
                            break;
                        }
                    case 2:		// horizontal mode
                        {
                            // The parity of RunCount gives the current colour: an odd count means
                            // a black run is next, so black codes (13-bit lookup) are read first
                            // and white codes (12-bit) second; an even count reads white first and
                            // then black.
                            if ((RunCount & 1) != 0)
                            {
                                do
                                {
                                    if (BitCount < 13)
                                    {
                                        if (InPtr.ToInt64() >= InEnd.ToInt64())
                                        {
                                            if (BitCount == 0)
                                            {
                                                FinishRuns();
                                                result = true;
                                                return result;
                                            }
                                            else
                                                BitCount = 13;
                                        }
                                        else
                                        {
                                            lCode = Marshal.ReadByte(InPtr);
                                            InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                            BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                            BitCount += 8;

                                            if (BitCount < 13)
                                            {
                                                if (InPtr.ToInt64() >= InEnd.ToInt64())
                                                    BitCount = 13;
                                                else
                                                {
                                                    lCode = Marshal.ReadByte(InPtr);
                                                    InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                                    BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                                    BitCount += 8;
                                                }
                                            }
                                        }
                                    }

                                    CodeIndex = (int)(BitBuffer & 8191);
                                    _aux = GisFileTIFF.WordTableD[CodeIndex];
                                    BitCount -= GisFileTIFF.ByteTableH[CodeIndex];
                                    BitBuffer >>= GisFileTIFF.ByteTableH[CodeIndex];

                                    _mode1 = GisFileTIFF.ByteTableG[CodeIndex];
                                    if (_mode1 == 8)
                                    {
                                        AddRun(_aux);
                                        break;
                                    }
                                    else if (_mode1 == 10 || _mode1 == 11)
                                    {
                                        OutputPos += _aux;
                                        PendingRun += _aux;
                                    }
                                    else
                                    {
                                        // An unknown code inside a horizontal run closes the line
                                        // and returns false, the same result as a complete line.
                                        FinishRuns();
                                        return result;
                                    }
                                }
                                while (true);

                                do
                                {
                                    if (BitCount < 12)
                                    {
                                        if (InPtr.ToInt64() >= InEnd.ToInt64())
                                        {
                                            if (BitCount == 0)
                                            {
                                                FinishRuns();
                                                result = true;
                                                return result;
                                            }
                                            else
                                                BitCount = 12;
                                        }
                                        else
                                        {
                                            lCode = Marshal.ReadByte(InPtr);
                                            InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                            BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                            BitCount += 8;

                                            if (BitCount < 12)
                                            {
                                                if (InPtr.ToInt64() >= InEnd.ToInt64())
                                                    BitCount = 12;
                                                else
                                                {
                                                    lCode = Marshal.ReadByte(InPtr);
                                                    InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                                    BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                                    BitCount += 8;
                                                }
                                            }
                                        }
                                    }

                                    CodeIndex = (int)(BitBuffer & 4095);
                                    _aux = GisFileTIFF.WordTableC[CodeIndex];
                                    BitCount -= GisFileTIFF.ByteTableF[CodeIndex];
                                    BitBuffer >>= GisFileTIFF.ByteTableF[CodeIndex];

                                    _mode1 = GisFileTIFF.ByteTableE[CodeIndex];
                                    if (_mode1 == 7)
                                    {
                                        AddRun(_aux);
                                        break;
                                    }
                                    else if (_mode1 == 9 || _mode1 == 11)
                                    {
                                        OutputPos += _aux;
                                        PendingRun += _aux;
                                    }
                                    else
                                    {
                                        FinishRuns();
                                        return result;
                                    }
                                }
                                while (true);
                            }
                            else
                            {
                                do
                                {
                                    if (BitCount < 12)
                                    {
                                        if (InPtr.ToInt64() >= InEnd.ToInt64())
                                        {
                                            if (BitCount == 0)
                                            {
                                                FinishRuns();
                                                result = true;
                                                return result;
                                            }
                                            else
                                                BitCount = 12;
                                        }
                                        else
                                        {
                                            lCode = Marshal.ReadByte(InPtr);
                                            InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                            BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                            BitCount += 8;

                                            if (BitCount < 12)
                                            {
                                                if (InPtr.ToInt64() >= InEnd.ToInt64())
                                                    BitCount = 12;
                                                else
                                                {
                                                    lCode = Marshal.ReadByte(InPtr);
                                                    InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                                    BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                                    BitCount += 8;
                                                }
                                            }
                                        }
                                    }

                                    CodeIndex = (int)(BitBuffer & 4095);
                                    _aux = GisFileTIFF.WordTableC[CodeIndex];
                                    BitCount -= GisFileTIFF.ByteTableF[CodeIndex];
                                    BitBuffer >>= GisFileTIFF.ByteTableF[CodeIndex];

                                    _mode1 = GisFileTIFF.ByteTableE[CodeIndex];
                                    if (_mode1 == 7)
                                    {
                                        AddRun(_aux);
                                        break;
                                    }
                                    else if (_mode1 == 9 || _mode1 == 11)
                                    {
                                        OutputPos += _aux;
                                        PendingRun += _aux;
                                    }
                                    else	// error
                                    {
                                        FinishRuns();
                                        return result;
                                    }
                                }
                                while (true);

                                do
                                {
                                    if (BitCount < 13)
                                    {
                                        if (InPtr.ToInt64() >= InEnd.ToInt64())
                                        {
                                            if (BitCount == 0)
                                            {
                                                FinishRuns();
                                                result = true;
                                                return result;
                                            }
                                            else
                                                BitCount = 13;
                                        }
                                        else
                                        {
                                            lCode = Marshal.ReadByte(InPtr);
                                            InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                            BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                            BitCount += 8;

                                            if (BitCount < 13)
                                            {
                                                if (InPtr.ToInt64() >= InEnd.ToInt64())
                                                    BitCount = 13;
                                                else
                                                {
                                                    lCode = Marshal.ReadByte(InPtr);
                                                    InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                                    BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                                    BitCount += 8;
                                                }
                                            }
                                        }
                                    }

                                    CodeIndex = (int)(BitBuffer & 8191);
                                    _aux = GisFileTIFF.WordTableD[CodeIndex];
                                    BitCount -= GisFileTIFF.ByteTableH[CodeIndex];
                                    BitBuffer >>= GisFileTIFF.ByteTableH[CodeIndex];

                                    _mode1 = GisFileTIFF.ByteTableG[CodeIndex];
                                    if (_mode1 == 8)
                                    {
                                        AddRun(_aux);
                                        break;
                                    }
                                    else if (_mode1 == 10 || _mode1 == 11)
                                    {
                                        OutputPos += _aux;
                                        PendingRun += _aux;
                                    }
                                    else
                                    {
                                        FinishRuns();
                                        return result;
                                    }
                                }
                                while (true);
                            }

                            // After the two horizontal runs, b1 is moved past the new position
                            // before the next mode code.
                            AdvanceRefRuns();
                            break;
                        }
                    case 3:		// Vertical: V0
                        {
                            // V0: the new run ends exactly at b1, then RefPos moves one reference
                            // run on, to the next changing element for the next code.
                            AdvanceRefRuns();
                            AddRun(RefPos - OutputPos);
                            RefPos += (int)RefRuns[RefIndex];
                            RefIndex++;
                            break;
                        }
                    case 4:		// Vertical: VR
                        {
                            // VR: the run ends _aux pixels right of b1. Example: OutputPos 10,
                            // RefPos 14 and _aux 2 store a run of 6 and set OutputPos to 16.
                            AdvanceRefRuns();
                            AddRun(RefPos - OutputPos + _aux);
                            RefPos += (int)RefRuns[RefIndex];
                            RefIndex++;
                            break;
                        }
                    case 5:		// Vertical: VL
                        {
                            // VL: the run ends _aux pixels left of b1. Example: OutputPos 10,
                            // RefPos 14 and _aux 1 store a run of 3 and set OutputPos to 13.
                            AdvanceRefRuns();
                            AddRun(RefPos - OutputPos - _aux);
                            // Since the new position is left of b1, RefPos steps back one
                            // reference run; the RefIndex guard keeps the index from going below
                            // 0.
                            if (RefIndex > 0)
                                RefIndex--;
                            RefPos -= (int)RefRuns[RefIndex];
                            break;
                        }
                    // EOL stores the rest of the row as one run without moving OutputPos, then
                    // lets FinishRuns close the line; the result stays false.
                    case 6:		// EOL
                        {
                            OutRuns[RunCount] = (uint)(RowWidth - OutputPos);
                            RunCount++;
                            FinishRuns();
                            return result;
                        }
                    case 12:	// fill
                        {
                            // A fill code ends the line the same way as EOL, then refills up to 5
                            // bits and returns true.
                            OutRuns[RunCount] = (uint)(RowWidth - OutputPos);
                            RunCount++;

                            if (BitCount < 5)
                            {
                                if (InPtr.ToInt64() >= InEnd.ToInt64())
                                {
                                    if (BitCount == 0)
                                    {
                                        FinishRuns();
                                        result = true;
                                        return result;
                                    }

                                    BitCount = 5;
                                }
                                else
                                {
                                    lCode = Marshal.ReadByte(InPtr);
                                    InPtr = new IntPtr(InPtr.ToInt64() + 1);
                                    BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                                    BitCount += 8;
                                }
                            }

                            FinishRuns();
                            result = true;
                            return result;
                        }
                    default:	// error
                        {
                            FinishRuns(); 
                            return result;
                        }
                }
            }

            // A run still pending after the loop, for example from pass mode, is closed here with
            // AddRun(0). If it would leave the row short, one more bit is checked first: a 0 bit
            // ends the line through FinishRuns, and a 1 bit is dropped before the run is closed.
            if (PendingRun != 0)
            {
                if (PendingRun + OutputPos < RowWidth)
                {
                    if (BitCount < 1)
                    {
                        if (InPtr.ToInt64() >= InEnd.ToInt64())
                        {
                            if (BitCount == 0)
                            {
                                FinishRuns();
                                result = true;
                                return result;
                            }

                            BitCount = 1;
                        }
                        else
                        {
                            lCode = Marshal.ReadByte(InPtr);
                            InPtr = new IntPtr(InPtr.ToInt64() + 1);
                            BitBuffer |= (uint)BitReverseTable[lCode] << BitCount;
                            BitCount += 8;
                        }
                    }
                    if ((BitBuffer & 1) == 0)
                    {
                        FinishRuns();
                        return result;
                    }
                    else
                    {
                        // get rid of last bit
                        BitCount--;
                        BitBuffer >>= 1;
                    }
                }
                AddRun(0);   
            }
            
            FinishRuns();
            return result;
        }

        /// <summary>
        /// Advance the reference runs past the current position.
        /// </summary>
        internal void AdvanceRefRuns()
        {
            // Moves b1 forward two reference runs at a time, so its colour stays the same, until
            // it lies past OutputPos or reaches RowWidth. Nothing moves before the first run of a
            // line. Example: RefPos 5, RefRuns from RefIndex 1 are {3, 4} and OutputPos is 6, so
            // RefPos becomes 12 and RefIndex becomes 3.
            if (RunCount != 0)
            {
                while ((RefPos <= OutputPos) && (RefPos < RowWidth))
                {
                    RefPos += (int)RefRuns[RefIndex];
                    RefPos += (int)RefRuns[RefIndex + 1];
                    RefIndex += 2;
                }
            }
        }

        /// <summary>
        /// Terminate current run so that a new can be started.
        /// </summary>
        /// <param name="_length">Run length.</param>
        internal void AddRun(int _length)
        {
            // Stores PendingRun plus _length but adds only _length to OutputPos, because makeup
            // lengths were already added to OutputPos when they were read. Example: PendingRun 64
            // and _length 5 store 69 and move OutputPos by 5.
            OutRuns[RunCount] = (uint)(PendingRun + _length);
            RunCount++;
            OutputPos += _length;
            PendingRun = 0;
        }

        /// <summary>
        /// Terminate current line.
        /// </summary>
        internal void FinishRuns()
        {
            // Flushes any pending run, then makes the run list add up to exactly RowWidth.
            if (PendingRun != 0)
                AddRun(0);

            if (OutputPos != RowWidth)
            {
                // An overshoot is undone by dropping trailing runs until OutputPos is no longer
                // past RowWidth, or the list is empty.
                while (OutputPos > RowWidth && RunCount > 0)
                {
                    RunCount--;
                    OutputPos -= (int)OutRuns[RunCount];
                }
                if (OutputPos < RowWidth)
                {
                    if (OutputPos < 0)
                        OutputPos = 0;
                    // If the count is odd, a zero-length black run is added first, so the filler
                    // run lands on an even index and is always white. Example: RowWidth 100 with
                    // runs {30} gives {30, 0, 70}; runs {30, 50} give {30, 50, 20}.
                    if ((RunCount & 1) != 0)
                        AddRun(0);
                    AddRun(RowWidth - OutputPos);
                }
                else if (OutputPos > RowWidth)
                {
                    // If the overshoot is still there with no runs left, the row becomes one
                    // full-width white run followed by a zero black run.
                    AddRun(RowWidth);
                    AddRun(0);
                }
            }
        }

        /// <summary>
        /// Write the white-black runs as bits into the line buffer.
        /// </summary>
        /// <param name="_line">Line buffer.</param>
        /// <param name="_runs">Runs to write.</param>
        /// <param name="_outRuns">Run-list to complete.</param>
        /// <param name="_runCount">Number of runs.</param>
        /// <param name="_width">Line width in pixels.</param>
        internal void WriteRunBits(ref byte[] _line, ref uint[] _runs, ref uint[] _outRuns, ref int _runCount, uint _width)
        {
            // Paints the runs into _line with pixel 0 at the top bit of byte 0: even-index runs
            // clear bits and odd-index runs set them. An odd count gets a trailing zero run
            // appended through _outRuns, which the callers pass as the same array as _runs, so
            // pairs are always complete. A run that would pass _width is cut down in the array
            // itself to end at _width.
            int i = 0;
            uint lPos;
            int lIndex;

            if ((_runCount & 1) == 1)
            {
                _outRuns[_runCount++] = 0;
            }
            lPos = 0;

            for (; i < _runCount; i += 2)
            {
                uint lRun = _runs[i];
                if (((ulong)lPos + lRun > _width) || (lRun > _width))
                {
                    _runs[i] = _width - lPos;
                    lRun = _runs[i];
                }

                if (lRun != 0)
                {
                    // lIndex is the byte that holds pixel lPos, and lShift is its bit offset
                    // within that byte, counted from the top bit.
                    lIndex = (int)(lPos >> 3);
                    uint lShift = lPos & 7u;
                                    // White run;
                                    // Need to clear at most 7 bits at the start
                                    // if it doesn't fall on a byte boundary.
                    if (lRun > (8 - lShift))
                    {
                        // Keeps the first lShift pixels of the partial byte and clears the rest.
                        // Example: lPos 5 and lRun 12 give the mask 0xF8, clear 3 pixels and leave
                        // 9.
                        if (lShift != 0)
                        {
                            _line[lIndex] = (byte)(_line[lIndex] & (0xFF << (8 - (int)lShift)));
                            lIndex++;
                            lRun -= (8 - lShift);
                        }

                                    // Then we run-length clear full bytes, until
                                    // we have less than 8 bits left to clear.
                        int lBytes = (int)(lRun >> 3);
                        // Clears whole bytes; in the example above, 9 remaining pixels clear one
                        // byte and leave 1.
                        if (lBytes > 0)
                        {
                            for (int p = 0; p < lBytes; p++)
                                _line[lIndex + p] = 0;

                            lIndex += lBytes;
                            lRun &= 7;
                        }

                                    // Then we do the last little bit.
                                    // We want the first bits in the byte.
                        if (lRun != 0)
                            _line[lIndex] = (byte)(_line[lIndex] & (0xFF >> ((int)lRun)));
                    }
                    else
                    {
                        // A run that fits inside one byte uses a mask of lRun top bits shifted to
                        // lShift. Example: lShift 2 and lRun 3 give 0xE0 >> 2 = 0x38, which clears
                        // pixels 2 to 4.
                        _line[lIndex] = (byte)(_line[lIndex] & (~(LeadingBitMask[(int)lRun] >> (int)lShift)));
                    }
                    // lPos moves by the clipped run length stored in the array, so the next run
                    // starts right after it.
                    lPos += _runs[i];
                }

                // Second run of the pair: the black run, painted the same way but with OR so its
                // bits are set.
                lRun = _runs[i + 1];
                if (((ulong)lPos + lRun > _width) || (lRun > _width))
                {
                    _runs[i + 1] = _width - lPos;
                    lRun = _runs[i + 1];
                }

                if (lRun != 0)
                {
                    lIndex = (int)(lPos >> 3);
                    uint lShift = lPos & 7u;

                    if (lRun > (8 - lShift))
                    {
                        if (lShift != 0u)
                        {
                            // Sets the low 8 - lShift bits of the partial first byte, from the
                            // black run's start to the end of that byte.
                            _line[lIndex] |= (byte)(0xFF >> (int)lShift);
                            lIndex++;
                            lRun -= (8 - lShift);
                        }

                        {
                            int lBytes = (int)lRun >> 3;
                            if (lBytes > 0)
                            {
                                for (int p = 0; p < lBytes; p++)
                                    _line[lIndex + p] = 0xFF;

                                lIndex += lBytes;
                                lRun &= 7u;
                            }
                        }

                        // 0xFF00 >> lRun leaves the top lRun bits in the low byte; for example,
                        // lRun 3 gives 0xE0.
                        if (lRun != 0)
                            _line[lIndex] |= (byte)(0xFF00 >> (int)lRun);
                    }
                    else
                        _line[lIndex] |= (byte)(LeadingBitMask[(int)lRun] >> (int)lShift);

                    lPos += _runs[i + 1];
                }
            }
        }

        /// <summary>
        /// Free Compression LZW decompression.
        /// </summary>
        internal void ClearLzwTable()
        {
            // Clears the Data of table entries from 256 up to the current size whose Dim is above
            // 8, then sets the size to 0; entries below 256 are left as they are.
            int i;

            for (i = 256; i < LzwState.STableSize; i++)
                if (LzwState.STable[i].Dim > 8)
                    LzwState.STable[i].Data = null; 
            LzwState.STableSize = 0;
        }

        /// <summary>
        /// Prepare LZW decompression.
        /// </summary>
        internal void ResetLzw()
        {
            // Starts with 258 entries, which are the 256 single-byte codes plus the Clear and
            // EndOfInformation codes of TIFF LZW, and with 9-bit codes.
            ClearLzwTable();
            LzwState.STableSize = 258;
            LzwState.fDimCode = 9;
        }

        /// <summary>
        /// <see cref="LorlaRel.NDK.DRAROVEL_BaseObjectDisposable"></see>
        /// </summary>
        protected internal override void doDestroy()
        {
            // Frees the unmanaged read buffer and sets it to zero, so no later free runs on the
            // same block.
            State.LineBuffer = null;
            if (State.ReadBuffer != IntPtr.Zero)
                Marshal.FreeHGlobal(State.ReadBuffer);

            State.ReadBuffer = IntPtr.Zero;

            if (State.CurRuns != null)
                State.CurRuns = null;

            if (State.RefRuns != null)
                State.RefRuns = null;

            if (State.PackLineTable != null)
                State.PackLineTable = null;

            // Only the objects that belong to the current compression type are freed; FreeObject
            // works through a ref object, and the field takes back whatever it leaves there.
            if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeLZW)
                ClearLzwTable();

            if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeJPEG)
            {
                object tmp1 = JpegDecoder;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp1);
                JpegDecoder = tmp1 as DRAROVEL_JPEGDecoder;

                object tmp2 = JpegStream;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp2);
                JpegStream = tmp2 as Borland.Vcl.TMemoryStream; 
            }

            if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeZLIB)
            {
                object tmp1 = ZlibDecompressor;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp1);
                ZlibDecompressor = tmp1 as TZDecompressionStream;

                object tmp2 = ZlibStream;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp2);
                ZlibStream = tmp2 as Borland.Vcl.TMemoryStream;
            }

            base.doDestroy();
        }

        /// <summary>
        /// Initialize decoder state variables.
        /// </summary>
        public void SetUp()
        {
            // Must run after State holds Compression, RowPixels, RowBytes, FillOrder,
            // ReadBufferSize, TotalRowsNo and, for JPEG, jpegTables, and before any DecodeLine
            // call. It allocates the unmanaged read buffer at ReadBufferSize, which GetReadPointer
            // can grow later.
            int i, lw;

            if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeCCITTHuffmanRLE)
            {
                // Each run list gets (RowPixels + 2) * 4 entries; for example, 1728 pixels give
                // 6920 entries.
                int lTemp = (int)(State.RowPixels + 2) << 2;

                uint[] tmp = State.RefRuns;
                uint[] ltv = GisCommonFunctions.Fit(tmp, lTemp);
                tmp = ltv;
                State.RefRuns = ltv;

                tmp = State.CurRuns;
                ltv = GisCommonFunctions.Fit(tmp, lTemp);
                tmp = ltv;
                State.CurRuns = ltv;


                // With FillOrder 2 (least significant bit first in TIFF) bytes already match the
                // low-bit-first reading and pass through unchanged; otherwise each byte is mapped
                // through ByteTableB.
                if (State.FillOrder == 2)
                {
                    for (i = 0; i < 256; i++)
                        BitReverseTable[i] = (byte)i;
                }
                else
                {
                    for (i = 0; i < 256; i++)
                        BitReverseTable[i] = GisFileTIFF.ByteTableB[i];
                }
            }
            else if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeCCITTFaxGroup4)
            {
                int lTemp = (int)(State.RowPixels + 2) << 2;
                uint[] tmp = State.RefRuns;
                uint[] ltv = GisCommonFunctions.Fit(tmp, lTemp);
                tmp = ltv;
                State.RefRuns = ltv;

                tmp = State.CurRuns;
                ltv = GisCommonFunctions.Fit(tmp, lTemp);
                tmp = ltv;
                State.CurRuns = ltv;


                if (State.FillOrder == 2)
                {
                    for (i = 0; i < 256; i++)
                        BitReverseTable[i] = (byte)i;
                } 
                else
                {
                    for (i = 0; i < 256; i++)
                        BitReverseTable[i] = GisFileTIFF.ByteTableB[i];
                }
            }
            else if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeLZW)
            {
                // The LZW line size is one row of bytes, and ResetLzw runs before the other LZW
                // fields are set.
                LzwState.fLineSize = (int)State.RowBytes;
                LzwState.fNextCode = 0;
                ResetLzw();  // prepare decoder tables
				LzwState.OldCode = 4096;
				LzwState.fWPos = 0;
				LzwState.Aborting = false;
            } 
            else if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypePackBits)
            {
                // One entry per row plus one, because finishing row n records the start offset of
                // row n + 1.
                DRAROVEL_FileTIFF_PackLineEntry[] tmp = State.PackLineTable;
                DRAROVEL_FileTIFF_PackLineEntry[] ltv = GisCommonFunctions.Fit(tmp, State.TotalRowsNo + 1);
                tmp = ltv;
                State.PackLineTable = ltv;
                ResetPackLineTable(); 
            }
            else if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeJPEG)
            {
                JpegStream = new Borland.Vcl.TMemoryStream();

                // The shared tables are written at the start of the stream without their last two
                // bytes; JpegDecodeLine then adds each strip from offset n - 2, so the tables and
                // the strip form one stream.
                if (State.jpegTables != null)
                {
                    int n = State.jpegTables != null ? State.jpegTables.Length : 0;
                    JpegStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);
                    JpegStream.Write(State.jpegTables, 0, n - 2);
                }
                    
                JpegDecoder = new DRAROVEL_JPEGDecoder();
                
            }
            else if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeZLIB)
            {
                ZlibStream = new Borland.Vcl.TMemoryStream(); 
            }

            State.ReadBuffer = Marshal.AllocHGlobal((int)State.ReadBufferSize);

            // LZW gets room for 50 rows; the others get one row rounded up to a multiple of 4
            // bytes, so for example 217 bytes become 220.
            if (State.Compression == DRAROVEL_CompressionType.gisCompressionTypeLZW)
                lw = (int)State.RowBytes * 50;
            else
                lw = ((int)(State.RowBytes + 3) >> 2) << 2;

            byte[] ltv2 = GisCommonFunctions.Fit(State.LineBuffer, lw);

            State.LineBuffer = ltv2;
        }

        /// <summary>
        /// Pack Decompression Helper Function.
        /// Reset Pack decompressor so that it can decompress strips in random order.
        /// </summary>
        public void ResetPackLineTable()
        {
            // Clears all TotalRowsNo + 1 entries; a LineOffset of 0 means the row's start is
            // unknown, so PackBitsDecodeLine starts that row's strip again from its first byte.
            for (int i = 0; i <= State.TotalRowsNo; i++)
            {
                State.PackLineTable[i].LineOffset = 0;
                State.PackLineTable[i].StripNo = 0;
            }

        }

        /// <summary>
        /// CCITT Huffman RLE Decompress.
        /// </summary>
        /// <param name="_linenr">Line No.</param>
        /// <returns>Error</returns>
        public int HuffmanRLEDecodeLine(int _linenr)
        {
            // Decodes one modified Huffman row into State.LineBuffer and always returns 1. Rows
            // within a strip can only be decoded in order, so a row at or after the last decoded
            // one in the same strip continues from the current bit position. An earlier row, or
            // one in another strip, restarts at the strip's first row.
            int loopIndex1, loopCount1;
            bool x;

            int result = 1;
            x = false;
            State.MustRead = true;
            uint k = 0;
            bool TempSafe = true;

            k = (uint)_linenr / State.RowsPerStrip;
            int StripLine = (_linenr % (int)State.RowsPerStrip);
            // The strip already held is recognised by comparing its file offset with StartOffset.
            if ((State.StripList[(int)k].StripOffsets == State.StartOffset))
            {
                State.MustRead = false;
                // TempSafe becomes false only for a forward move in the same strip; if the row is
                // the one just decoded, x skips the decode loop, and LineBuffer already holds that
                // row.
                if (State.CurStripLine <= StripLine)
                {
                    TempSafe = false;
                    if (State.CurStripLine == StripLine)
                        x = true;
                }
            }

            if (State.MustRead)
            {
                State.CurStrip = k;
                State.StartOffset = (uint)State.StripList[(int)k].StripOffsets;
                State.TiffRawCC = (int)State.StripList[(int)k].StripByteCounts;
            }

            // A restart sets CurStripLine to -1 so the first decoded row is 0, and sets the
            // reference runs to one white run of full width.
            if (TempSafe)
            {
                State.CurStripLine = -1;

                State.Bit = 0;
                State.Data = 0;
                State.RefRuns[0] = State.RowPixels;
                for (loopIndex1 = 1, loopCount1 = State.RefRuns != null ? (State.RefRuns.Length - 1) : 0; loopIndex1 <= loopCount1; loopIndex1++)
                    State.RefRuns[loopIndex1] = 0;

                BitBuffer = State.Data;          // make local copy of important variables for speed
                BitCount = State.Bit;
                State.Position = (int)State.StartOffset;
                InPtr = GetReadPointer();
                // InEnd points one past the strip's TiffRawCC bytes, so the decoders stop at the
                // end of the strip.
                InEnd = new IntPtr(InPtr.ToInt64() + State.TiffRawCC);
                RowWidth = (int)State.RowPixels;
            }

            CurRunBuffer = State.CurRuns;

            // Decodes and drops rows until the target row; only the target is painted into
            // LineBuffer.
            while (!x)
            {
                {
                    OutputPos = 0;       // how many pixels decoded in current line
                    PendingRun = 0;

                    OutRuns = CurRunBuffer;
                    RunCount = 0; // number of runs in curdecode
                    RefRuns = State.RefRuns;
                    RefIndex = 0;

                        // The result is not checked; the row counter moves on whether or not an
                        // error was found.
                        DecodeHuffmanRuns();
                        
                        {
                            State.CurStripLine = State.CurStripLine + 1;
                            if (State.CurStripLine == StripLine)
                            {
                                x = true;
                                WriteRunBits(ref State.LineBuffer, ref CurRunBuffer, ref OutRuns, ref RunCount, (uint)RowWidth);
                            }
                            // BitCount modulo 8 is the number of unread bits left in the current
                            // byte, and these are dropped so the next row starts on a byte
                            // boundary, as each modified Huffman row does. Example: 13 bits held
                            // drops 5 and leaves 8.
                            loopIndex1 = BitCount - (BitCount & (~7));		// reset to byte boundary
                            BitCount -= loopIndex1;
                            BitBuffer >>= loopIndex1;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// CCITT Group 4 2D Decompress.
        /// </summary>
        /// <param name="_linenr">Line No.</param>
        /// <returns>Error</returns>
        public int Group4DecodeLine(int _linenr)
        {
            // Decodes one Group 4 row into State.LineBuffer and always returns 1, using the same
            // strip and row checks as HuffmanRLEDecodeLine. Each decoded row becomes the reference
            // for the next because CurRuns and RefRuns are swapped.
            bool x;
            uint k;
            int loopIndex1, loopCount1;

            int result = 1;
            x = false;

            State.MustRead = true;
            uint[] qq = null;

            bool TempSafe = true;

            k = (uint)_linenr / State.RowsPerStrip;
            int StripLine = (_linenr % (int)State.RowsPerStrip);
            if ((State.StripList[(int)k].StripOffsets == State.StartOffset))
            {
                State.MustRead = false;
                if (State.CurStripLine <= StripLine)
                {
                    TempSafe = false;
                    if (State.CurStripLine == StripLine)
                        x = true;
                }
            }

            if (State.MustRead)
            {
                State.CurStrip = k;
                State.StartOffset = (uint)State.StripList[(int)k].StripOffsets;
                State.TiffRawCC = (int)State.StripList[(int)k].StripByteCounts;
            }

            if (TempSafe)
            {
                State.CurStripLine = -1;

                State.Bit = 0;
                State.Data = 0;
                // The first row of a strip is coded against an all-white reference row of
                // RowPixels pixels.
                State.RefRuns[0] = State.RowPixels;
                for (loopIndex1 = 1, loopCount1 = State.RefRuns != null ? (State.RefRuns.Length - 1) : 0; loopIndex1 <= loopCount1; loopIndex1++)
                    State.RefRuns[loopIndex1] = 0;

                BitBuffer = State.Data;          // make local copy of important variables for speed
                BitCount = State.Bit;
                State.Position = (int)State.StartOffset;
                InPtr = GetReadPointer();
                InEnd = new IntPtr(InPtr.ToInt64() + State.TiffRawCC);
                RowWidth = (int)State.RowPixels;
            }

            while (!x)
            {
                {
                    OutputPos = 0;       // how many pixels decoded in current line
                    PendingRun = 0;

                    CurRunBuffer = State.CurRuns;
                    OutRuns = CurRunBuffer;
                    RunCount = 0; // number of runs in curdecode
                    RefRuns = State.RefRuns;
                    RefIndex = 0;
                    // RefPos starts at the first change in the reference row, and RefIndex points
                    // at the run after it.
                    RefPos = (int)RefRuns[RefIndex]; // b1 in T.6
                    RefIndex++;

                    // On a false result a zero run is added after the finished list, and the
                    // arrays are swapped so this row becomes the reference. A true result, from
                    // end of input or a fill code, leaves the lists as they are.
                    if (!DecodeGroup4Runs())
                    {
                        AddRun(0);
                        qq = State.CurRuns;
                        State.CurRuns = State.RefRuns;
                        State.RefRuns = qq;
                    }

                    {
                        State.CurStripLine = State.CurStripLine + 1;
                        if (State.CurStripLine == StripLine)
                        {
                            x = true;
                            // CurRunBuffer was taken before the swap, so it still holds this row's
                            // runs after State.CurRuns changes.
                            WriteRunBits(ref State.LineBuffer, ref CurRunBuffer, ref OutRuns, ref RunCount, (uint)RowWidth);
                        }
                    }
                 }
            }
         
            return result;
        }

        /// <summary>
        /// ZLIB Decompress.
        /// </summary>
        /// <param name="_linenr">Line No.</param>
        /// <param name="_tilenr">Tile No.</param>
        /// <returns>Error.</returns>
        public int ZLIBDecodeLine(int _linenr, int _tilenr = -1)
        {
            // Decodes one row of ZLIB data into State.LineBuffer by reading RowBytes per row from
            // a decompression stream over the whole strip, and always returns 1. When _tilenr is
            // given it names the tile, and _linenr is the row inside that tile.
            int result = 1;
            uint _strip;
            int _stripline;
            
            State.MustRead = true;

            if (_tilenr == -1)
            {
                _strip = (uint)_linenr / State.RowsPerStrip;
                _stripline = (_linenr % (int)State.RowsPerStrip);
            }
            else
            {
                _strip = (uint)_tilenr;
                _stripline = _linenr;
            }

            // The same strip and row means LineBuffer is already correct; the same strip with some
            // row decoded keeps the current decompressor.
            if (State.CurStrip == _strip)
            {
                if (State.CurStripLine == _stripline)
                    return result;
                else if (State.CurStripLine != -1)
                    State.MustRead = false;
            }


            if (State.MustRead)
            {
                // Copies the whole compressed strip into ZlibStream and builds a new decompressor
                // over it, freeing the previous one first.
                ZlibStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);
                if (ZlibDecompressor != null)
                {
                    object tmp = ZlibDecompressor;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp);
                    ZlibDecompressor = tmp as TZDecompressionStream;
                }

                State.TiffStream.Position = State.StripList[(int)_strip].StripOffsets;
                ZlibStream.CopyFrom(State.TiffStream, State.StripList[(int)_strip].StripByteCounts);
                ZlibStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);

                ZlibDecompressor = new TZDecompressionStream(ZlibStream); 
                ZlibDecompressor.Position = 0;
                State.CurStripLine = -1;
                State.CurStrip = _strip;
            }
            else if (State.CurStripLine > _stripline)
            {
                // A row before the last one decoded cannot be reached by reading forward, so the
                // decompressor goes back to position 0 and rows are counted again from -1.
                ZlibDecompressor.Position = 0;
                State.CurStripLine = -1;
            }

            do
            {
                // Each read overwrites LineBuffer, so only the target row is left. Example:
                // CurStripLine 2 and target 5 take three reads.
                ZlibDecompressor.Read(ref State.LineBuffer, 0, (int)State.RowBytes);
                State.CurStripLine = State.CurStripLine + 1;

            } while (State.CurStripLine != _stripline);

            return result;
        }

        /// <summary>
        /// PACKBITS Decompress.
        /// </summary>
        /// <param name="_linenr">Line No.</param>
        /// <param name="_tilenr">Tile No.</param>
        /// <returns>Error.</returns>
        public int PackBitsDecodeLine(int _linenr, int _tilenr = -1)
        {
            // Decodes one PackBits row into State.LineBuffer and always returns 1. A header n from
            // 0 to 127 copies n + 1 literal bytes, -1 to -127 repeats the next byte -n + 1 times,
            // and -128 is skipped. PackLineTable keeps, for each row reached, the file offset
            // where its packed data starts and its strip, so later calls can start at that row
            // directly. Bytes of the rows before the target are counted but written only once
            // _safe is set.
            int result = 1;
            uint lBytes;                    // bytes decoded in current line
            bool _safe;
			uint _prev;                     // offset of the next byte to read
			int k;
			int _stripline;

            _safe = false;
            State.MustRead = true;

            int _iloc;						// repeated byte
			int _n;							// count
			byte[] _buffer = State.LineBuffer;						// buffer for decompression
			int _bufptr = 0;							// current write position in buffer
			int _nextoffset;						// line being decoded
			uint _strip;

            if (_tilenr == -1)
            {
                _strip = (uint)_linenr / State.RowsPerStrip;
                _stripline = (_linenr % (int)State.RowsPerStrip);
            }
            else
            {
                _strip = (uint)_tilenr;
                _stripline = _linenr;
            }

            // The same strip and row returns at once; a recorded offset for the row lets the strip
            // buffer be kept.
            if (State.CurStrip == _strip)
            {
                if (State.CurStripLine == _stripline)
                    return result;
                else if (State.PackLineTable[_linenr].LineOffset != 0)
                    State.MustRead = false;
            }

            State.TiffRawCC = (int)State.StripList[(int)_strip].StripByteCounts;

            // With no recorded start in this strip, decoding begins at the strip's first byte, or
            // at the row after the last decoded one if that row's offset is known.
            if ((State.PackLineTable[_linenr].LineOffset == 0) || (State.PackLineTable[_linenr].StripNo != _strip))
            {
                _prev = (uint)State.StripList[(int)_strip].StripOffsets;
                State.StartOffset = _prev;

                // Tiles number their rows from 0; strips start at strip * RowsPerStrip, so with 16
                // rows per strip, strip 2 starts at row 32.
                if (_tilenr != -1) 
                    _nextoffset = 0;
                else  
                    _nextoffset = (int)(_strip * State.RowsPerStrip);

                k = _nextoffset + State.CurStripLine + 1;
                if ((State.CurStripLine >= 0) && (State.CurStrip == _strip) && (State.PackLineTable[k].LineOffset != 0))
                {
                    _nextoffset = k;
                    _prev = State.PackLineTable[_nextoffset].LineOffset;
                }

                if (_nextoffset == _linenr)
                    _safe = true;

                // Records where the first row to decode starts, so a later call can return to it.
                State.PackLineTable[_nextoffset].LineOffset = _prev;
                State.PackLineTable[_nextoffset].StripNo = _strip;
                State.Position = (int)_prev;  
                // GetReadPointer reads the strip only if MustRead is set and the buffer window
                // does not cover it, and returns the pointer for offset _prev.
                State.TiffRawCP = GetReadPointer();
            }
            else
            {
                // The target row's start is known, so decoding begins there, and its bytes are
                // written from the first header.
                _nextoffset = _linenr;
                _safe = true;
                _prev = State.PackLineTable[_linenr].LineOffset;

                State.StartOffset = (uint)State.StripList[(int)_strip].StripOffsets;
                State.Position = (int)_prev; 
                State.TiffRawCP = GetReadPointer();  
            }

            IntPtr _inptr = State.TiffRawCP;
            long _instart = State.ReadBuffer.ToInt64();
            // Decoding stops at the bounds of the buffered strip data, even if the row is not yet
            // complete.
            long _inend = _instart + State.InBufferBytes;   // end of the buffered strip data

            lBytes = 0;
            bool Finalize = false;
            while (!Finalize)
            {
                {
                    if ((_inptr.ToInt64() < _instart) || (_inptr.ToInt64() >= _inend))
                        break;

                    _n = Marshal.ReadByte(_inptr);
                    _inptr = new IntPtr(_inptr.ToInt64() + 1);
                    // _prev follows the file offset of the next unread byte, so it can be stored
                    // as the next row's start.
                    _prev++;

                    // Turns the header byte into a signed value; for example 0xFD becomes -3,
                    // which means four copies.
                    if (_n >= 128)
                        _n = _n - 256;
                    if (_n < 0)
                    {                   // repeated strings
                        if (_n == -128)
                            continue;	//  PackBits NOOP
                        _n = -(_n) + 1;
                        if (_inptr.ToInt64() >= _inend)
                            break;
                        lBytes += (uint)_n;

                        _iloc = Marshal.ReadByte(_inptr);
                        _inptr = new IntPtr(_inptr.ToInt64() + 1);
                        _prev++;

                        // Before the target row, a run that crosses the row end carries its excess
                        // into the next row. The count becomes the excess and the row counter
                        // moves on, and if that next row is the target, only the excess is
                        // written. Example: RowBytes 10, lBytes 8 and a run of 5 give lBytes 13,
                        // so 3 bytes go to the next row.
                        if (!_safe)
                        {
                            if (lBytes > State.RowBytes)
                            {
                                if ((_nextoffset + 1) == _linenr)
                                    _safe = true;
                                
                                _n = (int)(lBytes - State.RowBytes);
                                lBytes = (uint)_n;
                                _nextoffset++;
                            }
                        } 
                        else
                            if (lBytes > State.RowBytes) 
                                _n = _n - (int)(lBytes - State.RowBytes);

                        if (_safe)
                        {
                            for (int loopIndex1 = 0, loopCount1 = _n - 1; loopIndex1 <= loopCount1; loopIndex1++)
							    _buffer[_bufptr + loopIndex1] = (byte)_iloc;
                            _bufptr += _n;
                        }

                    }
                    else
                    {	// absolute data lines
                        // A literal run copies n + 1 bytes, with the same row-crossing rules as a
                        // repeat run.
                        _n = _n + 1;
                        lBytes += (uint)_n;

                        if (!_safe)
                        {						// ensure we don't overrun back into strip data
                            if (lBytes > State.RowBytes)
                            {
                                if ((_nextoffset + 1) == _linenr)
                                    _safe = true;
                                _n = (int)(lBytes - State.RowBytes);
                                lBytes = (uint)_n;
                                _nextoffset++;
                            }
                        }
                        else
                        {
                            if (lBytes > State.RowBytes)
                                _n = _n - (int)(lBytes - State.RowBytes);
                        }

                        // Stops if the trimmed count is negative or if the literal bytes would go
                        // past the buffered data.
                        if ((_n < 0) || (_inptr.ToInt64() + _n > _inend))
                            break;

                        if (_safe) 
                        {
                            Marshal.Copy(_inptr,_buffer, _bufptr, _n);
                            _bufptr = _bufptr + _n; 
                        }
                        // The source moves by the count after trimming.
                        _inptr = new IntPtr(_inptr.ToInt64() + _n);	// Adapt source to new offset
                        _prev += (uint)_n;

                    }

                    // A complete row records the start offset of the next row; the target row ends
                    // the loop, and an earlier row starts the byte count again at 0.
                    if (lBytes == State.RowBytes)
                    {	// eol marker on nexline
                        _nextoffset = _nextoffset + 1;
                        State.PackLineTable[_nextoffset].LineOffset = _prev;
                        State.PackLineTable[_nextoffset].StripNo = _strip;

                        if (_safe)
                            Finalize = true;
                        else
                        {
                            lBytes = 0;
                            if (_nextoffset == _linenr)
                                _safe = true; 
                        }
                    }
                    else if (lBytes > State.RowBytes)
                        Finalize = true; 
                }
            }

            // The row is recorded as current so the same row can return at once next time.
            State.CurStripLine = _stripline;
            State.CurStrip = _strip;

            // With three bytes per pixel, the first and third byte of each decoded pixel are
            // swapped; for example, bytes 10, 20, 30 become 30, 20, 10.
            if (State.RowBytes == (State.RowPixels * 3))				// reverse rgb, as packbits seems to be broken
            {
                int r = (int)(lBytes / 3);
                int _current = 0;
                for (int loopIndex1 = 1, loopCount1 = r; loopIndex1 <= loopCount1; loopIndex1++)
                {
                    byte s = State.LineBuffer[_current];
                    State.LineBuffer[_current] = State.LineBuffer[_current + 2];
                    State.LineBuffer[_current + 2] = s;
                    _current += 3;
                }
            }

            return result;
        }

        /// <summary>
        /// JPEG Decompress.
        /// </summary>
        /// <param name="_linenr">Line No.</param>
        /// <param name="_tilenr">Tile No.</param>
        /// <returns>Error.</returns>
        public int JpegDecodeLine(int _linenr, int _tilenr = -1)
        {
            // Decodes one JPEG row into State.LineBuffer and always returns 1. The strip or tile
            // is loaded into JpegStream and the decoder only when it is not the one already held;
            // rows of a loaded strip are then decoded straight from the decoder by row index, in
            // any order.
            uint _strip;
            int _stripline;
            int result = 1;
            State.MustRead = true;

            if (_tilenr == -1)
            {
                _strip = (uint)_linenr / State.RowsPerStrip;
                _stripline = (_linenr % (int)State.RowsPerStrip);
            }
            else
            {
                _strip = (uint)_tilenr;
                _stripline = _linenr;
            }

            // A CurStripLine other than -1 means this strip is loaded; the same strip at -1 is
            // loaded again.
            if (State.CurStrip == _strip)
            {
                if (State.CurStripLine == _stripline)
                    return result;
                else if (State.CurStripLine != -1)
                    State.MustRead = false;
            }

            if (State.MustRead)
            {
                if (State.jpegTables != null)
                {
                    int n = State.jpegTables != null ? State.jpegTables.Length : 0;
                    // With shared tables, the strip is written from offset n - 2 without its own
                    // first two bytes, so it follows the tables written by SetUp.
                    JpegStream.Seek(n - 2, Borland.Vcl.TSeekOrigin.soBeginning);

                    State.TiffStream.Position = State.StripList[(int)_strip].StripOffsets + 2;
                    JpegStream.CopyFrom(State.TiffStream, State.StripList[(int)_strip].StripByteCounts - 2 );
                }
                else
                {
                    JpegStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);
                    State.TiffStream.Position = State.StripList[(int)_strip].StripOffsets;
                    JpegStream.CopyFrom(State.TiffStream, State.StripList[(int)_strip].StripByteCounts);
                }

                JpegStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);

                JpegDecoder.LoadFromStream(JpegStream); 

                // A decoder already initialised with shared tables is reinitialised; in any other
                // case it gets a full Initialize.
                if (JpegDecoder.JpegInitialized && State.jpegTables != null)
                    JpegDecoder.Reinitialize(DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
                else
                    JpegDecoder.Initialize(DRAROVEL_LayerDormantMode.gisLayerDormantStandard);

                // Applies the scale stored by JpegScale after each load.
                JpegDecoder.Scale = JpegScaleValue; 
            }


            State.CurStripLine = _stripline;
            State.CurStrip = _strip;

            // Pixel count assumes three bytes per pixel, and with a scale above 1 it is divided
            // rounding up. Example: RowBytes 3000 gives 1000 pixels, and scale 3 gives 334.
            int x = (int)(State.RowBytes / 3);

            if (JpegDecoder.Scale > 1)
                x = (x + JpegDecoder.Scale - 1) / JpegDecoder.Scale;

            JpegDecoder.DecodeLine(State.LineBuffer, _stripline, 0, x);

            return result;
        }

        /// <summary>
        /// JPEG Resize, set scaling parameters.
        /// </summary>
        /// <param name="_scale">JPEG scale.</param>
        /// <returns>JPEG scale.</returns>
        public int JpegScale(int _scale)
        {
            // Stores the scale the decoder reports back after the set, so each later strip load
            // applies that same value; JpegDecoder must exist, which SetUp for JPEG ensures.
            JpegDecoder.Scale = _scale;
            JpegScaleValue = JpegDecoder.Scale;
            return JpegScaleValue;
        }

        /// <summary>
        /// JPEG Set number of components.
        /// </summary>
        /// <param name="_componentsJpeg"></param>
        public void ComponentsJpeg(int _componentsJpeg)
        {
            // Passes the value straight to JpegDecoder, which only exists once SetUp has run for
            // JPEG compression.
            JpegDecoder.ComponentsJpeg = _componentsJpeg; 
        }

        /// <summary>
        /// Decode state.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_FileTIFFDecodeState DecodeState
        {
            // The caller fills the state through this property before SetUp; the setter replaces
            // State as a whole.
            get { return State; }
            set { State = value; }
        }

        /// <summary>
        /// Class reference of the decoder.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class DecoderFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
            /// <summary>
            /// Single shared factory, created by the static constructor.
            /// </summary>
            public static DRAROVEL_FileTIFFDecoder.DecoderFactory Instance;

            public DecoderFactory()
            {
                // Records the decoder's type handle and links to the parent class info of the
                // disposable base.
                FInstanceTypeHandle = typeof(DRAROVEL_FileTIFFDecoder).TypeHandle;
                FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
            }

            static DecoderFactory()
            {
                Instance = new DRAROVEL_FileTIFFDecoder.DecoderFactory();
            }

            public virtual object CreateInstance()
            {
                // A new decoder has no state; DecodeState and SetUp must still be called before
                // any row is decoded.
                return new DRAROVEL_FileTIFFDecoder();
            }
        }

    } // End DRAROVEL_FileTIFFDecoder

}
