using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// State of a TIFF decoder: the image layout it decodes (strips, row sizes, compression), the
	/// strip buffered from the file and the working buffers of the decompressors. It is a value
	/// type: the layer fills one, hands it to DRAROVEL_FileTIFFDecoder.DecodeState and takes the
	/// prepared copy back after SetUp.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct DRAROVEL_FileTIFFDecodeState
	{
		/// <summary>Compression of the image data.</summary>
		public DRAROVEL_CompressionType Compression;
		public int PagesCount;
		public int CurrentPage;
		/// <summary>Stream of the TIFF file.</summary>
		public DRAROVEL_FileStream TiffStream;
		/// <summary>Offset and byte count of every strip or tile.</summary>
		public DRAROVEL_FileTIFF_StripInfo64[] StripList;
		public uint RowsPerStrip;
		/// <summary>Bytes of one decoded row.</summary>
		public uint RowBytes;
		/// <summary>Pixels of one row.</summary>
		public uint RowPixels;
		public int TotalRowsNo;
		/// <summary>Strip decoded last and the row of it decoded last (-1: none).</summary>
		public uint CurStrip;
		public int CurStripLine;
		/// <summary>Horizontal differencing predictor in use.</summary>
		public bool HDifferencing;
		public ushort FillOrder;
		/// <summary>JPEGTables of the image (abbreviated JPEG streams).</summary>
		public byte[] jpegTables;
		/// <summary>Row decoded last.</summary>
		public byte[] LineBuffer;
		/// <summary>Unmanaged copy of the strip read from the file.</summary>
		public IntPtr ReadBuffer;
		public uint ReadBufferSize;
		public int ReadBufferBC;
		/// <summary>File offset and size of the strip held in ReadBuffer.</summary>
		public uint InBufferStart;
		public uint InBufferBytes;
		/// <summary>File offset of the strip to read and its byte count.</summary>
		public uint StartOffset;
		public int TiffRawCC;
		/// <summary>Read pointer into ReadBuffer and the file position it stands for.</summary>
		public IntPtr TiffRawCP;
		public int Position;
		/// <summary>True when the strip has to be (re)read from the file.</summary>
		public bool MustRead;
		/// <summary>Bit buffer of the fax decoders.</summary>
		public uint Data;
		public int Bit;
		/// <summary>Run lists of the current and the reference row (fax decoders).</summary>
		public uint[] CurRuns;
		public uint[] RefRuns;
		/// <summary>Start of every row in a PackBits image.</summary>
		public DRAROVEL_FileTIFF_PackLineEntry[] PackLineTable;
	}

	/// <summary>
	/// One LZW string table entry: the bytes of the string and their number.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileTIFFLZWEntry
	{
		public byte[] Data;
		public int Dim;
	}

	/// <summary>
	/// State of the TIFF LZW decoder: the string table, the code width and the write position in
	/// the line buffer.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct DRAROVEL_FileTIFFLZWDec
	{
		public DRAROVEL_FileTIFFLZWEntry[] STable;
		public int STableSize;
		public int OldCode;
		public int fDimCode;
		public int fLineSize;
		public int fNextCode;
		public int fWPos;
		public bool Aborting;

		/// <summary>
		/// Allocates the 4096-entry table; entries 0..255 are the single-byte strings.
		/// </summary>
		public void __Initialize__()
		{
			STable = new DRAROVEL_FileTIFFLZWEntry[4096];
			for (int i = 0; i < 256; i++)
			{
				STable[i].Data = new byte[] { (byte)i };
				STable[i].Dim = 1;
			}
		}
	}
}
