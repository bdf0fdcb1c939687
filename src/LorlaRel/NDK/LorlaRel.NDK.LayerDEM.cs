using System;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using App.FileEntries;

namespace LorlaRel.NDK
{
	
public partial class DRAROVEL_LayerDEM : DRAROVEL_LayerPixel
	{
		#region Private
		internal int LastFieldText;
		internal int LastFieldBlank;
		internal double ValueMultiplier;
		internal int LastRowIndex;
		internal float[][] GridData2; /* HeightBuffer */
		internal string CellsRemaining;
		internal float[] RowBuffer;
		internal int CornerX;
		internal int HeightUnitsCode;
		internal int ValueOffset;
		internal int GroundUnitsCode;
		internal int UnitsEpsg;
		internal int DatumCode;
		internal int ProjectionType;
		internal int UtmZone;
		internal bool HasDatumCode;
		
		/// <summary>
		/// Defines projection/CS.
		/// </summary>
		protected internal void setProjection() {
			DRAROVEL_CSGeographicCoordinateSystem gcs;
			DRAROVEL_CSUnits units ;
			string name ;
			int epsg ;
			epsg = 4267;
			// Without a datum code, or with a code outside 1–6, the datum stays at 4267.
			if (HasDatumCode) switch ( DatumCode ) {
				case 1: epsg = 4267; break ;
				case 2: epsg = 4322; break ;
				case 3: epsg = 4326; break ;
				case 4: epsg = 4269; break ;
				case 5: epsg = 4135; break ;
				case 6: epsg = 4139; break ;
			}
			gcs = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG( epsg ) ;
			if ( ProjectionType == 1 ) {
				units = GisCsBase.CSUnitsList().ByEPSG( UnitsEpsg ) ;
				// A negative zone takes a different name format.
				if ( UtmZone >= 0 )
					name = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 377016 ), new object[] { UtmZone, units.WKT } ) ;
				else
					name = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 377050 ), new object[] { UtmZone, units.WKT } ) ;
				CS = GisCsSystems.CSProjectedCoordinateSystemList().Prepare(
					-1,
					name,
					gcs.EPSG,
					UnitsEpsg,
					GisCsProjections.CSProjList().ByEPSG(9807).EPSG,
					GisCsSystems.CSProjectedCoordinateSystemList().DefaultParamsForUTM( UtmZone ) );
			}
			else {
				units = GisCsBase.CSUnitsList().ByEPSG( UnitsEpsg ) ;
				name = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 377084 ), new object[] { gcs.WKT, units.WKT } ) ;
				CS = GisCsSystems.CSGeographicCoordinateSystemList().Prepare (
					-1,
					name,
					gcs.Datum.EPSG,
					gcs.PrimeMeridian.EPSG,
					UnitsEpsg
					) ;
			}
		}
		
		/// <summary>
		/// Reads the fixed-width header (type A record, the first 1024 bytes) of a USGS DEM:
		/// reference system and zone, ground and elevation units, the corner coordinates, the
		/// elevation range, the resolution, the number of profiles and the horizontal datum.
		/// Sets the raster size, the cell size (scaleX, negative scaleY), the extent from the
		/// south-west corner, the elevation multiplier and the Z range.
		/// </summary>
		protected internal void setHdrInfo() {
			byte[] raw = new byte[1024];
			fileStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);
			int count = fileStream.Read(ref raw, 1024);
			if (count < 864)
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
			char[] chars = new char[count];
			for (int i = 0; i < count; i++)
				chars[i] = (char)raw[i];
			string hdr = new string(chars);

			ProjectionType = headerInt(hdr, 157, 6);
			UtmZone = headerInt(hdr, 163, 6);
			GroundUnitsCode = headerInt(hdr, 529, 6);
			HeightUnitsCode = headerInt(hdr, 535, 6);

			double minX = double.MaxValue, minY = double.MaxValue;
			double maxX = double.MinValue, maxY = double.MinValue;
			for (int corner = 0; corner < 4; corner++) {
				double x = headerFloat(hdr, 547 + corner * 48, 24);
				double y = headerFloat(hdr, 571 + corner * 48, 24);
				minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
				minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
			}
			FMinZ = (float)headerFloat(hdr, 739, 24);
			FMaxZ = (float)headerFloat(hdr, 763, 24);

			double resX = headerFloat(hdr, 817, 12);
			double resY = headerFloat(hdr, 829, 12);
			double resZ = headerFloat(hdr, 841, 12);
			if (resX <= 0) resX = 1;
			if (resY <= 0) resY = 1;
			ValueMultiplier = resZ > 0 ? resZ : 1;

			// The second count of the rows/columns pair is the number of profiles (columns);
			// the rows follow from the northing range and the resolution.
			FBitWidth = headerInt(hdr, 859, 6);
			if (FBitWidth <= 0)
				FBitWidth = (int)Math.Round((maxX - minX) / resX) + 1;
			FBitHeight = (int)Math.Round((maxY - minY) / resY) + 1;

			HasDatumCode = count >= 892 && hdr.Substring(890, 2).Trim().Length > 0;
			DatumCode = HasDatumCode ? headerInt(hdr, 891, 2) : 0;

			scaleX = resX;
			scaleY = -resY;
			FExtent = GisDefs.GisExtent(minX, minY, minX + FBitWidth * resX, minY + FBitHeight * resY);
		}

		/// <summary>Integer field at 1-based column _pos of width _len; blank gives 0.</summary>
		private static int headerInt(string _hdr, int _pos, int _len) {
			if (_pos - 1 + _len > _hdr.Length) return 0;
			string t = _hdr.Substring(_pos - 1, _len).Trim();
			int v;
			return int.TryParse(t, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : 0;
		}

		/// <summary>
		/// Real field at 1-based column _pos of width _len, Fortran style allowed ("0.1D+04");
		/// blank gives 0.
		/// </summary>
		private static double headerFloat(string _hdr, int _pos, int _len) {
			if (_pos - 1 + _len > _hdr.Length) return 0;
			string t = _hdr.Substring(_pos - 1, _len).Trim().Replace('D', 'E').Replace('d', 'E');
			double v;
			return double.TryParse(t, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : 0;
		}

		/// <summary>
		/// Calculate basemap extent.
		/// </summary>
		protected internal override unsafe void setUp() {
		DRAROVEL_Extent oExt ;
	
		try{
			oExt = GisDefs.GisExtent(
								0,
								0,
								0,
								0
								) ;
			{
				string ext = GisDefs.GetFileExt (Path) ;
				string extUpper = string.IsNullOrEmpty(ext) ? "" : ext.ToUpper() ;
				// The extension is upper-cased first, and a missing extension compares as an empty
				// string.
				if ( Borland.Delphi.Units.System.CompareStrings( extUpper, Strings.ResourceStrings.ResolveString( 377098 ) ) == 0 ) {
					CellsRemaining = Path ;
				}
				// The header is read only when CellsRemaining names an existing file; otherwise
				// the extent stays zero.
				if  (  GisDefs.SafeFileExists ( CellsRemaining )  )  {
					try {
						fileStream = new Borland.Vcl.TFileStream( Path, 0 ); 
						setHdrInfo () ;
					}
					catch ( Exception )  {
						throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, Path, 0) ;
					}
					
				}
				else {
					Extent = oExt ;
				}
				realBitCount = 24 ;
				colorsNo = 0 ;
				bitmapInfo.bmiHeader.biSize = (uint)sizeof(Borland.Vcl.tagBITMAPINFOHEADER) ;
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
				FNoDataValue = -32767 ;
				Params.Pixel.GridNoValue = FNoDataValue ;
				// Rows are rounded up to whole bytes, so a width of 100 at 24 bits gives 300.
				realLineWidth = ( FBitWidth * realBitCount + 7 ) / 8 ;
				intLineWidth = ( FBitWidth * 3 ) ;
				// Clamping at 0 keeps a negative height from throwing.
				Array.Resize( ref RowBuffer, Math.Max( FBitHeight, 0 ) ) ;
				CornerX = -1 ;
				prepareImage();
				oExt = Extent ;
				// Unknown ground unit codes fall back to 9001.
				switch ( GroundUnitsCode ) {
					case 0: UnitsEpsg = 9101 ; break ;
					case 1: UnitsEpsg = 9002 ; break ;
					case 2: UnitsEpsg = 9001 ; break ;
					case 3: UnitsEpsg = 9104 ; break ;
					default: UnitsEpsg = 9001 ; break ;
				}
				// Height units use the same code mapping, stored in ValueOffset.
				switch ( HeightUnitsCode ) {
					case 0: ValueOffset= 9101 ; break ;
					case 1: ValueOffset= 9002 ; break ;
					case 2: ValueOffset= 9001 ; break ;
					case 3: ValueOffset= 9104 ; break ;
					default: ValueOffset= 9001 ; break ;
				}
				// setting CS
				setProjection() ;
				// setting extent must be after CS established
				setExtent(oExt) ;
				// grid should allows for transparency
				redTransp[ 0 ] = true ;
				// Index 0 is transparent in all three channels.
				greenTransp[ 0 ] = true ;
				blueTransp[ 0 ] = true ;
				base.setUp() ;
				if ( GisDefs.SafeFileExists ( Path) )  FAge = (DateTime)GisDefs.GisFileAge (Path ) ; 
				FFileInfo = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 377110 ), new object[] { FBitWidth,
					FBitHeight } );
			}
		}
		catch ( Exception )  {
			// Any failure is reported as a file-read error for Path, and the cause is dropped.
			throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, Path, 0) ;
		}
		
	}
		

		/// <summary>
		/// Read grid.
		/// </summary>
		protected internal void prepareImage() {
		PackedRecord p = default(PackedRecord);
		int IY ;
		float rVal ;
		bool bRN ;
		int il ;
		int IYStart ;
		int pixelCnt;		
		int whileCnt;

		try {
			Array.Resize( ref GridData2, Math.Max( FBitHeight, 0 ) ) ;
			for ( int f = 0; f < FBitHeight; f++ )
				Array.Resize( ref GridData2[ f ], Math.Max( FBitWidth, 0 ) ) ;
			p.Payload = new byte[(1024)];
			// Data follows a fixed 894-byte header, and Size tracks the bytes not yet read.
			fileStream.Seek (894, Borland.Vcl.TSeekOrigin.soBeginning);
			p.Right = 0;
			p.Size = fileStream.Size - 894;
			p.IsCompressed = true;
			for ( int IX = 0; IX < FBitWidth; IX++ ) {
				if ( p.Size >= 1024 )
					p.Version = 1024;
				else
					p.Version = (int )(p.Size);
				pixelCnt = p.Version;
				
				fileStream.Read( ref p.Payload, p.Version );
				FindFirstLine( ref p );
				
				// No record start was found. Columns not yet read keep the default 0 of the new
				// arrays.
				if (p.Version == 0)
					break;
				// FindFirstLine skipped bytes before the record start, so step back over the bytes
				// it kept and read again; the buffer then begins at the record start.
				if (p.Version < pixelCnt) {
				  fileStream.Seek (-p.Version, Borland.Vcl.TSeekOrigin.soCurrent);
					if (p.Size >= 1024)
						p.Version = 1024;
					else
						p.Version = (int )(p.Size);
					fileStream.Read( ref p.Payload, p.Version );
				}
				p.Size -= p.Version ;
				bRN = false;
				// A record whose second field is below the previous column's ends the read; the
				// first record's must be at least 1.
				if  (  !ReadRecordHeader ( ref p)  )  break ;
				// IYStart is how many rows from the bottom lie below the profile's first value,
				// whatever the sign of scaleY. With Tolerance 1030, YMin 1000 and scaleY 10 it is
				// 3, so three bottom cells get no data.
				IYStart = (int)(Math.Round(Math.Abs((p.Tolerance - FExtent.YMin)/(-1*scaleY))));
				if (IYStart >  FBitHeight)
					IYStart = FBitHeight;
				// Elevations start at byte 144, right after the header fields read by
				// ReadRecordHeader, and are 6 characters each.
				il =  144 ;
				// Rows are filled from the bottom index upwards.
				IY = FBitHeight - 1;
				if (IYStart > 0 )
					for ( int f = 0, Lb = IYStart - 1; f <= Lb; f++ ) {
						GridData2[IY][IX] = FNoDataValue;
						IY--;
					}
				for ( int f = IYStart, Lb = FBitHeight - 1; f <= Lb; f++ ) {
					ReadField(ref p, il, 6);
					il += 6 ;
					// An all-blank field ends the column.
					if ( p.IsValid )  break ;
					rVal = (float )(GisDefs.DotStrToFloat (p.Path));
					// Bottom counts the values still expected in this profile.
					if ( p.Bottom > 0 ) {
						// Values are scaled and offset: 120 with multiplier 0.5 and Precision 100
						// gives 160. The no-data marker is stored unscaled.
						if ( rVal != FNoDataValue )
							GridData2[ IY][ IX] = (float )(rVal * ValueMultiplier + p.Precision) ;
						else
							GridData2[ IY][ IX] = rVal ;
						p.Bottom-- ;
					}
					IY = IY - 1 ;
					if (il + 6 > p.Version) {
						if (p.Bottom > 0) {
							whileCnt = 0;
							// Count the bytes left after il that are not CR or LF. If a line break
							// was among them, those bytes go back to Size and the stream rewinds
							// over them, so the refill starts with them.
							for ( int k = 0, Lk = p.Version - il - 1; k <= Lk; k++ ) {
								if (p.Payload[il + k] != 13 && p.Payload[il + k] != 10) {
									whileCnt++;
								}
								else {
									bRN = true;
								}
							}
							if (bRN)
								p.Size += whileCnt;
							if (p.Size >= 1024)
								p.Version = 1024;
							else
								p.Version = (int )(p.Size);
							p.Size -= p.Version;
							if (bRN)
								fileStream.Seek (-whileCnt, Borland.Vcl.TSeekOrigin.soCurrent);
							fileStream.Read( ref p.Payload, p.Version );
							il = 0;
						}
						else
							break;
					}
				}
				// After a line break, rewind over the unused buffer tail and give it back to Size,
				// so the next column reads on from the last field used.
				if (bRN) {
				  fileStream.Seek (il - p.Version, Borland.Vcl.TSeekOrigin.soCurrent);
					p.Size += p.Version - il;
				}
				// Keep this column's second header field for the ordering check on the next
				// record.
				p.Right = p.Top;
				// Cells above the last row reached are marked as no data.
				for ( int f = IY, Lb = 0; f >= Lb; f-- ) {
					GridData2[ f][ IX] = FNoDataValue ;
				}
			}
		}
		finally {
			// The read buffer is released even when reading fails.
			p.Payload = null;
		}
		}
		
		/// <summary>
		/// Draw grid pixel lane.
		/// </summary>
