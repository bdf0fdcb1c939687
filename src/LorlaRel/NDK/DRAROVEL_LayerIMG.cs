/*
 * Reads a tiled raster image file and serves its scanlines to the drawing code of a pixel layer.
 * ReadEntry and ReadColorColumn fill the block table, band statistics, projection data and palette
 * from the file's header entries. Every line request turns a line number and byte range into a
 * tile row and an inclusive tile range kept in FirstTileIndex and LastTileIndex. getImgLineSegment
 * (byte data) or getImgGLineSegment (grid samples) then reads or decompresses that line of each
 * tile into shared buffers, which GetRawLine, getGridLine or getGrid8bLine interleave or colour
 * into the caller's buffer. The segment readers use ByteLineBuffers and the sample arrays without
 * allocating them, so those must exist before any line is read.
 */
using System;

using Borland.Vcl;

using App.Bytes;
using ImageColumnModels;
using ImgEntryModels;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Pixel layer for this tiled image format; the fields below describe tile geometry, per-band
	/// block locations and the decode caches that the line readers share.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerIMG")]
	public class DRAROVEL_LayerIMG : DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Factory that builds DRAROVEL_LayerIMG objects and links itself under the pixel-layer
		/// factory as its parent.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ImageLayerFactory : LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			/// Single factory object, created by the static constructor below.
			/// </summary>
			public static LorlaRel.NDK.DRAROVEL_LayerIMG.ImageLayerFactory Instance393;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ImageLayerFactory() : base()
			{
				// Records the layer type this factory produces and the factory it inherits from.
				FInstanceTypeHandle = typeof(DRAROVEL_LayerIMG).TypeHandle;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ImageLayerFactory()
			{
				// Creates the shared factory, then forces the layer class's own static constructor
				// to run.
				Instance393 = new LorlaRel.NDK.DRAROVEL_LayerIMG.ImageLayerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerIMG).TypeHandle);
			}

			/// <summary>
			/// Returns a new layer with only constructor defaults; file data is loaded later by
			/// other members.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance()
			{
				object layer = new LorlaRel.NDK.DRAROVEL_LayerIMG();
				return layer;
			}
		}

		/// <summary>
		/// Width of one tile in pixels: a pixel's tile column is pixel / ImageWidth and its column
		/// inside that tile is pixel % ImageWidth.
		/// </summary>
		internal int ImageWidth;

		/// <summary>
		/// Rows per tile; a line's row inside its tile is line % TileHeight.
		/// </summary>
		internal int TileHeight;

		/// <summary>
		/// Number of tiles across the image; the tile index of a line is column + TilesPerRow *
		/// (line / TileHeight).
		/// </summary>
		internal int TilesPerRow;

		internal int ReservedCount;

		/// <summary>
		/// First index is the band, second the tile index; each entry gives the block's file
		/// offset, size and compression type and is filled by ReadEntry.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_FileIMG_Edms_VirtualBlockInfo[][] BlockInfoTable;

		/// <summary>
		/// One statistics record per band; its maximum stretches 8-bit colour bands to 0..255 in
		/// getImgLineSegment.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_FileIMG_Esta_Statistics[] BandStatistics;

		/// <summary>
		/// Bands in the file; sizes the decode caches, and 1 versus 3 or more decides whether lines
		/// are read as one channel or three.
		/// </summary>
		internal int BandCount;

		internal int ExtraCount;

		internal int ReservedIndex;

		/// <summary>
		/// 8 selects getGrid8bLine, 16 reads two-byte samples and, on the byte path, scales them to
		/// bytes; 32 uses the int or float sample arrays.
		/// </summary>
		internal int GridBitDepth;

		/// <summary>
		/// Bytes per grid sample; ImageWidth * BytesPerSample is the byte length of one tile line
		/// on the grid path, and 4 selects 32-bit reads.
		/// </summary>
		internal double BytesPerSample;

		/// <summary>
		/// One byte buffer per output channel (index 0..2); consecutive tiles of a line are placed
		/// side by side in it.
		/// </summary>
		internal byte[][] ByteLineBuffers;

		/// <summary>
		/// Grid line buffers, one per sample type; like ByteLineBuffers they hold ImageWidth
		/// samples per tile in tile order.
		/// </summary>
		internal float[] FloatSamples;

		internal int[] IntSamples;

		internal ushort[] UShortSamples;

		/// <summary>
		/// When not null, decoded compressed 16-bit tiles are copied here as signed values;
		/// otherwise they go to UShortSamples.
		/// </summary>
		internal int[] SignedSamples;

		/// <summary>
		/// Inclusive tile range of the current request; each line reader sets both before calling a
		/// segment reader.
		/// </summary>
		internal int FirstTileIndex;

		internal int LastTileIndex;

		internal T_IMGPixelType PixelType;

		/// <summary>
		/// Filled by ReadEntry from the projection entry and turned into scale and origin by
		/// ApplyGeoReference.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_FileIMG_Eprj_MapInfo ProjectionInfo;

		/// <summary>
		/// One fully decoded tile per band, TileHeight * ImageWidth bytes each, so the rows of a
		/// compressed tile are decoded once and then copied line by line.
		/// </summary>
		internal byte[][] ByteTileBuffers;

		/// <summary>
		/// One decoded 16-bit tile; unlike ByteTileBuffers it is a single buffer, not one per band.
		/// </summary>
		internal short[] ShortSamples;

		/// <summary>
		/// Per-band flag that the tile whose index is in CurrentBand has already been decoded into
		/// the cache.
		/// </summary>
		internal bool[] LineLoaded;

		/// <summary>
		/// Holds the tile index whose decoded data the caches currently contain, not a band number.
		/// </summary>
		internal int CurrentBand;

		/// <summary>
		/// Set by ReadEntry when a certain entry is seen; block positions are then computed from
		/// BandDataSize, BandStride and DataBaseOffset instead of read from BlockInfoTable.
		/// </summary>
		internal bool HasVirtualBlocks;

		internal string CachedName;

		/// <summary>
		/// Byte distance between consecutive tiles of one band when HasVirtualBlocks is set.
		/// </summary>
		internal long BandStride;

		/// <summary>
		/// Byte distance between the starts of consecutive bands when HasVirtualBlocks is set.
		/// </summary>
		internal long BandDataSize;

		internal long SpareOffset;

		/// <summary>
		/// Base file offset added to every computed block position; read as eight bytes by
		/// ReadEntry.
		/// </summary>
		internal long DataBaseOffset;

		/// <summary>
		/// When true, the first colour column read clears the palette entries it will fill and then
		/// resets this flag, so later columns OR into the same entries.
		/// </summary>
		internal bool ColorMapPending;

		/// <summary>
		/// Returns false and changes nothing when either pixel size is zero; otherwise takes the
		/// scale from the pixel size and sets the extent to the single upper-left point.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ApplyGeoReference()
		{
			bool result;
			if ((this.ProjectionInfo.pixelSize.X == 0f) || (this.ProjectionInfo.pixelSize.Y == 0f))
			{
				result = false;
			}
			else
			{
				this.scaleX = this.ProjectionInfo.pixelSize.X;
				// Negated so that moving down one row lowers the map Y coordinate.
				this.scaleY = -this.ProjectionInfo.pixelSize.Y;
				FExtent.XMin = this.ProjectionInfo.upperLeftCenter.X;
				FExtent.YMax = this.ProjectionInfo.upperLeftCenter.Y;
				FExtent.XMax = FExtent.XMin;
				FExtent.YMin = FExtent.YMax;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Decodes one compressed block (_band, tile index _block) into ByteTileBuffers[_band]. The
		/// block starts with a 13-byte header: little-endian int32 minimum, int32 run count, int32
		/// data offset and a bit-depth byte. A run count of -1 means a plain packed value stream;
		/// any other count means run-length data. Every stored value is offset by the minimum
		/// before it is written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void DecompressByteTile([System.Runtime.InteropServices.DefaultParameterValue(0)] int _band,
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _block)
		{
			ByteBuffer buffer = default(ByteBuffer);
			int tileSize = this.TileHeight * this.ImageWidth;

			// First call: allocate one tile-sized buffer per band and the loaded flags, and
			// remember which tile they will hold.
			if (this.ByteTileBuffers == null)
			{
				int bandCount = Math.Max(this.BandCount, 0);
				this.ByteTileBuffers = new byte[bandCount][];
				for (int i = 0; i < bandCount; i++)
				{
					this.ByteTileBuffers[i] = new byte[Math.Max(tileSize, 0)];
				}
				this.LineLoaded = new bool[bandCount];
				this.CurrentBand = _block;
			}
			else
			{
				// A different tile was asked for, so every band's cached copy is stale and all
				// flags are cleared.
				if (this.CurrentBand != _block)
				{
					this.CurrentBand = _block;
					for (int i = 0; i < this.BandCount; i++)
					{
						this.LineLoaded[i] = false;
					}
				}
				else
				{
					// Same tile and this band already decoded: reuse the cache and skip the file
					// read.
					if (this.LineLoaded[_band])
						return;
				}
			}

			// The whole compressed block is read in one go from the offset and size stored in the
			// block table.
			int offset = this.BlockInfoTable[_band][_block].Offset;
			this.fileStream.Seek(offset, TSeekOrigin.soBeginning);
			int size = (int)this.BlockInfoTable[_band][_block].Size;
			buffer.Data = new byte[Math.Max(size, 0)];
			this.fileStream.Read(ref buffer.Data, size);

			// ReadBufferInt32 assembles these fields low byte first.
			int minValue = ReadBufferInt32(ref buffer, 0);
			int runCount = ReadBufferInt32(ref buffer, 4);
			int dataOffset = ReadBufferInt32(ref buffer, 8);
			int numBits = buffer.Data[12];
			int value;
			int bitOffset = 0;

			// Packed stream: values start right after the header and dataOffset from the header is
			// ignored.
			if (runCount == -1)
			{
				dataOffset = 13;
				for (int i = 0; i < tileSize; i++)
				{
					if (numBits == 0)
					{
						value = 0;
					}
					else if (numBits == 1)
					{
						// Sub-byte values are taken from the low bits upward: bitOffset >> 3 picks
						// the byte and bitOffset & 7 the shift. With 2-bit values the fourth value
						// (bitOffset 6) comes from bits 6 and 7 of the first byte.
						value = (buffer.Data[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 1;
						bitOffset++;
					}
					else if (numBits == 2)
					{
						value = (buffer.Data[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 3;
						bitOffset += 2;
					}
					else if (numBits == 4)
					{
						value = (buffer.Data[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 15;
						bitOffset += 4;
					}
					else if (numBits == 8)
					{
						// Whole-byte depths move dataOffset directly and leave bitOffset unused.
						value = buffer.Data[dataOffset];
						dataOffset++;
					}
					else if (numBits == 16)
					{
						// Unlike the header, 16- and 32-bit values are high byte first: bytes 0x01
						// 0x02 give 258.
						value = buffer.Data[dataOffset] << 8;
						dataOffset++;
						value += buffer.Data[dataOffset];
						dataOffset++;
					}
					else if (numBits == 32)
					{
						value = buffer.Data[dataOffset] << 24;
						dataOffset++;
						value += buffer.Data[dataOffset] << 16;
						dataOffset++;
						value += buffer.Data[dataOffset] << 8;
						dataOffset++;
						value += buffer.Data[dataOffset];
						dataOffset++;
					}
					else
					{
						// Unsupported depths decode as zero, so the pixel becomes just the
						// minimum.
						value = 0;
					}
					// Restores the real value: with minimum 100 a stored 3 becomes 103.
					value += minValue;

					// Only these pixel types are written; the value is truncated to its low byte,
					// and other types leave the tile buffer unchanged.
					if ((this.PixelType == T_IMGPixelType.imgU8) ||
						(this.PixelType == T_IMGPixelType.imgU4) ||
						(this.PixelType == T_IMGPixelType.imgU2) ||
						(this.PixelType == T_IMGPixelType.imgU1) ||
						(this.PixelType == T_IMGPixelType.imgU16) ||
						(this.PixelType == T_IMGPixelType.imgS16) ||
						(this.PixelType == T_IMGPixelType.imgF32))
					{
						this.ByteTileBuffers[_band][i] = (byte)value;
					}
				}
			}
			else
			{
				// Run-length data: run descriptors start at byte 13 and the run values start at
				// the header's dataOffset.
				int position = 13;
				// 1-bit images expand each run into bits packed most significant bit first.
				if (this.realBitCount == 1)
				{
					int pixel = 0;
					for (int run = 0; run < runCount; run++)
					{
						int count;
						// The top two bits of a descriptor pick its form: 00 gives a 6-bit count
						// in one byte, 01 a 14-bit count in two bytes (0x45 0x10 gives 5 * 256 +
						// 16 = 1296), anything else a full line of FBitWidth pixels.
						int mark = buffer.Data[position] & 192;
						if (mark == 0)
						{
							count = buffer.Data[position] & 63;
							position++;
						}
						else if (mark == 64)
						{
							count = ((buffer.Data[position] & 63) << 8) + buffer.Data[position + 1];
							position += 2;
						}
						else
						{
							count = this.FBitWidth;
						}

						// Each run carries one value, read from the bit stream at dataOffset.
						if (numBits == 0)
						{
							value = 0;
						}
						else if (numBits == 1)
						{
							value = (buffer.Data[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 1;
							bitOffset++;
						}
						else
						{
							value = 0;
						}
						value += minValue;

						// pixel counts bits written so far; the run starts at bit bitInByte of
						// byte byteIndex and lastByte is the last byte it touches relative to
						// that. For pixel 5 and count 10: bitInByte 5, byteIndex 0, lastByte (10 +
						// 5 + 7) / 8 - 1 = 1, so bytes 0 and 1.
						int bitInByte = pixel & 7;
						int byteIndex = pixel >> 3;
						int remaining = count;
						int lastByte = (count + bitInByte + 7) / 8 - 1;
						for (int i = 0; i <= lastByte; i++)
						{
							// A byte is cleared only when the run starts at its first bit, which
							// keeps the bits an earlier run already set in a partly filled byte.
							if (bitInByte == 0)
								this.ByteTileBuffers[_band][byteIndex + i] = 0;
							byte mask;
							// A zero run leaves its bits cleared; a non-zero run sets bits
							// starting at 128 >> bitInByte and moving toward the low end.
							if (value != 0)
								mask = (byte)(128 >> bitInByte);
							else
								mask = 0;
							for (int bit = bitInByte; bit < 8; bit++)
							{
								if (mask != 0)
								{
									this.ByteTileBuffers[_band][byteIndex + i] |= mask;
									mask >>= 1;
								}
								remaining--;
								if (remaining == 0)
									break;
							}
							// After the first byte the run continues at bit 0 of the following
							// bytes.
							bitInByte = 0;
						}
						// Decoding stops once a full line of FBitWidth pixels has been produced.
						pixel += count;
						if (pixel >= this.FBitWidth)
							break;
					}
				}
				else
				{
					// Other depths: every run is one count byte at position and one value byte at
					// dataOffset, written count times with the minimum added and truncated to a
					// byte.
					int pixel = 0;
					for (int run = 0; run < runCount; run++)
					{
						int count = buffer.Data[position];
						for (int i = 0; i < count; i++)
						{
							// Stops early when the value bytes run past the data that was read.
							if (dataOffset >= size)
								break;
							this.ByteTileBuffers[_band][pixel] = (byte)(buffer.Data[dataOffset] + minValue);
							pixel++;
							if (pixel >= tileSize)
								break;
						}
						position++;
						dataOffset++;
						if (pixel >= tileSize)
							break;
					}
				}
				// Set only on the run-length path.
				this.LineLoaded[_band] = true;
			}
		}

		/// <summary>
		/// Decodes one compressed block into ShortSamples with the same 13-byte header and the same
		/// CurrentBand/LineLoaded cache rules as DecompressByteTile, but for 16-bit output and with
		/// run counts of up to four bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void DecompressShortTile([System.Runtime.InteropServices.DefaultParameterValue(0)] int _band,
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _block)
		{
			BytesHolder holder = default(BytesHolder);
			int tileSize = this.TileHeight * this.ImageWidth;

			if (this.ShortSamples == null)
			{
				this.ShortSamples = new short[Math.Max(tileSize, 0)];
				this.LineLoaded = new bool[Math.Max(this.BandCount, 0)];
				this.CurrentBand = _block;
			}
			else
			{
				if (this.CurrentBand != _block)
				{
					this.CurrentBand = _block;
					for (int i = 0; i < this.BandCount; i++)
					{
						this.LineLoaded[i] = false;
					}
				}
				else
				{
					if (this.LineLoaded[_band])
						return;
				}
			}

			int offset = this.BlockInfoTable[_band][_block].Offset;
			this.fileStream.Seek(offset, TSeekOrigin.soBeginning);
			int size = (int)this.BlockInfoTable[_band][_block].Size;
			// Rounds the read length up to a multiple of 8: a 13-byte block reads 16 bytes.
			size = (size + 7) / 8 << 3;
			// The buffer is at least twice the tile's pixel count and at least the rounded length,
			// so the rounded read fits.
			holder.Bytes = new byte[Math.Max(Math.Max(2 * tileSize, size), 0)];
			this.fileStream.Read(ref holder.Bytes, size);

			int minValue = ReadHolderInt32(ref holder, 0);
			int runCount = ReadHolderInt32(ref holder, 4);
			int dataOffset = ReadHolderInt32(ref holder, 8);
			int numBits = holder.Bytes[12];
			int value;
			int bitOffset = 0;

			if (runCount == -1)
			{
				dataOffset = 13;
				for (int i = 0; i < tileSize; i++)
				{
					if (numBits == 0)
					{
						value = 0;
					}
					else if (numBits == 1)
					{
						value = (holder.Bytes[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 1;
						bitOffset++;
					}
					else if (numBits == 2)
					{
						value = (holder.Bytes[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 3;
						bitOffset += 2;
					}
					else if (numBits == 4)
					{
						value = (holder.Bytes[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 15;
						bitOffset += 4;
					}
					else if (numBits == 8)
					{
						value = holder.Bytes[dataOffset];
						dataOffset++;
					}
					else if (numBits == 16)
					{
						value = holder.Bytes[dataOffset] << 8;
						dataOffset++;
						value += holder.Bytes[dataOffset];
						dataOffset++;
					}
					else if (numBits == 32)
					{
						value = holder.Bytes[dataOffset] << 24;
						dataOffset++;
						value += holder.Bytes[dataOffset] << 16;
						dataOffset++;
						value += holder.Bytes[dataOffset] << 8;
						dataOffset++;
						value += holder.Bytes[dataOffset];
						dataOffset++;
					}
					else
					{
						value = 0;
					}
					value += minValue;

					if ((this.PixelType == T_IMGPixelType.imgU8) ||
						(this.PixelType == T_IMGPixelType.imgU4) ||
						(this.PixelType == T_IMGPixelType.imgU2) ||
						(this.PixelType == T_IMGPixelType.imgU1))
					{
						// Small unsigned types are truncated to a byte before being stored; 16-bit
						// and float types are truncated to short.
						this.ShortSamples[i] = (byte)value;
					}
					else if ((this.PixelType == T_IMGPixelType.imgU16) ||
						(this.PixelType == T_IMGPixelType.imgS16) ||
						(this.PixelType == T_IMGPixelType.imgF32))
					{
						this.ShortSamples[i] = (short)value;
					}
				}
			}
			else
			{
				// Run-length data for 16-bit output: each run is a count descriptor followed by
				// one value.
				int pixel = 0;
				int position = 13;
				for (int run = 0; run < runCount; run++)
				{
					int count = 0;
					// The top two bits give how many extra count bytes follow (0 to 3); the low 6
					// bits and the extra bytes form a big-endian count. 0x81 0x00 0x02 gives (1 *
					// 256 + 0) * 256 + 2 = 65538.
					int mark = holder.Bytes[position] & 192;
					if (mark == 0)
					{
						count = holder.Bytes[position] & 63;
						position++;
					}
					else if (mark == 64)
					{
						count = holder.Bytes[position] & 63;
						position++;
						count = 256 * count + holder.Bytes[position];
						position++;
					}
					else if (mark == 128)
					{
						count = holder.Bytes[position] & 63;
						position++;
						count = 256 * count + holder.Bytes[position];
						position++;
						count = 256 * count + holder.Bytes[position];
						position++;
					}
					else if (mark == 192)
					{
						count = holder.Bytes[position] & 63;
						position++;
						count = 256 * count + holder.Bytes[position];
						position++;
						count = 256 * count + holder.Bytes[position];
						position++;
						count = 256 * count + holder.Bytes[position];
						position++;
					}

					// The run value is read by bit depth; 16-bit values are high byte first,
					// sub-byte values come from the low bits upward.
					if (numBits == 16)
					{
						value = 256 * holder.Bytes[dataOffset];
						dataOffset++;
						value += holder.Bytes[dataOffset];
						dataOffset++;
					}
					else if (numBits == 8)
					{
						value = holder.Bytes[dataOffset];
						dataOffset++;
					}
					else if (numBits == 4)
					{
						value = (holder.Bytes[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 15;
						bitOffset += 4;
					}
					else if (numBits == 2)
					{
						value = (holder.Bytes[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 3;
						bitOffset += 2;
					}
					else if (numBits == 1)
					{
						value = (holder.Bytes[dataOffset + (bitOffset >> 3)] >> (bitOffset & 7)) & 1;
						bitOffset++;
					}
					else
					{
						value = 0;
					}
					value += minValue;

					// A run that would pass the end of the tile is cut to the space left; nothing
					// is left when the tile is already full.
					if (count + pixel > tileSize)
					{
						count = tileSize - pixel;
						if (count <= 0)
							break;
					}
					for (int i = 0; i < count; i++)
					{
						this.ShortSamples[pixel] = (short)value;
						pixel++;
					}
					// Stops when the value data or the tile is used up.
					if (dataOffset >= size || pixel >= tileSize)
						break;
				}
				this.LineLoaded[_band] = true;
			}
		}

		/// <summary>
		/// Passes one tile's line in ByteLineBuffers[_bufidx], starting at _offset, through
		/// GrayLookupTables.Table byte by byte. The count is the byte length of a packed line: for
		/// width 100, 4-bit gives 50 bytes and 1-bit gives 13.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyGrayLookup([System.Runtime.InteropServices.DefaultParameterValue(0)] int _bufidx,
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _offset)
		{
			int count;
			switch (this.realBitCount)
			{
				case 4:
					count = (this.ImageWidth + 1) / 2;
					break;
				case 1:
					count = (this.ImageWidth + 7) / 8;
					break;
				default:
					count = this.ImageWidth;
					break;
			}
			for (int i = 0; i < count; i++)
			{
				this.ByteLineBuffers[_bufidx][_offset + i] = GrayLookupTables.Table[this.ByteLineBuffers[_bufidx][_offset + i]];
			}
		}

		/// <summary>
		/// Scales UShortSamples linearly so that FMaxZ becomes 255 and writes ImageWidth bytes from
		/// _offset, capping at 255. With FMaxZ 1000 a sample of 500 gives 127.5, which Math.Round
		/// turns into 128. It always reads from sample index 0, so it handles one tile's line per
		/// call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ScaleUShortToBytes([System.Runtime.InteropServices.DefaultParameterValue(0)] int _bufidx,
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _offset)
		{
			double scale = 255d / this.FMaxZ;
			int width = this.ImageWidth;
			for (int i = 0; i < width; i++)
			{
				int scaled = (int)(long)Math.Round((uint)this.UShortSamples[i] * scale);
				if (scaled > 255)
					this.ByteLineBuffers[_bufidx][_offset + i] = 255;
				else
					this.ByteLineBuffers[_bufidx][_offset + i] = (byte)scaled;
			}
		}

		/// <summary>
		/// Same packed-byte walk as ApplyGrayLookup, but through ColorLookupTables.Table; called
		/// for 4-bit lines.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyColorLookup([System.Runtime.InteropServices.DefaultParameterValue(0)] int _bufidx,
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _offset)
		{
			int count;
			switch (this.realBitCount)
			{
				case 4:
					count = (this.ImageWidth + 1) / 2;
					break;
				case 1:
					count = (this.ImageWidth + 7) / 8;
					break;
				default:
					count = this.ImageWidth;
					break;
			}
			for (int i = 0; i < count; i++)
			{
				this.ByteLineBuffers[_bufidx][_offset + i] = ColorLookupTables.Table[this.ByteLineBuffers[_bufidx][_offset + i]];
			}
		}

		/// <summary>
		/// Chooses the line reader: native grids use getGrid8bLine for 8-bit grids and getGridLine
		/// otherwise. Other images use get8BLine only for single-band 8-bit data and GetRawLine in
		/// every other case. Non-grid images also have FBandsCount raised to at least 3.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setLineFuncAddr(ref T_GetLineFunc _func)
		{
			if (this.IsNativeGridImage)
			{
				if (this.GridBitDepth == 8)
				{
					_func = new T_GetLineFunc(this.getGrid8bLine);
				}
				else
				{
					_func = new T_GetLineFunc(this.getGridLine);
				}
			}
			else
			{
				if (this.FBandsCount < 3)
					this.FBandsCount = 3;
				if ((this.realBitCount == 8) && (this.BandCount == 1))
				{
					_func = new T_GetLineFunc(this.get8BLine);
				}
				else
				{
					_func = new T_GetLineFunc(this.GetRawLine);
				}
			}
		}

		/// <summary>
		/// A positive GridBand turns on grid mode. For non-grid files with three or more bands, any
		/// colour band left at 0 gets a default: with more than three bands red 2, green 3, blue 4;
		/// with exactly three, red 3, green 2, blue 1. Base setup runs after these defaults so it
		/// sees them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setupParams()
		{
			if ( ! this.FIsGridImage && 
				(Params.Pixel.GridBand > 0))
				this.FIsGridImage = true;
			
			if ( ! this.FIsGridImage && 
				(this.BandCount >= 3))
			{
				if (Params.Pixel.RedBand == 0)
				{
					if (this.BandsCount > 3)
					{
						Params.Pixel.RedBand = 2;
					}
					else
						if (this.BandsCount == 3)
					{
						Params.Pixel.RedBand = 3;
					}
					else
					{
						Params.Pixel.RedBand = 1;
					}
				}
				
				if (Params.Pixel.GreenBand == 0)
				{
					if (this.BandsCount > 3)
					{
						Params.Pixel.GreenBand = 3;
					}
					else
						if (this.BandsCount == 3)
					{
						Params.Pixel.GreenBand = 2;
					}
				}
				
				if (Params.Pixel.BlueBand == 0)
				{
					if (this.BandsCount > 3)
					{
						Params.Pixel.BlueBand = 4;
					}
					else
						if (this.BandsCount == 3)
					{
						Params.Pixel.BlueBand = 1;
					}
				}
			}
			
			base.setupParams();
			
			// Grid mode draws one band into all three channels; FGridBand is 1-based, bandsMap
			// 0-based.
			if (this.FIsGridImage)
			{
				this.bandsMap[0] = (this.FGridBand - 1);
				this.bandsMap[1] = this.bandsMap[0];
				this.bandsMap[2] = this.bandsMap[0];
			}
		}

		/// <summary>
		/// Fills _buffer from _offset with _bytes bytes of line _linenr starting at byte _start,
		/// one byte per pixel for single-band or packed data and three interleaved bytes per pixel
		/// otherwise. Returns the byte count written, which can be less than _bytes on 1-bit
		/// images, or 0 for unsupported bit counts. Any failure becomes an EGIS_Exception for the
		/// layer's path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetRawLine(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes)
		{
			int result;
			try
			{
				int bytes = _bytes;
				int pixelCount;
				int startPixel;
				int firstTile;
				int lastTile;
				int pixelOffset;
				int lastChannel;
				int tileWidth;

				switch (this.realBitCount)
				{
					// 8-bit: a single band gives one byte per pixel, several bands give three
					// bytes per pixel, so _start and _bytes are divided by 3.
					case 8:
					{
						if (this.BandCount == 1)
						{
							pixelCount = bytes;
							startPixel = _start;
							lastChannel = 0;
						}
						else
						{
							pixelCount = bytes / 3;
							startPixel = _start / 3;
							lastChannel = 2;
						}
						// For 24-bit, _start 300, _bytes 600 and ImageWidth 64: startPixel 100,
						// pixelCount 200, firstTile 1, lastTile 299 / 64 = 4, pixelOffset 36.
						lastTile = (startPixel + pixelCount - 1) / this.ImageWidth;
						firstTile = startPixel / this.ImageWidth;
						pixelOffset = startPixel % this.ImageWidth;
						break;
					}
					// Packed 4-bit data works in bytes, so the tile width is the byte length of
					// one tile line, (ImageWidth + 1) / 2.
					case 4:
					{
						tileWidth = (this.ImageWidth + 1) / 2;
						pixelCount = bytes;
						startPixel = _start;
						lastTile = (_start + bytes - 1) / tileWidth;
						firstTile = _start / tileWidth;
						pixelOffset = startPixel % tileWidth;
						lastChannel = 0;
						break;
					}
					case 1:
					{
						// 1-bit requests are clipped to the real line width before the tile range
						// is worked out.
						if (bytes + _start > this.realLineWidth)
							bytes = this.realLineWidth - _start;
						tileWidth = (this.ImageWidth + 7) / 8;
						pixelCount = bytes;
						startPixel = _start;
						lastTile = (_start + bytes - 1) / tileWidth;
						firstTile = _start / tileWidth;
						pixelOffset = startPixel % tileWidth;
						lastChannel = 0;
						break;
					}
					default:
					{
						if (this.realBitCount == 24)
						{
							pixelCount = bytes / 3;
							startPixel = _start / 3;
							lastTile = (startPixel + pixelCount - 1) / this.ImageWidth;
							firstTile = startPixel / this.ImageWidth;
							pixelOffset = startPixel % this.ImageWidth;
							lastChannel = 2;
						}
						else
						{
							Borland.Delphi.Units.System.ExceptionObject = null;
							return 0;
						}
						break;
					}
				}

				result = bytes;

				// With _linenr 130, TileHeight 64 and TilesPerRow 10: tileLine 2 and rowBase 20,
				// so tiles 20 + firstTile to 20 + lastTile are read.
				int tileLine = _linenr % this.TileHeight;
				int rowBase = this.TilesPerRow * (_linenr / this.TileHeight);
				this.FirstTileIndex = firstTile + rowBase;
				this.LastTileIndex = lastTile + rowBase;
				int lastBuffer;
				// Fewer than three bands fill only buffer 0; otherwise buffers 0 to 2 are filled,
				// each from the band that bandsMap assigns to it.
				if (this.BandCount < 3)
				{
					lastBuffer = 0;
				}
				else
				{
					lastBuffer = 2;
				}

				for (int i = 0; i <= lastBuffer; i++)
				{
					this.getImgLineSegment(tileLine, this.bandsMap[i], i);
				}

				int position = 0;
				// pixelOffset skips the part of the first tile that lies before _start; channels
				// are interleaved in the order bandsIdxMapArray gives.
				for (int pixel = 0; pixel < pixelCount; pixel++)
				{
					for (int channel = 0; channel <= lastChannel; channel++)
					{
						_buffer[_offset + position] = this.ByteLineBuffers[this.bandsIdxMapArray[channel]][pixelOffset + pixel];
						position++;
					}
				}
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
			return result;
		}

		/// <summary>
		/// Reads line _tlinenr of every tile from FirstTileIndex to LastTileIndex for band _bandidx
		/// into ByteLineBuffers[_bufidx], placing tile k of the range at k * bufferStep. Non-grid
		/// 8-bit colour lines are then stretched by the band maximum. Any failure becomes an
		/// EGIS_Exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void getImgLineSegment(int _tlinenr, 
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _bandidx, 
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _bufidx)
		{
			try
			{
				int bytesPerTileLine;
				switch (this.realBitCount)
				{
					case 4:
						bytesPerTileLine = (this.ImageWidth + 1) / 2;
						break;
					case 1:
						bytesPerTileLine = (this.ImageWidth + 7) / 8;
						break;
					default:
						bytesPerTileLine = this.ImageWidth;
						break;
				}
				// bufferStep is the byte count one tile line takes in the output buffer; for
				// 16-bit grids the file line is twice as long, but each sample is scaled to one
				// byte.
				int bufferStep = bytesPerTileLine;
				if (this.GridBitDepth == 16)
				{
					bytesPerTileLine <<= 1;
				}

				int position = 0;
				int lastTile = this.LastTileIndex;
				for (int tile = this.FirstTileIndex; tile <= lastTile; tile++)
				{
					long filePosition;
					if (this.HasVirtualBlocks)
					{
						filePosition = _bandidx * this.BandDataSize + tile * this.BandStride + _tlinenr * bytesPerTileLine + this.DataBaseOffset;
					}
					else
					{
						filePosition = this.BlockInfoTable[_bandidx][tile].Offset + _tlinenr * bytesPerTileLine;
					}

					// The compression type still comes from the block table even when positions
					// are computed.
					if (this.BlockInfoTable[_bandidx][tile].CompressionType == 0)
					{
						this.fileStream.Position = filePosition;
						if (this.GridBitDepth == 16)
						{
							// Reads ImageWidth * BytesPerSample / 2 samples of two bytes each, so
							// 64 two-byte samples for width 64, then scales them into the byte
							// buffer.
							int lastSample = (int)(Borland.Delphi.Units.System.TruncToInt64(this.ImageWidth * this.BytesPerSample) / 2L - 1L);
							for (int i = 0; i <= lastSample; i++)
							{
								this.fileStream.Read(ref this.UShortSamples[i], 2);
							}
							this.ScaleUShortToBytes(_bufidx, position);
						}
						else
						{
							this.fileStream.Read(ref this.ByteLineBuffers[_bufidx], position, bytesPerTileLine);
						}
					}
					else
					{
						// Compressed tiles are decoded whole (or taken from the cache) and the
						// wanted line is copied out.
						this.DecompressByteTile(_bandidx, tile);
						int tileStart = bytesPerTileLine * _tlinenr;
						for (int i = 0; i < bytesPerTileLine; i++)
						{
							this.ByteLineBuffers[_bufidx][position + i] = this.ByteTileBuffers[_bandidx][tileStart + i];
						}
						// Packed 1-bit and 4-bit lines from compressed tiles go through the grey
						// or colour lookup tables.
						if (this.realBitCount == 1)
						{
							this.ApplyGrayLookup(_bufidx, position);
						}
						else
							if (this.realBitCount == 4)
						{
							this.ApplyColorLookup(_bufidx, position);
						}
					}

					position += bufferStep;
				}
				// Grid and 16-bit lines are returned unstretched.
				if (this.FIsGridImage || this.GridBitDepth == 16)
				{
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
				// Colour bands of 8 bits or more are stretched by the band's maximum: with maximum
				// 200 a byte of 100 becomes 100 * 255 / 200 = 127. A maximum of 0 is treated as
				// 255, which leaves bytes unchanged.
				if (this.realBitCount >= 8 && this.BandCount >= 3)
				{
					int maximum = (int)(long)Math.Round(this.BandStatistics[_bandidx].maximum);
					if (maximum == 0)
						maximum = 255;

					for (int i = 0; i < position; i++)
					{
						int scaled = this.ByteLineBuffers[_bufidx][i] * 255 / maximum;
						if (scaled < 255)
							this.ByteLineBuffers[_bufidx][i] = (byte)scaled;
						else
							this.ByteLineBuffers[_bufidx][i] = 255;
					}
				}
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
		}

		/// <summary>
		/// Grid counterpart of getImgLineSegment: reads line _tlinenr of each tile in the current
		/// range for band _bandidx into the sample array that matches the sample size and pixel
		/// type, ImageWidth samples per tile. Any failure becomes an EGIS_Exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void getImgGLineSegment(int _tlinenr, 
			[System.Runtime.InteropServices.DefaultParameterValue(0)] int _bandidx)
		{
			try
			{
				int width = this.ImageWidth;
				int position = 0;
				int lastTile = this.LastTileIndex;
				for (int tile = this.FirstTileIndex; tile <= lastTile; tile++)
				{
					long filePosition;
					long lineOffset = Borland.Delphi.Units.System.TruncToInt64(_tlinenr * this.ImageWidth * this.BytesPerSample);
					if (this.HasVirtualBlocks)
					{
						filePosition = _bandidx * this.BandDataSize + tile * this.BandStride + lineOffset + this.DataBaseOffset;
					}
					else
					{
						filePosition = this.BlockInfoTable[_bandidx][tile].Offset + lineOffset;
					}

					this.fileStream.Position = filePosition;
					// Four-byte samples are read straight from the file without looking at the
					// compression type.
					if (this.BytesPerSample == 4f)
					{
						int lastSample = (int)(Borland.Delphi.Units.System.TruncToInt64(this.ImageWidth * this.BytesPerSample) / 4L - 1L);
						if (this.PixelType == T_IMGPixelType.imgS32)
						{
							for (int i = 0; i <= lastSample; i++)
							{
								this.fileStream.Read(ref this.IntSamples[position + i], 4);
							}
						}
						else
						{
							for (int i = 0; i <= lastSample; i++)
							{
								this.fileStream.Read(ref this.FloatSamples[position + i], 4);
							}
						}
					}
					else
						if (this.BlockInfoTable[_bandidx][tile].CompressionType == 0)
					{
						int lastSample = (int)(Borland.Delphi.Units.System.TruncToInt64(this.ImageWidth * this.BytesPerSample) / 2L - 1L);
						for (int i = 0; i <= lastSample; i++)
						{
							this.fileStream.Read(ref this.UShortSamples[position + i], 2);
						}
					}
					else
					{
						// Compressed two-byte tiles are decoded whole and their line is copied as
						// signed or unsigned values depending on whether SignedSamples exists.
						this.DecompressShortTile(_bandidx, tile);
						int tileStart = width * _tlinenr;
						if (this.SignedSamples != null)
						{
							for (int i = 0; i < width; i++)
							{
								this.SignedSamples[position + i] = this.ShortSamples[tileStart + i];
							}
						}
						else
						{
							for (int i = 0; i < width; i++)
							{
								this.UShortSamples[position + i] = (ushort)this.ShortSamples[tileStart + i];
							}
						}
					}
					position += this.ImageWidth;
				}
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
		}

		/// <summary>
		/// Colours one grid line: every pixel becomes three bytes holding the low three bytes of
		/// its ramp colour, low byte first, or the no-data colour, which also sets makeTransparent.
		/// The band read is bandsIdxMapArray[0]. Returns _bytes; any failure becomes an
		/// EGIS_Exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int getGridLine(ref byte[] _buffer, 
			int _offset, 
			int _linenr, 
			int _start, 
			int _bytes)
		{
			TColor color;
			int position;
			float value;
			int intValue;
			int result;
			try
			{
				result = _bytes;
				int tileLine = _linenr % this.TileHeight;
				int pixelCount = _bytes / 3;
				int startPixel = _start / 3;
				int lastTile = (startPixel + pixelCount - 1) / this.ImageWidth;
				int firstTile = startPixel / this.ImageWidth;
				int rowBase = this.TilesPerRow * (_linenr / this.TileHeight);
				this.FirstTileIndex = firstTile + rowBase;
				this.LastTileIndex = lastTile + rowBase;
				int pixelOffset = startPixel % this.ImageWidth;

				this.getImgGLineSegment(tileLine, this.bandsIdxMapArray[0]);
				// With noBigImgMinMax set, the value range is widened from this line's samples as
				// they are drawn.
				if (this.noBigImgMinMax)
				{
					// An empty range (min equal to max) is reset to opposite extremes so the first
					// valid sample sets both ends.
					if (this.FMinZ == this.FMaxZ)
					{
						this.FMinZ = 3.4e+38f;
						this.FMaxZ = -3.4e+38f;
					}

					for (int i = 0; i < pixelCount; i++)
					{
						if (this.BytesPerSample == 4f)
						{
							if (this.PixelType == T_IMGPixelType.imgS32)
							{
								value = this.IntSamples[i];
							}
							else
							{
								value = this.FloatSamples[i];
							}
						}
						else
							if (this.PixelType == T_IMGPixelType.imgS16)
						{
							value = this.SignedSamples[i];
						}
						else
						{
							value = (uint)this.UShortSamples[i];
						}

						// Only samples above the no-data value count; whenever one end moves past
						// the other, the other is kept 0.001 away.
						if (value > this.FNoDataValue)
						{
							if (value < this.FMinZ)
							{
								this.FMinZ = value;
								if (this.FMaxZ < this.FMinZ)
									this.FMaxZ = (float)(this.FMinZ + 0.001);
							}
							else
								if (value > this.FMaxZ)
							{
								this.FMaxZ = value;
								if (this.FMinZ > this.FMaxZ)
									this.FMinZ = (float)(this.FMaxZ - 0.001);
							}
						}
					}
				}

				position = 0;
				// pixelCount becomes the end index in the sample buffer; the loop colours all
				// pixels but the last, and the last one is written after it without the trailing
				// advance.
				pixelCount = pixelCount + pixelOffset;
				if (this.BytesPerSample == 4f)
				{
					for (int i = pixelOffset; i <= pixelCount - 2; i++)
					{
						if (this.PixelType == T_IMGPixelType.imgS32)
						{
							value = this.IntSamples[i];
						}
						else
						{
							value = this.FloatSamples[i];
						}

						// Four-byte samples count as no-data when at or below FNoDataValue.
						if (value <= this.FNoDataValue)
						{
							color = this.colorNoData;
							this.makeTransparent = true;
						}
						else
						{
							color = this.GetColorRamp(value);
						}
						_buffer[_offset + position] = (byte)(int)color;
						_buffer[_offset + position + 1] = (byte)((int)color >> 8);
						_buffer[_offset + position + 2] = (byte)((int)color >> 16);
						position = position + 3;
					}
					if (this.PixelType == T_IMGPixelType.imgS32)
					{
						value = this.IntSamples[pixelCount - 1];
					}
					else
					{
						value = this.FloatSamples[pixelCount - 1];
					}

					if (value <= this.FNoDataValue)
					{
						color = this.colorNoData;
						this.makeTransparent = true;
					}
					else
					{
						color = this.GetColorRamp(value);
					}
					_buffer[_offset + position] = (byte)(int)color;
					_buffer[_offset + position + 1] = (byte)((int)color >> 8);
					_buffer[_offset + position + 2] = (byte)((int)color >> 16);
				}
				else
				{
					for (int i = pixelOffset; i <= pixelCount - 2; i++)
					{
						if (this.PixelType == T_IMGPixelType.imgS16)
						{
							intValue = this.SignedSamples[i];
						}
						else
						{
							intValue = this.UShortSamples[i];
						}

						// Two-byte samples count as no-data only on exact equality with
						// FNoDataValue.
						if (intValue == (double)this.FNoDataValue)
						{
							color = this.colorNoData;
							this.makeTransparent = true;
						}
						else
						{
							color = this.GetColorRamp(intValue);
						}
						_buffer[_offset + position] = (byte)(int)color;
						_buffer[_offset + position + 1] = (byte)((int)color >> 8);
						_buffer[_offset + position + 2] = (byte)((int)color >> 16);
						position = position + 3;
					}
					if (this.PixelType == T_IMGPixelType.imgS16)
					{
						intValue = this.SignedSamples[pixelCount - 1];
					}
					else
					{
						intValue = this.UShortSamples[pixelCount - 1];
					}

					if (intValue == (double)this.FNoDataValue)
					{
						color = this.colorNoData;
						this.makeTransparent = true;
					}
					else
					{
						color = this.GetColorRamp(intValue);
					}
					_buffer[_offset + position] = (byte)(int)color;
					_buffer[_offset + position + 1] = (byte)((int)color >> 8);
					_buffer[_offset + position + 2] = (byte)((int)color >> 16);
				}
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
			return result;
		}

		/// <summary>
		/// Colours an 8-bit grid line: band 0 is read into byte buffer 0, values above FMaxZ are
		/// capped there at FMaxZ rounded, and each pixel becomes three colour bytes as in
		/// getGridLine. Returns _bytes; any failure becomes an EGIS_Exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getGrid8bLine(ref byte[] _buffer, 
			int _offset, 
			int _linenr, 
			int _start, 
			int _bytes)
		{
			TColor color;
			int position;
			int result;
			try
			{
				result = _bytes;
				int tileLine = _linenr % this.TileHeight;
				int pixelCount = _bytes / 3;
				int startPixel = _start / 3;
				int lastTile = (startPixel + pixelCount - 1) / this.ImageWidth;
				int firstTile = startPixel / this.ImageWidth;
				int rowBase = this.TilesPerRow * (_linenr / this.TileHeight);
				this.FirstTileIndex = firstTile + rowBase;
				this.LastTileIndex = lastTile + rowBase;
				int pixelOffset = startPixel % this.ImageWidth;

				this.getImgLineSegment(tileLine, 0, 0);
				position = 0;
				pixelCount = pixelCount + pixelOffset;
				for (int i = pixelOffset; i <= pixelCount - 2; i++)
				{
					if ((double)(uint)this.ByteLineBuffers[0][i] > (double)this.FMaxZ)
					{
						this.ByteLineBuffers[0][i] = (byte)(long)Math.Round((double)this.FMaxZ);
					}
					if ((double)(uint)this.ByteLineBuffers[0][i] == (double)this.FNoDataValue)
					{
						color = this.colorNoData;
						this.makeTransparent = true;
					}
					else
					{
						color = this.GetColorRamp((uint)this.ByteLineBuffers[0][i]);
					}
					_buffer[_offset + position] = (byte)(int)color;
					_buffer[_offset + position + 1] = (byte)((int)color >> 8);
					_buffer[_offset + position + 2] = (byte)((int)color >> 16);
					position = position + 3;
				}
				if ((double)(uint)this.ByteLineBuffers[0][pixelCount - 1] == (double)this.FNoDataValue)
				{
					color = this.colorNoData;
					this.makeTransparent = true;
				}
				else
				{
					color = this.GetColorRamp((uint)this.ByteLineBuffers[0][pixelCount - 1]);
				}
				_buffer[_offset + position] = (byte)(int)color;
				_buffer[_offset + position + 1] = (byte)((int)color >> 8);
				_buffer[_offset + position + 2] = (byte)((int)color >> 16);
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
			return result;
		}

		/// <summary>
		/// Reads the value of the pixel at _pt into _ar[0] and returns false when it equals
		/// FNoDataValue. For (130, 70) with 64-pixel tiles and TilesPerRow 10: tileLine 6,
		/// tileColumn 2, rowBase 10, so tile 12 at column 2. Non-grid images give the byte of
		/// channel 0; grid images give a 16-bit or float sample.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool ContainsPoint(TPoint _pt, 
			double[] _ar)
		{
			bool result;
			try
			{
				result = true;
				int tileLine = _pt.Y % this.TileHeight;
				int tileColumn = _pt.X / this.ImageWidth;
				int rowBase = this.TilesPerRow * (_pt.Y / this.TileHeight);
				this.FirstTileIndex = tileColumn + rowBase;
				this.LastTileIndex = tileColumn + rowBase;
				int column = _pt.X % this.ImageWidth;
				if (!this.IsNativeGridImage)
				{
					this.getImgLineSegment(tileLine, this.bandsMap[0], 0);
					_ar[0] = (uint)this.ByteLineBuffers[0][column];
				}
				else
				{
					this.getImgGLineSegment(tileLine, 0);
					if (this.GridBitDepth == 16)
					{
						if (this.PixelType == T_IMGPixelType.imgS16)
						{
							_ar[0] = this.SignedSamples[column];
						}
						else
						{
							_ar[0] = (uint)this.UShortSamples[column];
						}
					}
					else
					{
						_ar[0] = this.FloatSamples[column];
					}
				}
				
				if (_ar[0] == this.FNoDataValue)
				{
					result = false;
				}
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
			return result;
		}

		/// <summary>
		/// Copies _count grid values of line _linenr, starting at column _startIdx, into _buffer as
		/// floats and returns _count. Lines below 0 or above FBitHeight return 0 and leave _buffer
		/// untouched. Every tile across the row is read, so _startIdx is a column in the whole
		/// line.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetGridValues(ref float[] _buffer, 
			int _linenr, 
			int _startIdx, 
			int _count)
		{
			int result;
			try
			{
				result = 0;
				if (_linenr < 0 || _linenr > this.FBitHeight)
				{
					Borland.Delphi.Units.System.ExceptionObject = null;
					return result;
				}
				int tileLine = _linenr % this.TileHeight;
				int lastColumnTile = this.TilesPerRow - 1;
				int firstColumnTile = 0;
				int rowBase = this.TilesPerRow * (_linenr / this.TileHeight);
				this.FirstTileIndex = firstColumnTile + rowBase;
				this.LastTileIndex = lastColumnTile + rowBase;
				if (!this.IsNativeGridImage)
				{
					this.getImgLineSegment(tileLine, this.bandsMap[0], 0);
					for (int i = 0; i < _count; i++)
					{
						_buffer[i] = (uint)this.ByteLineBuffers[0][i + _startIdx];
					}
				}
				else
				{
					this.getImgGLineSegment(tileLine, 0);
					if (this.GridBitDepth == 16)
					{
						for (int i = 0; i < _count; i++)
						{
							if (this.PixelType == T_IMGPixelType.imgS16)
							{
								_buffer[i] = this.SignedSamples[i + _startIdx];
							}
							else
							{
								_buffer[i] = (uint)this.UShortSamples[i + _startIdx];
							}
						}
					}
					else
						if (this.GridBitDepth == 32)
					{
						if (this.PixelType == T_IMGPixelType.imgS32)
						{
							for (int i = 0; i < _count; i++)
							{
								_buffer[i] = this.IntSamples[i + _startIdx];
							}
						}
						else
						{
							for (int i = 0; i < _count; i++)
							{
								_buffer[i] = this.FloatSamples[i + _startIdx];
							}
						}
					}
				}
				result = _count;
			}
			catch (System.Exception ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, this.Path, 0);
			}
			return result;
		}

		/// <summary>
		/// Sets FMinZ and FMaxZ from a sample of lines: a _zoom in (0, 1] picks about FBitHeight *
		/// _zoom lines (at least 1), otherwise up to 900 lines. Only values strictly between
		/// -FNoDataValue and FNoDataValue count; if none do, both stay at their starting extremes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void prepareMinMaxZ([System.Runtime.InteropServices.DefaultParameterValue(-1d)] double _zoom)
		{
			this.Alive();
			FMinZ = 3.4e+38f;
			FMaxZ = -3.4e+38f;
			double lines;
			if (_zoom > 0.0 && _zoom <= 1.0)
			{
				lines = (long)Math.Round(this.FBitHeight * _zoom);
				if (lines == 0.0)
					lines = 1.0;
			}
			else
				if (900 > this.FBitHeight)
			{
				lines = this.FBitHeight;
			}
			else
			{
				lines = 900.0;
			}
			// Even spacing by an accumulator: with FBitHeight 1800 and 900 lines, step is 0.5 and
			// the accumulator starts at 0.25. Row 0 reaches 0.75 and is skipped, row 1 reaches
			// 1.25 and is read, so every second row from row 1 is sampled.
			double step = lines / this.FBitHeight;
			double accumulator = step / 2.0;

			float[] values = new float[Math.Max(this.FCellWidth, 0)];
			for (int row = 0; row < this.FBitHeight; row++)
			{
				accumulator = accumulator + step;
				if (accumulator >= 1.0)
				{
					accumulator = accumulator - 1.0;
					this.GetGridValues(ref values, row, 0, this.FCellWidth);
					for (int column = 0; column < this.FBitWidth; column++)
					{
						if (values[column] < this.FNoDataValue && 
							values[column] > -(double)this.FNoDataValue)
						{
							if (values[column] < this.FMinZ)
							{
								this.FMinZ = values[column];
							}
							if (values[column] > this.FMaxZ)
							{
								this.FMaxZ = values[column];
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// New layers are persistent, use 32768 as their no-data value in both the layer and its
		/// parameters, and mark index 0 of each colour channel as transparent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerIMG() : base()
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
			FNoDataValue = (float)32768.0;
			Params.Pixel.GridNoValue = (float)32768.0;
			redTransp[0] = true;
			greenTransp[0] = true;
			blueTransp[0] = true;
		}

		/// <summary>
		/// Forces the static constructor of the GisLayerIMG unit class before this class is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerIMG()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerIMG).TypeHandle);
		}

		/// <summary>
		/// Reads one colour-table column of doubles into the palette. The trimmed column name,
		/// compared with three resource strings, picks the channel shift 16, 8 or 0; any other name
		/// leaves the palette unchanged. Each row becomes trunc(255 * value) shifted into place and
		/// OR-ed into the palette entry: 0.5 gives 127, and with shift 8 that is 0x7F00.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadColorColumn(ref ImgEntryState _entry, LorlaRel.NDK.DRAROVEL_LayerIMG _layer)
		{
			_layer.fileStream.Seek(_entry.Entry.Data, 
				TSeekOrigin.soBeginning);
			ImageColumnInfo column = default(ImageColumnInfo);
			column.Column.Read(_layer.fileStream);
			_layer.fileStream.Seek(column.Column.ColumnDataPtr, 
				TSeekOrigin.soBeginning);
			double value = 0;
			string name = Borland.Vcl.Units.SysUtils.Trim(LorlaRel.NDK.Units.GisLayerIMG.ReadNullTerminatedAscii(_entry.Entry.Name));
			int shift;
			if (Borland.Delphi.Units.System.CompareStrings(name, Strings.ResourceStrings.ResolveString(391920)) == 0)
			{
				shift = 16;
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(name, Strings.ResourceStrings.ResolveString(391930)) == 0)
			{
				shift = 8;
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(name, Strings.ResourceStrings.ResolveString(391944)) == 0)
			{
				shift = 0;
			}
			else
			{
				return;
			}

			// Only the first matching column clears the entries, since ClearColorMap resets the
			// flag; later columns add their channel to the same entries.
			if (_layer.ColorMapPending)
			{
				ClearColorMap(_layer, ref column);
			}
			// Rows past the end of the palette are not read.
			int lastRow = (int)Math.Min(column.Column.NumRows - 1L, _layer.bitmapInfo.bmiColors.Length - 1L);
			for (column.ColumnIndex = 0; column.ColumnIndex <= lastRow; column.ColumnIndex++)
			{
				_layer.fileStream.Read(ref value, 8);
				uint component = (uint)(Borland.Delphi.Units.System.TruncToInt64(255d * value) << shift);
				_layer.bitmapInfo.bmiColors[column.ColumnIndex] |= component;
			}
		}

		/// <summary>
		/// Zeroes the palette entries the column will fill, limited by both its row count and the
		/// palette length, and resets ColorMapPending.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ClearColorMap(LorlaRel.NDK.DRAROVEL_LayerIMG _layer, ref ImageColumnInfo _column)
		{
			int lastRow = (int)Math.Min(_column.Column.NumRows - 1L, _layer.bitmapInfo.bmiColors.Length - 1L);
			for (int i = 0; i <= lastRow; i++)
			{
				_layer.bitmapInfo.bmiColors[i] = 0u;
			}
			_layer.ColorMapPending = false;
		}

		/// <summary>
		/// Loads one header entry into the layer or into _entry, choosing the handler by comparing
		/// the entry name with resource strings. Every handler seeks from the parent entry's data
		/// position. Names that match none of them are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadEntry(LorlaRel.NDK.DRAROVEL_LayerIMG _layer, ref ImgEntryState _entry)
		{
			if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(391956)) == 0)
			{
				_layer.fileStream.Seek(_entry.ParentEntry.Data, 
					TSeekOrigin.soBeginning);
				_entry.State.Read(_layer.fileStream);
				// The block records are read from the state's FreeList position, one per virtual
				// block, into the table row for this entry's level.
				_layer.fileStream.Seek(_entry.State.FreeList, 
					TSeekOrigin.soBeginning);
				Array.Resize(ref _layer.BlockInfoTable[_entry.Level], Math.Max((int)_entry.State.NumVirtualBlocs, 0));
				// With zero blocks the unsigned subtraction wraps and the int cast gives -1, so
				// the loop does not run.
				int lastBlock = (int)(_entry.State.NumVirtualBlocs - 1u);
				for (int i = 0; i <= lastBlock; i++)
				{
					_layer.BlockInfoTable[_entry.Level][i].Read(_layer.fileStream);
				}
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(391980)) == 0)
			{
				_layer.fileStream.Seek(_entry.ParentEntry.Data, 
					TSeekOrigin.soBeginning);
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				// Reads a length-prefixed byte string and keeps its trimmed, null-terminated text
				// as the layer name.
				Array.Resize(ref _entry.Data, Math.Max((int)_entry.Mode.Length, 0));
				_layer.fileStream.Read(ref _entry.Data, (int)_entry.Mode.Length);
				_entry.LayerName = Borland.Vcl.Units.SysUtils.Trim(LorlaRel.NDK.Units.GisLayerIMG.ReadNullTerminatedAscii(_entry.Data));
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(392004)) == 0)
			{
				_layer.fileStream.Seek(_entry.ParentEntry.Data, 
					TSeekOrigin.soBeginning);
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				Array.Resize(ref _layer.ProjectionInfo.projName, Math.Max((int)_entry.Mode.Length, 0));
				_layer.fileStream.Read(ref _layer.ProjectionInfo.projName, 
					(int)_entry.Mode.Length);
				// Each field is located by a descriptor read at the stream position the previous
				// field's read left, then read from the descriptor's position.
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				_layer.ProjectionInfo.upperLeftCenter.Read(_layer.fileStream);
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				_layer.ProjectionInfo.lowerRightCenter.Read(_layer.fileStream);
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				_layer.ProjectionInfo.pixelSize.Read(_layer.fileStream);
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				Array.Resize(ref _layer.ProjectionInfo.units, Math.Max((int)_entry.Mode.Length, 0));
				_layer.fileStream.Read(ref _layer.ProjectionInfo.units, 
					(int)_entry.Mode.Length);
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(392032)) == 0)
			{
				_layer.fileStream.Seek(_entry.ParentEntry.Data, 
					TSeekOrigin.soBeginning);
				// One statistics record per band, stored at the entry's level.
				_layer.BandStatistics[_entry.Level].Read(_layer.fileStream);
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(392066)) == 0)
			{
				// Colour columns are handled only when the entry's unit matches; the first child
				// and then each sibling linked by Next is checked, and the walk stops at a Next of
				// 0.
				if (Borland.Delphi.Units.System.CompareStrings(_entry.Unit, Strings.ResourceStrings.ResolveString(392090)) == 0)
				{
					_layer.fileStream.Seek(_entry.ParentEntry.Child, 
						TSeekOrigin.soBeginning);
					_entry.Entry.Read(_layer.fileStream);
					if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(LorlaRel.NDK.Units.GisLayerIMG.ReadNullTerminatedAscii(_entry.Entry.DataType)), 
						Strings.ResourceStrings.ResolveString(392126)) == 0)
					{
						ReadColorColumn(ref _entry, _layer);
					}
					while (_entry.Entry.Next != 0)
					{
						_layer.fileStream.Seek(_entry.Entry.Next, 
							TSeekOrigin.soBeginning);
						_entry.Entry.Read(_layer.fileStream);
						if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(LorlaRel.NDK.Units.GisLayerIMG.ReadNullTerminatedAscii(_entry.Entry.DataType)), 
							Strings.ResourceStrings.ResolveString(392152)) == 0)
						{
							ReadColorColumn(ref _entry, _layer);
						}
					}
				}
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(392178)) == 0)
			{
				// Switches tile addressing to computed positions; the base offset is eight bytes
				// at 22 bytes into the entry data.
				_layer.HasVirtualBlocks = true;
				_layer.fileStream.Seek(_entry.ParentEntry.Data + 22, 
					TSeekOrigin.soBeginning);
				_layer.fileStream.Read(ref _layer.DataBaseOffset, 8);
			}
			else
				if (Borland.Delphi.Units.System.CompareStrings(_entry.EntryName, Strings.ResourceStrings.ResolveString(392216)) == 0)
			{
				// IsValid is cleared here and set true only by the switch below, for projection
				// numbers or variants it does not map.
				_entry.IsValid = false;
				_layer.fileStream.Seek(_entry.ParentEntry.Data, 
					TSeekOrigin.soBeginning);
				// Projection type and number come first, followed by descriptor-located strings,
				// the zone, a list of doubles and the spheroid.
				_layer.fileStream.Read(ref _entry.ProjectionParams.proType, 2);
				_layer.fileStream.Read(ref _entry.ProjectionParams.proNumber, 4);
				_entry.Mode.Read(_layer.fileStream);
				if (_entry.Mode.Length > 0)
				{
					_layer.fileStream.Seek(_entry.Mode.Position, 
						TSeekOrigin.soBeginning);
					if (_entry.Mode.Length > 0)
					{
						Array.Resize(ref _entry.ProjectionParams.proExeName, Math.Max((int)_entry.Mode.Length, 0));
						_layer.fileStream.Read(ref _entry.ProjectionParams.proExeName, 
							(int)_entry.Mode.Length);
					}
				}
				_entry.Mode.Read(_layer.fileStream);
				if (_entry.Mode.Length > 0)
				{
					_layer.fileStream.Seek(_entry.Mode.Position, 
						TSeekOrigin.soBeginning);
					if (_entry.Mode.Length > 0)
					{
						Array.Resize(ref _entry.ProjectionParams.proName, Math.Max((int)_entry.Mode.Length, 0));
						_layer.fileStream.Read(ref _entry.ProjectionParams.proName, 
							(int)_entry.Mode.Length);
					}
				}
				_layer.fileStream.Read(ref _entry.ProjectionParams.proZone, 4);
				_entry.Mode.Read(_layer.fileStream);
				if (_entry.Mode.Length > 0)
				{
					_layer.fileStream.Seek(_entry.Mode.Position, 
						TSeekOrigin.soBeginning);
					if (_entry.Mode.Length > 0)
					{
						Array.Resize(ref _entry.ProjectionParams.proParams, Math.Max((int)_entry.Mode.Length, 0));
						int lastParam = (int)(_entry.Mode.Length - 1u);
						for (int i = 0; i <= lastParam; i++)
						{
							_layer.fileStream.Read(ref _entry.ProjectionParams.proParams[i]);
						}
					}
				}
				// This descriptor only gives the position of the next descriptor, which describes
				// the spheroid name.
				_entry.Mode.Read(_layer.fileStream);
				_layer.fileStream.Seek(_entry.Mode.Position, 
					TSeekOrigin.soBeginning);
				_entry.Mode.Read(_layer.fileStream);
				if (_entry.Mode.Length > 0)
				{
					_layer.fileStream.Seek(_entry.Mode.Position, 
						TSeekOrigin.soBeginning);
					if (_entry.Mode.Length > 0)
					{
						Array.Resize(ref _entry.ProjectionParams.proSpheroid.sphereName, Math.Max((int)_entry.Mode.Length, 0));
						_layer.fileStream.Read(ref _entry.ProjectionParams.proSpheroid.sphereName, 
							(int)_entry.Mode.Length);
					}
				}
				_layer.fileStream.Read(ref _entry.ProjectionParams.proSpheroid.a, 8);
				_layer.fileStream.Read(ref _entry.ProjectionParams.proSpheroid.b, 8);
				_layer.fileStream.Read(ref _entry.ProjectionParams.proSpheroid.eSquared, 8);
				_layer.fileStream.Read(ref _entry.ProjectionParams.proSpheroid.radius, 8);
				// Starts from empty projected parameters; most cases below replace them with the
				// defaults for a method index and copy fields from proParams.
				_entry.CoordinateSystem = 
					LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().EmptyParams();
				switch (_entry.ProjectionParams.proNumber)
				{
					case 0:
					{
						_layer.FCS = DRAROVEL_CSFactory.ByEPSG(4326);
						break;
					}
					case 1:
					{
						_entry.Index = 9807;
						_entry.CoordinateSystem = 
							LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParamsForUTM(_entry.ProjectionParams.proZone);
						break;
					}
					case 2:
					{
						// proParams[0] picks one of two geographic systems; any other value sets
						// IsValid.
						if (_entry.ProjectionParams.proParams[0] == 0.0)
						{
							_layer.FCS = DRAROVEL_CSFactory.ByEPSG(4267);
						}
						else
							if (_entry.ProjectionParams.proParams[0] == 1.0)
						{
							_layer.FCS = DRAROVEL_CSFactory.ByEPSG(4269);
						}
						else
						{
							_entry.IsValid = true;
						}
						break;
					}
					case 3:
					{
						_entry.Index = 9822;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						// In these cases proParams 2 to 7 hold the standard parallels, central
						// meridian, latitude of origin and false easting and northing.
						_entry.CoordinateSystem.StandardParallel_1 = _entry.ProjectionParams.proParams[2];
						_entry.CoordinateSystem.StandardParallel_2 = _entry.ProjectionParams.proParams[3];
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 4:
					{
						_entry.Index = 810031;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.StandardParallel_1 = _entry.ProjectionParams.proParams[2];
						_entry.CoordinateSystem.StandardParallel_2 = _entry.ProjectionParams.proParams[3];
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 5:
					{
						_entry.Index = 9805;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 6:
					{
						_entry.Index = 9810;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.StandardParallel_1 = _entry.ProjectionParams.proParams[2];
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 7:
					{
						_entry.Index = 9818;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 8:
					{
						// proParams[8] picks whether the second standard parallel comes from
						// proParams[3] (value 1) or repeats proParams[2] (value 0).
						if (_entry.ProjectionParams.proParams[8] == 1.0)
						{
							_entry.Index = 810024;
							_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
							_entry.CoordinateSystem.StandardParallel_1 = _entry.ProjectionParams.proParams[2];
							_entry.CoordinateSystem.StandardParallel_2 = _entry.ProjectionParams.proParams[3];
							_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
							_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
							_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
							_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						}
						else
							if (_entry.ProjectionParams.proParams[8] == 0.0)
						{
							_entry.Index = 810024;
							_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
							_entry.CoordinateSystem.StandardParallel_1 = _entry.ProjectionParams.proParams[2];
							_entry.CoordinateSystem.StandardParallel_2 = _entry.ProjectionParams.proParams[2];
							_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
							_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
							_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
							_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						}
						else
						{
							_entry.IsValid = true;
						}
						break;
					}
					case 9:
					{
						_entry.Index = 9807;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.ScaleFactor = _entry.ProjectionParams.proParams[2];
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 10:
					{
						_entry.Index = 810054;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.LongitudeOfCenter = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfCenter = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 11:
					{
						_entry.Index = 9821;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.LongitudeOfCenter = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfCenter = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 12:
					{
						_entry.Index = 810003;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.LongitudeOfCenter = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfCenter = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 13:
					{
						_entry.Index = 810028;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.LongitudeOfCenter = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfCenter = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 14:
					{
						_entry.Index = 810058;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.LongitudeOfCenter = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.LatitudeOfCenter = _entry.ProjectionParams.proParams[5];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 16:
					{
						_entry.Index = 810025;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 18:
					{
						_entry.Index = 810034;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 19:
					{
						_entry.Index = 810065;
						_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
						_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
						_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
						_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
						break;
					}
					case 20:
					{
						// proParams[12] picks between two parameter layouts: 0 uses two defining
						// points from proParams 8 to 11, 1 uses an azimuth from proParams[3].
						if (_entry.ProjectionParams.proParams[12] == 0.0)
						{
							_entry.Index = 810044;
							_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
							_entry.CoordinateSystem.ScaleFactor = _entry.ProjectionParams.proParams[2];
							_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
							_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
							_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
							_entry.CoordinateSystem.LatitudeOfOrigin = _entry.ProjectionParams.proParams[5];
							_entry.CoordinateSystem.LongitudeOfPoint_1 = _entry.ProjectionParams.proParams[8];
							_entry.CoordinateSystem.LatitudeOfPoint_1 = _entry.ProjectionParams.proParams[9];
							_entry.CoordinateSystem.LongitudeOfPoint_2 = _entry.ProjectionParams.proParams[10];
							_entry.CoordinateSystem.LatitudeOfPoint_2 = _entry.ProjectionParams.proParams[11];
						}
						else
							if (_entry.ProjectionParams.proParams[12] == 1.0)
						{
							_entry.Index = 9812;
							_entry.CoordinateSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(_entry.Index);
							_entry.CoordinateSystem.ScaleFactor = _entry.ProjectionParams.proParams[2];
							_entry.CoordinateSystem.FalseEasting = _entry.ProjectionParams.proParams[6];
							_entry.CoordinateSystem.FalseNorthing = _entry.ProjectionParams.proParams[7];
							_entry.CoordinateSystem.CentralMeridian = _entry.ProjectionParams.proParams[4];
							_entry.CoordinateSystem.Azimuth = _entry.ProjectionParams.proParams[3];
							_entry.CoordinateSystem.LongitudeOfCenter = _entry.ProjectionParams.proParams[4];
							_entry.CoordinateSystem.LatitudeOfCenter = _entry.ProjectionParams.proParams[5];
						}
						else
						{
							_entry.IsValid = true;
						}
						break;
					}
					default:
					{
						_entry.IsValid = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Assembles a little-endian int32 from four bytes: 01 02 00 00 gives 513, and FF FF FF FF
		/// gives -1, which is the packed-stream marker tested in DecompressByteTile.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ReadBufferInt32(ref ByteBuffer _buffer, int _offset)
		{
			return _buffer.Data[_offset] + (_buffer.Data[_offset + 1] << 8) + (_buffer.Data[_offset + 2] << 16) + (_buffer.Data[_offset + 3] << 24);
		}

		/// <summary>
		/// Same little-endian read as ReadBufferInt32, for the BytesHolder buffer used by
		/// DecompressShortTile.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ReadHolderInt32(ref BytesHolder _holder, int _offset)
		{
			return _holder.Bytes[_offset] + (_holder.Bytes[_offset + 1] << 8) + (_holder.Bytes[_offset + 2] << 16) + (_holder.Bytes[_offset + 3] << 24);
		}
	}
}
