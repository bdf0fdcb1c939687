using System;

namespace LorlaRel.NDK {
	/// <summary>
	/// Reading of one image file directory (page) of a TIFF file.
	/// </summary>
	public partial class DRAROVEL_LayerTIFF {
		/// <summary>
		/// Reads the directory of page _page (1-based, from PageOffsets) and sets the layer up
		/// for it: size, sample layout, compression, strips or tiles, palette, georeference
		/// (GeoTIFF tags, else a .tfw world file) and the decoders for compressed data. Outside
		/// the header pass (IsReadingHeader) the pixel layer base is set up for the page.
		/// </summary>
		internal void ReadPageInfo ( int _page ) {
			if ( fileStream == null ) {
				fileStream = new DRAROVEL_FileStream ( Path , 0 ) ;
			}
			if ( PageOffsets == null || PageOffsets.Length == 0 ) {
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT , Path , 0 ) ;
			}
			int page = Math.Max ( 1 , Math.Min ( _page , PageOffsets.Length ) ) ;
			readDirectory ( PageOffsets [page - 1] ) ;

			ImageWidth = ( int ) tagScalar ( 256 , 0 ) ;
			ImageHeight = ( int ) tagScalar ( 257 , 0 ) ;
			if ( ImageWidth <= 0 || ImageHeight <= 0 ) {
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT , Path , 0 ) ;
			}
			if ( FBitWidth == 0 ) {
				FBitWidth = ImageWidth ;
				FBitHeight = ImageHeight ;
			}
			FCellWidth = ImageWidth ;
			FCellHeight = ImageHeight ;

			int samples = ( int ) tagScalar ( 277 , 1 ) ;
			long[] bits = tagValues ( 258 ) ;
			int bitsPerSample = bits.Length > 0 ? ( int ) bits [0] : 1 ;
			int photometric = ( int ) tagScalar ( 262 , samples >= 3 ? 2 : 1 ) ;
			int sampleFormat = ( int ) tagScalar ( 339 , 1 ) ;
			FillOrder = ( ushort ) tagScalar ( 266 , 1 ) ;
			Orientation = ( short ) tagScalar ( 274 , 1 ) ;
			PlanarConfiguration = ( int ) tagScalar ( 284 , 1 ) ;
			IsInterleaved = PlanarConfiguration != 2 ;
			UsePredictor = tagScalar ( 317 , 1 ) == 2 ;
			if ( DecimationFactor <= 0 ) DecimationFactor = 1 ;
			if ( ValueDivisor == 0 ) ValueDivisor = 1 ;

