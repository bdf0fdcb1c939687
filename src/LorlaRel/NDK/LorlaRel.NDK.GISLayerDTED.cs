/*
 * Reads elevation data from a file whose header starts with "UHL" and whose samples are stored
 * column by column, two bytes each, and exposes it as a single-band grid layer. setUp opens the
 * file and parses the header records into grid size, origin, cell size and extent. It then sizes
 * LineBuffer, scans the data for the elevation range and calls the base setup, so it must run
 * before any sample read. GetRawLine and GetGridValues map a screen line to a file row and gather
 * that row's sample from each column, skipping columns when the Scale set by setFileScale is below
 * 1. They cache the decoded row in LineBuffer, keyed by CachedLine and PreviousScale, then color
 * or copy it. ContainsPoint reads one sample straight from the file, and DtedHeader holds the
 * fixed-width header fields.
 */
using System ;
namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerDTED")]
	public class DRAROVEL_LayerDTED : DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Bytes from one column record to the next: 8 bytes before the samples, two per sample,
		/// and 4 after. For 1201 rows that is 8 + 2402 + 4 = 2414.
		/// </summary>
		internal int ColumnStride;
		/// <summary>
		/// Holds one decoded row, one entry per column read, for the line readers. Inside
		/// prepareMinMaxZ it holds a whole column. Its length is FBitWidth outside prepareMinMaxZ.
		/// </summary>
		internal short[] LineBuffer;
		/// <summary>
		/// The Scale that LineBuffer was last filled with, so a change of Scale forces a reread
		/// even for the same row.
		/// </summary>
		internal double PreviousScale;
		/// <summary>
		/// Ratio of columns read to columns in the file. setFileScale keeps it at most 1, and setUp
		/// starts it at 1.
		/// </summary>
		internal double Scale;
		/// <summary>
		/// File row currently decoded in LineBuffer. setUp sets it to -1 so the first line read
		/// always loads.
		/// </summary>
		internal int CachedLine;
		/// <summary>
		/// Decodes the first _length LineBuffer entries in place from the file's signed magnitude,
		/// high byte first, as ContainsPoint does, and a length of zero or less does nothing. Run it
		/// once per fresh read, since the file bytes are not kept. Example: file bytes 0x80, 0x05
		/// give -5, and 0xFF, 0xFF give the no-data -32767.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void convertLineToLE ( [System.Runtime.InteropServices.In] int _length )
		{
			int first ;
			int index ;
			int last ;
			first = 0 ;
			last = _length - 1 ;
			index = first ;
			if ( index <= last )
			{
				last ++ ;
				do
				{
					LineBuffer [ index ] = LorlaRel.NDK.Units.GisLayerPixel.SwapSmallInt ( LineBuffer [ index ] ) ;
					if ( LineBuffer [ index ] < 0 )
					{
						// Clears the sign bit and negates, turning the sign-and-magnitude value
						// into an ordinary two's-complement short.
						LineBuffer [ index ] = (short)( - ( LineBuffer [ index ] & 32767 ) ) ;
					}
					
					index ++ ;
				}
				while ( ! ( index == last ) ) ;
			}
			return ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override unsafe void setUp (  )
		{
			int index ;
			double seconds ;
			double cellWidth ;
			double cellHeight ;
			DtedHeaders.DtedHeader header ;
			header = new DtedHeaders.DtedHeader (  ) ;
			// InitArrays must run before ReadFrom, because the reads fill the header's existing
			// arrays.
			header.InitArrays (  ) ;
			Borland.Delphi.AnsiChar[] digits ;
			DRAROVEL_Extent extent ;
			FltLayerFormat.FltFileBuffers buffers ;
			buffers = new FltLayerFormat.FltFileBuffers (  ) ;
			buffers.Allocate (  ) ;
			// Three-character scratch buffer for the degree, minute and second fields of the
			// origin.
			digits = new Borland.Delphi.AnsiChar[3] ;
			// Matches what convertLineToLE produces for an all-ones sample, so no-data cells
			// compare equal to FNoDataValue.
			FNoDataValue = -32767f ;
			Params.Pixel.GridNoValue = FNoDataValue ;
			extent = LorlaRel.NDK.Units.GisDefs.GisExtent ( 0.0  , 0.0  , 0.0  , 0.0   ) ;
			try
			{
				scaleX = 0.0  ;
				scaleY = 0.0  ;
				FExtent = extent ;
				realBitCount = 24 ;
				colorsNo = 0 ;
				Scale = 1.0  ;
				PreviousScale = 1.0  ;
				bitmapInfo.bmiHeader.biSize = (uint)sizeof(Borland.Vcl.tagBITMAPINFOHEADER);
				bitmapInfo.bmiHeader.biWidth = 0 ;
				bitmapInfo.bmiHeader.biHeight = 0 ;
				bitmapInfo.bmiHeader.biPlanes = 1 ;
				bitmapInfo.bmiHeader.biBitCount = 24 ;
				bitmapInfo.bmiHeader.biCompression = 0 ;
				bitmapInfo.bmiHeader.biSizeImage = 0 ;
				bitmapInfo.bmiHeader.biXPelsPerMeter = 0 ;
				bitmapInfo.bmiHeader.biYPelsPerMeter = 0 ;
				bitmapInfo.bmiHeader.biClrUsed = 0 ;
				bitmapInfo.bmiHeader.biClrImportant = 0 ;
				intBitCount = 24 ;
				// The stream stays open in fileStream and serves every later sample read.
				fileStream = new Borland.Vcl.TFileStream ( Path , 0 ) ;
				header.ReadFrom ( fileStream ) ;
				// This record must start with "UHL" and the one read into buffers.Section01 (the DSI
				// record) with "DSI". Abort raises a silent exception, which the catch below turns
				// into a file-read error.
				if ( Borland.Delphi.Units.System.CompareStrings ( Borland.Delphi.Units.System.SubBytesToStringNull ( header.Signature , 0 , 3 ) , "UHL" ) != 0 )
				{
					Borland.Vcl.Units.SysUtils.Abort (  ) ;
				}
				
				buffers.ReadFrom ( fileStream ) ;
				if ( Borland.Delphi.Units.System.CompareStrings ( Borland.Delphi.Units.System.SubBytesToStringNull ( buffers.Section01 , 0 , 3 ) , "DSI" ) != 0 )
				{
					Borland.Vcl.Units.SysUtils.Abort (  ) ;
				}
				
				// Both counts are four digits of text: LongitudeCount gives the number of columns
				// and LatitudeCount the number of samples in each column.
				FBitWidth = (int)(Math.Round ( LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( header.LongitudeCount , 0 , 4 ) ) ) );
				FBitHeight = (int)(Math.Round ( LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( header.LatitudeCount , 0 , 4 ) ) ) );
				ColumnStride = 8 + ( FBitHeight << 1 ) + 4 ;
				// At 24 bits per pixel this is 3 bytes per column, the same as intLineWidth.
				realLineWidth = ( FBitWidth * realBitCount + 7 ) / 8 ;
				intLineWidth = FBitWidth * 3 ;
				{
					DRAROVEL_LayerDTED layer ;
					short[] oldBuffer ;
					int newLength ;
					int allocLength ;
					short[] newBuffer ;
					int copyLength ;
					double degrees ;
					double minutes ;
					Borland.Vcl.TValueSign sign ;
					layer = this ;
					// Resizes LineBuffer to FBitWidth and keeps any old entries that still fit; a
					// negative count gives an empty array.
					oldBuffer = LineBuffer ;
					newLength = FBitWidth ;
					allocLength = newLength ;
					if ( allocLength < 0 )
					{
						allocLength = 0 ;
					}
					
					newBuffer = new short[allocLength] ;
					if ( newLength > 0 && oldBuffer != null )
					{
						if ( (copyLength = oldBuffer . Length) > newLength )
						{
							copyLength = newLength ;
						}
						
						if ( copyLength > 0 )
						{
							Array.Copy ( oldBuffer , newBuffer , copyLength ) ;
						}
					}
					
					layer . LineBuffer = newBuffer ;
					CachedLine = -1 ;
					index = 0 ;
					// The origin is eight characters: three of degrees, two of minutes, two of
					// seconds, then a hemisphere letter. For "0753015E" this gives degrees 75,
					// minutes 30, seconds 15 and a positive sign.
					do
					{
						digits [ index ] = (Borland.Delphi.AnsiChar)header.OriginLongitude [ index ] ;
						index ++ ;
					}
					while ( ! ( index == 3 ) ) ;
					degrees = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( digits , 0 , 3 ) ) ;
					// 48 is ASCII '0', so minutes and seconds are parsed as the three characters
					// "0MM" and "0SS" in the same buffer.
					digits [ 0 ] = (Borland.Delphi.AnsiChar)48 ;
					index = 0 ;
					do
					{
						digits [ index + 1 ] = (Borland.Delphi.AnsiChar)header.OriginLongitude [ index + 3 ] ;
						index ++ ;
					}
					while ( ! ( index == 2 ) ) ;
					minutes = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( digits , 0 , 3 ) ) ;
					index = 0 ;
					do
					{
						digits [ index + 1 ] = (Borland.Delphi.AnsiChar)header.OriginLongitude [ index + 5 ] ;
						index ++ ;
					}
					while ( ! ( index == 2 ) ) ;
					seconds = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( digits , 0 , 3 ) ) ;
					// 87 is ASCII 'W'. West gives a negative sign, and any other letter counts as
					// positive.
					if ( header.OriginLongitude [ 7 ] == 87 )
					{
						sign = Borland.Vcl.TValueSign.MinValue ;
					}
					else
					{
						sign = Borland.Vcl.TValueSign.MaxValue ;
					}
					
					extent.XMin = LorlaRel.NDK.Units.GisDefs.GisEncodeLongitude ( degrees , minutes , seconds , sign ) ;
					index = 0 ;
					do
					{
						digits [ index ] = (Borland.Delphi.AnsiChar)header.OriginLatitude [ index ] ;
						index ++ ;
					}
					while ( ! ( index == 3 ) ) ;
					degrees = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( digits , 0 , 3 ) ) ;
					digits [ 0 ] = (Borland.Delphi.AnsiChar)48 ;
					index = 0 ;
					do
					{
						digits [ index + 1 ] = (Borland.Delphi.AnsiChar)header.OriginLatitude [ index + 3 ] ;
						index ++ ;
					}
					while ( ! ( index == 2 ) ) ;
					minutes = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( digits , 0 , 3 ) ) ;
					index = 0 ;
					do
					{
						digits [ index + 1 ] = (Borland.Delphi.AnsiChar)header.OriginLatitude [ index + 5 ] ;
						index ++ ;
					}
					while ( ! ( index == 2 ) ) ;
					seconds = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( digits , 0 , 3 ) ) ;
					// 83 is ASCII 'S', so southern origins are negative.
					if ( header.OriginLatitude [ 7 ] == 83 )
					{
						sign = Borland.Vcl.TValueSign.MinValue ;
					}
					else
					{
						sign = Borland.Vcl.TValueSign.MaxValue ;
					}
					
					extent.YMin = LorlaRel.NDK.Units.GisDefs.GisEncodeLatitude ( degrees , minutes , seconds , sign ) ;
				}
				
				// The intervals are in tenths of a second, so "0030" gives 3 seconds per cell.
				seconds = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( header.LongitudeInterval , 0 , 4 ) ) / 10.0  ;
				cellWidth = LorlaRel.NDK.Units.GisDefs.GisEncodeLongitude ( 0.0  , 0.0  , seconds ) ;
				seconds = LorlaRel.NDK.Units.GisDefs.DotStrToFloat ( Borland.Delphi.Units.System.SubBytesToStringNull ( header.LatitudeInterval , 0 , 4 ) ) / 10.0  ;
				cellHeight = LorlaRel.NDK.Units.GisDefs.GisEncodeLatitude ( 0.0  , 0.0  , seconds ) ;
				scaleX = cellWidth ;
				// scaleY is negative because raster rows run downward, and the YMax line below
				// undoes the sign. Example: 1201 rows at 3 seconds put YMax 3603 seconds above
				// YMin.
				scaleY = -cellHeight ;
				extent.XMax = extent.XMin + FBitWidth * scaleX ;
				extent.YMax = extent.YMin - FBitHeight * scaleY ;
				{
					double xMinRad ;
					double xMinDeg ;
					double yMinRad ;
					double yMinDeg ;
					double xMaxRad ;
					double xMaxDeg ;
					double yMaxRad ;
					double yMaxDeg ;
					// The GisEncode results are radians, and each corner is multiplied by 180/π to
					// store the extent in degrees.
					xMinRad = extent.XMin ;
					xMinDeg = xMinRad * 57.295779513082323  ;
					extent.XMin = xMinDeg ;
					yMinRad = extent.YMin ;
					yMinDeg = yMinRad * 57.295779513082323  ;
					extent.YMin = yMinDeg ;
					xMaxRad = extent.XMax ;
					xMaxDeg = xMaxRad * 57.295779513082323  ;
					extent.XMax = xMaxDeg ;
					yMaxRad = extent.YMax ;
					yMaxDeg = yMaxRad * 57.295779513082323  ;
					extent.YMax = yMaxDeg ;
				}
				
				setExtent ( extent ) ;
				// Section21 is the DSI horizontal datum code. Only these two datum codes set CS,
				// and any other value leaves it unchanged.
				if ( Borland.Delphi.Units.System.CompareStrings ( Borland.Delphi.Units.System.SubBytesToStringNull ( buffers.Section21 , 0 , 5 ) , "WGS84" ) == 0 )
				{
					// The datum field of the DSI record picks the coordinate system. Values other
					// than these two leave CS as it was.
					CS = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList (  ) . ByEPSG ( 4326 ) ;
				}
				else if ( Borland.Delphi.Units.System.CompareStrings ( Borland.Delphi.Units.System.SubBytesToStringNull ( buffers.Section21 , 0 , 5 ) , "WGS72" ) == 0 )
				{
					CS = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList (  ) . ByEPSG ( 4322 ) ;
				}
				
				{
					// Seeded inverted so that the first valid sample read replaces both bounds.
					FMaxZ = -32766f ;
					FMinZ = 32767f ;
					// A zoom of 1.0 makes prepareMinMaxZ scan every column instead of its default
					// cap of 200.
					prepareMinMaxZ ( 1.0  ) ;
					base.setUp (  ) ;
					if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists ( Path ) )
					{
						FAge = (DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge ( Path ) ;
					}
					
					DRAROVEL_LayerDTED layer ;
					string format ;
					object[] args ;
					layer = this ;
					format = "Center file size: {0}, {1}" ;
					args = new object[2] ;
					args [ 0 ] = FBitWidth ;
					args [ 1 ] = FBitHeight ;
					layer . FFileInfo = Borland.Vcl.Units.SysUtils.Format ( format , args ) ;
				}
				
			}
			catch ( Exception ex )
			{
				// Every failure, including the Abort calls for a bad signature, is rethrown as a
				// file-read EGIS_Exception naming Path, with the original exception kept in
				// ExceptionObject.
				object exceptionObject ;
				exceptionObject = ex ;
				Borland.Delphi.Units.System.ExceptionObject = exceptionObject ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			
		}
		
		/// <summary>
		/// Stores the ratio of _dwidth to _swidth as Scale and returns it. A zero _swidth, a zero
		/// ratio or a ratio above 1 gives 1, so columns can be skipped but never repeated. Example:
		/// 300 over 1201 gives about 0.25.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override double setFileScale ( [System.Runtime.InteropServices.In] double _dwidth , [System.Runtime.InteropServices.In] double _swidth )
		{
			double scale ;
			if ( _swidth != 0 )
			{
				scale = _dwidth / _swidth ;
			}
			else
			{
				scale = 1.0  ;
			}
			
			if ( scale > 1 || scale == 0 )
			{
				scale = 1.0  ;
			}
			
			Scale = scale ;
			return scale ;
		}
		
		/// <summary>
		/// Writes _bytes bytes of 24-bit color for screen line _linenr into _buffer from _offset,
		/// starting at pixel _start / 3 of the cached row, and returns _bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetRawLine ( ref byte[] _buffer , [System.Runtime.InteropServices.In] int _offset , [System.Runtime.InteropServices.In] int _linenr , [System.Runtime.InteropServices.In] int _start , [System.Runtime.InteropServices.In] int _bytes )
		{
			int position ;
			Borland.Vcl.TColor color ;
			int pixel ;
			int lastPixel ;
			int result ;
			try
			{
				int count ;
				int first ;
				int row ;
				int pixels ;
				pixels = _bytes / 3 ;
				row = (int)(FBitHeight - Math.Round ( _linenr / Scale ) - 1) ;
				if ( row < 0 )
				{
					row = 0 ;
				}
				
				result = _bytes ;
				first = _start / 3 ;
				// Rereads only when the row or the Scale differs from the cached one.
				if ( CachedLine != row || PreviousScale != Scale )
				{
					double step ;
					int column ;
					int lastColumn ;
					// Starting step at half of Scale spreads the kept columns evenly. With Scale
					// 0.5, step runs 0.75 (skip), 1.25 (read, back to 0.25), 0.75, 1.25, so every
					// second column is read. With Scale 1, every column is read.
					step = Scale / 2.0  ;
					// The row's sample in column 0 lies at 3428 + 8 + 2 * row, and adding
					// ColumnStride reaches the same row in the next column. Row 5 with a stride of
					// 2414 gives 3446, then 5860.
					position = ( row << 1 ) + 3428 + 8 ;
					count = 0 ;
					lastColumn = FBitWidth - 1 ;
					column = 0 ;
					if ( column <= lastColumn )
					{
						lastColumn ++ ;
						do
						{
							step += Scale ;
							if ( step >= 1 )
							{
								fileStream.Seek ( position , Borland.Vcl.TSeekOrigin.soBeginning ) ;
								fileStream.Read ( ref LineBuffer [ count ] , 2 ) ;
								step -- ;
								count ++ ;
							}
							
							position += ColumnStride ;
							column ++ ;
						}
						while ( ! ( column == lastColumn ) ) ;
					}
					
					CachedLine = row ;
					PreviousScale = Scale ;
					// Only the count entries just read are decoded; entries past count keep
					// earlier values.
					convertLineToLE ( count ) ;
				}
				
				position = 0 ;
				// The loop stops one pixel short, and the last pixel is written after it. A
				// one-pixel request therefore skips the loop.
				lastPixel = first + pixels - 2 ;
				pixel = first ;
				if ( pixel <= lastPixel )
				{
					lastPixel ++ ;
					do
					{
						// Each color goes into the buffer lowest byte first.
						color = GetColorRamp ( LineBuffer [ pixel ] ) ;
						_buffer [ _offset + position ] = (byte)(int)color ;
						_buffer [ _offset + position + 1 ] = (byte)( (int)color >> 8 ) ;
						_buffer [ _offset + position + 2 ] = (byte)( (int)color >> 16 ) ;
						position += 3 ;
						pixel ++ ;
					}
					while ( ! ( pixel == lastPixel ) ) ;
				}
				
				color = GetColorRamp ( LineBuffer [ first + pixels - 1 ] ) ;
				_buffer [ _offset + position ] = (byte)( (int)color & 255 ) ;
				color = (Borland.Vcl.TColor)( (int)color >> 8 ) ;
				_buffer [ _offset + position + 1 ] = (byte)( (int)color & 255 ) ;
				color = (Borland.Vcl.TColor)( (int)color >> 8 ) ;
				_buffer [ _offset + position + 2 ] = (byte)( (int)color & 255 ) ;
			}
			catch ( Exception ex )
			{
				object exceptionObject ;
				exceptionObject = ex ;
				Borland.Delphi.Units.System.ExceptionObject = exceptionObject ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			
			return result ;
		}
		
		/// <summary>
		/// Always returns true and puts the elevation at column _pt.X and row _pt.Y into _ar[0],
		/// with rows counted from the top as in GetRawLine. A no-data cell still returns true and
		/// gives -32767.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool ContainsPoint ( [System.Runtime.InteropServices.In] Borland.Vcl.TPoint _pt , [System.Runtime.InteropServices.In] double[] _ar )
		{
			short value ;
			bool negative ;
			int position ;
			bool result ;
			short raw = 0 ;
			try
			{
				result = true ;
				// Shift binds looser than subtraction, so this is (FBitHeight - Y - 1) * 2. With Y
				// 0, X 2, 1201 rows and a stride of 2414: 2400 + 3436 + 4828 = 10664.
				position = ( FBitHeight - _pt.Y - 1 << 1 ) + 3428 + 8 + _pt.X * ColumnStride ;
				fileStream.Seek ( position , Borland.Vcl.TSeekOrigin.soBeginning ) ;
				fileStream.Read ( ref raw , 2 ) ;
				// On a little-endian read the first file byte lands in the low byte of raw. Its
				// top bit is the sign and its other bits the high magnitude byte, and raw >> 8 is
				// the low magnitude byte. Example: bytes 0x01, 0x2C give raw 0x2C01 and value 300.
				if ( ( raw & 128 ) != 0 )
				{
					value = (short)( (short)( raw & 127 ) << 8 ) ;
					negative = true ;
				}
				else
				{
					value = (short)( (byte)raw << 8 ) ;
					negative = false ;
				}
				
				value |= (byte)( raw >> 8 ) ;
				if ( negative )
				{
					_ar [ 0 ] = - value ;
				}
				else
				{
					_ar [ 0 ] = value ;
				}
				
			}
			catch ( Exception ex )
			{
				object exceptionObject ;
				exceptionObject = ex ;
				Borland.Delphi.Units.System.ExceptionObject = exceptionObject ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			
			return result ;
		}
		
		/// <summary>
		/// Copies _count decoded samples of screen line _linenr, from index _startIdx of the cached
		/// row, into _buffer from index 0 and returns _count. Row loading and caching match
		/// GetRawLine, so below Scale 1 _startIdx counts columns read, not file columns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetGridValues ( ref float[] _buffer , [System.Runtime.InteropServices.In] int _linenr , [System.Runtime.InteropServices.In] int _startIdx , [System.Runtime.InteropServices.In] int _count )
		{
			int index ;
			int last ;
			double step ;
			int result ;
			try
			{
				int count ;
				int row ;
				row = (int)(FBitHeight - Math.Round ( _linenr / Scale ) - 1) ;
				if ( row < 0 )
				{
					row = 0 ;
				}
				
				if ( CachedLine != row || PreviousScale != Scale )
				{
					int position ;
					int column ;
					int lastColumn ;
					step = Scale / 2.0  ;
					position = ( row << 1 ) + 3428 + 8 ;
					count = 0 ;
					lastColumn = FBitWidth - 1 ;
					column = 0 ;
					if ( column <= lastColumn )
					{
						lastColumn ++ ;
						do
						{
							step += Scale ;
							if ( step >= 1 )
							{
								fileStream.Seek ( position , Borland.Vcl.TSeekOrigin.soBeginning ) ;
								fileStream.Read ( ref LineBuffer [ count ] , 2 ) ;
								step -- ;
								count ++ ;
							}
							
							position += ColumnStride ;
							column ++ ;
						}
						while ( ! ( column == lastColumn ) ) ;
					}
					
					CachedLine = row ;
					PreviousScale = Scale ;
					convertLineToLE ( count ) ;
				}
				
				last = _count - 1 ;
				index = 0 ;
				if ( index <= last )
				{
					last ++ ;
					do
					{
						// The short widens to float, and no-data samples arrive as -32767.
						_buffer [ index ] = LineBuffer [ index + _startIdx ] ;
						index ++ ;
					}
					while ( ! ( index == last ) ) ;
				}
				
				result = _count ;
			}
			catch ( Exception ex )
			{
				object exceptionObject ;
				exceptionObject = ex ;
				Borland.Delphi.Units.System.ExceptionObject = exceptionObject ;
				throw new EGIS_Exception ( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , Path , 0 ) ;
			}
			
			return result ;
		}
		
		/// <summary>
		/// Widens FMinZ and FMaxZ over whole columns. A _zoom in (0,1] picks round(FBitWidth *
		/// _zoom) columns, at least 1, and any other value, such as the default -1, picks all
		/// columns up to 200. With 1201 columns the default gives a ratio of about 0.167, roughly
		/// every sixth column.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void prepareMinMaxZ ( [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue ( - 1.0 ) ] double _zoom )
		{
			int index ;
			int lastIndex ;
			double step ;
			int column ;
			int lastColumn ;
			double ratio ;
			double columns ;
			// A column needs FBitHeight entries, so the row-sized buffer is grown first and cut
			// back to FBitWidth at the end.
			if ( FBitHeight > FBitWidth )
			{
				DRAROVEL_LayerDTED layer ;
				short[] oldBuffer ;
				int newLength ;
				int allocLength ;
				short[] newBuffer ;
				int copyLength ;
				layer = this ;
				oldBuffer = LineBuffer ;
				newLength = FBitHeight ;
				allocLength = newLength ;
				if ( allocLength < 0 )
				{
					allocLength = 0 ;
				}
				
				newBuffer = new short[allocLength] ;
				if ( newLength > 0 && oldBuffer != null )
				{
					if ( (copyLength = oldBuffer . Length) > newLength )
					{
						copyLength = newLength ;
					}
					
					if ( copyLength > 0 )
					{
						Array.Copy ( oldBuffer , newBuffer , copyLength ) ;
					}
				}
				
				layer . LineBuffer = newBuffer ;
			}
			
			if ( _zoom > 0 && _zoom <= 1 )
			{
				columns = Math.Round ( FBitWidth * _zoom ) ;
				if ( columns == 0 )
				{
					columns = 1.0  ;
				}
				
			}
			else if ( 200 > FBitWidth )
			{
				columns = FBitWidth ;
			}
			else
			{
				columns = 200.0  ;
			}
			
			ratio = columns / FBitWidth ;
			step = ratio / 2.0  ;
			lastColumn = FBitWidth - 1 ;
			column = 0 ;
			if ( column <= lastColumn )
			{
				lastColumn ++ ;
				do
				{
					step += ratio ;
					if ( step >= 1 )
					{
						step -- ;
						// Samples of one column are contiguous, so one seek to its first sample is
						// enough and each read moves on two bytes.
						fileStream.Seek ( column * ColumnStride + 3428 + 8 , Borland.Vcl.TSeekOrigin.soBeginning ) ;
						lastIndex = FBitHeight - 1 ;
						index = 0 ;
						if ( index <= lastIndex )
						{
							lastIndex ++ ;
							do
							{
								fileStream.Read ( ref LineBuffer [ index ] , 2 ) ;
								index ++ ;
							}
							while ( ! ( index == lastIndex ) ) ;
						}
						
						convertLineToLE ( FBitHeight ) ;
						lastIndex = FBitHeight - 1 ;
						index = 0 ;
						if ( index <= lastIndex )
						{
							lastIndex ++ ;
							do
							{
								// Only samples above FNoDataValue count, so no-data never sets the
								// minimum.
								if ( LineBuffer [ index ] > FNoDataValue )
								{
									if ( LineBuffer [ index ] < FMinZ )
									{
										FMinZ = LineBuffer [ index ] ;
									}
									
									if ( LineBuffer [ index ] > FMaxZ )
									{
										FMaxZ = LineBuffer [ index ] ;
									}
									
								}
								
								index ++ ;
							}
							while ( ! ( index == lastIndex ) ) ;
						}
						
					}
					
					column ++ ;
				}
				while ( ! ( column == lastColumn ) ) ;
			}
			
			// Restores the row-sized LineBuffer the line readers expect, dropping entries past
			// FBitWidth.
			if ( FBitHeight > FBitWidth )
			{
				DRAROVEL_LayerDTED layer ;
				short[] oldBuffer ;
				int newLength ;
				int allocLength ;
				short[] newBuffer ;
				int copyLength ;
				layer = this ;
				oldBuffer = LineBuffer ;
				newLength = FBitWidth ;
				allocLength = newLength ;
				if ( allocLength < 0 )
				{
					allocLength = 0 ;
				}
				
				newBuffer = new short[allocLength] ;
				if ( newLength > 0 && oldBuffer != null )
				{
					if ( (copyLength = oldBuffer . Length) > newLength )
					{
						copyLength = newLength ;
					}
					
					if ( copyLength > 0 )
					{
						Array.Copy ( oldBuffer , newBuffer , copyLength ) ;
					}
				}
				
				layer . LineBuffer = newBuffer ;
			}
			
			return ;
		}
		
		/// <summary>
		/// Runs the class constructor of the GisLayerDTED unit type before this type is first used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerDTED (  )
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof(  LorlaRel.NDK.Units.GisLayerDTED  ) .TypeHandle ) ;
		}
		
		/// <summary>
		/// Marks the layer as a persistent, native grid image with one band. All file work waits
		/// for setUp.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerDTED (  )
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
			FIsGridImage = true ;
			FIsNativeGridImage = true ;
			FBandsCount = 1 ;
		}
		
		/// <summary>
		/// Factory that creates DRAROVEL_LayerDTED layers. Its one shared instance, Instance387, is
		/// built by the static constructor and has Instance382 as its parent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class LayerDTEDClass : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			public static DRAROVEL_LayerDTED.LayerDTEDClass Instance387;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerDTEDClass (  ) : base (  )
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerDTED).TypeHandle ;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
			}
			
			/// <summary>
			/// Builds the shared instance and then makes sure the layer type's own static
			/// constructor has run.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerDTEDClass (  )
			{
				Instance387 = new LorlaRel.NDK.DRAROVEL_LayerDTED.LayerDTEDClass (  ) ;
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof(  DRAROVEL_LayerDTED  ) .TypeHandle ) ;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance (  )
			{
				object _result;
				object layer ;
				layer = new DRAROVEL_LayerDTED (  ) ;
				_result = layer ;
				return _result ;
			}
			
		}
		
	}

}
namespace DtedHeaders
{
	/// <summary>
	/// Fixed-width fields of the header record, read in file order by ReadFrom. The arrays stay
	/// null until InitArrays runs.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	internal struct DtedHeader
	{
		public byte[] Signature;
		public byte Version;
		public byte[] OriginLongitude;
		public byte[] OriginLatitude;
		public byte[] LongitudeInterval;
		public byte[] LatitudeInterval;
		public byte[] VerticalAccuracy;
		public byte[] SecurityCode;
		public byte[] UniqueReference;
		public byte[] LongitudeCount;
		public byte[] LatitudeCount;
		public byte MultipleAccuracy;
		public byte[] Reserved;
		/// <summary>
		/// Reads each field in order and returns the total bytes read, which is 80 when the stream
		/// holds the whole record. A short read is not flagged here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int ReadFrom ( Borland.Vcl.TStream _stream )
		{
			int _result;
			_result = _stream.Read ( ref Signature , 0 , 3 ) + _stream.Read ( ref Version , 1 ) + _stream.Read ( ref OriginLongitude , 0 , 8 ) + _stream.Read ( ref OriginLatitude , 0 , 8 ) + _stream.Read ( ref LongitudeInterval , 0 , 4 ) + _stream.Read ( ref LatitudeInterval , 0 , 4 ) + _stream.Read ( ref VerticalAccuracy , 0 , 4 ) + _stream.Read ( ref SecurityCode , 0 , 3 ) + _stream.Read ( ref UniqueReference , 0 , 12 ) + _stream.Read ( ref LongitudeCount , 0 , 4 ) + _stream.Read ( ref LatitudeCount , 0 , 4 ) + _stream.Read ( ref MultipleAccuracy , 1 ) + _stream.Read ( ref Reserved , 0 , 24 ) ;
			return _result ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InitArrays (  )
		{
			Signature = new byte[3] ;
			OriginLongitude = new byte[8] ;
			OriginLatitude = new byte[8] ;
			LongitudeInterval = new byte[4] ;
			LatitudeInterval = new byte[4] ;
			VerticalAccuracy = new byte[4] ;
			SecurityCode = new byte[3] ;
			UniqueReference = new byte[12] ;
			LongitudeCount = new byte[4] ;
			LatitudeCount = new byte[4] ;
			Reserved = new byte[24] ;
		}
		
		/// <summary>
		/// Copying the struct copies only array references, so call this on a copy to give it
		/// arrays of its own. Version and MultipleAccuracy are plain bytes and need no copy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CloneArrays (  )
		{
			Signature = (byte[])Signature . Clone (  ) ;
			OriginLongitude = (byte[])OriginLongitude . Clone (  ) ;
			OriginLatitude = (byte[])OriginLatitude . Clone (  ) ;
			LongitudeInterval = (byte[])LongitudeInterval . Clone (  ) ;
			LatitudeInterval = (byte[])LatitudeInterval . Clone (  ) ;
			VerticalAccuracy = (byte[])VerticalAccuracy . Clone (  ) ;
			SecurityCode = (byte[])SecurityCode . Clone (  ) ;
			UniqueReference = (byte[])UniqueReference . Clone (  ) ;
			LongitudeCount = (byte[])LongitudeCount . Clone (  ) ;
			LatitudeCount = (byte[])LatitudeCount . Clone (  ) ;
			Reserved = (byte[])Reserved . Clone (  ) ;
		}
		
		/// <summary>
		/// Runs the GisLayerDTED unit's class constructor before the struct is first used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DtedHeader (  )
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof(  LorlaRel.NDK.Units.GisLayerDTED  ) .TypeHandle ) ;
		}
		
	}

}