/// <param name="_buffer">
		/// buffer to be filled
		/// </param><param name="_offset">
		/// buffer offset
		/// </param><param name="_linenr">
		/// lane number to be retrieved
		/// </param><param name="_start">
		/// lane start position to be retrieved
		/// </param><param name="_bytes">
		/// lane length to be retrieved
		/// </param>
		protected internal override int GetRawLine(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes) {
		Borland.Vcl.TColor color ;
		int IX, L, l3, i1;
		
		try {
			// Three bytes per pixel. With _bytes 300 and _start 30, pixels 10 to 109 are written.
			L = _bytes/3 ;
			i1 = _linenr;
			l3 = _start/3 ;
			IX = 0 ;
			int Wn0 = l3 + L - 2, f = l3 ;
			// Every pixel but the last; the last one is written after the loop.
			while (f <= Wn0)
			{
				if ( GridData2[ i1][ f] == FNoDataValue )
				{
					color  = colorNoData ;
					_buffer[ _offset + IX] = (byte )( (int)color ) ;
					_buffer[ _offset + IX + 1] = (byte )( (int)color >> 8 ) ;
					_buffer[ _offset + IX + 2] = (byte )( (int)color >> 16 ) ;
					makeTransparent = true ;
				}
				else {
					color = GetColorRamp ( GridData2[ i1][ f] ) ;
					_buffer[ _offset + IX] = (byte )( (int)color ) ;
					_buffer[ _offset + IX + 1] = (byte )( (int)color >> 8 ) ;
					_buffer[ _offset + IX + 2] = (byte )( (int)color >> 16 ) ;
				}
				IX = IX + 3 ;
				f++;
			}
			if (  GridData2[ i1][ l3 + L - 1] == FNoDataValue  )  {
				makeTransparent = true ;
				color  = colorNoData ;
			}
			else
				color = GetColorRamp ( GridData2[ i1][ l3 + L - 1] ) ;
			// Colour bytes go out low byte first.
			_buffer[ _offset + IX] = (byte )( (int)color & 255 ) ;
			color  = (Borland.Vcl.TColor) ( (int)color >> 8 ) ;
			_buffer[ _offset + IX + 1] = (byte )( (int)color & 255) ;
			color = (Borland.Vcl.TColor) ( (int)color >> 8 ) ;
			_buffer[ _offset + IX + 2] = (byte )( (int)color & 255 ) ;
	
		}
		catch ( Exception )  {
			throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, Path, 0) ;
		}
		
		return _bytes ;
	}

		/// <summary>
		/// Get elevation value for given pixel.
		/// </summary>
		/// <param name="_pt">pixel coordinates</param>
		/// <param name="_ar">values acquired from pixel</param>
		/// <returns>true if not NoData, false if data is NoData.</returns>
		protected internal override bool ContainsPoint ( Borland.Vcl.TPoint _pt, double[] _ar ) {
		bool bRN ;

		try {
			bRN = true ;
			// _pt.Y is the row and _pt.X the column, and _ar needs at least one element. An index
			// out of range ends up as a file-read error.
			_ar[ 0] = ( GridData2[ _pt.Y][ _pt.X] ) ;
			if ( _ar[ 0] == FNoDataValue )
				bRN = false ;
		}
		catch ( Exception )  {
			throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, Path, 0) ;
		}
		
		return bRN ;
	}

		/// <summary>
		/// Draw grid spot lane.
		/// </summary>
		/// <param name="_buffer">
		/// buffer to be filled
		/// </param><param name="_linenr">
		/// lane number to be retrieved
		/// </param><param name="_startIdx">
		/// lane start spot to be retrieved
		/// </param><param name="_count">
		/// lane length to be retrieved
		/// </param>
		protected internal override int GetGridValues(ref float[] _buffer, int _linenr, int _startIdx, int _count) {
		int i, Wn, i32 ;

		try {
			i32 = 0 ;
			// Rows outside the grid leave _buffer untouched.
			if ( _linenr < 0 || _linenr >= FBitHeight )  {
				return i32 ;
			}
			Wn = _count - 1 ;
			i = 0 ;
			while ( i <= Wn ) {
				_buffer[( i )] = (float)( GridData2[_linenr][i + _startIdx] ) ;
				i++ ;
			}
		}
		catch ( Exception )  {
			throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, Path, 0) ;
		}
		
		return i32 ;
	}

		/// <summary>
		/// Copy a fixed-width field from the content buffer into the file name.
		/// </summary>
		private static void CopyFileNameField(ref FileEntry a, int _offset,
									int _length ) {
			if (a.FileName == null)
				a.FileName = string.Empty;
			if (_length > a.FileName.Length)
				a.FileName = a.FileName.PadRight(_length);
			else
				a.FileName = a.FileName.Substring(0, _length);

			for ( int f = 1, Lb = _length; f <= Lb; f++ ) {
				// Same 'D' to 'E' substitution as ReadField.
				if (a.Content[_offset] == 68)
					Borland.Delphi.Units.System.SetCharAt(ref a.FileName, f - 1, 'E');
				else
					Borland.Delphi.Units.System.SetCharAt(ref a.FileName, f - 1, (char)(a.Content[_offset]));

				_offset++ ;
			}
		}
	
		/// <summary>
		/// Find 'first' read buffer line.
		/// </summary>
	private static void FindFirstLine(ref PackedRecord a) {
		int IY, IX, IE ;
		
		IY = 0 ;
		while  (  true  )  {
			IY++ ;
			if ( IY >= a.Version ) {
				a.Version = 0 ;
				return ;
			}
			if ( ( a.Payload[IY] >= 49 ) && ( a.Payload[IY] <= 57 ) )  {
				if ( ! a.IsCompressed )
					break ;
				// While IsCompressed is set, a digit counts only if five spaces and another digit
				// follow it, as in two right-aligned 6-character fields. The first match clears
				// IsCompressed, so later buffers accept the first digit 1–9.
				if ( ( a.Payload[IY + 6] >= 49 ) && ( a.Payload[IY + 6] <= 57 ) ) {
					IX = 1 ;
					while  (  a.Payload[IY + IX] == 32  )  {
						IX++ ;
						if (IX == 7 )
							break ;
					}
					if  ( IX >= 6 )  {
						a.IsCompressed = false ;
						break ;
					}
				}
			}
		}
		IE = 0 ;
		while  (  a.Payload[IY] != 32  )  {
			IY++ ;
			if ( a.Payload[IY] == 13  ||  a.Payload[IY] == 10  )
				IE = IY ;
		}
		// Without a line break the record starts at the 6-character field that ends just before
		// the space. Otherwise it starts right after the last CR or LF.
		if ( IE == 0 )
			IE = IY - 6 ;
		else
			IE++ ;
		a.Version = a.Version - IE ;
		a.Size = a.Size - IE ;
	}
	
		/// <summary>
		/// Read a fixed-width field from the buffer.
		/// </summary>
		/// <param name="a">read state</param>
		/// <param name="_offset">field position in the buffer</param>
		/// <param name="_length">field length</param>
		private static void ReadField(ref PackedRecord a, int _offset,
									int _length ) {
			if (a.Path == null)
				a.Path = string.Empty;
			if (_length > a.Path.Length)
				a.Path = a.Path.PadRight(_length);
			else
				a.Path = a.Path.Substring(0, _length);
			a.IsValid = true ;
			for ( int f = 1, Lb = _length; f <= Lb; f++ ) {
				// 'D' becomes 'E' so exponents written with D parse as floating point. IsValid
				// stays true only if no byte other than a space or 'D' occurs.
				if (a.Payload[_offset] == 68)
					Borland.Delphi.Units.System.SetCharAt(ref a.Path, f - 1, 'E');
				else {
					Borland.Delphi.Units.System.SetCharAt(ref a.Path, f - 1, (char)(a.Payload[_offset]));
					if  ( a.Payload[_offset] != 32 )
						a.IsValid = false ;
				}
				_offset++ ;
			}
		}
		
		/// <summary>
		/// Get header data.
		/// </summary>
	private static bool ReadRecordHeader ( ref PackedRecord a) { 
		bool bRN ;

		bRN = true ;
		ReadField ( ref a, 0, 6 ) ;
		// The first two fields are 1-based in the file and stored 0-based.
		a.Left = Borland.Vcl.Units.SysUtils.StrToInt( a.Path ) - 1 ;
		ReadField ( ref a, 6, 6 ) ;
		a.Top = Borland.Vcl.Units.SysUtils.StrToInt( a.Path ) - 1 ;
		// When this check fails the remaining header fields are not read.
		if ( a.Top < a.Right )
			bRN = false ;
		else {
			ReadField ( ref a, 12, 6 ) ;
			a.Bottom = Borland.Vcl.Units.SysUtils.StrToInt( a.Path );
			ReadField ( ref a, 18, 6 ) ;
			a.Depth = Borland.Vcl.Units.SysUtils.StrToInt( a.Path );
			ReadField ( ref a, 24, 24 ) ;
			a.Weight = GisDefs.DotStrToFloat( a.Path ) ;
			ReadField ( ref a, 48, 24 ) ;
			a.Tolerance = GisDefs.DotStrToFloat( a.Path ) ;
			ReadField ( ref a, 72, 24 ) ;
			a.Precision = GisDefs.DotStrToFloat( a.Path ) ;
			ReadField ( ref a, 96, 24 ) ;
			a.MinScale = GisDefs.DotStrToFloat( a.Path ) ;
			ReadField ( ref a, 120, 24 ) ;
			a.MaxScale = GisDefs.DotStrToFloat( a.Path );
		}
		return bRN ;
	}