			switch ( ( int ) tagScalar ( 259 , 1 ) ) {
				case 1 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeNone ; break ;
				case 2 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeCCITTHuffmanRLE ; break ;
				case 3 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeCCITTFaxGroup3 ; break ;
				case 4 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeCCITTFaxGroup4 ; break ;
				case 5 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeLZW ; break ;
				case 6 :
				case 7 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeJPEG ; break ;
				case 8 :
				case 32946 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypeZLIB ; break ;
				case 32773 : CompressionType = DRAROVEL_CompressionType.gisCompressionTypePackBits ; break ;
				default :
					throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT , Path , 0 ) ;
			}
			IsLazyLoad = CompressionType != DRAROVEL_CompressionType.gisCompressionTypeNone ;
			JpegComponentsCount = samples ;
			int jpegTables = FindTagIndex ( 347 ) ;
			if ( jpegTables >= 0 ) {
				JpegTables = new byte [ ( int ) Tags [jpegTables].Count ] ;
				fileStream.Position = ( long ) Tags [jpegTables].Value ;
				fileStream.Read ( ref JpegTables , JpegTables.Length ) ;
			}
			else {
				JpegTables = null ;
			}

			// Sample layout.
			ExtraSamplesCount = 0 ;
			HasAlphaChannel = false ;
			FIsGridImage = false ;
			FIsNativeGridImage = false ;
			IsColorRamp = false ;
			IsInt16Grid = false ;
			is48BitsPerPixel = false ;
			isGrayScaleImage = false ;
			FloatSamples = null ;
			Int16Samples = null ;
			Uint16Samples = null ;
			colorsNo = 0 ;
			if ( samples >= 3 && ( photometric == 2 || photometric == 6 ) ) {
				FBandsCount = 3 ;
				ExtraSamplesCount = samples - 3 ;
				long[] extra = tagValues ( 338 ) ;
				HasAlphaChannel = extra.Length > 0 && ( extra [0] == 1 || extra [0] == 2 ) ;
				if ( bitsPerSample == 16 ) {
					is48BitsPerPixel = true ;
					realBitCount = 48 ;
					ValueDivisor = 257 ;
				}
				else {
					realBitCount = 24 ;
				}
			}
			else if ( samples >= 1 && ( bitsPerSample == 16 || bitsPerSample == 32 ) ) {
				// One band of 16-bit integers or 32-bit floats: a native grid coloured by ramp.
				FBandsCount = 1 ;
				ExtraSamplesCount = samples - 1 ;
				FIsGridImage = true ;
				FIsNativeGridImage = true ;
				IsColorRamp = true ;
				MinMaxZPending = true ;
				CachedLineIndex = -1 ;
				if ( bitsPerSample == 32 ) {
					FloatSamples = new float [ImageWidth] ;
				}
				else if ( sampleFormat == 2 ) {
					IsInt16Grid = true ;
					Int16Samples = new short [ImageWidth] ;
				}
				else {
					Uint16Samples = new ushort [ImageWidth] ;
				}
				realBitCount = 24 ;
			}
			else {
				FBandsCount = 1 ;
				ExtraSamplesCount = Math.Max ( 0 , samples - 1 ) ;
				realBitCount = bitsPerSample == 1 || bitsPerSample == 4 ? bitsPerSample : 8 ;
				colorsNo = 1 << realBitCount ;
				int colorMap = FindTagIndex ( 320 ) ;
				if ( photometric == 3 && colorMap >= 0 ) {
					ReadColorMap ( ( int ) Tags [colorMap].Count , ( long ) Tags [colorMap].Value ) ;
				}
				else {
					// Grey levels; WhiteIsZero (0) runs from white to black.
					isGrayScaleImage = true ;
					for ( int idx = 0 ; idx < colorsNo ; idx ++ ) {
						int level = colorsNo > 1 ? idx * 255 / ( colorsNo - 1 ) : 0 ;
						if ( photometric == 0 ) level = 255 - level ;
						bitmapInfo.bmiColors [idx] = Interop.NativeMethods.MakeRgbQuad ( ( byte ) level , ( byte ) level , ( byte ) level ) ;
					}
				}
			}
			realLineWidth = ( ImageWidth * realBitCount + 7 ) / 8 ;
			if ( realBitCount == 1 || realBitCount == 4 || realBitCount == 8 || realBitCount == 48 ) {
				intBitCount = 24 ;
				intLineWidth = ImageWidth * 3 ;
			}
			else {
				intBitCount = realBitCount ;
				intLineWidth = realLineWidth ;
			}
			bitmapInfo.bmiHeader.biWidth = 0 ;
			bitmapInfo.bmiHeader.biHeight = 0 ;
			bitmapInfo.bmiHeader.biPlanes = 1 ;
			bitmapInfo.bmiHeader.biBitCount = ( ushort ) intBitCount ;
			bitmapInfo.bmiHeader.biCompression = 0 ;
			bitmapInfo.bmiHeader.biSizeImage = 0 ;
			bitmapInfo.bmiHeader.biClrUsed = ( uint ) colorsNo ;
			bitmapInfo.bmiHeader.biClrImportant = 0 ;

			// Strips or tiles.
			int offsetsTag = FindTagIndex ( 324 ) >= 0 ? 324 : 273 ;
			int countsTag = offsetsTag == 324 ? 325 : 279 ;
			IsTiled = offsetsTag == 324 ;
			long[] offsets = tagValues ( ( ushort ) offsetsTag ) ;
			long[] counts = tagValues ( ( ushort ) countsTag ) ;
			if ( offsets.Length == 0 ) {
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT , Path , 0 ) ;
			}
			Strips = new DRAROVEL_FileTIFF_StripInfo64 [offsets.Length] ;
			for ( int idx = 0 ; idx < offsets.Length ; idx ++ ) {
				Strips [idx].StripOffsets = offsets [idx] ;
				Strips [idx].StripByteCounts = idx < counts.Length ? counts [idx] : 0 ;
			}
			if ( IsTiled ) {
				TileWidth = ( int ) tagScalar ( 322 , ImageWidth ) ;
				TileHeight = ( int ) tagScalar ( 323 , ImageHeight ) ;
				TilesPerRow = ( ImageWidth + TileWidth - 1 ) / TileWidth ;
				TilesPerColumn = ( ImageHeight + TileHeight - 1 ) / TileHeight ;
				RowsPerStrip = TileHeight ;
				StripsPerPlane = TilesPerRow * TilesPerColumn ;
			}
			else {
				RowsPerStrip = ( int ) Math.Min ( tagScalar ( 278 , ImageHeight ) , ImageHeight ) ;
				if ( RowsPerStrip <= 0 ) RowsPerStrip = ImageHeight ;
				TileWidth = ImageWidth ;
				TileHeight = RowsPerStrip ;
				TilesPerRow = 1 ;
				TilesPerColumn = ( ImageHeight + RowsPerStrip - 1 ) / RowsPerStrip ;
				StripsPerPlane = TilesPerColumn ;
			}

			readGeoreference () ;
			if ( !IsReadingHeader ) {
				readGeoTiff () ;
			}
			if ( IsLazyLoad ) {
				Decoders = null ;
				InitializeDecoders () ;
			}
			if ( !IsReadingHeader ) {
				base.setUp () ;
			}
		}

		/// <summary>
		/// Pixel size and origin from ModelPixelScale (33550) with ModelTiepoint (33922), or from
		/// ModelTransformation (34264); without them from a .tfw world file. The extent covers
		/// the first page's pixel size.
		/// </summary>
		private void readGeoreference ( ) {
			double[] scale = tagDoubles ( 33550 ) ;
			double[] tie = tagDoubles ( 33922 ) ;
			double[] matrix = tagDoubles ( 34264 ) ;
			double originX , originY ;
			if ( scale.Length >= 2 && tie.Length >= 6 && scale [0] != 0 && scale [1] != 0 ) {
				scaleX = scale [0] ;
				scaleY = -scale [1] ;
				originX = tie [3] - tie [0] * scaleX ;
				originY = tie [4] - tie [1] * scaleY ;
			}
			else if ( matrix.Length >= 8 && matrix [0] != 0 && matrix [5] != 0 ) {
				scaleX = matrix [0] ;
				scaleY = matrix [5] ;
				originX = matrix [3] ;
				originY = matrix [7] ;
			}
			else {
				if ( !IsReadingHeader ) {
					setWorldFile ( ".tfw" ) ;
				}
				return ;
			}
			// The extent spans the full image (FBitWidth x FBitHeight), also for overview pages.
			DRAROVEL_Extent ext = default ( DRAROVEL_Extent ) ;
			ext.XMin = originX ;
			ext.YMax = originY ;
			ext.XMax = originX + FBitWidth * scaleX ;
			ext.YMin = originY + FBitHeight * scaleY ;
			if ( ext.YMin > ext.YMax ) {
				double t = ext.YMin ; ext.YMin = ext.YMax ; ext.YMax = t ;
			}
			Extent = ext ;
		}

		/// <summary>
		/// Reads the directory at _offset into Tags (TagCount entries). For a value stored in the
		/// entry itself, Value holds the file position of that field, so every tag's data is read
		/// at Tags[i].Value.
		/// </summary>
		private void readDirectory ( long _offset ) {
			fileStream.Position = _offset ;
			long entries = IsBigTiff ? ( long ) readU64 () : ReadUInt16 ( this ) ;
			if ( entries < 0 || entries > 65535 ) {
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT , Path , 0 ) ;
			}
			TagCount = ( ushort ) entries ;
			Tags = new DRAROVEL_FileTIFF_Tag64 [entries] ;
			int fieldSize = IsBigTiff ? 8 : 4 ;
			for ( int idx = 0 ; idx < entries ; idx ++ ) {
				long entryStart = fileStream.Position ;
				Tags [idx].Tag = ReadUInt16 ( this ) ;
				Tags [idx].VarType = ReadUInt16 ( this ) ;
				Tags [idx].Count = IsBigTiff ? readU64 () : readU32 () ;
				long fieldPos = fileStream.Position ;
				long size = ( long ) Tags [idx].Count * typeSize ( Tags [idx].VarType ) ;
				if ( size <= fieldSize ) {
					Tags [idx].Value = ( ulong ) fieldPos ;
				}
				else {
					Tags [idx].Value = IsBigTiff ? readU64 () : readU32 () ;
				}
				fileStream.Position = fieldPos + fieldSize ;
			}
		}

		private static int typeSize ( ushort _type ) {
			switch ( _type ) {
				case 3 : case 8 : return 2 ;
				case 4 : case 9 : case 11 : case 13 : return 4 ;
				case 5 : case 10 : case 12 : case 16 : case 17 : case 18 : return 8 ;
				default : return 1 ;
			}
		}

		/// <summary>Integer values of a tag (BYTE, SHORT, LONG or LONG8); none when absent.</summary>
		private long[] tagValues ( ushort _tag ) {
			int idx = FindTagIndex ( _tag ) ;
			if ( idx < 0 ) return new long[0] ;
			int count = ( int ) Math.Min ( Tags [idx].Count , 1000000 ) ;
			long[] result = new long [count] ;
			fileStream.Position = ( long ) Tags [idx].Value ;
			for ( int i = 0 ; i < count ; i ++ ) {
				switch ( Tags [idx].VarType ) {
					case 1 : case 6 : case 7 : { byte b = 0 ; fileStream.Read ( ref b , 1 ) ; result [i] = b ; break ; }
					case 3 : result [i] = ReadUInt16 ( this ) ; break ;
					case 8 : result [i] = ( short ) ReadUInt16 ( this ) ; break ;
					case 9 : result [i] = ( int ) readU32 () ; break ;
					case 16 : case 17 : case 18 : result [i] = ( long ) readU64 () ; break ;
					default : result [i] = readU32 () ; break ;
				}
			}
			return result ;
		}

		private long tagScalar ( ushort _tag , long _default ) {
			long[] values = tagValues ( _tag ) ;
			return values.Length > 0 ? values [0] : _default ;
		}

		/// <summary>DOUBLE values of a tag; none when absent or of another type.</summary>
		private double[] tagDoubles ( ushort _tag ) {
			int idx = FindTagIndex ( _tag ) ;
			if ( idx < 0 || Tags [idx].VarType != 12 ) return new double[0] ;
			int count = ( int ) Math.Min ( Tags [idx].Count , 1000000 ) ;
			double[] result = new double [count] ;
			fileStream.Position = ( long ) Tags [idx].Value ;
			for ( int i = 0 ; i < count ; i ++ ) {
				result [i] = ReadDouble ( this ) ;
			}
			return result ;
		}

		private uint readU32 ( ) {
			uint v = 0 ;
			fileStream.Read ( ref v , 4 ) ;
			return IsBigEndian ? LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt ( v ) : v ;
		}

		private ulong readU64 ( ) {
			long v = 0 ;
			fileStream.Read ( ref v , 8 ) ;
			ulong u = ( ulong ) v ;
			if ( IsBigEndian ) {
				ulong r = 0 ;
				for ( int i = 0 ; i < 8 ; i ++ ) {
					r = ( r << 8 ) | ( u & 0xFF ) ;
					u >>= 8 ;
				}
				u = r ;
			}
			return u ;
		}
	}
}
