/*
 * @file DRAROVEL_LayerPixelStoreAbstract2.pas
 * Persistent Raster Layer Base Class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Web.UI;

using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Persistent Raster Layer Base Class.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerPixelStore2")]
	public class DRAROVEL_LayerPixelStoreAbstract2 : DRAROVEL_LayerPixelSqlAbstract
	{
		/// <summary>
		///   Class name.
		/// </summary>
		[ComVisible(false)][CLSCompliant(false)] // class name
		public class StoreAbstract2ClassInfo : DRAROVEL_LayerPixelSqlAbstract.SqlAbstractClassInfo
		{
			/// <summary>
			///   Class name.
			/// </summary>
			public static StoreAbstract2ClassInfo Instance396 = new StoreAbstract2ClassInfo();

			/// <summary>
			///   Constructor
			/// </summary>
			public StoreAbstract2ClassInfo()
				: base()
			{
				// Registers this factory for DRAROVEL_LayerPixelStoreAbstract2 and chains it under
				// the SQL abstract factory Instance391, so parent lookups continue up the
				// hierarchy from there.
				FInstanceTypeHandle = typeof(DRAROVEL_LayerPixelStoreAbstract2).TypeHandle;
				FClassParent = DRAROVEL_LayerPixelSqlAbstract.SqlAbstractClassInfo.Instance391;
			}

			/// <summary>
			///   Create object instance.
			/// </summary>
			/// <returns>
			///   Object.
			/// </returns>
			public override object CreateInstance()
			{
				// Unlike its parent factory, this one builds a concrete layer, so the class can be
				// instantiated through the factory chain.
				return new DRAROVEL_LayerPixelStoreAbstract2();
			}
		}

		/// <summary>
		/// Values of the store tile currently being read, indexed as arGrid[row][column];
		/// initBlockCacheRec and prepareMinMaxZ replace it with the current cell's grid, and
		/// GetRawLine, ContainsPoint and GetGridValues read from it.
		/// </summary>
		protected internal float[][]                    arGrid ;
	
		#region protected

			/// <summary>
			/// The backing tile store; this class never creates it, and
			/// DRAROVEL_LayerPixelStoreAdo2 assigns it in its constructor, so it must be set before
			/// setUp, Dispose or GetAvailableLayers run.
			/// </summary>
			protected internal DRAROVEL_FilePixelStoreAbstract2 FStore ;

			/// <inheritdoc/>
			protected internal override void setUp()
			{
				Exception ex;
				try	{
					// Path and Name are copied before Open, and the password handler is hooked
					// first, so the store can ask for credentials while opening.
					FStore.Path = Path;
					FStore.Name = Name;
					FStore.Password += FireEventPassword ;
					FStore.Open();

					scaleX = FStore.PixelSize;
					// The Y scale is negated so that rows run downward from the top edge of the
					// extent.
					scaleY = -FStore.PixelSize;
					FBitWidth = 0;
					FCellWidth = 0;
					FBitHeight = 0;
					FCellHeight = 0;
					// A zero pixel size leaves every dimension at zero instead of dividing by
					// zero.
					if(FStore.PixelSize != 0)
					{
						// Pixel counts are truncated, not rounded: an extent 1000 units wide at
						// pixel size 0.3 gives 1000 / 0.3 = 3333.33, so FBitWidth becomes 3333.
						FBitWidth = (int) System.Math.Truncate((FStore.Extent.XMax - FStore.Extent.XMin) / FStore.PixelSize);
						FBitHeight = (int) System.Math.Truncate((FStore.Extent.YMax - FStore.Extent.YMin) / FStore.PixelSize);
					
						FCellHeight = FStore.CellSize;
						FCellWidth = FStore.CellSize;
					}
					                          
					realBitCount = 24;
	                
					intBitCount = 24;

					IsGridImage = FStore.IsGrid;
					FIsNativeGridImage = FStore.IsGrid;
					if(FStore.IsGrid)
					{
						bitmapInfo.bmiHeader.biSize = (UInt32) Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
						bitmapInfo.bmiHeader.biWidth = 0;
						bitmapInfo.bmiHeader.biHeight = 0;
						bitmapInfo.bmiHeader.biPlanes = 1;
						bitmapInfo.bmiHeader.biBitCount = 24;
						bitmapInfo.bmiHeader.biCompression = 0;
						bitmapInfo.bmiHeader.biSizeImage = 0;
						bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
						bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
						bitmapInfo.bmiHeader.biClrUsed = 0;
						bitmapInfo.bmiHeader.biClrImportant = 0;
			
						intBitCount = 24;
						// Bytes per line are rounded up to whole bytes; at 24 bits, a width of
						// 3333 gives (79992 + 7) / 8 = 9999, the same as intLineWidth = 3333 * 3.
						realLineWidth = ((FBitWidth * realBitCount + 7) / 8);
						intLineWidth = FBitWidth * 3;

						if(String.IsNullOrEmpty( FFileInfo ))
							FFileInfo = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(58308), new object[] { FBitWidth, FBitHeight } );
						FBandsCount = 1;
					}
					else
					{
						if(String.IsNullOrEmpty( FFileInfo ))
							FFileInfo = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(58378), new object[] { FBitWidth, FBitHeight } );
					}

					// The base setup runs after the sizes and bitmap header are filled in, and
					// only then are the coordinate system and extent taken from the store.
					base.setUp();
					SetCSByWKT( FStore.WKT );
					Extent = FStore.Extent;

					if(IsGridImage)
					{
						// For grids, every tile is scanned once so that FMinZ and FMaxZ are ready
						// before the first draw.
						prepareMinMaxZ();
					}
				}
				catch(Exception e)
                {
                    ex = e;
					// Any failure during opening becomes an EGIS_Exception; with no Path the
					// message names the store's table instead of a path.
					if( String.IsNullOrEmpty( Path ) )
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERSQLERROR,
												  Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(510684), new object[] { FStore.Table, ex.Message } ), 0 );
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERSQLERROR,
											  Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(510700), new object[] { GisDefs.GetSafeSQLPath( Path ), ex.Message } )
											 ,0
											);
				}
			}
		
			/// <inheritdoc/>
			protected internal override int GetRawLine(ref byte[] _buffer  ,
													   int        _offset  ,
													   int        _linenr  ,
													   int        _start   ,
													   int        _bytes
													  )
			{
				int    i;
				int    j;
				TColor colBuf;
				int    bytes;
				int    count;
				int    pos;
				int    counter;
				int    cnt;
				 
				IntPtr line;

				if(IsGridImage)
				{
					#region grid


					try
					{
					    // A line beyond the rows of the current tile returns 0 bytes and writes
					    // nothing.
					    if(_linenr >= ((arGrid == null) ? 0 : arGrid.Length))
						    return 0;
					
						// The buffer holds 3 bytes per pixel, so byte positions become pixel
						// indices: _start 1500 and _bytes 60 start at pixel 500 and cover 20
						// pixels, and on a 512-wide row count is clamped to 512 - 500 = 12.
						count = _bytes / 3;
						j = _linenr;
						bytes = _bytes;
						i = _start / 3;
						if(i + count > ((arGrid[0] == null) ? 0 : arGrid[0].Length) )
							count = (((arGrid[0] == null) ? 0 : arGrid[0].Length)) - i;
						pos     = 0;
						// The loop writes count - 1 pixels; the last pixel is written after the
						// loop, where the shadow values are also stored.
						counter = count - 1;
						cnt     = i;
						while( counter-- > 0 ) 
						{
							// No-data cells get colorNoData and turn on makeTransparent; every
							// other cell is coloured by GetColorRamp. Bytes are written from the
							// low byte up.
							if((arGrid[j][cnt]) == FNoDataValue)
							{
								colBuf = colorNoData;
								_buffer[_offset + pos ] = (byte)(int)colBuf;
								_buffer[_offset + pos+1] = (byte)((int)colBuf >> 8);
								_buffer[_offset + pos+2] = (byte)((int)colBuf >> 16);
								makeTransparent = true;
							}
							else
							{
								colBuf = GetColorRamp(arGrid[j][cnt]);
								_buffer[_offset + pos] = (byte)(int)colBuf;
								_buffer[_offset + pos+1] = (byte)((int)colBuf >> 8);
								_buffer[_offset + pos+2] = (byte)((int)colBuf >> 16);
							}
							pos  += 3;
							++cnt ;
						}

						if(arGrid[j][i + count - 1] == FNoDataValue)
						{
							makeTransparent = true;
							colBuf = colorNoData;
						}
						else
							colBuf = GetColorRamp(arGrid[j][i + count - 1]);

						// The shadow state left by GetColorRamp for this line is saved into
						// gridCol row j.
						gridCol[j][0] = (float)prevShadow.value;
						gridCol[j][1] = (float)prevShadow.delta;
						_buffer[_offset + pos] = (byte)((int)colBuf & 0xFF);
						colBuf = (TColor)((int)colBuf >> 8);
						_buffer[_offset + pos + 1] = (byte)((int)colBuf & 0xFF);
						colBuf = (TColor)((int)colBuf >> 8);
						_buffer[_offset + pos + 2] = (byte)((int)colBuf & 0xFF);
					}
					catch(Exception)
					{
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
												  GisDefs.GetSafeSQLPath( Path ), 0 );
					}
					#endregion grid
				}
				else
				{
					#region image
					try
					{
                        line = FStore.CurrentCell().Bitmap[_linenr];
						if(realBitCount == 32)
						{
							// For 32-bit source lines each pixel takes 4 bytes, so the start pixel
							// _start / 3 is moved to the 4-byte offset, and the fourth byte of
							// each pixel is skipped.
							i = ( (_start / 3) * 4);
							j = 0; 
							counter = _bytes / 3;
							cnt     = 0;
							while( counter-- > 0 ) 
							{
								_buffer[_offset + j] = System.Runtime.InteropServices.Marshal.ReadByte(line, i + 4 * cnt);
								_buffer[_offset + j + 1] = System.Runtime.InteropServices.Marshal.ReadByte(line, i + 4 * cnt + 1);
								_buffer[_offset + j + 2] = System.Runtime.InteropServices.Marshal.ReadByte(line, i + 4 * cnt + 2);
								j += 3; 
								++cnt;
							}
						}
						else
						{
							// At 24 bits the source and target layouts match, so the bytes are
							// copied directly from the current cell's line.
							System.Runtime.InteropServices.Marshal.Copy(IntPtr.Add(line, _start), _buffer, _offset, _bytes);
						}
						bytes = _bytes;
					}
					catch(Exception)
					{
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
												  GisDefs.GetSafeSQLPath( Path ), 0 );
					}
					#endregion image
				}
  				// The requested byte count is returned even when the grid branch clamped the pixel
  				// count.
  				return bytes;
				
			}

			/// <inheritdoc/>
			protected internal override bool ContainsPoint(TPoint _pt, double[] _ar )
			{
				bool result = true;

				// Reads the value at _pt from the current tile's grid, with Y as row and X as
				// column; the method returns true in every case.
				_ar[0] = arGrid[_pt.Y][_pt.X];
			
				return result;
			}

			/// <inheritdoc/>
			protected internal override int GetGridValues(ref float[] _buffer   ,
														  int         _linenr   ,
														  int         _startIdx ,
														  int         _count
														 )
			{
				int i ;
				int result;
				if(IsGridImage)
				{
					#region grid
					result = 0;
					try
					{
						// Lines below zero or above FBitHeight return 0 and leave the buffer
						// untouched; non-grid images use the base implementation.
						if((_linenr < 0) ||
						   (_linenr > FBitHeight))
						{
							return result;
						}
						result = _count;
						for(i=0; i <= _count - 1; i++)
							_buffer[i] = arGrid[_linenr][i + _startIdx];
					}
					catch(Exception)
					{
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
												  GisDefs.GetSafeSQLPath( Path ), 0 );
					}
					#endregion grid
				}
				else
					result = base.GetGridValues( ref _buffer, _linenr, _startIdx, _count );
			
				return result;
			}

		/// <summary>
		///  Prepare Min/Max values for grid.
		/// </summary>
		protected internal void prepareMinMaxZ()
		{
			int i ;
			int j ;
		
			double extentWidth;

			// Minimum and maximum start at opposite ends of the float range, so the first valid
			// value replaces both; with no valid values they stay reversed.
			FMaxZ = -3.4e+38f;
			FMinZ = 3.4e+38f;

			extentWidth = (Extent.XMax - Extent.XMin);
		
			// The scope resolution is 500 divided by the extent width, for example 500 / 1000 =
			// 0.5 for an extent 1000 units wide.
			double b = 500/extentWidth;

			// set customScope resolution
			FStore.SetScope(Extent, b);
			
			// The store is walked tile by tile, and no-data cells are skipped when updating the
			// range.
			FStore.MoveFirst();
            while (!FStore.Eof())
            {
                initBlockCacheRec();
				arGrid =  FStore.CurrentCell().Grid.Grid;
				// Each tile is assumed to hold FCellHeight by FCellWidth values, as set in
				// setUp.
				for(j=0; j <= FCellHeight - 1; j++)
				for(i=0; i <= FCellWidth - 1; i++)
					if(arGrid[j][i] != NoDataValue)
					{
						if(arGrid[j][i] < FMinZ)
							FMinZ = arGrid[j][i];
						if(arGrid[j][i] > FMaxZ)
							FMaxZ = arGrid[j][i];
					}
				FStore.MoveNext();
			}
		}
	
		/// <inheritdoc/>
		protected internal override bool DrawExtent( DRAROVEL_Extent _extent ,
													 TBitmap     _bitmap
													)
		{
			bool  result = false;
			DRAROVEL_Extent ext ;
			DRAROVEL_Extent extToRead ;
		
			// During an incremental paint the layer draws only when IncrementalPaint is set.
			if(Viewer.InIncrementalPaint && !IncrementalPaint)
			{
				return result;
			}
		
			if(_bitmap == null)
				return result;

			// save viewport extent
			ext = FExtent;
		
			// Only the overlap of the request and the layer extent is read; the resolution is
			// bitmap pixels per unit, so 800 pixels over 400 units gives 2.
			extToRead = GisDefs.GisCommonExtent( _extent, Extent ) ;
			double customScopeRes = _bitmap.Width / (extToRead.XMax - extToRead.XMin);

			// Cell sizes are reset to 512 because GetGrid and GetBitmapInternal change them while
			// reprojecting.
			baseCellWidth = 512;
			baseCellHeight = 512;
			FCellWidth = 512;
			FCellHeight = 512;

			// set customScope resolution
			FStore.SetScope(extToRead, customScopeRes);
		
			FStore.MoveFirst();
            while (!FStore.Eof())
            {
                initBlockCacheRec();
				// Each tile is drawn through the base class with FExtent set to that tile's
				// extent. The results are ORed, so one drawn tile is enough for true, and the
				// saved extent is restored afterwards.
				FExtent = FStore.CurrentCell().Extent;
				RecalcProjectedExtent();
				result|=base.DrawExtent(_extent, _bitmap);
				FStore.MoveNext();
			}
			FExtent = ext;
		
			return result;
		}
	
		/// <inheritdoc/>
		protected internal override bool getGridData(  DRAROVEL_Extent _extent ,
														float[][]   _grid
													   )
		{
			bool  result = false;
			DRAROVEL_Extent ext ;
			DRAROVEL_Extent extToRead ;
		
			ext = Extent;

			if(Viewer.InIncrementalPaint && !IncrementalPaint)
			{
				return result;
			}

			extToRead = GisDefs.GisCommonExtent( _extent, Extent ) ;
            // Here the resolution is the number of rows in _grid per unit of width; a null grid
            // gives 0.
            double customScopeRes = ((_grid == null) ? 0 : _grid.Length) / (extToRead.XMax - extToRead.XMin);

			// set customScope resolution
			FStore.SetScope(extToRead, customScopeRes);

			FStore.MoveFirst();
            while (!FStore.Eof())
            {
                initBlockCacheRec();
				FExtent = FStore.CurrentCell().Extent;
				baseCellWidth = 512;
				baseCellHeight = 512;
				result|=base.getGridData(_extent, _grid);
				FStore.MoveNext();
			}
			// FExtent gets back the Extent value read on entry, after each tile has temporarily
			// replaced it.
			FExtent = ext;

			return result;
		}
		#endregion protected

		/// <summary>
		///   Create class instance.
		/// </summary>
		public DRAROVEL_LayerPixelStoreAbstract2()
			: base()
		{
			// The persistent flag is ORed in, so any subtype flags set by the base constructor are
			// kept.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
		}

		#region abstract public

		/// <inheritdoc/>
		override public void Dispose()
		{
			// The Disposed_ guard makes repeated calls do nothing. The password handler is removed
			// before the store is freed, and the result of FreeObject is assigned back to FStore.
			if(!Disposed_)
			{
				object dummy;
				if(gridCol != null)
					gridCol= new float[0][];
				FStore.Password -= FireEventPassword ;

				dummy = FStore;
				GisDefs.FreeObject( ref dummy ) ;
                FStore = dummy as DRAROVEL_FilePixelStoreAbstract2;
				
				base.Dispose();

				Disposed_ = true ;
			}
	    }

		/// <inheritdoc/>
		override public Boolean Locate(DRAROVEL_Point              _ptg        ,
									   ref Borland.Vcl.tagRGBTRIPLE       _rgbMapped  ,
									   ref double[]             _nativesVals,
									   ref bool                 _transparency
									  )
		{
		
			Boolean result = false;
			DRAROVEL_Extent cellExtent;
			Boolean identOk;


		
			// check extent first
			if(_ptg.X < Extent.XMin)
				return result;
		
			if(_ptg.X > Extent.XMax)
				return result;
		
			if(_ptg.Y < Extent.YMin)
				return result;
		
			if(_ptg.Y > Extent.YMax)
				return result;

			if(Viewer.InIncrementalPaint && !IncrementalPaint)
			{
				return result;
			}

			// The current cell is reused when it holds the point; otherwise the store is scoped to
			// the visible part of the layer at the viewer's zoom and searched tile by tile.
			cellExtent = FStore.CurrentCell().Extent;

			identOk = false;
			// check current cell
			if(_ptg.X < cellExtent.XMin || 
			   _ptg.X > cellExtent.XMax || 
			   _ptg.Y < cellExtent.YMin || 
			   _ptg.Y > cellExtent.YMax)
			{
				// try to load the right tile
				FStore.SetScope(GisDefs.GisCommonExtent(drawExtent(), Extent) , Viewer.Zoom);

				FStore.MoveFirst();
                while (!FStore.Eof())
                {
                    cellExtent = FStore.CurrentCell().Extent;
					if(_ptg.X >= cellExtent.XMin && 
					   _ptg.X <= cellExtent.XMax && 
					   _ptg.Y >= cellExtent.YMin && 
					   _ptg.Y <= cellExtent.YMax)
					{
						initBlockCacheRec();
						identOk = true;
						break;
					}
					FStore.MoveNext();
				}
				
			}
			else
				identOk = true;
		
			// If no tile contains the point, the result stays false.
			if(identOk)
			{	
				// Tile coordinates are mapped to layer coordinates: with CellWidth 512, a tile
				// 1024 units wide and PixelSize 2, the scale is 512 / 1024 * 2 = 1, so a point 100
				// units right of the tile edge maps to Extent.XMin + 100.
				double scaleXb = CellWidth / (cellExtent.XMax - cellExtent.XMin) * FStore.PixelSize;
				double scaleYb = CellHeight / (cellExtent.YMax - cellExtent.YMin) * FStore.PixelSize;
				DRAROVEL_Point pt;
				pt.X = (_ptg.X - cellExtent.XMin) * scaleXb + Extent.XMin;
				// Y is measured down from the top edge, matching the negative scaleY set in
				// setUp.
				pt.Y = Extent.YMax - (cellExtent.YMax - _ptg.Y) * scaleYb;
				result = base.Locate(pt, ref  _rgbMapped, ref  _nativesVals, ref  _transparency);
			}

			return result;
		}
	 
		/// <inheritdoc/>
		override public bool GetGrid(   DRAROVEL_Extent            _extent,
										float[][]           _grid
									   )
		{
			Boolean result = true;
			int width  = 0;
			int height = 0;

			// The reprojecting path is taken unless the two coordinate systems match or are unset
			// and there is no rotation.
			if( !( ((CS.EPSG <= 0) || (Viewer.CS.EPSG <= 0) || (CS.EPSG == Viewer.CS.EPSG)) &&
				   (Viewer.RotationAngle == 0) && !baseRotation ) )
			{
				// different cs or rotation

				DRAROVEL_Extent toReadExtent = GisDefs.GisCommonExtent(_extent, FProjectedExtent) ;
				// An empty overlap with the projected extent returns false without reading
				// anything.
				if(toReadExtent.XMin == toReadExtent.XMax ||
					toReadExtent.YMin == toReadExtent.YMax)
				{
					result = false;
					return result;
				}


				height = _grid.Length;
				float[] arPoint = _grid[0];
				width = (arPoint == null) ? 0 : arPoint.Length;

				// While transforming, the whole bitmap is treated as a single cell; afterwards the
				// 512-pixel tile size is restored for later tiled reads.
				baseCellWidth = FBitWidth;
				baseCellHeight = FBitHeight;
				FCellWidth = FBitWidth;
				FCellHeight = FBitHeight;
				RecalcProjectedExtent();
				getTransformedGridData(_grid, _extent, ref width, ref height);
				baseCellWidth = 512;
				baseCellHeight = 512;
				FCellWidth = 512;
				FCellHeight = 512;
			}
			else
			{
				result = getGridData(_extent, _grid);
			}

			return result;
		}

		
		#endregion abstract public
		
		#region notsup

	
		/// <inheritdoc/>
		override public Boolean GetBitmapInternal(   DRAROVEL_Extent            _extent,
												 TBitmap            _bitmap
												)
		{
			Boolean result = true;
			int width = 0;
			int height = 0;

			// This uses the same test as GetGrid: bitmaps that need reprojection or rotation are
			// transformed as one cell, and all others are drawn tile by tile through DrawExtent.
			if( !( ((CS.EPSG <= 0) || (Viewer.CS.EPSG <= 0) || (CS.EPSG == Viewer.CS.EPSG)) &&
				   (Viewer.RotationAngle == 0) && !baseRotation ) )
			{
			
				// different cs or rotation

				DRAROVEL_Extent toReadExtent = GisDefs.GisCommonExtent(_extent, FProjectedExtent) ;
				if(toReadExtent.XMin == toReadExtent.XMax ||
					toReadExtent.YMin == toReadExtent.YMax)
				{
					result = false;
					return result;
				}


				height = _bitmap.Height;
				width =  _bitmap.Width;
			
				baseCellWidth = FBitWidth;
				baseCellHeight = FBitHeight;
				FCellWidth = FBitWidth;
				FCellHeight = FBitHeight;
				RecalcProjectedExtent();
				getTransformedBitmapData(_bitmap, _extent,  ref width, ref height);
				baseCellWidth = 512;
				baseCellHeight = 512;
				FCellWidth = 512;
				FCellHeight = 512;
			}
			else
			{
				// The DrawExtent result is not used; this branch returns true.
				DrawExtent(_extent, _bitmap);
			}

			return result;
		}
		
		/// <inheritdoc/>
		override public Boolean Draw()
		{
			double prevValue;
			Boolean result = false;
			double zoomResolution;
			DRAROVEL_Extent extToRead;
			DRAROVEL_Extent wholeExtent;


			if(Viewer.InIncrementalPaint && !IncrementalPaint)
			{
				return result;
			}
				

			// The store resolution is the viewer zoom scaled by projected width over native width:
			// zoom 2, projected width 200 and native width 100 give 4.
			zoomResolution = Viewer.Zoom * (baseProjectedExtent.XMax - baseProjectedExtent.XMin) / (FExtent.XMax - FExtent.XMin);

			DRAROVEL_Extent extT;
			if(Viewer.RotationAngle != 0)
				extT = Viewer.UnrotatedExtent(drawExtent());
			else
				extT = drawExtent();

			// When the layer's coordinate system differs from the viewer's, the view extent is
			// converted back into layer coordinates and the resolution is raised by 20 percent.
			if(CS.EPSG > 0 && Viewer.CS.EPSG > 0 && CS.EPSG != Viewer.CS.EPSG)
			{
				extT = GisDefs.GisCommonExtent(extT, baseProjectedExtent);
				extToRead = CS.ExtentFromCS(Viewer.CS, extT);
				zoomResolution *= 1.2;
			}
			else
				extToRead = extT;

			extToRead = GisDefs.GisCommonExtent(extToRead, FExtent);
		
			// If nothing of the layer is visible, the method reports success without drawing.
			if(extToRead.XMax <= extToRead.XMin ||
				extToRead.YMax <= extToRead.YMin)
			{
				result = true;
				return result;
			}
		
			// set customScope resolution
			FStore.SetScope(extToRead, zoomResolution);

			FStore.MoveFirst();
			prevValue = 0;
			if(IsGridImage)
			{
				// For grids the shadow cache is cleared at the first tile and again whenever the
				// next tile's bottom edge YMin changes, that is, when drawing moves on to a new
				// row of tiles.
				initValveCache(this);
                wholeExtent = FStore.CurrentCell().Extent;
				prevValue = wholeExtent.YMin;
			}
			while(!FStore.Eof())
			{
				// Drawing stops early when hourglassShake returns true, and the result of the last
				// drawn tile is returned.
				if(hourglassShake())
                    break;

				initBlockCacheRec();
                wholeExtent = FStore.CurrentCell().Extent;
				result = drawInternalPS(wholeExtent, false);
				FStore.MoveNext();

				if(IsGridImage)
				{
                    wholeExtent = FStore.CurrentCell().Extent;
					if(prevValue != wholeExtent.YMin)
					{
						 initValveCache(this);
					}
                    prevValue = wholeExtent.YMin;
				}
			}
			return result;
			
  	   }
		#endregion notsup
		#region helper functions
		/// <inheritdoc/>
		override public TStrings GetAvailableLayers()
		{
			// Path and Name are copied first so the store can list layers even before setUp
			// has run.
			FStore.Path = Path;
			// The store does the listing; the layer only supplies its Path and Name.
			FStore.Name = Name;
			return FStore.GetAvailableLayers();
		}

		/// <summary>
		/// Makes the store's current tile the one the line readers work on: for a grid image the
		/// tile's values become arGrid, which GetRawLine, ContainsPoint and GetGridValues read.
		/// Image tiles are read straight from the current cell's bitmap.
		/// </summary>
		protected internal void initBlockCacheRec()
		{
			if(IsGridImage)
				arGrid = FStore.CurrentCell().Grid.Grid;
		}

		/// <summary>
		/// Resets the shadow state to no-data: prevShadow and the first two columns of gridCol for
		/// each of the baseCellHeight rows, so no tile uses shading left from the one before.
		/// </summary>
		private static void initValveCache(DRAROVEL_LayerPixelStoreAbstract2 _layer)
		{
			int i ;

			_layer.prevShadow.value = _layer.FNoDataValue;
			_layer.prevShadow.delta = _layer.FNoDataValue;
			for(i=0; i <= _layer.baseCellHeight - 1; i++)
			{
				_layer.gridCol[i][0] = _layer.NoDataValue;
				_layer.gridCol[i][1] = _layer.NoDataValue;
			}
		}
		#endregion helper functions

		protected internal string FireEventPassword (object _sender, DRAROVEL_TemplateProducerEventArgs _e)
		{
			// Forwards the store's password request to the layer's FOnPassword handler; with no
			// handler it returns an empty string.
			if(FOnPassword != null)
				return FOnPassword(_sender, _e);
			return "";
		}

		#region properties internal

		/// <summary>
		///   Store Layer object.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_FilePixelStoreAbstract2 Store
		{
			get
			{
				// Exposes the same store object held in FStore, with no copy.
				return FStore;
			}
		}

		#endregion properties internal
	}
}