#endregion

#region Public
		/// <summary>
		/// Constructor.
		/// </summary>
		public DRAROVEL_LayerDEM()
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
			
			FIsGridImage = true ;
			FIsNativeGridImage = true ;
			FBandsCount = 1 ;
		}
				
		/// <summary>
		/// Standard Dispose pattern
		/// </summary>
		public override void Dispose() {
			// Repeated calls return at once.
			if (Disposed_)
				return;
			Dormant();
			GridData2 = null;
			base.Dispose();
			Disposed_ = true;
		}
		
		/// <summary>
		/// Recognize whether file should be opened by this layer
		/// </summary>
		/// <param name="_path">path of layer</param>
		/// <param name="_newPath">changed path</param>
		/// <returns>
		/// true if path should be opened by this layer; false if not
		/// </returns>
		public override bool PreRecognize(string _path, ref string _newPath) {
		bool bRN = base.PreRecognize (_path, ref _newPath);

		// A file with the same base name and a .tfw extension makes this layer decline the path.
		if ( GisDefs.SafeFileExists ( GisDefs.GetPathNoExt (_path) + ".tfw" ) ) bRN = false;  

		return bRN ;
	}

#endregion
	}

	/// <summary>
	/// Class with factory routine for DRAROVEL_LayerDEM.
	/// </summary>
	 partial class DRAROVEL_LayerDEM {

	#region DemLayerFactory
		 /// <summary>
		 /// Class with factory routine for DRAROVEL_LayerDEM.
		 /// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DemLayerFactory : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			/// Shared factory instance.
			/// </summary>
			public static DRAROVEL_LayerDEM.DemLayerFactory Instance386 ;

			static DemLayerFactory() {
				Instance386 = new DRAROVEL_LayerDEM.DemLayerFactory() ;
			}

			/// <summary>
			/// Constructor.
			/// </summary>
			public DemLayerFactory() {
				FInstanceTypeHandle = typeof(DRAROVEL_LayerDEM).TypeHandle ;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
			}
			
			/// <summary>
			/// Create class instance of DRAROVEL_LayerDEM.
			/// </summary>
			/// <returns>new instance of DRAROVEL_LayerDEM</returns>
			public override object CreateInstance() {
				return new DRAROVEL_LayerDEM() ;
			}	
		}
#endregion
	}
}
