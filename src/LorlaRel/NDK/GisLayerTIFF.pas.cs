/*
 * Reads TIFF and BigTIFF rasters for the pixel-layer base class. setUp parses the header and walks
 * the chain of image directories to count the pages. When those pages shrink steadily in width,
 * they become overview levels that setFileScale chooses from later. Pixel rows come either
 * straight from the file stream, at offsets worked out from the Strips table, or, when IsLazyLoad
 * is set, through one decoder per tile column that InitializeDecoders builds and DecodeLine
 * drives. setLineFuncAddr picks the per-row reader that the base class calls, and grid rows are
 * cached one at a time in the sample arrays under CachedLineIndex, byte-swapped for big-endian
 * files. readGeoTiff turns the geo-key tags into a coordinate system and into a text summary kept
 * in FFileInfoGeoTIFF.
 */
using System;

namespace LorlaRel.NDK {
	/// <summary>
	/// Layer for TIFF/GeoTIFF raster pixel file format.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerTIFF")]
	public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel {
		/// <summary>
		/// Two-byte mark read first from the file. setUp compares it with two constants: one means
		/// little-endian, the other big-endian, and any other value marks the header invalid.
		/// </summary>
		internal ushort ByteOrderMark;
		/// <summary>
		/// Version word from the header, byte-swapped for big-endian files. 42 selects the classic
		/// layout and 43 the BigTiff layout with 8-byte offsets.
		/// </summary>
		internal ushort TiffVersion;
		/// <summary>
		/// Offset of the first image directory in classic files, read as 4 bytes. BigTiff files use
		/// FirstIfdOffset64 instead, and CountPages starts its walk from whichever one applies.
		/// </summary>
		internal uint FirstIfdOffset;
		internal long FirstIfdOffset64;
		/// <summary>
		/// Read only for BigTiff headers. Together with BigTiffReserved it sits between the version
		/// word and the 8-byte first directory offset, so both must be read to put the stream at
		/// that offset.
		/// </summary>
		internal ushort OffsetByteSize;
		internal ushort BigTiffReserved;
		internal bool IsValidHeader;
		/// <summary>
		/// When set, pixel rows come through Decoders and DecodeLine instead of direct stream reads
		/// at strip offsets. Alive, GetRawLine and getLine2 branch on it.
		/// </summary>
		internal bool IsLazyLoad;
		/// <summary>
		/// Passed to each decode state as HDifferencing by InitializeDecoders.
		/// </summary>
		internal bool UsePredictor;
		internal ushort FillOrder;
		internal DRAROVEL_CompressionType CompressionType;
		/// <summary>
		/// Number of valid entries in Tags. FindTagIndex searches only this many.
		/// </summary>
		internal ushort TagCount;
		internal bool IsBigEndian;
		internal bool HasAlphaChannel;
		internal int ExtraSamplesCount;
		/// <summary>
		/// Ratio of the page or decimation in use to full resolution, returned by setFileScale. 1
		/// is full resolution, and 0.25 is a quarter-width overview.
		/// </summary>
		internal double OverviewScale;
		internal int ImageWidth;
		internal int ImageHeight;
		/// <summary>
		/// Number of image directories usable as overview levels. setUp sets it to the page count
		/// and lowers it to 1 when BuildOverviewTable rejects the pages.
		/// </summary>
		internal int OverviewLevelsCount;
		/// <summary>
		/// Runs parallel to PageNumbers and is sorted from largest to smallest scale, so
		/// PageNumbers[i] is the one-based page whose width ratio is PageScales[i].
		/// </summary>
		internal double[] PageScales;
		internal ushort[] PageNumbers;
		/// <summary>
		/// File offsets of every image directory that CountPages found, in chain order.
		/// </summary>
		internal long[] PageOffsets;
		/// <summary>
		/// True while setUp loads pages for the overview table. During that time Alive opens a
		/// plain stream even in lazy mode.
		/// </summary>
		internal bool IsReadingHeader;
		internal DRAROVEL_FileTIFF_Tag64[] Tags;
		/// <summary>
		/// File offset and byte count of each strip or tile. Tiled files index it by tile row times
		/// TilesPerRow plus tile column; planar files append one block per band.
		/// </summary>
		internal DRAROVEL_FileTIFF_StripInfo64[] Strips;
		internal int StripsPerPlane;
		internal int RowsPerStrip;
		/// <summary>
		/// One decoder per tile column, TilesPerRow in all. DecodeLine picks entry strip modulo
		/// TilesPerRow, and DecodeStates holds the matching state records.
		/// </summary>
		internal DRAROVEL_FileTIFFDecoder[] Decoders;
		internal DRAROVEL_FileTIFFDecodeState[] DecodeStates;
		internal bool IsTiled;
		internal int TileWidth;
		internal int TileHeight;
		internal int TilesPerRow;
		internal int TilesPerColumn;
		internal long LastIfdOffset;
		internal int PlanarConfiguration;
		/// <summary>
		/// Divides each 16-bit sample before it is clamped to a byte for display. The constructor
		/// sets it to 1, so samples pass through unscaled unless it is changed.
		/// </summary>
		internal double ValueDivisor;
		internal byte[] JpegTables;
		internal int JpegComponentsCount;
		/// <summary>
		/// Row step for reading at reduced resolution: GetRawLine and getLine2 read row linenr
		/// times this factor. It starts at 1, and for single-level JPEG files setFileScale takes it
		/// from decoder 0.
		/// </summary>
		internal int DecimationFactor;
		internal ushort ReservedWordOne;
		internal ushort ReservedWordTwo;
		/// <summary>
		/// True when all samples of a pixel are stored together. False means planar storage with
		/// one block per band, which getLine2 reads.
		/// </summary>
		internal bool IsInterleaved;
		internal bool IsBigTiff;
		/// <summary>
		/// Row caches for native grids, filled by GetGridValues starting from the first requested
		/// column. Readers test FloatSamples first and then the Int16 flag or array before falling
		/// back to Uint16Samples.
		/// </summary>
		internal short[] Int16Samples;
		internal ushort[] Uint16Samples;
		/// <summary>
		/// Alpha byte of each pixel from the last row that UnpackExtraSamples handled with partial
		/// transparency. getAlphaLine copies from its start.
		/// </summary>
		internal byte[] AlphaSamples;
		internal bool IsColorRamp;
		internal bool IsInt16Grid;
		internal float[] FloatSamples;
		/// <summary>
		/// Row number whose samples are in the grid caches. GetGridValues skips the file read when
		/// asked for that row again, whatever start column is asked for.
		/// </summary>
		internal int CachedLineIndex;
		/// <summary>
		/// When set, min and max Z are computed lazily by prepareMinMaxZ on the first colour-ramp
		/// row or altitude table request.
		/// </summary>
		internal bool MinMaxZPending;
		/// <summary>
		/// The value 4 makes GetRawLine count tile rows from the bottom of the image.
		/// </summary>
		internal short Orientation;
		/// <summary>
		/// Text summary of GeoTIFF tags and keys, built by readGeoTiff through the Append helpers.
		/// </summary>
		protected internal string FFileInfoGeoTIFF;

		/// <summary>
		/// Loads a colour map of _count 16-bit entries into bitmapInfo.bmiColors. The file stores
		/// all reds, then all greens, then all blues, so _count 768 gives 256 colours. Each entry
		/// is cut to 8 bits: the low byte of the raw value is kept for big-endian files and the
		/// high byte otherwise.
		/// </summary>
		internal void ReadColorMap ( [System.Runtime.InteropServices.In] int _count, [System.Runtime.InteropServices.In] long _offset ) {
			// The arrays hold 257 entries. A _count below 3 reads nothing.
			ushort[] reds = new ushort[257] ;
			ushort[] greens = new ushort[257] ;
			ushort[] blues = new ushort[257] ;
			fileStream.Position = _offset ;
			int colors = _count / 3 ;
			if ( colors >= 1 ) {
				for ( int idx = 0 ; idx <= colors - 1 ; idx ++ ) {
					fileStream.Read ( ref reds [idx] , 2 ) ;
				}
				for ( int idx = 0 ; idx <= colors - 1 ; idx ++ ) {
					fileStream.Read ( ref greens [idx] , 2 ) ;
				}
				for ( int idx = 0 ; idx <= colors - 1 ; idx ++ ) {
					fileStream.Read ( ref blues [idx] , 2 ) ;
				}
				if ( IsBigEndian ) {
					for ( int idx = 0 ; idx <= colors - 1 ; idx ++ ) {
						// MakeRgbQuad receives blue, green and red, in that order.
						bitmapInfo.bmiColors [idx] = Interop.NativeMethods.MakeRgbQuad ( ( byte ) ( blues [idx] & 255 ) , ( byte ) ( greens [idx] & 255 ) , ( byte ) ( reds [idx] & 255 ) ) ;
					}
				}
				else {
					for ( int idx = 0 ; idx <= colors - 1 ; idx ++ ) {
						bitmapInfo.bmiColors [idx] = Interop.NativeMethods.MakeRgbQuad ( ( byte ) ( blues [idx] >> 8 ) , ( byte ) ( greens [idx] >> 8 ) , ( byte ) ( reds [idx] >> 8 ) ) ;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the decoder set only when the number of decoders differs from TilesPerRow or
		/// when the first decode state belongs to another page. Otherwise the existing decoders
		/// keep their positions. Each state gets row geometry, compression settings and the shared
		/// stream, and is handed to its decoder for SetUp. It is then read back, so the array holds
		/// what SetUp left.
		/// </summary>
		internal void InitializeDecoders ( ) {
			DRAROVEL_FileTIFFDecoder[] decoders = Decoders ;
			if ( ( ( decoders != null ? decoders.Length : 0 ) != TilesPerRow ) || ( DecodeStates [0].CurrentPage != FCurrentPage ) ) {
				{
					// Both arrays are resized to TilesPerRow and keep their existing entries, but
					// every slot is filled again below.
					DRAROVEL_FileTIFFDecoder[] resized = new DRAROVEL_FileTIFFDecoder [ System.Math.Max ( TilesPerRow , 0 ) ] ;
					if ( Decoders != null ) {
						System.Array.Copy ( Decoders , resized , System.Math.Min ( resized.Length , Decoders.Length ) ) ;
					}
					Decoders = resized ;
				}
				{
					DRAROVEL_FileTIFFDecodeState[] resized = new DRAROVEL_FileTIFFDecodeState [ System.Math.Max ( TilesPerRow , 0 ) ] ;
					if ( DecodeStates != null ) {
						System.Array.Copy ( DecodeStates , resized , System.Math.Min ( resized.Length , DecodeStates.Length ) ) ;
					}
					DecodeStates = resized ;
				}
				for ( int idx = 0 ; idx <= TilesPerRow - 1 ; idx ++ ) {
					Decoders [idx] = new DRAROVEL_FileTIFFDecoder() ;
					// Compression, page count and current page let the condition above notice a
					// page change on the next call.
					DecodeStates [idx].Compression = CompressionType ;
					DecodeStates [idx].PagesCount = FPagesCount ;
					DecodeStates [idx].CurrentPage = FCurrentPage ;
					// Opens the file here if needed, so lazy mode can start decoding when no
					// stream is open yet. All decoders share this one stream.
					if ( fileStream == null ) {
						fileStream = new DRAROVEL_FileStream ( Path , 0 ) ;
					}
					DecodeStates [idx].TiffStream = fileStream as DRAROVEL_FileStream ;
					if ( Strips != null ) {
						// Each decoder's buffer size comes from the strip or tile with the same
						// index as the decoder, which lies in the first row of tiles.
						DecodeStates [idx].ReadBufferSize = ( uint ) Strips [idx].StripByteCounts ;
					}
					DecodeStates [idx].ReadBufferBC = 0 ;
					if ( Strips != null ) {
						DecodeStates [idx].StripList = Strips ;
					}
					else {
						DecodeStates [idx].StripList = null ;
					}
					if ( IsTiled ) {
						DecodeStates [idx].RowsPerStrip = ( uint ) TileHeight ;
						// Bytes per tile row depend on bit depth. A 256-pixel tile gives 256 bytes
						// at 8 bits, 128 at 4 bits, 32 at 1 bit and 768 at 24 bits. Other depths
						// keep the existing RowBytes.
						switch ( realBitCount ) {
							case 8 :
								DecodeStates [idx].RowBytes = ( uint ) TileWidth ;
								break ;
							case 4 :
								DecodeStates [idx].RowBytes = ( uint ) ( ( TileWidth + 1 ) / 2 ) ;
								break ;
							case 1 :
								DecodeStates [idx].RowBytes = ( uint ) ( ( TileWidth + 7 ) / 8 ) ;
								break ;
							case 24 :
								DecodeStates [idx].RowBytes = ( uint ) ( TileWidth * 3 ) ;
								break ;
						}
						DecodeStates [idx].RowPixels = ( uint ) TileWidth ;
					}
					else {
						DecodeStates [idx].RowsPerStrip = ( uint ) RowsPerStrip ;
						// Interleaved strips hold whole pixel rows, while planar strips hold one
						// band, which is a third of realLineWidth.
						if ( IsInterleaved ) {
							DecodeStates [idx].RowBytes = ( uint ) realLineWidth ;
						}
						else {
							DecodeStates [idx].RowBytes = ( uint ) ( realLineWidth / 3 ) ;
						}
						DecodeStates [idx].RowPixels = ( uint ) ImageWidth ;
					}
					// Each extra sample adds one byte per pixel: 256 pixels at 768 bytes with one
					// extra sample gives 1024.
					if ( ExtraSamplesCount > 0 ) {
						DecodeStates [idx].RowBytes = ( DecodeStates [idx].RowBytes + DecodeStates [idx].RowPixels * ( ushort ) ExtraSamplesCount ) ;
					}
					if ( IsInterleaved ) {
						DecodeStates [idx].TotalRowsNo = ImageHeight ;
					}
					else {
						// Planar files are decoded as one long run of rows, band after band, with
						// each band padded to whole strips. For example, 100 rows at 16 rows per
						// strip make 7 strips, so each band takes 112 rows and 336 rows in total.
						// getLine2 uses the same padded band height.
						DecodeStates [idx].TotalRowsNo = ( ImageHeight + RowsPerStrip - 1 ) / RowsPerStrip * RowsPerStrip * 3 ;
					}
					DecodeStates [idx].CurStrip = 0 ;
					// CurStripLine -1 marks that no row has been decoded yet. The same values are
					// set again after SetUp, so this start state holds whatever SetUp changed.
					DecodeStates [idx].CurStripLine = -1 ;
					DecodeStates [idx].HDifferencing = UsePredictor ;
					DecodeStates [idx].FillOrder = FillOrder ;
					DecodeStates [idx].jpegTables = JpegTables ;
					Decoders [idx].DecodeState = DecodeStates [idx] ;
					Decoders [idx].SetUp () ;
					// Reads the state back from the decoder so the array and the decoder agree
					// after SetUp.
					DecodeStates [idx] = Decoders [idx].DecodeState ;
					DecodeStates [idx].CurStrip = 0 ;
					DecodeStates [idx].StartOffset = 0 ;
					DecodeStates [idx].CurStripLine = -1 ;
					// PackBits decoders also get their line table cleared.
					if ( DecodeStates [idx].Compression == DRAROVEL_CompressionType.gisCompressionTypePackBits ) {
						Decoders [idx].ResetPackLineTable () ;
					}
				}
			}
		}

		/// <summary>
		/// Returns the index of the first of the TagCount tags with the given tag number, or -1
		/// when none matches.
		/// </summary>
		internal int FindTagIndex ( [System.Runtime.InteropServices.In] ushort _tag ) {
			int result = -1 ;
			for ( int idx = 0 ; idx <= TagCount - 1 ; idx ++ ) {
				if ( Tags [idx].Tag == _tag ) {
					result = idx ;
					break ;
				}
			}
			return result ;
		}

		/// <summary>
		/// Estimates the largest grid value, sets FMaxZ to it and FMinZ to 0, and returns it
		/// divided by 255. The step is 200/ImageHeight, capped at 1. The loop runs ImageHeight×step
		/// times and reads a row whenever the accumulated step reaches 1. With 1000 rows the step
		/// is 0.2, the loop runs 200 times and reads about every fifth index; with 150 rows every
		/// row is read. Values of 49152 or more are skipped. maxValue starts at 255, so the result
		/// is at least 1; a maximum of 1020 gives 4.
		/// </summary>
		internal double ComputeGridScale ( ) {
			double maxValue = 255 ;
			double step = 200d / ImageHeight ;
			if ( step > 1 ) {
				step = 1 ;
			}
			double accumulated = 0 ;
			int count = 3 * ImageWidth ;
			// Sized for three values per pixel, and the whole array is scanned for the maximum.
			float[] values = new float [ System.Math.Max ( count , 0 ) ] ;
			for ( int row = 0 ; row < Borland.Delphi.Units.System.TruncToInt64 ( ImageHeight * step ) ; row ++ ) {
				accumulated += step ;
				if ( accumulated >= 1 ) {
					accumulated -- ;
					GetGridValues ( ref values , row , 0 , ImageWidth ) ;
					for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
						if ( !( values [idx] >= 49152 ) && ( values [idx] > maxValue ) ) {
							maxValue = values [idx] ;
						}
					}
				}
			}
			double result = maxValue / 255 ;
			FMaxZ = ( float ) maxValue ;
			FMinZ = 0 ;
			values = null ;
			return result ;
		}

		/// <summary>
		/// Decodes row _line with the decoder chosen by _strip, then copies _count bytes of its
		/// line buffer, from _sourceOffset on, into _target at _targetOffset. Returns _count
		/// whatever the decoder produced.
		/// </summary>
		internal int DecodeLine ( [System.Runtime.InteropServices.In] byte[] _target, [System.Runtime.InteropServices.In] int _targetOffset, [System.Runtime.InteropServices.In] int _line, [System.Runtime.InteropServices.In] int _sourceOffset, [System.Runtime.InteropServices.In] int _count, [System.Runtime.InteropServices.In] int _strip = -1 ) {
			int decoderIndex ;
			// _strip -1 uses decoder 0. Otherwise the decoder is _strip modulo TilesPerRow, so
			// with 4 tiles per row strip 9 uses decoder 1.
			if ( _strip == -1 ) {
				decoderIndex = 0 ;
			}
			else {
				decoderIndex = _strip % TilesPerRow ;
			}
			// Any compression type not matched in this chain is decoded as PackBits.
			if ( CompressionType == DRAROVEL_CompressionType.gisCompressionTypeCCITTFaxGroup4 ) {
				Decoders [decoderIndex].Group4DecodeLine ( _line ) ;
			}
			else if ( CompressionType == DRAROVEL_CompressionType.gisCompressionTypeCCITTHuffmanRLE ) {
				Decoders [decoderIndex].HuffmanRLEDecodeLine ( _line ) ;
			}
			else if ( CompressionType == DRAROVEL_CompressionType.gisCompressionTypeLZW ) {
				Decoders [decoderIndex].LZWDecodeLine ( _line , _strip ) ;
			}
			else if ( CompressionType == DRAROVEL_CompressionType.gisCompressionTypeJPEG ) {
				// JPEG decoders are given the decimation factor and component count again before
				// every row.
				Decoders [decoderIndex].JpegScale ( DecimationFactor ) ;
				Decoders [decoderIndex].ComponentsJpeg ( JpegComponentsCount ) ;
				Decoders [decoderIndex].JpegDecodeLine ( _line , _strip ) ;
			}
			else if ( CompressionType == DRAROVEL_CompressionType.gisCompressionTypeZLIB ) {
				Decoders [decoderIndex].ZLIBDecodeLine ( _line , _strip ) ;
			}
			else {
				Decoders [decoderIndex].PackBitsDecodeLine ( _line , _strip ) ;
			}
			// The decoder's line buffer holds the whole decoded row; only the requested slice is
			// copied out.
			byte[] lineBuffer = Decoders [decoderIndex].DecodeState.LineBuffer ;
			for ( int idx = 0 ; idx <= _count - 1 ; idx ++ ) {
				_target [_targetOffset + idx] = lineBuffer [_sourceOffset + idx] ;
			}
			return _count ;
		}

		/// <summary>
		/// Releases everything tied to the current page: decoders in reverse order, the tag and
		/// strip tables, the cell sizes and the file stream. Scales are reset only for single-level
		/// files, so switching between overview pages keeps scaleX and scaleY.
		/// </summary>
		internal void ClosePage ( ) {
			DRAROVEL_FileTIFFDecoder[] decoders = Decoders ;
			int count = decoders != null ? decoders.Length : 0 ;
			if ( count > 0 ) {
				for ( int idx = count - 1 ; idx >= 0 ; idx -- ) {
					object decoder = Decoders [idx] ;
					// FreeObject takes an object reference, so each decoder goes through a local
					// and the result is cast back into the array.
					LorlaRel.NDK.Units.GisDefs.FreeObject ( ref decoder ) ;
					Decoders [idx] = decoder as DRAROVEL_FileTIFFDecoder ;
				}
				Decoders = null ;
			}
			Tags = null ;
			Strips = null ;
			if ( OverviewLevelsCount == 1 ) {
				scaleX = 0 ;
				scaleY = 0 ;
			}
			FCellWidth = 0 ;
			FCellHeight = 0 ;
			object stream = fileStream ;
			LorlaRel.NDK.Units.GisDefs.FreeObject ( ref stream ) ;
			fileStream = stream as Borland.Vcl.TStream ;
		}

		/// <summary>
		/// Walks the chain of image directories from the header offset and returns how many it
		/// found, which is at least 1; PageOffsets keeps their offsets. A directory starts with its
		/// entry count (8 bytes in BigTiff, 2 otherwise), and the next-directory offset follows the
		/// entries. The walk stops at an offset that is zero, past the end of the file or already
		/// seen, so a chain that loops back also ends.
		/// </summary>
		internal unsafe int CountPages ( ) {
			ushort entries = 0 ;
			uint offset = 0 ;
			long offset64 = 0 ;
			long entries64 = 0 ;
			// Starts with room for 100 offsets and doubles the array whenever it is full.
			long[] offsets = new long[100] ;
			if ( IsBigTiff ) {
				offset64 = FirstIfdOffset64 ;
				offsets [0] = offset64 ;
			}
			else {
				offset = FirstIfdOffset ;
				offsets [0] = offset ;
			}
			// The file size bounds every next-directory offset.
			long fileSize = fileStream.Size ;
			int count = 1 ;
			while ( true ) {
				if ( IsBigTiff ) {
					fileStream.Position = offset64 ;
					fileStream.Read ( ref entries64 , 8 ) ;
					// BigTiff entry counts are truncated to 16 bits.
					entries = ( ushort ) entries64 ;
				}
				else {
					fileStream.Position = offset ;
					fileStream.Read ( ref entries , 2 ) ;
				}
				if ( IsBigEndian ) {
					// Swaps the two bytes of the word. For 0x1234 the XOR of its bytes is 0x26,
					// and 0x1234 ^ 0x2626 gives 0x3412. The same swap appears throughout this
					// class.
					byte swap = ( byte ) ( entries ^ ( entries >> 8 ) ) ;
					entries = ( ushort ) ( entries ^ ( swap ^ ( swap << 8 ) ) ) ;
				}
				if ( IsBigTiff ) {
					// Skips the count field and all entries to reach the offset of the next
					// directory.
					fileStream.Position = offset64 + ( uint ) ( entries * sizeof ( DRAROVEL_FileTIFF_Tag64 ) ) + 8 ;
					fileStream.Read ( ref offset64 , 8 ) ;
				}
				else {
					fileStream.Position = ( uint ) ( offset + entries * sizeof ( DRAROVEL_FileTIFF_Tag ) + 2 ) ;
					fileStream.Read ( ref offset , 4 ) ;
				}
				if ( IsBigEndian ) {
					// Only the 32-bit classic offset is byte-swapped here.
					offset = LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt ( offset ) ;
				}
				if ( IsBigTiff ) {
					// Array.IndexOf over the first count entries finds an offset that was already
					// visited.
					if ( ( offset64 <= 0 ) || ( offset64 > fileSize ) || ( System.Array.IndexOf ( offsets , offset64 , 0 , count ) >= 0 ) ) {
						PageOffsets = new long [ System.Math.Max ( count , 0 ) ] ;
						for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
							PageOffsets [idx] = offsets [idx] ;
						}
						break ;
					}
					if ( count == offsets.Length ) {
						System.Array.Resize ( ref offsets , count * 2 ) ;
					}
					offsets [count] = offset64 ;
					count ++ ;
				}
				else {
					if ( ( offset <= 0 ) || ( offset > fileSize ) || ( System.Array.IndexOf ( offsets , offset , 0 , count ) >= 0 ) ) {
						PageOffsets = new long [ System.Math.Max ( count , 0 ) ] ;
						for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
							PageOffsets [idx] = offsets [idx] ;
						}
						break ;
					}
					if ( count == offsets.Length ) {
						System.Array.Resize ( ref offsets , count * 2 ) ;
					}
					offsets [count] = offset ;
					count ++ ;
				}
			}
			return count ;
		}

		/// <summary>
		/// Turns the extra pages into overview levels. Each page after the first is loaded with
		/// setPageInternal and gets the scale ImageWidth / FBitWidth, so a 1024-wide page under a
		/// 4096-wide first page gets 0.25. Scales are then sorted from largest to smallest together
		/// with their page numbers. Returns false and sets OverviewScale to 1 when the pages do not
		/// shrink enough. In every case the last page is left loaded.
		/// </summary>
		internal bool BuildOverviewTable ( ) {
			{
				// Both tables are resized to FPagesCount entries, one per page.
				double[] scales = new double [ System.Math.Max ( FPagesCount , 0 ) ] ;
				if ( PageScales != null ) {
					System.Array.Copy ( PageScales , scales , System.Math.Min ( scales.Length , PageScales.Length ) ) ;
				}
				PageScales = scales ;
			}
			{
				ushort[] numbers = new ushort [ System.Math.Max ( FPagesCount , 0 ) ] ;
				if ( PageNumbers != null ) {
					System.Array.Copy ( PageNumbers , numbers , System.Math.Min ( numbers.Length , PageNumbers.Length ) ) ;
				}
				PageNumbers = numbers ;
			}
			// The first page is taken as full resolution.
			PageScales [0] = 1 ;
			PageNumbers [0] = 1 ;
			int maxWidth = 0 ;
			int maxHeight = 0 ;
			for ( int page = 1 ; page <= FPagesCount - 1 ; page ++ ) {
				setPageInternal ( page + 1 ) ;
				PageScales [page] = 1d * ImageWidth / FBitWidth ;
				PageNumbers [page] = ( ushort ) ( page + 1 ) ;
				// Tracks the widest page that is wider than FBitWidth, so a file whose first page
				// is not the largest can be rescaled below.
				if ( ( ImageWidth > FBitWidth ) && ( ImageWidth > maxWidth ) ) {
					maxWidth = ImageWidth ;
					maxHeight = ImageHeight ;
				}
			}
			// OverviewScale takes the scale of the last page in file order before sorting.
			OverviewScale = PageScales [FPagesCount - 1] ;
			bool sorted ;
			// Bubble sort that starts again from the front after every swap and ends when a full
			// pass swaps nothing.
			do {
				sorted = true ;
				for ( int idx = 0 ; idx <= FPagesCount - 2 ; idx ++ ) {
					if ( PageScales [idx] < PageScales [idx + 1] ) {
						double scale = PageScales [idx] ;
						PageScales [idx] = PageScales [idx + 1] ;
						PageScales [idx + 1] = scale ;
						int number = PageNumbers [idx] ;
						PageNumbers [idx] = PageNumbers [idx + 1] ;
						PageNumbers [idx + 1] = ( ushort ) number ;
						sorted = false ;
						break ;
					}
				}
			} while ( !sorted ) ;
			// When some page was wider than FBitWidth, all scales are divided by the largest so
			// that it becomes 1, and its size becomes the layer size. For example, 2, 1, 0.5
			// become 1, 0.5, 0.25.
			if ( maxWidth > 0 ) {
				double first = PageScales [0] ;
				PageScales [0] = 1 ;
				for ( int idx = 1 ; idx <= FPagesCount - 1 ; idx ++ ) {
					PageScales [idx] = PageScales [idx] / first ;
				}
				FBitHeight = maxHeight ;
				FBitWidth = maxWidth ;
			}
			bool result = true ;
			// Each level must be below 0.8 of the one before it, so 1, 0.5, 0.25 passes while 1,
			// 0.9 fails. From the fourth level on, a scale equal to the previous one is allowed.
			for ( int idx = 1 ; idx <= FPagesCount - 1 ; idx ++ ) {
				if ( ( PageScales [idx - 1] * 0.8 ) <= PageScales [idx] ) {
					if ( ( idx < 3 ) || ( PageScales [idx - 1] != PageScales [idx] ) ) {
						OverviewScale = 1 ;
						result = false ;
						break ;
					}
				}
			}
			return result ;
		}

		/// <summary>
		/// Computes pending min and max Z before the base class builds its altitude table from
		/// them.
		/// </summary>
		protected internal override void prepAltitudeMapTbl ( ) {
			if ( MinMaxZPending ) {
				prepareMinMaxZ ( -1 ) ;
			}
			base.prepAltitudeMapTbl () ;
		}

		/// <summary>
		/// Chooses the per-row reader that the base class calls. Colour-ramp grids win over every
		/// other case. 8-bit images use get8BLine, 48-bit grids use getGridLine48, other
		/// interleaved data uses GetRawLine and planar data uses getLine2.
		/// </summary>
		protected internal override void setLineFuncAddr ( ref T_GetLineFunc _func ) {
			if ( IsColorRamp ) {
				_func = getGridLine ;
			}
			else {
				if ( realBitCount == 8 ) {
					_func = get8BLine ;
				}
				else {
					// A 48-bit image that is not a grid falls through to GetRawLine or getLine2 by
					// storage layout.
					if ( ( FIsGridImage && is48BitsPerPixel ) ) {
						_func = getGridLine48 ;
					}
					else {
						if ( IsInterleaved ) {
							_func = GetRawLine ;
						}
						else {
							_func = getLine2 ;
						}
					}
				}
			}
		}

		/// <summary>
		/// Picks the resolution for drawing _swidth source units into _dwidth destination units and
		/// returns the resulting OverviewScale. With several levels, a ratio below 1 selects the
		/// smallest level whose scale is still at least the ratio: with scales 1, 0.5, 0.25, 0.125
		/// and ratio 0.3 it loads the page at scale 0.5. A ratio of 1 or more goes back to page 1.
		/// Single-level JPEG files decimate inside the decoder instead.
		/// </summary>
		protected internal override double setFileScale ( [System.Runtime.InteropServices.In] double _dwidth, [System.Runtime.InteropServices.In] double _swidth ) {
			if ( OverviewLevelsCount > 1 ) {
				int page = FCurrentPage ;
				// A zero source width keeps the current page.
				if ( _swidth != 0 ) {
					double ratio = _dwidth / _swidth ;
					if ( ( ratio > 0 ) && ( ratio < 1 ) ) {
						int level = 0 ;
						// The loop stops before the last level so that PageScales[level + 1] stays
						// in range. When every level is at least the ratio, the last level is
						// chosen.
						int last = OverviewLevelsCount - 2 ;
						while ( level <= last ) {
							if ( PageScales [level + 1] < ratio ) {
								break ;
							}
							level ++ ;
						}
						// PageNumbers maps the sorted level back to the one-based page in the
						// file.
						page = PageNumbers [level] ;
						OverviewScale = PageScales [level] ;
					}
					else {
						// Going back to full resolution happens only when a smaller level is in
						// use.
						if ( OverviewScale != 1 ) {
							OverviewScale = 1 ;
							page = 1 ;
						}
					}
				}
				// A page is reloaded only when the choice differs from the current page.
				if ( FCurrentPage != page ) {
					setPageInternal ( page ) ;
				}
			}
			else {
				if ( CompressionType == DRAROVEL_CompressionType.gisCompressionTypeJPEG ) {
					// Asks decoder 0 for a reduction of trunc(_swidth / _dwidth), for example 4
					// when 1000 units go into 240, and uses the factor it returns. The decoders
					// must exist at this point.
					DecimationFactor = Decoders [0].JpegScale ( ( int ) Borland.Delphi.Units.System.TruncToInt64 ( _swidth / _dwidth ) ) ;
					OverviewScale = 1d / DecimationFactor ;
				}
				else {
					// Formats other than JPEG always read at full resolution when there is a
					// single level.
					DecimationFactor = 1 ;
					OverviewScale = DecimationFactor ;
				}
			}
			return OverviewScale ;
		}

		/// <summary>
		/// Opens the file, reads the header and byte order, counts the pages and loads page 1, then
		/// decides whether the extra pages are overview levels. If BuildOverviewTable accepts them,
		/// FPagesCount becomes 1, so callers see one page with several levels. Otherwise
		/// OverviewLevelsCount becomes 1 and page 1 is reloaded. The file age is recorded last.
		/// </summary>
		protected internal override void setUp ( ) {
			fileStream = new DRAROVEL_FileStream ( Path , 0 ) ;
			fileStream.Read ( ref ByteOrderMark , 2 ) ;
			fileStream.Read ( ref TiffVersion , 2 ) ;
			if ( ByteOrderMark == 18761 ) {
				IsBigEndian = false ;
				IsValidHeader = true ;
			}
			else {
				if ( ByteOrderMark == 19789 ) {
					IsBigEndian = true ;
					IsValidHeader = true ;
					{
						// The version was read before the byte order was known, so it is swapped
						// here for big-endian files.
						ushort version = TiffVersion ;
						byte swap = ( byte ) ( version ^ ( version >> 8 ) ) ;
						TiffVersion = ( ushort ) ( version ^ ( swap ^ ( swap << 8 ) ) ) ;
					}
				}
				else {
					IsValidHeader = false ;
				}
			}
			if ( IsValidHeader ) {
				// Version 43 selects BigTiff. 42 and any other value keep the classic layout, and
				// a value other than 42 or 43 makes the header invalid below.
				if ( TiffVersion == 42 ) {
					IsBigTiff = false ;
				}
				else {
					if ( TiffVersion == 43 ) {
						IsBigTiff = true ;
					}
					else {
						IsBigTiff = false ;
					}
				}
				if ( IsBigTiff ) {
					// BigTiff headers carry two 16-bit fields before the 8-byte directory offset.
					fileStream.Read ( ref OffsetByteSize , 2 ) ;
					fileStream.Read ( ref BigTiffReserved , 2 ) ;
					fileStream.Read ( ref FirstIfdOffset64 , 8 ) ;
				}
				else {
					fileStream.Read ( ref FirstIfdOffset , 4 ) ;
				}
			}
			if ( IsValidHeader ) {
				// Grid flags start cleared and the layer starts with three bands; ReadPageInfo
				// runs after this.
				FIsGridImage = false ;
				IsColorRamp = false ;
				IsInt16Grid = false ;
				FBandsCount = 3 ;
				if ( IsBigEndian ) {
					// Only the classic 32-bit offset is swapped here.
					FirstIfdOffset = LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt ( FirstIfdOffset ) ;
				}
				if ( ( TiffVersion != 42 ) && ( TiffVersion != 43 ) ) {
					IsValidHeader = false ;
				}
			}
			// CountPages, ReadPageInfo and the overview table are set up after the header checks.
			FPagesCount = CountPages () ;
			OverviewLevelsCount = FPagesCount ;
			OverviewScale = 1 ;
			FCurrentPage = 1 ;
			ReadPageInfo ( FCurrentPage ) ;
			// Makes Alive open a plain stream while BuildOverviewTable loads pages.
			IsReadingHeader = true ;
			if ( FPagesCount > 1 ) {
				if ( BuildOverviewTable () ) {
					// The pages now count as overview levels rather than separate pages.
					FPagesCount = 1 ;
				}
				else {
					OverviewLevelsCount = 1 ;
					// BuildOverviewTable left the last page loaded, so page 1 is restored.
					setPage ( 1 ) ;
				}
			}
			IsReadingHeader = false ;
			// The file time is read only when the path exists.
			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists ( Path ) ) {
				FAge = ( System.DateTime ) LorlaRel.NDK.Units.GisDefs.GisFileAge ( Path ) ;
			}
		}

		/// <summary>
		/// Applies a page requested in Params before the base class reads the rest. This happens
		/// only when the file has several pages and the number is in range and differs from the
		/// current page.
		/// </summary>
		protected internal override void setupParams ( ) {
			if ( ( FPagesCount > 1 ) && ( Params.Pixel.Page > 0 ) && ( Params.Pixel.Page <= FPagesCount ) && ( Params.Pixel.Page != FCurrentPage ) ) {
				setPage ( Params.Pixel.Page ) ;
			}
			base.setupParams () ;
		}

		/// <summary>
		/// Switches to a one-based page. Out-of-range numbers and the current page are ignored.
		/// FBitWidth is cleared before ReadPageInfo, which setPageInternal does not do.
		/// </summary>
		protected internal override void setPage ( [System.Runtime.InteropServices.In] int _page ) {
			if ( ( _page > PagesCount ) || ( _page < 1 ) || ( FCurrentPage == _page ) ) {
				return ;
			}
			ClosePage () ;
			FBitWidth = 0 ;
			ReadPageInfo ( _page ) ;
			FCurrentPage = _page ;
			RecalcProjectedExtent () ;
		}

		/// <summary>
		/// Loads a page without range checks and without clearing FBitWidth. BuildOverviewTable
		/// divides each loaded page's width by FBitWidth right after calling this.
		/// </summary>
		protected internal void setPageInternal ( [System.Runtime.InteropServices.In] int _page ) {
			ClosePage () ;
			ReadPageInfo ( _page ) ;
			FCurrentPage = _page ;
			RecalcProjectedExtent () ;
		}

		/// <summary>
		/// Reads the GeoTIFF tags of the current page into a key record and appends their values to
		/// FFileInfoGeoTIFF. When the key directory holds at least five words, it builds a
		/// coordinate system from the keys and assigns it to CS. keys.SampleCount is reused as the
		/// loop index for every tag read and later as the cursor into the key directory.
		/// </summary>
		protected internal void readGeoTiff ( ) {
			App.SignalSamples.SignalSamples2 keys = default ( App.SignalSamples.SignalSamples2 ) ;
			double[] tiePoints = null ;
			double[] transformation = null ;
			double[] pixelScale = null ;
			// Tag 34735 holds the key directory as 16-bit words. Tags[].Value is used as its file
			// offset and Count as the number of words.
			int tagIndex = FindTagIndex ( 34735 ) ;
			if ( tagIndex != -1 ) {
				// Finding the key directory starts the info text afresh, replacing any earlier
				// text.
				FFileInfoGeoTIFF = Strings.ResourceStrings.ResolveString ( 387690 ) ;
				fileStream.Position = ( long ) Tags [tagIndex].Value ;
				// Indices is uint but is filled from 16-bit words.
				keys.Indices = new uint [ System.Math.Max ( ( int ) Tags [tagIndex].Count , 0 ) ] ;
				for ( keys.SampleCount = 0 ; keys.SampleCount <= keys.Indices.Length - 1 ; keys.SampleCount = keys.SampleCount + 1 ) {
					keys.Indices [keys.SampleCount] = ReadUInt16 ( this ) ;
				}
			}
			// Tags 33922, 34264 and 33550 hold arrays of doubles that this method only records in
			// the info text.
			tagIndex = FindTagIndex ( 33922 ) ;
			if ( tagIndex != -1 ) {
				fileStream.Position = ( long ) Tags [tagIndex].Value ;
				tiePoints = new double [ System.Math.Max ( ( int ) Tags [tagIndex].Count , 0 ) ] ;
				for ( keys.SampleCount = 0 ; keys.SampleCount <= tiePoints.Length - 1 ; keys.SampleCount = keys.SampleCount + 1 ) {
					tiePoints [keys.SampleCount] = ReadDouble ( this ) ;
				}
				AppendArrayInfo ( this , Strings.ResourceStrings.ResolveString ( 387718 ) , tiePoints ) ;
			}
			tagIndex = FindTagIndex ( 34264 ) ;
			if ( tagIndex != -1 ) {
				fileStream.Position = ( long ) Tags [tagIndex].Value ;
				transformation = new double [ System.Math.Max ( ( int ) Tags [tagIndex].Count , 0 ) ] ;
				for ( keys.SampleCount = 0 ; keys.SampleCount <= transformation.Length - 1 ; keys.SampleCount = keys.SampleCount + 1 ) {
					transformation [keys.SampleCount] = ReadDouble ( this ) ;
				}
				AppendArrayInfo ( this , Strings.ResourceStrings.ResolveString ( 387754 ) , transformation ) ;
			}
			tagIndex = FindTagIndex ( 33550 ) ;
			if ( tagIndex != -1 ) {
				fileStream.Position = ( long ) Tags [tagIndex].Value ;
				pixelScale = new double [ System.Math.Max ( ( int ) Tags [tagIndex].Count , 0 ) ] ;
				for ( keys.SampleCount = 0 ; keys.SampleCount <= pixelScale.Length - 1 ; keys.SampleCount = keys.SampleCount + 1 ) {
					pixelScale [keys.SampleCount] = ReadDouble ( this ) ;
				}
				AppendArrayInfo ( this , Strings.ResourceStrings.ResolveString ( 387800 ) , pixelScale ) ;
			}
			// Tag 34737 holds the ASCII parameters, kept in keys.Label for GetAsciiKey.
			tagIndex = FindTagIndex ( 34737 ) ;
			if ( tagIndex != -1 ) {
				fileStream.Position = ( long ) Tags [tagIndex].Value ;
				keys.RawBytes = new byte [ System.Math.Max ( ( int ) Tags [tagIndex].Count , 0 ) ] ;
				ReadBytes ( ref keys , this , ref keys.RawBytes ) ;
				keys.Label = LorlaRel.NDK.Units.GisDefs.ConvertAnsiString ( keys.RawBytes ) ;
			}
			// Tag 34736 holds the double parameters that GetDoubleKey indexes into.
			tagIndex = FindTagIndex ( 34736 ) ;
			if ( tagIndex != -1 ) {
				fileStream.Position = ( long ) Tags [tagIndex].Value ;
				keys.Samples = new double [ System.Math.Max ( ( int ) Tags [tagIndex].Count , 0 ) ] ;
				for ( keys.SampleCount = 0 ; keys.SampleCount <= keys.Samples.Length - 1 ; keys.SampleCount = keys.SampleCount + 1 ) {
					keys.Samples [keys.SampleCount] = ReadDouble ( this ) ;
				}
			}
			// Key entries start after a four-word header, so fewer than five words means there are
			// no keys.
			if ( ( ( keys.Indices != null ? keys.Indices.Length : 0 ) - 1 ) >= 4 ) {
				int modelType = -1 ;
				int rasterType ;
				string citation = "" ;
				int geographicType = -1 ;
				string geographicCitation = "" ;
				int datumCode = -1 ;
				// Default codes apply when the file has no key for the item and are looked up with
				// ByEPSG below. NaN marks a missing explicit value.
				int primeMeridianCode = 8901 ;
				double primeMeridianLongitude = Double.NaN ;
				int geographicLinearUnits = 9001 ;
				double geographicLinearUnitSize = Double.NaN ;
				int angularUnitsCode = 9102 ;
				double angularUnitSize = Double.NaN ;
				int ellipsoidCode = -1 ;
				double semiMajorAxis = Double.NaN ;
				double semiMinorAxis = Double.NaN ;
				double inverseFlattening = Double.NaN ;
				int projectedCode = -1 ;
				keys.Units = "" ;
				int projectionCode = -1 ;
				keys.Channel = -1 ;
				int linearUnitsCode = 9001 ;
				double linearUnitSize = Double.NaN ;
				keys.Zeta = Double.NaN ;
				keys.Eta = Double.NaN ;
				keys.MinX = Double.NaN ;
				keys.MinY = Double.NaN ;
				keys.MaxY = Double.NaN ;
				keys.Scale = Double.NaN ;
				keys.Delta = Double.NaN ;
				keys.Epsilon = Double.NaN ;
				double falseOriginEasting = Double.NaN ;
				double falseOriginNorthing = Double.NaN ;
				keys.OriginX = Double.NaN ;
				keys.OriginY = Double.NaN ;
				keys.Gamma = Double.NaN ;
				double centerNorthing = Double.NaN ;
				keys.MaxX = Double.NaN ;
				keys.Beta = Double.NaN ;
				keys.Alpha = Double.NaN ;
				keys.Theta = Double.NaN ;
				short verticalType = -1 ;
				string verticalCitation = "" ;
				short verticalDatum = -1 ;
				short verticalUnits = -1 ;
				// Each key entry is four words: the key id, a word this code does not read, a
				// count, and a value or index. GetShortKey, GetDoubleKey and GetAsciiKey read the
				// entry at SampleCount, and key ids not listed are skipped.
				keys.SampleCount = 4 ;
				while ( keys.SampleCount <= ( ( keys.Indices != null ? keys.Indices.Length : 0 ) - 1 ) ) {
					switch ( keys.Indices [keys.SampleCount] ) {
						case 1024 :
							modelType = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 387840 ) , modelType ) ;
							break ;
						case 1025 :
							rasterType = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 387878 ) , rasterType ) ;
							break ;
						case 1026 :
							citation = GetAsciiKey ( ref keys ) ;
							AppendStringInfo ( this , Strings.ResourceStrings.ResolveString ( 387918 ) , citation ) ;
							break ;
						case 2048 :
							geographicType = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 387954 ) , geographicType ) ;
							break ;
						case 2049 :
							geographicCitation = GetAsciiKey ( ref keys ) ;
							AppendStringInfo ( this , Strings.ResourceStrings.ResolveString ( 387998 ) , geographicCitation ) ;
							break ;
						case 2050 :
							datumCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388038 ) , datumCode ) ;
							break ;
						case 2051 :
							primeMeridianCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388088 ) , primeMeridianCode ) ;
							break ;
						case 2052 :
							geographicLinearUnits = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388190 ) , geographicLinearUnits ) ;
							break ;
						case 2053 :
							geographicLinearUnitSize = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388236 ) , geographicLinearUnitSize ) ;
							break ;
						case 2054 :
							angularUnitsCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388288 ) , angularUnitsCode ) ;
							break ;
						case 2055 :
							angularUnitSize = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388336 ) , angularUnitSize ) ;
							break ;
						case 2056 :
							ellipsoidCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388384 ) , ellipsoidCode ) ;
							break ;
						case 2057 :
							semiMajorAxis = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388426 ) , semiMajorAxis ) ;
							break ;
						case 2058 :
							semiMinorAxis = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388476 ) , semiMinorAxis ) ;
							break ;
						case 2059 :
							inverseFlattening = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388526 ) , inverseFlattening ) ;
							break ;
						case 2061 :
							primeMeridianLongitude = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388132 ) , primeMeridianLongitude ) ;
							break ;
						case 3072 :
							projectedCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388576 ) , projectedCode ) ;
							break ;
						case 3073 :
							keys.Units = GetAsciiKey ( ref keys ) ;
							AppendStringInfo ( this , Strings.ResourceStrings.ResolveString ( 388622 ) , keys.Units ) ;
							break ;
						case 3074 :
							projectionCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388660 ) , projectionCode ) ;
							break ;
						case 3075 :
							keys.Channel = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388694 ) , keys.Channel ) ;
							// A value of 32767 ends parsing at once and leaves CS as it was.
							if ( keys.Channel == 32767 ) {
								return ;
							}
							break ;
						case 3076 :
							linearUnitsCode = GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 388738 ) , linearUnitsCode ) ;
							break ;
						case 3077 :
							linearUnitSize = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388784 ) , linearUnitSize ) ;
							break ;
						case 3078 :
							keys.Zeta = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388836 ) , keys.Zeta ) ;
							break ;
						case 3079 :
							keys.Eta = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388884 ) , keys.Eta ) ;
							break ;
						case 3080 :
							keys.MinX = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388932 ) , keys.MinX ) ;
							break ;
						case 3081 :
							keys.MinY = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 388982 ) , keys.MinY ) ;
							break ;
						case 3082 :
							keys.MaxY = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389030 ) , keys.MaxY ) ;
							break ;
						case 3083 :
							keys.Scale = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389078 ) , keys.Scale ) ;
							break ;
						case 3084 :
							keys.Delta = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389128 ) , keys.Delta ) ;
							break ;
						case 3085 :
							keys.Epsilon = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389182 ) , keys.Epsilon ) ;
							break ;
						case 3086 :
							falseOriginEasting = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389230 ) , falseOriginEasting ) ;
							break ;
						case 3087 :
							falseOriginNorthing = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389290 ) , falseOriginNorthing ) ;
							break ;
						case 3088 :
							keys.OriginX = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389352 ) , keys.OriginX ) ;
							break ;
						case 3089 :
							keys.OriginY = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389396 ) , keys.OriginY ) ;
							break ;
						case 3090 :
							keys.Gamma = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389438 ) , keys.Gamma ) ;
							break ;
						case 3091 :
							centerNorthing = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389488 ) , centerNorthing ) ;
							break ;
						case 3092 :
							keys.MaxX = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389548 ) , keys.MaxX ) ;
							break ;
						case 3093 :
							keys.Beta = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389604 ) , keys.Beta ) ;
							break ;
						case 3094 :
							keys.Alpha = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389654 ) , keys.Alpha ) ;
							break ;
						case 3095 :
							keys.Theta = GetDoubleKey ( ref keys ) ;
							AppendDoubleInfo ( this , Strings.ResourceStrings.ResolveString ( 389702 ) , keys.Theta ) ;
							break ;
						case 4096 :
							verticalType = ( short ) GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 389766 ) , verticalType ) ;
							break ;
						case 4097 :
							verticalCitation = GetAsciiKey ( ref keys ) ;
							AppendStringInfo ( this , Strings.ResourceStrings.ResolveString ( 389810 ) , verticalCitation ) ;
							break ;
						case 4098 :
							verticalDatum = ( short ) GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 389858 ) , verticalDatum ) ;
							break ;
						case 4099 :
							verticalUnits = ( short ) GetShortKey ( ref keys ) ;
							AppendIntInfo ( this , Strings.ResourceStrings.ResolveString ( 389900 ) , verticalUnits ) ;
							break ;
					}
					keys.SampleCount = keys.SampleCount + 4 ;
				}
				// Each component comes from its code when the code lies strictly between 0 and
				// 32767. Otherwise units, ellipsoid and prime meridian are prepared from explicit
				// values that are not NaN.
				DRAROVEL_CSUnits angularUnits = null ;
				if ( ( angularUnitsCode > 0 ) && ( angularUnitsCode < 32767 ) ) {
					angularUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList ().ByEPSG ( angularUnitsCode ) ;
				}
				else if ( !Borland.Vcl.Units.Math.IsNan ( angularUnitSize ) ) {
					angularUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 389938 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , angularUnitSize ) ;
				}
				DRAROVEL_CSUnits linearUnits = null ;
				if ( ( linearUnitsCode > 0 ) && ( linearUnitsCode < 32767 ) ) {
					linearUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList ().ByEPSG ( linearUnitsCode ) ;
				}
				else if ( !Borland.Vcl.Units.Math.IsNan ( linearUnitSize ) ) {
					linearUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 389970 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , linearUnitSize ) ;
				}
				DRAROVEL_CSEllipsoid ellipsoid = null ;
				if ( ( ellipsoidCode > 0 ) && ( ellipsoidCode < 32767 ) ) {
					ellipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList ().ByEPSG ( ellipsoidCode ) ;
				}
				else if ( !Borland.Vcl.Units.Math.IsNan ( semiMajorAxis ) ) {
					double flattening = 0 ;
					if ( !Borland.Vcl.Units.Math.IsNan ( semiMinorAxis ) ) {
						// semiMajor / (semiMajor − semiMinor) is the inverse flattening, so
						// 6378137 and 6356752.314 give about 298.257. With neither value present,
						// 0 is passed.
						flattening = semiMajorAxis / ( semiMajorAxis - semiMinorAxis ) ;
					}
					else if ( !Borland.Vcl.Units.Math.IsNan ( inverseFlattening ) ) {
						flattening = inverseFlattening ;
					}
					ellipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 390000 ) , semiMajorAxis , flattening ) ;
				}
				DRAROVEL_CSPrimeMeridian primeMeridian = null ;
				if ( ( primeMeridianCode > 0 ) && ( primeMeridianCode < 32767 ) ) {
					primeMeridian = LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList ().ByEPSG ( primeMeridianCode ) ;
				}
				else if ( !Borland.Vcl.Units.Math.IsNan ( primeMeridianLongitude ) ) {
					// The longitude is multiplied by pi/180, which treats it as degrees.
					primeMeridian = LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 390036 ) , primeMeridianLongitude * 0.017453292519943295 ) ;
				}
				DRAROVEL_CSDatum datum = null ;
				if ( ( datumCode > 0 ) && ( datumCode < 32767 ) ) {
					datum = LorlaRel.NDK.Units.GisCsBase.CSDatumList ().ByEPSG ( datumCode ) ;
				}
				else if ( ellipsoid != null ) {
					datum = LorlaRel.NDK.Units.GisCsBase.CSDatumList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 390066 ) + ellipsoid.WKT , ellipsoid.EPSG , 0 ) ;
				}
				// A coded geographic system is kept only when its datum, prime meridian and
				// angular units match the components read above. Otherwise one is prepared from
				// those components. All three must be known for this check or for building one.
				DRAROVEL_CSGeographicCoordinateSystem geocs = null ;
				if ( ( geographicType > 0 ) && ( geographicType < 32767 ) ) {
					geocs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList ().ByEPSG ( geographicType ) ;
				}
				if ( ( datum != null ) && ( primeMeridian != null ) && ( angularUnits != null ) ) {
					if ( geocs != null ) {
						if ( ( geocs.Datum.EPSG != datum.EPSG ) || ( geocs.PrimeMeridian.EPSG != primeMeridian.EPSG ) || ( geocs.Units.EPSG != angularUnits.EPSG ) ) {
							geocs = null ;
						}
					}
					if ( geocs == null ) {
						geocs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 390088 ) + datum.WKT , datum.EPSG , primeMeridian.EPSG , angularUnits.EPSG ) ;
					}
				}
				// Without its own code, a projected system can still be built further down.
				DRAROVEL_CSProjectedCoordinateSystem pcs = null ;
				if ( ( projectedCode > 0 ) && ( projectedCode < 32767 ) ) {
					pcs = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().ByEPSG ( projectedCode ) ;
				}
				// A coded projected system is rebuilt when its geographic system or linear units
				// differ from those read from the keys.
				if ( ( pcs != null ) && ( geocs != null ) && ( pcs.Geocs.EPSG != geocs.EPSG ) ) {
					pcs = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 390114 ) + pcs.WKT , geocs.EPSG , pcs.Units.EPSG , pcs.Projection.EPSG , pcs.Projection.Parameters ) ;
				}
				if ( ( pcs != null ) && ( linearUnits != null ) && ( pcs.Units.EPSG != linearUnits.EPSG ) ) {
					pcs = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().Prepare ( -1 , Strings.ResourceStrings.ResolveString ( 390140 ) + pcs.WKT , pcs.Geocs.EPSG , linearUnits.EPSG , pcs.Projection.EPSG , pcs.Projection.Parameters ) ;
				}
				// Without a usable projected code, a system is assembled from the projection keys
				// by BuildProjectedCS.
				if ( ( pcs == null ) && ( geocs != null ) && ( linearUnits != null ) ) {
					pcs = BuildProjectedCS ( ref keys , geocs , linearUnits ) ;
				}
				// Model type 1 uses the projected system and 2 the geographic one. Any other type,
				// or a system that could not be found, gives the unknown coordinate system.
				if ( modelType == 1 ) {
					if ( pcs != null ) {
						CS = pcs ;
					}
					else {
						CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem () ;
					}
				}
				else if ( modelType == 2 ) {
					if ( geocs != null ) {
						CS = geocs ;
					}
					else {
						CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem () ;
					}
				}
				else {
					CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem () ;
				}
			}
		}

		/// <summary>
		/// Byte-swaps the cached row in place for big-endian files. It covers ImageWidth samples of
		/// the first non-null cache, tested as float, then Int16, then UInt16.
		/// </summary>
		protected internal void convertLineToLE ( ) {
			if ( FloatSamples != null ) {
				for ( int idx = 0 ; idx <= ImageWidth - 1 ; idx ++ ) {
					FloatSamples [idx] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle ( FloatSamples [idx] ) ;
				}
			}
			else if ( Int16Samples != null ) {
				for ( int idx = 0 ; idx <= ImageWidth - 1 ; idx ++ ) {
					short value = Int16Samples [idx] ;
					byte swap = ( byte ) ( value ^ ( value >> 8 ) ) ;
					Int16Samples [idx] = ( short ) ( value ^ ( swap ^ ( swap << 8 ) ) ) ;
				}
			}
			else if ( Uint16Samples != null ) {
				for ( int idx = 0 ; idx <= ImageWidth - 1 ; idx ++ ) {
					ushort value = Uint16Samples [idx] ;
					byte swap = ( byte ) ( value ^ ( value >> 8 ) ) ;
					Uint16Samples [idx] = ( ushort ) ( value ^ ( swap ^ ( swap << 8 ) ) ) ;
				}
			}
		}

		/// <summary>
		/// Reads _bytes bytes of row _linenr, from byte _start of the row, into _buffer at _offset,
		/// and returns the number of bytes read. Lazy untiled files decode through decoder 0.
		/// Otherwise the row is gathered from its strip or from each tile it crosses, either read
		/// directly or through the per-column decoders. Extra samples are removed by
		/// UnpackExtraSamples, and plain 24-bit direct reads get bytes 0 and 2 of each pixel
		/// swapped. Read failures become EGIS_Exception with the file path.
		/// </summary>
		protected internal override int GetRawLine ( ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes ) {
			// header is scratch space: Height holds the byte count and Columns the output offset,
			// and later fields serve as indices.
			App.Raster.RasterHeader header = default ( App.Raster.RasterHeader ) ;
			header.Height = _bytes ;
			header.Columns = _offset ;
			int result ;
			// The requested row is scaled by DecimationFactor and kept below baseCellHeight.
			int line = _linenr * DecimationFactor ;
			if ( line >= baseCellHeight ) {
				line = baseCellHeight - 1 ;
			}
			if ( IsLazyLoad && !IsTiled ) {
				if ( ExtraSamplesCount > 0 ) {
					// Pitch is bytes per output pixel, and stored pixels are Pitch +
					// ExtraSamplesCount bytes. For 24 bits and one extra sample, 300 requested
					// bytes are 100 pixels and 400 stored bytes, decoded into Palette first.
					header.Pitch = realBitCount / 8 ;
					int size = header.Height / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
					int start = _start / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
					header.Palette = new byte [ System.Math.Max ( size , 0 ) ] ;
					result = DecodeLine ( header.Palette , 0 , line , start , size , -1 ) ;
					UnpackExtraSamples ( ref _buffer , this , ref header ) ;
				}
				else {
					result = DecodeLine ( _buffer , header.Columns , line , _start , header.Height , -1 ) ;
				}
			}
			else {
				try {
					// The direct path also clamps to the page height.
					if ( line >= ImageHeight ) {
						line = ImageHeight - 1 ;
					}
					if ( ExtraSamplesCount > 0 ) {
						header.Pitch = realBitCount / 8 ;
						header.Palette = new byte [ System.Math.Max ( header.Height / header.Pitch * ( header.Pitch + ExtraSamplesCount ) , 0 ) ] ;
					}
					int firstTile = 0 ;
					int row = line ;
					int rowBytes = header.Height ;
					// Tile width in pixels at the current decimation, so 256-pixel tiles at factor
					// 2 count 128.
					int tilePixels = TileWidth / DecimationFactor ;
					int tileBase = line ;
					int column = _start ;
					int tilesCount ;
					if ( IsTiled ) {
						// rowBytes becomes the number of bytes per tile row, the unit used to find
						// tiles.
						switch ( realBitCount ) {
							case 8 :
								rowBytes = tilePixels ;
								break ;
							case 4 :
								rowBytes = ( tilePixels + 1 ) / 2 ;
								break ;
							case 1 :
								rowBytes = ( tilePixels + 7 ) / 8 ;
								break ;
							case 24 :
								rowBytes = tilePixels * 3 ;
								break ;
						}
						// Example: with 768 bytes per tile row, _start 600 and 1000 bytes, tiles 0
						// to 2 are touched. The first read takes 168 bytes, the middle one 768 and
						// the last the remaining 64.
						int lastTile = ( _start + header.Height - 1 ) / rowBytes ;
						firstTile = _start / rowBytes ;
						tilesCount = lastTile - firstTile + 1 ;
						row = line % TileHeight ;
						column = _start % rowBytes ;
						// Orientation 4 counts tile rows from the bottom. For example, 1000 rows
						// in 256-row tiles make 4 tile rows, and image row 10 falls in tile row 3.
						if ( Orientation == 4 ) {
							tileBase = ( FBitHeight + TileHeight - 1 ) / TileHeight - line / TileHeight - 1 ;
						}
						else {
							tileBase = line / TileHeight ;
						}
						// The tile row is turned into the index of its first tile in Strips.
						tileBase = tileBase * TilesPerRow ;
					}
					else {
						tilesCount = 1 ;
					}
					result = 0 ;
					// result counts bytes placed so far and also serves as the write offset for
					// the next tile.
					for ( int tile = 0 ; tile <= tilesCount - 1 ; tile ++ ) {
						int stripIndex ;
						DRAROVEL_FileTIFF_StripInfo64 strip ;
						byte[] target ;
						int targetOffset ;
						int toRead ;
						if ( IsTiled ) {
							stripIndex = tileBase + firstTile + tile ;
							strip = Strips [stripIndex] ;
							if ( ExtraSamplesCount == 0 ) {
								header.DataSize = strip.StripOffsets + rowBytes * row + column ;
								target = _buffer ;
								targetOffset = header.Columns + result ;
								// The last-tile test comes first, so a range inside a single tile
								// reads all requested bytes from the column on.
								if ( tile == tilesCount - 1 ) {
									toRead = header.Height - result ;
								}
								else if ( tile == 0 ) {
									toRead = rowBytes - column ;
								}
								else {
									toRead = rowBytes ;
								}
							}
							else {
								// With extra samples, offsets and lengths are scaled from output
								// pixels to stored pixels.
								header.DataSize = strip.StripOffsets + ( rowBytes / header.Pitch ) * ( long ) ( header.Pitch + ExtraSamplesCount ) * row + column / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
								target = header.Palette ;
								targetOffset = result ;
								if ( tile == tilesCount - 1 ) {
									toRead = header.Height / header.Pitch * ( header.Pitch + ExtraSamplesCount ) - result ;
								}
								else if ( tile == 0 ) {
									toRead = ( rowBytes - column ) / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
								}
								else {
									toRead = rowBytes / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
								}
							}
						}
						else {
							// For untiled files the strip is line / RowsPerStrip, and the row
							// inside it is divided by DecimationFactor.
							stripIndex = line / RowsPerStrip ;
							row = line % RowsPerStrip / DecimationFactor ;
							strip = Strips [stripIndex] ;
							if ( ExtraSamplesCount > 0 ) {
								header.DataSize = strip.StripOffsets + realLineWidth / header.Pitch * ( header.Pitch + ExtraSamplesCount ) * row + _start / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
								target = header.Palette ;
								targetOffset = 0 ;
								toRead = header.Height / header.Pitch * ( header.Pitch + ExtraSamplesCount ) ;
							}
							else {
								header.DataSize = strip.StripOffsets + realLineWidth * row + _start ;
								target = _buffer ;
								targetOffset = header.Columns ;
								toRead = header.Height ;
							}
						}
						int read ;
						// Lazy mode decodes the row within the strip or tile using the decoder for
						// that tile column. Otherwise the bytes are read from DataSize, the
						// computed file offset.
						if ( IsLazyLoad ) {
							read = DecodeLine ( target , targetOffset , row , column , toRead , stripIndex ) ;
						}
						else {
							fileStream.Position = header.DataSize ;
							read = fileStream.Read ( ref target , targetOffset , toRead ) ;
						}
						// Only the first tile starts partway along its row.
						column = 0 ;
						result = result + read ;
					}
					if ( ExtraSamplesCount > 0 ) {
						UnpackExtraSamples ( ref _buffer , this , ref header ) ;
						// Clears the runtime's current exception object on the success paths.
						Borland.Delphi.Units.System.ExceptionObject = null ;
					}
					else if ( ( realBitCount != 24 ) || IsLazyLoad ) {
						Borland.Delphi.Units.System.ExceptionObject = null ;
					}
					else {
						// Swaps bytes 0 and 2 of each 3-byte pixel in place. Mask and Palette both
						// point at _buffer, and Rows walks the first byte of each pixel.
						header.Width = header.Height / 3 ;
						header.DataSize = 0 ;
						header.Mask = _buffer ;
						header.Rows = header.Columns ;
						header.Palette = _buffer ;
						int swapIndex = header.Columns + 2 ;
						for ( int pixel = 1 ; pixel <= header.Width ; pixel ++ ) {
							byte value = header.Mask [header.Rows] ;
							header.Mask [header.Rows] = header.Palette [swapIndex] ;
							header.Palette [swapIndex] = value ;
							swapIndex = swapIndex + 3 ;
							header.Rows = header.Rows + 3 ;
						}
					}
				}
				catch ( Exception ex ) {
					Borland.Delphi.Units.System.ExceptionObject = ex ;
					throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
				}
			}
			return result ;
		}

		/// <summary>
		/// Copies _bytes alpha values from the start of AlphaSamples and ignores the row and start
		/// arguments. It therefore returns the alpha of the row that UnpackExtraSamples handled
		/// most recently.
		/// </summary>
		protected internal override int getAlphaLine ( ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes ) {
			for ( int idx = 0 ; idx <= _bytes - 1 ; idx ++ ) {
				_buffer [idx + _offset] = AlphaSamples [idx] ;
			}
			return _bytes ;
		}

		/// <summary>
		/// Reads a row of planar data and interleaves it into _buffer as three bytes per pixel,
		/// writing plane 2, then plane 1, then plane 0 for each pixel. _start and _bytes count
		/// three output bytes per pixel. For 48-bit data each plane sample is 2 bytes; the bytes
		/// are combined by byte order, divided by ValueDivisor and clamped to 255. Returns _bytes.
		/// </summary>
		protected internal int getLine2 ( ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes ) {
			ushort value ;
			int pixels = _bytes / 3 ;
			int startPixel = _start / 3 ;
			int sampleStep ;
			int planeBytes ;
			int planeStart ;
			// 48-bit data stores two bytes per sample in each plane, doubling plane sizes and
			// offsets.
			if ( is48BitsPerPixel ) {
				sampleStep = 2 ;
				planeBytes = 2 * pixels ;
				planeStart = 2 * startPixel ;
			}
			else {
				sampleStep = 1 ;
				planeBytes = pixels ;
				planeStart = startPixel ;
			}
			byte[][] planes = new byte [3][] ;
			for ( int plane = 0 ; plane < 3 ; plane ++ ) {
				planes [plane] = new byte [ System.Math.Max ( planeBytes , 0 ) ] ;
			}
			int line ;
			if ( IsLazyLoad && !IsTiled ) {
				line = _linenr * DecimationFactor ;
				// Decoders see the bands as consecutive blocks of rows padded to whole strips, as
				// set in TotalRowsNo by InitializeDecoders. With 100 rows at 16 per strip, band 1
				// starts at row 112 and band 2 at row 224.
				int planeRows = ( ImageHeight + RowsPerStrip - 1 ) / RowsPerStrip * RowsPerStrip ;
				DecodeLine ( planes [0] , 0 , line , startPixel , pixels , -1 ) ;
				line = line + planeRows ;
				DecodeLine ( planes [1] , 0 , line , startPixel , pixels , -1 ) ;
				line = line + planeRows ;
				DecodeLine ( planes [2] , 0 , line , startPixel , pixels , -1 ) ;
			}
			else {
				line = _linenr * DecimationFactor ;
				int planeLineWidth = realLineWidth / 3 ;
				int lineBytes = planeLineWidth ;
				int tilesPerPlane = TilesPerRow * TilesPerColumn ;
				int firstTile ;
				int tilesCount ;
				int tileRow ;
				int tileColumn ;
				int tileBase ;
				if ( IsTiled ) {
					// Tile range and position inside the first tile are worked out in pixels, as
					// in GetRawLine.
					firstTile = startPixel / TileWidth ;
					int lastTile = ( startPixel + pixels - 1 ) / TileWidth ;
					tilesCount = lastTile - firstTile + 1 ;
					tileRow = line % TileHeight ;
					tileColumn = startPixel % TileWidth ;
					tileBase = line / TileHeight ;
					tileBase = tileBase * TilesPerRow ;
				}
				else {
					tileBase = 0 ;
					tileRow = 0 ;
					tileColumn = 0 ;
					firstTile = 0 ;
					tilesCount = 1 ;
				}
				int plane = 0 ;
				do {
					int column = tileColumn ;
					int filled = 0 ;
					for ( int tile = 0 ; tile <= tilesCount - 1 ; tile ++ ) {
						long position ;
						int toRead ;
						DRAROVEL_FileTIFF_StripInfo64 strip ;
						if ( IsTiled ) {
							// bandsMap maps an output plane to a stored band. Each band owns
							// TilesPerRow × TilesPerColumn tiles.
							int stripIndex = tileBase + firstTile + tile + bandsMap [plane] * tilesPerPlane ;
							strip = Strips [stripIndex] ;
							position = strip.StripOffsets + TileWidth * tileRow + column ;
							if ( tile == tilesCount - 1 ) {
								toRead = pixels - filled ;
							}
							else if ( tile == 0 ) {
								toRead = TileWidth - column ;
							}
							else {
								toRead = TileWidth ;
							}
						}
						else {
							// Each band owns ceil(ImageHeight / RowsPerStrip) strips. With 7
							// strips per band and 16 rows per strip, band 2 and row 50 use strip 2
							// × 7 + 3 = 17.
							int stripIndex = bandsMap [plane] * ( ( ImageHeight + RowsPerStrip - 1 ) / RowsPerStrip ) + line / RowsPerStrip ;
							tileRow = line % RowsPerStrip ;
							strip = Strips [stripIndex] ;
							position = strip.StripOffsets + lineBytes * tileRow + planeStart ;
							toRead = planeBytes ;
						}
						fileStream.Position = position ;
						// filled is both the write offset in the plane and the count the last tile
						// uses to finish the row.
						filled = filled + fileStream.Read ( ref planes [plane] , filled , toRead ) ;
						column = 0 ;
					}
					plane ++ ;
				} while ( plane != 3 ) ;
			}
			int pos = 0 ;
			if ( is48BitsPerPixel ) {
				int index = 0 ;
				for ( int pixel = 0 ; pixel <= pixels - 1 ; pixel ++ ) {
					if ( IsBigEndian ) {
						value = ( ushort ) ( planes [2][index] << 8 | planes [2][index + 1] ) ;
					}
					else {
						value = ( ushort ) ( planes [2][index + 1] << 8 | planes [2][index] ) ;
					}
					// A sample of 1000 with ValueDivisor 4 gives 250. Anything that reaches 255 is
					// written as 255.
					value = ( ushort ) Borland.Delphi.Units.System.TruncToInt64 ( value / ValueDivisor ) ;
					if ( value >= 255 ) {
						_buffer [_offset + pos] = 255 ;
					}
					else {
						_buffer [_offset + pos] = ( byte ) value ;
					}
					pos ++ ;
					if ( IsBigEndian ) {
						value = ( ushort ) ( planes [1][index] << 8 | planes [1][index + 1] ) ;
					}
					else {
						value = ( ushort ) ( planes [1][index + 1] << 8 | planes [1][index] ) ;
					}
					value = ( ushort ) Borland.Delphi.Units.System.TruncToInt64 ( value / ValueDivisor ) ;
					if ( value >= 255 ) {
						_buffer [_offset + pos] = 255 ;
					}
					else {
						_buffer [_offset + pos] = ( byte ) value ;
					}
					pos ++ ;
					if ( IsBigEndian ) {
						value = ( ushort ) ( planes [0][index] << 8 | planes [0][index + 1] ) ;
					}
					else {
						value = ( ushort ) ( planes [0][index + 1] << 8 | planes [0][index] ) ;
					}
					value = ( ushort ) Borland.Delphi.Units.System.TruncToInt64 ( value / ValueDivisor ) ;
					if ( value >= 255 ) {
						_buffer [_offset + pos] = 255 ;
					}
					else {
						_buffer [_offset + pos] = ( byte ) value ;
					}
					pos ++ ;
					index = index + sampleStep ;
				}
			}
			else {
				for ( int pixel = 0 ; pixel <= pixels - 1 ; pixel ++ ) {
					_buffer [_offset + pos] = planes [2][pixel] ;
					pos ++ ;
					_buffer [_offset + pos] = planes [1][pixel] ;
					pos ++ ;
					_buffer [_offset + pos] = planes [0][pixel] ;
					pos ++ ;
				}
			}
			return _bytes ;
		}

		/// <summary>
		/// Renders one grid row through the colour ramp as three bytes per pixel, low colour byte
		/// first. The row is fetched into the sample cache only when it differs from
		/// CachedLineIndex, after computing pending min and max Z. No-data samples get colorNoData
		/// and set makeTransparent. The last pixel is written by shifting the colour twice, which
		/// gives the same three bytes as the loop. Failures become EGIS_Exception.
		/// </summary>
		protected internal override int getGridLine ( ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes ) {
			int pos ;
			Borland.Vcl.TColor color ;
			int result ;
			try {
				// _bytes and _start count three output bytes per grid sample.
				int count = _bytes / 3 ;
				int line = _linenr ;
				result = _bytes ;
				int start = _start / 3 ;
				int first = 0 ;
				if ( CachedLineIndex != line ) {
					if ( MinMaxZPending ) {
						prepareMinMaxZ ( -1 ) ;
					}
					float[] values = null ;
					// A null buffer makes GetGridValues fill only the sample caches.
					GetGridValues ( ref values , line , start , count ) ;
				}
				pos = 0 ;
				count = count + first ;
				if ( FloatSamples != null ) {
					for ( int idx = first ; idx <= count - 2 ; idx ++ ) {
						if ( FloatSamples [idx] == FNoDataValue ) {
							color = colorNoData ;
							_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
							_buffer [_offset + pos + 1] = ( byte ) ( ( ( int ) color >> 8 ) & 255 ) ;
							_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color >> 16 ) ;
							makeTransparent = true ;
						}
						else {
							color = GetColorRamp ( FloatSamples [idx] ) ;
							_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
							_buffer [_offset + pos + 1] = ( byte ) ( ( ( int ) color >> 8 ) & 255 ) ;
							_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color >> 16 ) ;
						}
						pos = pos + 3 ;
					}
					// The loop covers count − 1 pixels, and the last one is handled here.
					if ( FloatSamples [count - 1] == FNoDataValue ) {
						color = colorNoData ;
						makeTransparent = true ;
					}
					else {
						color = GetColorRamp ( FloatSamples [count - 1] ) ;
					}
					_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
					color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
					_buffer [_offset + pos + 1] = ( byte ) ( ( int ) color & 255 ) ;
					color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
					_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color & 255 ) ;
				}
				else if ( IsInt16Grid ) {
					for ( int idx = first ; idx <= count - 2 ; idx ++ ) {
						// Inside the loop, Int16 samples at or below the no-data value count as no
						// data.
						if ( Int16Samples [idx] <= FNoDataValue ) {
							color = colorNoData ;
							makeTransparent = true ;
						}
						else {
							color = GetColorRamp ( Int16Samples [idx] ) ;
						}
						_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
						_buffer [_offset + pos + 1] = ( byte ) ( ( ( int ) color >> 8 ) & 255 ) ;
						_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color >> 16 ) ;
						pos = pos + 3 ;
					}
					if ( Int16Samples [count - 1] == FNoDataValue ) {
						color = colorNoData ;
						makeTransparent = true ;
					}
					else {
						color = GetColorRamp ( Int16Samples [count - 1] ) ;
					}
					_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
					color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
					_buffer [_offset + pos + 1] = ( byte ) ( ( int ) color & 255 ) ;
					color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
					_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color & 255 ) ;
				}
				else {
					for ( int idx = first ; idx <= count - 2 ; idx ++ ) {
						if ( Uint16Samples [idx] == FNoDataValue ) {
							color = colorNoData ;
							makeTransparent = true ;
						}
						else {
							color = GetColorRamp ( Uint16Samples [idx] ) ;
						}
						_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
						_buffer [_offset + pos + 1] = ( byte ) ( ( ( int ) color >> 8 ) & 255 ) ;
						_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color >> 16 ) ;
						pos = pos + 3 ;
					}
					if ( Uint16Samples [count - 1] == FNoDataValue ) {
						color = colorNoData ;
						makeTransparent = true ;
					}
					else {
						color = GetColorRamp ( Uint16Samples [count - 1] ) ;
					}
					_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
					color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
					_buffer [_offset + pos + 1] = ( byte ) ( ( int ) color & 255 ) ;
					color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
					_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color & 255 ) ;
				}
			}
			catch ( Exception ex ) {
				Borland.Delphi.Units.System.ExceptionObject = ex ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			return result ;
		}

		/// <summary>
		/// Renders one band of a 48-bit grid through the colour ramp, reading 16-bit samples
		/// straight from the strip. Interleaved rows are read whole and stepped by 3 samples.
		/// Planar rows come from that band's strip at two bytes per sample. Big-endian samples are
		/// byte-swapped before they are compared with the no-data value.
		/// </summary>
		protected internal int getGridLine48 ( ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes ) {
			int pos ;
			Borland.Vcl.TColor color ;
			ushort value ;
			int result ;
			ushort[] samples ;
			try {
				int count = _bytes / 3 ;
				int line = _linenr ;
				result = _bytes ;
				int start = _start / 3 ;
				pos = 0 ;
				int band ;
				// FGridBand is one-based, and values below 1 select band 0.
				if ( FGridBand < 1 ) {
					band = 0 ;
				}
				else {
					band = FGridBand - 1 ;
				}
				// Row inside the strip. Both layouts locate the strip from RowsPerStrip.
				int row = line % RowsPerStrip ;
				int stride ;
				int bandOffset ;
				DRAROVEL_FileTIFF_StripInfo64 strip ;
				if ( IsInterleaved ) {
					stride = 3 ;
					bandOffset = band ;
					int stripIndex = line / RowsPerStrip ;
					strip = Strips [stripIndex] ;
					samples = new ushort [ System.Math.Max ( _bytes , 0 ) ] ;
					// _start counts 3 bytes per pixel, so doubling it gives the offset in 6-byte
					// pixels: _start 30 is pixel 10 at byte 60.
					int position = ( int ) ( strip.StripOffsets + ( long ) ( realLineWidth * row ) + _start * 2 ) ;
					fileStream.Position = position ;
					for ( int idx = 0 ; idx <= _bytes - 1 ; idx ++ ) {
						fileStream.Read ( ref samples [idx] ) ;
					}
				}
				else {
					stride = 1 ;
					bandOffset = 0 ;
					int stripIndex = band * ( ( ImageHeight + RowsPerStrip - 1 ) / RowsPerStrip ) + line / RowsPerStrip ;
					strip = Strips [stripIndex] ;
					int lineBytes = realLineWidth / 3 ;
					int position = ( int ) ( strip.StripOffsets + lineBytes * row + ( start << 1 ) ) ;
					samples = new ushort [ System.Math.Max ( count , 0 ) ] ;
					fileStream.Position = position ;
					for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
						fileStream.Read ( ref samples [idx] ) ;
					}
				}
				// stride × idx + bandOffset picks the chosen band out of interleaved triples, or
				// the next sample of a planar row.
				for ( int idx = 0 ; idx <= count - 2 ; idx ++ ) {
					if ( IsBigEndian ) {
						ushort raw = samples [stride * idx + bandOffset] ;
						byte swap = ( byte ) ( raw ^ ( raw >> 8 ) ) ;
						value = ( ushort ) ( raw ^ ( swap ^ ( swap << 8 ) ) ) ;
					}
					else {
						value = samples [stride * idx + bandOffset] ;
					}
					if ( value == FNoDataValue ) {
						color = colorNoData ;
						_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
						_buffer [_offset + pos + 1] = ( byte ) ( ( ( int ) color >> 8 ) & 255 ) ;
						_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color >> 16 ) ;
						makeTransparent = true ;
					}
					else {
						color = GetColorRamp ( value ) ;
						_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
						_buffer [_offset + pos + 1] = ( byte ) ( ( ( int ) color >> 8 ) & 255 ) ;
						_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color >> 16 ) ;
					}
					pos = pos + 3 ;
				}
				if ( IsBigEndian ) {
					ushort raw = samples [stride * ( count - 1 ) + bandOffset] ;
					byte swap = ( byte ) ( raw ^ ( raw >> 8 ) ) ;
					value = ( ushort ) ( raw ^ ( swap ^ ( swap << 8 ) ) ) ;
				}
				else {
					value = samples [stride * ( count - 1 ) + bandOffset] ;
				}
				if ( value == FNoDataValue ) {
					color = colorNoData ;
					makeTransparent = true ;
				}
				else {
					color = GetColorRamp ( value ) ;
				}
				_buffer [_offset + pos] = ( byte ) ( ( int ) color & 255 ) ;
				color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
				_buffer [_offset + pos + 1] = ( byte ) ( ( int ) color & 255 ) ;
				color = ( Borland.Vcl.TColor ) ( ( int ) color >> 8 ) ;
				_buffer [_offset + pos + 2] = ( byte ) ( ( int ) color & 255 ) ;
			}
			catch ( Exception ex ) {
				Borland.Delphi.Units.System.ExceptionObject = ex ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			return result ;
		}

		/// <summary>
		/// Scans sampled rows of a native grid to widen FMinZ and FMaxZ, skipping no-data values. A
		/// _zoom in (0,1] reads round(ImageHeight × _zoom) rows, at least one; otherwise it reads
		/// up to 300. Rows are spaced evenly: for 1200 rows, 300 samples read rows 0, 4, …, 1196.
		/// Min and max start from their current values, and each sample updates at most one of
		/// them.
		/// </summary>
		protected internal void prepareMinMaxZ ( [System.Runtime.InteropServices.In] double _zoom = -1 ) {
			// Opens the stream and decoders before any read.
			Alive () ;
			MinMaxZPending = false ;
			int linesCount ;
			if ( ( _zoom > 0 ) && ( _zoom <= 1 ) ) {
				linesCount = ( int ) System.Math.Round ( ImageHeight * _zoom ) ;
				if ( linesCount == 0 ) {
					linesCount = 1 ;
				}
			}
			else {
				if ( 300 > ImageHeight ) {
					linesCount = ImageHeight ;
				}
				else {
					linesCount = 300 ;
				}
			}
			double step = 1d * ImageHeight / linesCount ;
			float[] values = null ;
			for ( int lineIdx = 0 ; lineIdx <= linesCount - 1 ; lineIdx ++ ) {
				int line = ( int ) Borland.Delphi.Units.System.TruncToInt64 ( lineIdx * step ) ;
				GetGridValues ( ref values , line , 0 , ImageWidth ) ;
				if ( FloatSamples != null ) {
					for ( int idx = 0 ; idx <= ImageWidth - 1 ; idx ++ ) {
						if ( FloatSamples [idx] != FNoDataValue ) {
							// Float samples at or beyond ±3.4e38 become the no-data value, which
							// is also stored in Params for later rows.
							if ( ( FloatSamples [idx] <= -3.4e+38 ) || ( FloatSamples [idx] >= 3.4e+38 ) ) {
								FNoDataValue = FloatSamples [idx] ;
								Params.Pixel.GridNoValue = FNoDataValue ;
							}
							else if ( FloatSamples [idx] < FMinZ ) {
								FMinZ = FloatSamples [idx] ;
							}
							else if ( FloatSamples [idx] > FMaxZ ) {
								FMaxZ = FloatSamples [idx] ;
							}
						}
					}
				}
				else if ( IsInt16Grid ) {
					for ( int idx = 0 ; idx <= ImageWidth - 1 ; idx ++ ) {
						// Int16 samples count only when they are above the no-data value.
						if ( Int16Samples [idx] > FNoDataValue ) {
							if ( Int16Samples [idx] < FMinZ ) {
								FMinZ = Int16Samples [idx] ;
							}
							else if ( Int16Samples [idx] > FMaxZ ) {
								FMaxZ = Int16Samples [idx] ;
							}
						}
					}
				}
				else {
					for ( int idx = 0 ; idx <= ImageWidth - 1 ; idx ++ ) {
						if ( Uint16Samples [idx] != FNoDataValue ) {
							if ( Uint16Samples [idx] < FMinZ ) {
								FMinZ = Uint16Samples [idx] ;
							}
							else if ( Uint16Samples [idx] > FMaxZ ) {
								FMaxZ = Uint16Samples [idx] ;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills _ar with the value at _pt and returns false for no-data, or when a non-native grid
		/// row has fewer values than _pt.X. Native grids read the cached row, refilling it when
		/// _pt.Y differs. Other grids use the base reader. 48-bit images return the three raw
		/// 16-bit samples of pixel _pt.X in reverse order, without byte swapping. Other images
		/// return true with _ar unchanged.
		/// </summary>
		protected internal override bool ContainsPoint ( [System.Runtime.InteropServices.In] Borland.Vcl.TPoint _pt, [System.Runtime.InteropServices.In] double[] _ar ) {
			bool result = true ;
			ushort[] samples = new ushort[3] ;
			float[] values = null ;
			// Native grids take the value from whichever sample cache GetGridValues filled.
			if ( IsNativeGridImage ) {
				values = new float [ System.Math.Max ( FCellWidth , 0 ) ] ;
				if ( CachedLineIndex != _pt.Y ) {
					GetGridValues ( ref values , _pt.Y , 0 , FCellWidth ) ;
				}
				if ( FloatSamples != null ) {
					_ar [0] = FloatSamples [_pt.X] ;
				}
				else if ( Int16Samples != null ) {
					_ar [0] = Int16Samples [_pt.X] ;
				}
				else {
					_ar [0] = Uint16Samples [_pt.X] ;
				}
				if ( _ar [0] == FNoDataValue ) {
					result = false ;
				}
				values = null ;
			}
			else {
				try {
					if ( FIsGridImage ) {
						values = new float [ System.Math.Max ( FCellWidth , 0 ) ] ;
						int read = base.GetGridValues ( ref values , _pt.Y , 0 , FCellWidth ) ;
						if ( read >= _pt.X ) {
							_ar [0] = values [_pt.X] ;
							if ( _ar [0] == FNoDataValue ) {
								result = false ;
							}
						}
						else {
							result = false ;
						}
						values = null ;
					}
					else if ( is48BitsPerPixel ) {
						int stripIndex = _pt.Y / RowsPerStrip ;
						int row = _pt.Y % RowsPerStrip ;
						// Pixel X starts 6 bytes per pixel into the row.
						long position = Strips [stripIndex].StripOffsets + ( uint ) ( realLineWidth * row + 6 * _pt.X ) ;
						fileStream.Position = position ;
						fileStream.Read ( ref samples [0] , 2 ) ;
						fileStream.Read ( ref samples [1] , 2 ) ;
						fileStream.Read ( ref samples [2] , 2 ) ;
						_ar [0] = samples [2] ;
						_ar [1] = samples [1] ;
						_ar [2] = samples [0] ;
					}
				}
				catch ( Exception ex ) {
					Borland.Delphi.Units.System.ExceptionObject = ex ;
					throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
				}
			}
			return result ;
		}

		/// <summary>
		/// Returns _count grid values of row _linenr from column _startIdx. Native grids read the
		/// row from the file into the matching sample cache, swap it for big-endian files, record
		/// the row and copy it to _buffer when that is not null. Other grid images go to
		/// getNativeLine48 or the base reader. Non-grid 48-bit images return three values per
		/// pixel. Any failure is rethrown as EGIS_Exception with the path.
		/// </summary>
		protected internal override int GetGridValues ( ref float[] _buffer, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _startIdx, [System.Runtime.InteropServices.In] int _count ) {
			int result = 0 ;
			ushort[] samples = null ;
			try {
				float[] buffer = _buffer ;
				int line = _linenr ;
				int start = _startIdx ;
				int count = _count ;
				if ( IsNativeGridImage ) {
					if ( CachedLineIndex != line ) {
						int column = start ;
						int firstTile ;
						int tilesCount ;
						int tileRow ;
						int tileBase ;
						// Tiles are located as in GetRawLine, but counted in samples.
						if ( IsTiled ) {
							firstTile = column / TileWidth ;
							int lastTile = ( column + count - 1 ) / TileWidth ;
							tilesCount = lastTile - firstTile + 1 ;
							tileRow = line % TileHeight ;
							tileBase = line / TileHeight ;
							tileBase = tileBase * TilesPerRow ;
							column = column % TileWidth ;
						}
						else {
							tileBase = 0 ;
							tileRow = 0 ;
							firstTile = 0 ;
							tilesCount = 1 ;
						}
						int byteOffset ;
						int tileBytes ;
						if ( FloatSamples != null ) {
							// The sample size is 4 bytes for floats and 2 otherwise, and column
							// and tile widths are turned into byte offsets.
							byteOffset = column << 2 ;
							tileBytes = TileWidth << 2 ;
						}
						else {
							byteOffset = column << 1 ;
							tileBytes = TileWidth << 1 ;
						}
						int filled = 0 ;
						for ( int tile = 0 ; tile <= tilesCount - 1 ; tile ++ ) {
							long position ;
							int toRead ;
							if ( IsTiled ) {
								int stripIndex = tileBase + firstTile + tile ;
								position = Strips [stripIndex].StripOffsets + tileBytes * tileRow + byteOffset ;
								// Only the first tile starts at a column offset.
								byteOffset = 0 ;
								if ( tile == tilesCount - 1 ) {
									// toRead counts samples here, not bytes.
									toRead = count - filled ;
								}
								else if ( tile == 0 ) {
									toRead = TileWidth - column ;
								}
								else {
									toRead = TileWidth ;
								}
							}
							else {
								// An untiled row is ImageWidth samples long inside its strip.
								int lineBytes ;
								if ( FloatSamples != null ) {
									lineBytes = ImageWidth << 2 ;
								}
								else {
									lineBytes = ImageWidth << 1 ;
								}
								toRead = count ;
								int stripIndex = line / RowsPerStrip ;
								tileRow = line % RowsPerStrip ;
								position = Strips [stripIndex].StripOffsets + ( uint ) ( lineBytes * tileRow ) + byteOffset ;
							}
							fileStream.Position = position ;
							if ( FloatSamples != null ) {
								for ( int idx = 0 ; idx <= toRead - 1 ; idx ++ ) {
									fileStream.Read ( ref FloatSamples [filled + idx] , 4 ) ;
								}
							}
							else if ( IsInt16Grid ) {
								for ( int idx = 0 ; idx <= toRead - 1 ; idx ++ ) {
									fileStream.Read ( ref Int16Samples [filled + idx] , 2 ) ;
								}
							}
							else {
								for ( int idx = 0 ; idx <= toRead - 1 ; idx ++ ) {
									fileStream.Read ( ref Uint16Samples [filled + idx] , 2 ) ;
								}
							}
							filled = filled + toRead ;
						}
						// Swapping happens once per cached row, before the values are copied out.
						if ( IsBigEndian ) {
							convertLineToLE () ;
						}
						// The cache is keyed by row alone, so a later call for the same row with
						// another start reuses these values.
						CachedLineIndex = line ;
					}
					if ( buffer != null ) {
						result = count ;
						if ( FloatSamples != null ) {
							for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
								buffer [idx] = FloatSamples [idx] ;
							}
						}
						else if ( IsInt16Grid ) {
							for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
								buffer [idx] = Int16Samples [idx] ;
							}
						}
						else {
							for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
								buffer [idx] = Uint16Samples [idx] ;
							}
						}
					}
				}
				else if ( buffer != null ) {
					// Non-native images are read only when a buffer is given.
					if ( FIsGridImage ) {
						if ( is48BitsPerPixel ) {
							result = getNativeLine48 ( ref buffer , line , start , count ) ;
						}
						else {
							result = base.GetGridValues ( ref buffer , line , start , count ) ;
						}
					}
					else if ( is48BitsPerPixel ) {
						result = count ;
						int stripIndex = line / RowsPerStrip ;
						int row = line % RowsPerStrip ;
						// The buffer must hold 3 × count values, because each pixel yields its
						// three 16-bit samples in stored order.
						samples = new ushort [ System.Math.Max ( count * 3 , 0 ) ] ;
						long stripOffset = Strips [stripIndex].StripOffsets ;
						long lineOffset = realLineWidth * row ;
						long startOffset = 6 * start ;
						long position = stripOffset + lineOffset + startOffset ;
						fileStream.Position = position ;
						for ( int idx = 0 ; idx <= 3 * count - 1 ; idx ++ ) {
							fileStream.Read ( ref samples [idx] , 2 ) ;
						}
						// The swapped values are written straight into the float buffer.
						if ( IsBigEndian ) {
							for ( int idx = 0 ; idx <= 3 * count - 1 ; idx ++ ) {
								ushort value = samples [idx] ;
								byte swap = ( byte ) ( value ^ ( value >> 8 ) ) ;
								buffer [idx] = ( value ^ ( swap ^ ( swap << 8 ) ) ) ;
							}
						}
						else {
							for ( int idx = 0 ; idx <= 3 * count - 1 ; idx ++ ) {
								buffer [idx] = samples [idx] ;
							}
						}
						samples = null ;
					}
				}
			}
			catch ( Exception ex ) {
				Borland.Delphi.Units.System.ExceptionObject = ex ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			return result ;
		}

		/// <summary>
		/// Reads one band of a 48-bit grid row as floats. The band is FGridBand − 1, or band 0 when
		/// FGridBand is below 1. Interleaved rows are read at 6 bytes per pixel and stepped by 3
		/// samples. Planar rows come from the band's own strip at 2 bytes per sample. Big-endian
		/// samples are swapped. Returns _count.
		/// </summary>
		protected internal int getNativeLine48 ( ref float[] _buffer, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _startIdx, [System.Runtime.InteropServices.In] int _count ) {
			int result ;
			ushort[] samples ;
			try {
				int count = _count ;
				int line = _linenr ;
				result = _count ;
				int start = _startIdx ;
				int band ;
				if ( FGridBand < 1 ) {
					band = 0 ;
				}
				else {
					band = FGridBand - 1 ;
				}
				int row = line % RowsPerStrip ;
				int stride ;
				int bandOffset ;
				DRAROVEL_FileTIFF_StripInfo64 strip ;
				if ( IsInterleaved ) {
					stride = 3 ;
					bandOffset = band ;
					int stripIndex = line / RowsPerStrip ;
					strip = Strips [stripIndex] ;
					samples = new ushort [ System.Math.Max ( 3 * _count , 0 ) ] ;
					int position = ( int ) ( strip.StripOffsets + ( long ) ( realLineWidth * row ) + 6 * start ) ;
					fileStream.Position = position ;
					for ( int idx = 0 ; idx <= 3 * _count - 1 ; idx ++ ) {
						fileStream.Read ( ref samples [idx] ) ;
					}
				}
				else {
					stride = 1 ;
					bandOffset = 0 ;
					// Each band owns ceil(ImageHeight / RowsPerStrip) strips, placed one band
					// after another.
					int stripIndex = band * ( ( ImageHeight + RowsPerStrip - 1 ) / RowsPerStrip ) + line / RowsPerStrip ;
					strip = Strips [stripIndex] ;
					int lineBytes = realLineWidth / 3 ;
					int position = ( int ) ( strip.StripOffsets + lineBytes * row + ( start << 1 ) ) ;
					samples = new ushort [ System.Math.Max ( count , 0 ) ] ;
					fileStream.Position = position ;
					for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
						fileStream.Read ( ref samples [idx] ) ;
					}
				}
				for ( int idx = 0 ; idx <= count - 1 ; idx ++ ) {
					if ( IsBigEndian ) {
						ushort value = samples [stride * idx + bandOffset] ;
						byte swap = ( byte ) ( value ^ ( value >> 8 ) ) ;
						_buffer [idx] = ( value ^ ( swap ^ ( swap << 8 ) ) ) ;
					}
					else {
						_buffer [idx] = samples [stride * idx + bandOffset] ;
					}
				}
			}
			catch ( Exception ex ) {
				Borland.Delphi.Units.System.ExceptionObject = ex ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			return result ;
		}

		///<inheritdoc/>
		protected internal override void doDestroy ( ) {
			// Frees the decoders and the stream before dropping the page tables and calling the
			// base class.
			Dormant () ;
			JpegTables = null ;
			PageOffsets = null ;
			PageScales = null ;
			PageNumbers = null ;
			base.doDestroy () ;
		}

		/// <summary>
		/// Creates an instance of a layer.
		/// </summary>
		public DRAROVEL_LayerTIFF ( ) {
			Bootstrap.RuntimeInitializer.Initialize () ;
			// Both values are used as divisors, so they start at 1, leaving samples unscaled and
			// rows unskipped.
			ValueDivisor = 1 ;
			DecimationFactor = 1 ;
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
		}

		static DRAROVEL_LayerTIFF ( ) {
			Bootstrap.RuntimeInitializer.Initialize () ;
			// Runs the unit-level class constructor before the class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( LorlaRel.NDK.Units.GisLayerTIFF ).TypeHandle ) ;
		}

		/// <summary>
		/// Opens the file and prepares decoders. For internal use only.
		/// </summary>
		public override void Alive ( ) {
			// Without a stream, non-lazy layers and header reading get a plain stream and no
			// decoders. In lazy mode, InitializeDecoders opens the stream itself and rebuilds
			// decoders only when the tile count or the page changed.
			if ( fileStream == null ) {
				if ( !IsLazyLoad || IsReadingHeader ) {
					fileStream = new DRAROVEL_FileStream ( Path , 0 ) ;
					return ;
				}
			}
			if ( IsLazyLoad ) {
				InitializeDecoders () ;
			}
		}

		/// <summary>
		/// Closes open files and releases decoders. For internal use only.
		/// </summary>
		public override void Dormant ( ) {
			// Releases the decoders in reverse order and then the file stream. Alive creates them
			// again.
			DRAROVEL_FileTIFFDecoder[] decoders = Decoders ;
			int count = decoders != null ? decoders.Length : 0 ;
			if ( count > 0 ) {
				for ( int idx = count - 1 ; idx >= 0 ; idx -- ) {
					object decoder = Decoders [idx] ;
					LorlaRel.NDK.Units.GisDefs.FreeObject ( ref decoder ) ;
					Decoders [idx] = decoder as DRAROVEL_FileTIFFDecoder ;
				}
				Decoders = null ;
			}
			object stream = fileStream ;
			LorlaRel.NDK.Units.GisDefs.FreeObject ( ref stream ) ;
			fileStream = stream as Borland.Vcl.TStream ;
			base.Dormant () ;
		}

		/// <summary>
		/// Reads a 16-bit value at the stream position, swapped for big-endian files.
		/// </summary>
		private static ushort ReadUInt16 ( [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer ) {
			ushort value = 0 ;
			_layer.fileStream.Read ( ref value , 2 ) ;
			if ( _layer.IsBigEndian ) {
				ushort raw = value ;
				byte swap = ( byte ) ( raw ^ ( raw >> 8 ) ) ;
				value = ( ushort ) ( raw ^ ( swap ^ ( swap << 8 ) ) ) ;
			}
			return value ;
		}

		/// <summary>
		/// Reads an 8-byte double in the file's byte order.
		/// </summary>
		private static double ReadDouble ( [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer ) {
			double value ;
			if ( _layer.IsBigEndian ) {
				value = _layer.readDoubleBE () ;
			}
			else {
				value = _layer.readDoubleLE () ;
			}
			return value ;
		}

		/// <summary>
		/// Reads as many bytes as keys.RawBytes holds into _target. readGeoTiff passes RawBytes
		/// itself as the target.
		/// </summary>
		private static void ReadBytes ( [System.Runtime.InteropServices.In] ref App.SignalSamples.SignalSamples2 _keys, [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer, ref byte[] _target ) {
			byte[] raw = _keys.RawBytes ;
			_layer.fileStream.Read ( ref _target , ( raw != null ? raw.Length : 0 ) ) ;
		}

		/// <summary>
		/// The last word of the current key entry is an index into the double parameters, so an
		/// entry whose fourth word is 2 yields Samples[2].
		/// </summary>
		private static double GetDoubleKey ( [System.Runtime.InteropServices.In] ref App.SignalSamples.SignalSamples2 _keys ) {
			return _keys.Samples [ ( int ) _keys.Indices [_keys.SampleCount + 3] ];
		}

		/// <summary>
		/// For short keys, the last word of the entry is the value itself.
		/// </summary>
		private static int GetShortKey ( [System.Runtime.InteropServices.In] ref App.SignalSamples.SignalSamples2 _keys ) {
			return ( int ) _keys.Indices [_keys.SampleCount + 3];
		}

		/// <summary>
		/// Takes a piece of Label starting at the entry's last word plus 1, with the count word
		/// minus 1 as its length. An entry with count 12 and offset 0 takes characters 1 to 11,
		/// leaving out the final one.
		/// </summary>
		private static string GetAsciiKey ( [System.Runtime.InteropServices.In] ref App.SignalSamples.SignalSamples2 _keys ) {
			return Borland.Delphi.Units.System.CopyStringPart ( _keys.Label , ( int ) _keys.Indices [_keys.SampleCount + 3] + 1 , ( int ) _keys.Indices [_keys.SampleCount + 2] - 1 );
		}

		/// <summary>
		/// Appends one name-and-value line to FFileInfoGeoTIFF, formatting the double with
		/// DotFloatToStr.
		/// </summary>
		private static void AppendDoubleInfo ( [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] double _value ) {
			_layer.FFileInfoGeoTIFF = _layer.FFileInfoGeoTIFF + Strings.ResourceStrings.ResolveString ( 390166 ) + _name + Strings.ResourceStrings.ResolveString ( 390174 ) + LorlaRel.NDK.Units.GisDefs.DotFloatToStr ( _value ) ;
		}

		private static void AppendIntInfo ( [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _value ) {
			_layer.FFileInfoGeoTIFF = _layer.FFileInfoGeoTIFF + Strings.ResourceStrings.ResolveString ( 390184 ) + _name + Strings.ResourceStrings.ResolveString ( 390192 ) + System.Convert.ToString ( _value ) ;
		}

		/// <summary>
		/// Replaces one substring and removes another in the value, then appends it as a
		/// name-and-value line.
		/// </summary>
		private static void AppendStringInfo ( [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _value ) {
			string text = Borland.Vcl.Units.SysUtils.StringReplace ( _value , Strings.ResourceStrings.ResolveString ( 390202 ) , Strings.ResourceStrings.ResolveString ( 390208 ) , Borland.Vcl.TReplaceFlags.rfReplaceAll ) ;
			text = Borland.Vcl.Units.SysUtils.StringReplace ( text , Strings.ResourceStrings.ResolveString ( 390214 ) , "" , Borland.Vcl.TReplaceFlags.rfReplaceAll ) ;
			_layer.FFileInfoGeoTIFF = _layer.FFileInfoGeoTIFF + Strings.ResourceStrings.ResolveString ( 390220 ) + _name + Strings.ResourceStrings.ResolveString ( 390228 ) + text ;
		}

		/// <summary>
		/// Appends a heading for _name and then each value behind a separator. A null array appends
		/// only the heading.
		/// </summary>
		private static void AppendArrayInfo ( [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] params double[] _ar ) {
			_layer.FFileInfoGeoTIFF = _layer.FFileInfoGeoTIFF + Strings.ResourceStrings.ResolveString ( 390238 ) + _name + Strings.ResourceStrings.ResolveString ( 390246 ) ;
			int last = ( _ar != null ? _ar.Length : 0 ) - 1 ;
			for ( int idx = 0 ; idx <= last ; idx ++ ) {
				_layer.FFileInfoGeoTIFF = _layer.FFileInfoGeoTIFF + Strings.ResourceStrings.ResolveString ( 390254 ) + LorlaRel.NDK.Units.GisDefs.DotFloatToStr ( _ar [idx] ) ;
			}
		}

		/// <summary>
		/// Returns _default when _value is NaN, so missing keys fall back to fixed values.
		/// </summary>
		private static double ValueOrDefault ( [System.Runtime.InteropServices.In] double _value, [System.Runtime.InteropServices.In] double _default ) {
			double result ;
			if ( Borland.Vcl.Units.Math.IsNan ( _value ) ) {
				result = _default ;
			}
			else {
				result = _value ;
			}
			return result ;
		}

		/// <summary>
		/// The default is applied before the conversion, so it is given in degrees too: NaN with
		/// default 173 gives about 3.0194 radians.
		/// </summary>
		private static double DegreesToRadians ( [System.Runtime.InteropServices.In] double _value, [System.Runtime.InteropServices.In] double _default ) {
			double degrees = ValueOrDefault ( _value , _default ) ;
			return degrees * 0.017453292519943295;
		}

		/// <summary>
		/// Builds a projected system from the projection keys when the file gives no usable code.
		/// Each case starts from that projection's default parameters and fills them from the
		/// parsed keys. MaxY always supplies the false easting and Scale the false northing. Angles
		/// pass through DegreesToRadians. Unknown selectors, and cases whose projection stays -1,
		/// return null.
		/// </summary>
		private static DRAROVEL_CSProjectedCoordinateSystem BuildProjectedCS ( [System.Runtime.InteropServices.In] ref App.SignalSamples.SignalSamples2 _keys, [System.Runtime.InteropServices.In] DRAROVEL_CSGeographicCoordinateSystem _geocs, [System.Runtime.InteropServices.In] DRAROVEL_CSUnits _units ) {
			DRAROVEL_CSProjParameters prms = default ( DRAROVEL_CSProjParameters ) ;
			string name = null ;
			int projection ;
			DRAROVEL_CSProjectedCoordinateSystem result = null ;
			// keys.Channel holds the value of key 3075 and selects the projection.
			switch ( _keys.Channel ) {
				case 1 :
					projection = 9807 ;
					name = Strings.ResourceStrings.ResolveString ( 390260 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 2 :
					projection = -1 ;
					name = Strings.ResourceStrings.ResolveString ( 390308 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 3 :
					projection = -1 ;
					name = Strings.ResourceStrings.ResolveString ( 390378 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.Azimuth = DegreesToRadians ( _keys.Alpha , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.Beta , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 4 :
					projection = -1 ;
					name = Strings.ResourceStrings.ResolveString ( 390418 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.Azimuth = DegreesToRadians ( _keys.Alpha , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.Beta , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 5 :
					projection = -1 ;
					name = Strings.ResourceStrings.ResolveString ( 390474 ) ;
					break ;
				case 6 :
					projection = -1 ;
					break ;
				case 7 :
					projection = 9804 ;
					name = Strings.ResourceStrings.ResolveString ( 390534 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( prms.FalseEasting , _keys.Gamma ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( prms.FalseNorthing , _keys.Scale ) ;
					break ;
				case 8 :
					projection = 9802 ;
					name = Strings.ResourceStrings.ResolveString ( 390560 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					// Delta and Epsilon take precedence over MinX and MinY when present.
					prms.CentralMeridian = DegreesToRadians ( ValueOrDefault ( _keys.Delta , _keys.MinX ) , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( ValueOrDefault ( _keys.Epsilon , _keys.MinY ) , 0 ) ;
					prms.StandardParallel_1 = DegreesToRadians ( _keys.Zeta , 0 ) ;
					prms.StandardParallel_2 = DegreesToRadians ( _keys.Eta , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 9 :
					projection = 9801 ;
					name = Strings.ResourceStrings.ResolveString ( 390608 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 10 :
					projection = 9820 ;
					name = Strings.ResourceStrings.ResolveString ( 390656 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.OriginX , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.OriginY , _keys.MinY ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( prms.LatitudeOfOrigin , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 11 :
					projection = 9822 ;
					name = Strings.ResourceStrings.ResolveString ( 390706 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , 0 ) ;
					prms.StandardParallel_1 = DegreesToRadians ( _keys.Zeta , 29.5 ) ;
					prms.StandardParallel_2 = DegreesToRadians ( _keys.Eta , 45.4 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 12 :
					projection = 810003 ;
					name = Strings.ResourceStrings.ResolveString ( 390746 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.LongitudeOfCenter = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfCenter = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 13 :
					projection = 810024 ;
					name = Strings.ResourceStrings.ResolveString ( 390796 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.StandardParallel_1 = DegreesToRadians ( _keys.Zeta , 20 ) ;
					prms.StandardParallel_2 = DegreesToRadians ( _keys.Eta , 60 ) ;
					prms.LongitudeOfCenter = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfCenter = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 14 :
					projection = 810057 ;
					name = Strings.ResourceStrings.ResolveString ( 390838 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.OriginX , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.OriginY , _keys.MinY ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( prms.LatitudeOfOrigin , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 15 :
					projection = 9810 ;
					name = Strings.ResourceStrings.ResolveString ( 390874 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.Theta , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , 0 ) ;
					prms.StandardParallel_1 = ValueOrDefault ( _keys.OriginY , _keys.MinY ) ;
					prms.StandardParallel_1 = DegreesToRadians ( prms.StandardParallel_1 , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 16 :
					projection = 9809 ;
					name = Strings.ResourceStrings.ResolveString ( 390920 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 17 :
					projection = 9823 ;
					name = Strings.ResourceStrings.ResolveString ( 390970 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 18 :
					projection = 9806 ;
					name = Strings.ResourceStrings.ResolveString ( 391010 ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 19 :
					projection = 810028 ;
					name = Strings.ResourceStrings.ResolveString ( 391048 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 20 :
					projection = 810034 ;
					name = Strings.ResourceStrings.ResolveString ( 391070 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.OriginX , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.OriginY , _keys.MinY ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( prms.LatitudeOfOrigin , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 21 :
					projection = 810058 ;
					name = Strings.ResourceStrings.ResolveString ( 391114 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.OriginX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.OriginY , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 22 :
					projection = 9818 ;
					name = Strings.ResourceStrings.ResolveString ( 391148 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 23 :
					projection = 810060 ;
					name = Strings.ResourceStrings.ResolveString ( 391176 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.OriginX , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 24 :
					projection = 810025 ;
					name = Strings.ResourceStrings.ResolveString ( 391202 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.OriginX , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 25 :
					projection = 810065 ;
					name = Strings.ResourceStrings.ResolveString ( 391232 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.OriginX , _keys.MinX ) ;
					prms.CentralMeridian = DegreesToRadians ( prms.CentralMeridian , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 26 :
					projection = 9811 ;
					name = Strings.ResourceStrings.ResolveString ( 391268 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					// Missing values fall back to fixed defaults here, given in degrees and in
					// linear units.
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 173 ) ;
					prms.LatitudeOfOrigin = DegreesToRadians ( _keys.MinY , -41 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 2510000 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 6023150 ) ;
					break ;
				case 27 :
					projection = 9809 ;
					name = Strings.ResourceStrings.ResolveString ( 391312 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = ValueOrDefault ( _keys.MinX , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.MinY , 0 ) ;
					prms.LatitudeOfOrigin = ValueOrDefault ( _keys.MinY , 0 ) ;
					prms.ScaleFactor = ValueOrDefault ( _keys.MaxX , 1 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				case 28 :
					projection = 810012 ;
					name = Strings.ResourceStrings.ResolveString ( 391382 ) ;
					prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().DefaultParams ( projection ) ;
					prms.CentralMeridian = DegreesToRadians ( _keys.MinX , 0 ) ;
					prms.StandardParallel_1 = DegreesToRadians ( _keys.Zeta , 0 ) ;
					prms.FalseEasting = ValueOrDefault ( _keys.MaxY , 0 ) ;
					prms.FalseNorthing = ValueOrDefault ( _keys.Scale , 0 ) ;
					break ;
				default :
					return result ;
			}
			// A citation from key 3073 longer than five characters becomes the name after two
			// substring replacements. Otherwise the projection name is joined with the geographic
			// system's WKT.
			if ( projection >= 0 ) {
				string citation = _keys.Units ;
				if ( ( citation != null ? citation.Length : 0 ) > 5 ) {
					name = Borland.Vcl.Units.SysUtils.StringReplace ( _keys.Units , Strings.ResourceStrings.ResolveString ( 391432 ) , Strings.ResourceStrings.ResolveString ( 391438 ) , Borland.Vcl.TReplaceFlags.rfReplaceAll ) ;
					name = Borland.Vcl.Units.SysUtils.StringReplace ( name , Strings.ResourceStrings.ResolveString ( 391444 ) , "" , Borland.Vcl.TReplaceFlags.rfReplaceAll ) ;
				}
				else {
					name = name + Strings.ResourceStrings.ResolveString ( 391450 ) + _geocs.WKT ;
				}
				result = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList ().Prepare ( -1 , name , _geocs.EPSG , _units.EPSG , projection , prms ) ;
			}
			return result ;
		}

		/// <summary>
		/// Copies pixels from Palette, stored as Pitch + ExtraSamplesCount bytes each, into _buffer
		/// at Columns as Pitch bytes each. The extra samples are dropped and the kept bytes
		/// reversed: with Pitch 3 and one extra sample, stored a b c d becomes c b a, and the
		/// source steps 4 bytes per pixel. For 48-bit layers each value is built from two bytes,
		/// swapped for big-endian files, divided by ValueDivisor and clamped to 255. Palette is
		/// cleared at the end.
		/// </summary>
		private static void UnpackExtraSamples ( [System.Runtime.InteropServices.In] ref byte[] _buffer, [System.Runtime.InteropServices.In] DRAROVEL_LayerTIFF _layer, [System.Runtime.InteropServices.In] ref App.Raster.RasterHeader _header ) {
			_header.Width = _header.Height / _header.Pitch ;
			_header.DataSize = 0 ;
			int pixelSize = _header.Pitch + _layer.ExtraSamplesCount ;
			_header.Tiles = _header.Palette ;
			_header.Mask = _buffer ;
			// Rows starts at the last byte of the first output pixel and Bands at the first stored
			// byte, so writing to Rows − idx reverses the byte order.
			_header.Rows = _header.Columns + _header.Pitch - 1 ;
			_header.Tiles = _header.Palette ;
			_header.Bands = 0 ;
			if ( _layer.is48BitsPerPixel ) {
				for ( int pixel = 1 ; pixel <= _header.Width ; pixel ++ ) {
					if ( _layer.IsBigEndian ) {
						for ( int idx = 0 ; idx <= _header.Pitch - 1 ; idx ++ ) {
							ushort value = ( ushort ) ( _header.Tiles [_header.Bands + ( idx << 1 )] + ( _header.Tiles [_header.Bands + ( idx << 1 ) + 1] << 8 ) ) ;
							byte swap = ( byte ) ( value ^ ( value >> 8 ) ) ;
							value = ( ushort ) Borland.Delphi.Units.System.TruncToInt64 ( ( ushort ) ( value ^ ( swap ^ ( swap << 8 ) ) ) / _layer.ValueDivisor ) ;
							if ( value >= 255 ) {
								_header.Mask [_header.Rows - idx] = 255 ;
							}
							else {
								_header.Mask [_header.Rows - idx] = ( byte ) value ;
							}
						}
					}
					else {
						for ( int idx = 0 ; idx <= _header.Pitch - 1 ; idx ++ ) {
							ushort value = ( ushort ) ( _header.Tiles [_header.Bands + ( idx << 1 )] + ( _header.Tiles [_header.Bands + ( idx << 1 ) + 1] << 8 ) ) ;
							value = ( ushort ) Borland.Delphi.Units.System.TruncToInt64 ( value / _layer.ValueDivisor ) ;
							if ( value >= 255 ) {
								_header.Mask [_header.Rows - idx] = 255 ;
							}
							else {
								_header.Mask [_header.Rows - idx] = ( byte ) value ;
							}
						}
					}
					_header.Rows = _header.Rows + _header.Pitch ;
					_header.Bands = _header.Bands + pixelSize ;
				}
			}
			else {
				for ( int pixel = 1 ; pixel <= _header.Width ; pixel ++ ) {
					for ( int idx = 0 ; idx <= _header.Pitch - 1 ; idx ++ ) {
						_header.Mask [_header.Rows - idx] = _header.Tiles [_header.Bands + idx] ;
					}
					_header.Rows = _header.Rows + _header.Pitch ;
					_header.Bands = _header.Bands + pixelSize ;
				}
				// With partial transparency, byte 3 of each stored pixel goes to AlphaSamples,
				// indexed from pixel 0.
				if ( _layer.isPartialTransparent ) {
					_header.Tiles = _header.Palette ;
					_header.Bands = 0 ;
					for ( int pixel = 0 ; pixel <= _header.Width - 1 ; pixel ++ ) {
						_layer.AlphaSamples [pixel] = _header.Tiles [_header.Bands + 3] ;
						_header.Bands = _header.Bands + pixelSize ;
					}
				}
			}
			_header.Palette = null ;
		}

		/// <summary>
		/// Factory for DRAROVEL_LayerTIFF. Its static constructor creates the shared Instance419,
		/// and each instance links FClassParent to the pixel-layer factory's instance.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TiffLayerClass : DRAROVEL_LayerPixel.PixelLayerFactory {
			public static DRAROVEL_LayerTIFF.TiffLayerClass Instance419 ;
			public TiffLayerClass ( ) {
				Bootstrap.RuntimeInitializer.Initialize () ;
				FInstanceTypeHandle = typeof ( DRAROVEL_LayerTIFF ).TypeHandle ;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
			}
			static TiffLayerClass ( ) {
				Bootstrap.RuntimeInitializer.Initialize () ;
				// The shared factory instance is created before the layer class's own static setup
				// is forced.
				Instance419 = new DRAROVEL_LayerTIFF.TiffLayerClass () ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( DRAROVEL_LayerTIFF ).TypeHandle ) ;
			}
			////<summary> Create instance of current class. </summary>
			////<returns>Instance of current class.</returns>
			public override object CreateInstance ( ) {
				// Each call returns a new layer. The constructor only sets defaults, and the file
				// is opened later by setUp.
				object op = new DRAROVEL_LayerTIFF () ;
				return op ;
			}
		}
	}
}
