/*
 * A pixel layer that draws and queries georaster data held in a database table, reading it one
 * tile at a time through a DRAROVEL_FileGeoraster reader. setUp copies the connection string and
 * table name from SourceLayer's store and opens the raster. From it, setUp derives the bitmap
 * size, bit depths, palette, extent and coordinate system, and for grids the no-data value and Z
 * range. Paint, GetGrid, GetBitmapInternal, Locate and ComputeZRange share one loop: SetScope on
 * an extent and scale, MoveFirst, then for each tile until Eof call UpdateCellSize before handing
 * the tile on, then MoveNext. GetRawLine, GetGridValues and ContainsPoint read from whichever tile
 * the reader currently holds, so they depend on that loop having positioned it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Resources;

using ResourceStrings = Strings.ResourceStrings;
using RuntimeInitializer = Bootstrap.RuntimeInitializer;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;

namespace GeoRasterLayers
{
	/// <summary>
	/// SourceLayer must be assigned before setUp runs. RasterFile is created by the constructor and
	/// released by Dispose.
	/// </summary>
	internal class GeoRasterLayer
		: DRAROVEL_LayerPixel
	{
		#region DynamicUnitLicensing

		[
		CLSCompliant( false ), ComVisible( false )
		]
		public class GeoRasterLayerFactory : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			/// Assigned once, by the static constructor below.
			/// </summary>
			public static GeoRasterLayerFactory Instance;

			[MethodImpl( MethodImplOptions.NoInlining )]
			public GeoRasterLayerFactory ()
			{
				RuntimeInitializer.Initialize();

				FInstanceTypeHandle = typeof( GeoRasterLayer ).TypeHandle;
				// Chains this factory to the parent pixel-layer factory's Instance382 as its class
				// parent.
				FClassParent             = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			static GeoRasterLayerFactory ()
			{
				RuntimeInitializer.Initialize();

				// Creates the single factory, then forces GeoRasterLayer's static constructor to
				// run. That constructor in turn runs the GisLayerGeoraster one, so both are
				// initialized before any instance exists.
				Instance = new GeoRasterLayerFactory ();

				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GeoRasterLayer).TypeHandle);
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			public override object CreateInstance ()
			{
				object result = new GeoRasterLayer ();
				return result;
			}
		}

		#endregion

		// Georaster file reader.
		protected internal DRAROVEL_FileGeoraster RasterFile;

		// Reference to general georaster layer, if any.
		protected internal DRAROVEL_LayerGeoraster SourceLayer;

		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		protected internal override void setUp()
        {
			System.Exception error;
			try
			{
				// A null SourceLayer or store throws here. The catch below turns that into an
				// EGIS_Exception, like every other failure in this method.
				RasterFile.ConnectString = SourceLayer.FStore.ConnectString;
				RasterFile.TableName = SourceLayer.FStore.TableName;
				// Must come before any read of IsGrid, sizes, bands or statistics below.
				RasterFile.OpenFull();

				// Grids take the whole raster's columns and rows as bitmap size. Imagery takes the
				// size of a single block instead.
				if(RasterFile.IsGrid)
				{
					FBitWidth                          = RasterFile.RasterColumns;
					FBitHeight                         = RasterFile.RasterRows;
				}
				else
				{
					FBitWidth                          = RasterFile.ColumnBlockSize;
					FBitHeight                         = RasterFile.RowBlockSize;
				}

				// Grid files will be readed as RGB
				if(( RasterFile.RasterBands ) > 1 || RasterFile.IsGrid)
				{
					realBitCount                    = 24;
					// The line width rounds bits up to whole bytes: 100 pixels at 24 bits gives
					// (2400 + 7) / 8 = 300 bytes.
					realLineWidth                   = ( ( FBitWidth * realBitCount ) + 7 ) / 8;

					intBitCount                     = realBitCount;
					intLineWidth                    = realLineWidth;
				}
				else                                    // if( RasterFile.RasterBands > 1 )
				{
					realBitCount                    = 8;
					// A single-band image of 100 pixels at 8 bits gives (800 + 7) / 8 = 100 bytes,
					// with 1 << 8 = 256 palette entries.
					realLineWidth                   = ( ( FBitWidth * realBitCount ) + 7 ) / 8;
					colorsNo                        = 1 << realBitCount;
				}                                       // else if( RasterFile.RasterBands > 1 )

				IsGridImage                                 = RasterFile.IsGrid;
				FIsNativeGridImage                          = RasterFile.IsGrid;

				// Width and height stay zero. The bit count starts at the real depth and is
				// replaced by 24 in the branch below.
				bitmapInfo.bmiHeader.biWidth                = 0 ;
				bitmapInfo.bmiHeader.biHeight               = 0 ;
				bitmapInfo.bmiHeader.biPlanes               = 1 ;
				bitmapInfo.bmiHeader.biBitCount             = (UInt16)realBitCount;
				bitmapInfo.bmiHeader.biCompression          = 0u ;
				bitmapInfo.bmiHeader.biSizeImage            = 0u ;
				bitmapInfo.bmiHeader.biXPelsPerMeter        = 0 ;
				bitmapInfo.bmiHeader.biYPelsPerMeter        = 0 ;
				bitmapInfo.bmiHeader.biClrUsed              = 0u ;
				bitmapInfo.bmiHeader.biClrImportant         = 0u;

				// Only 24 or 8 can reach this point, so the branch runs for 8-bit data. The
				// internal bitmap is widened to 24 bits at 3 bytes per pixel. The colour count
				// stays 256 only if FillColorMap succeeds; otherwise it drops to 0.
				if( ( realBitCount == 1 ) ||  ( realBitCount == 4 ) || ( realBitCount == 8 ) )
				{
					intBitCount             = 24;
					intLineWidth            = FBitWidth * 3;
					bitmapInfo.bmiHeader.biBitCount        = (UInt16)intBitCount;
					setBitmapPalette();
					if (realBitCount == 8)
						isGrayScaleImage        = true;
					if( RasterFile.FillColorMap(ref bitmapInfo))
						colorsNo                        = 1 << realBitCount;
					else
						colorsNo                        = 0;
				}
				else
				{
					intBitCount             = realBitCount;
					intLineWidth            = realLineWidth;
				}

				// The info text is built only when FFileInfo is still empty, so an existing value
				// is kept. Both formats receive the same seven values in the same order.
				if( Borland.Delphi.Units.System.CompareStrings( FFileInfo, "" ) == 0 )
				{
					if(RasterFile.IsGrid)
					{
						this.FFileInfo = SysUtils.Format(ResourceStrings.ResolveString(563044), new object[]
							{ RasterFile.RasterColumns,
								RasterFile.RasterRows,
								RasterFile.ColumnBlockSize,
								RasterFile.RowBlockSize,
								RasterFile.RasterBands, RasterFile.CellDepth, RasterFile.CompressionType } );
                    }                                                           // if( RasterFile.IsGrid )
					else
					{
						this.FFileInfo = SysUtils.Format( ResourceStrings.ResolveString(563250), new object[]
							{ RasterFile.RasterColumns, RasterFile.RasterRows, RasterFile.ColumnBlockSize, RasterFile.RowBlockSize, RasterFile.RasterBands, RasterFile.CellDepth, RasterFile.CompressionType } );
                    }                                                           // else if( RasterFile.IsGrid )
				}

				// Runs after the depths, line widths and bitmap header are set, and before the
				// scales, extent and coordinate system are assigned below.
				base.setUp();

				// Scales are the file's pixel sizes. A positive Y size such as 0.5 ends up as
				// -0.5.
				scaleX                          = RasterFile.PixelSizeX;
				scaleY                          = RasterFile.PixelSizeY;
				// dirty fix to correct pixel direction (north negative)
				if (scaleY > 0)
					scaleY                       = -scaleY;

				this.Extent  = RasterFile.Extent;

				// The coordinate system is built from the WKT projection text the reader returns.
				SetCSByWKT(RasterFile.GetProjectionWKT());

				if(RasterFile.IsGrid)
				{
					FBandsCount = 1;

					// -32767 is the starting no-data value, which GetStatistic may overwrite along
					// with the range. When GetStatistic returns false, ComputeZRange scans every
					// tile for the range instead.
					FNoDataValue    = -32767;
                    if ( !RasterFile.GetStatistic(ref FMinZ, ref FMaxZ, ref FNoDataValue) )
						ComputeZRange();

					Params.Pixel.GridNoValue = FNoDataValue;

					// Sets entry 0 of the red, green and blue transparency tables.
					this.redTransp[0]  = true;
					this.greenTransp[0]  = true;
					this.blueTransp[0]  = true;
				}
			}                                                                                   // try
			catch( System.Exception o )
			{
				// The exception is stored in the runtime's ExceptionObject, then rethrown with the
				// layer SQL error code. The message names the table when Path is empty, and
				// otherwise the path passed through GetSafeSQLPath.
				Borland.Delphi.Units.System.ExceptionObject = o;
                error = o;
                if ( Borland.Delphi.Units.System.CompareStrings( this.Path, "" ) == 0 )
                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format( ResourceStrings.ResolveString(563458), new object[] { RasterFile.TableName, error.Message } ), 0 ) ;
                throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format( ResourceStrings.ResolveString(563474), new object[] {LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), error.Message }), 0 ) ;
			}                                                                                   // catch
		}

		// Reads a line of pixels into the buffer.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		protected internal override int GetRawLine(ref byte[] buffer, [In] int offset, [In] int line, [In] int start, [In] int bytes)
		{
			TColor color;
			int count, sample, rows, col, row, colInBuf, result;

			// The grid path turns the float cells of row `line` of the current tile into 3-byte
			// colours. `start` and `bytes` are byte counts, so both are divided by 3 to get
			// pixels.
			if(RasterFile.IsGrid)
			{
				try
				{
					float[][] grid = RasterFile.BandR.CellGrid;
					// A row past the tile's row count yields 0 bytes.
					if (line >= (grid != null ? grid.Length : 0))
					{
						Borland.Delphi.Units.System.ExceptionObject = null;
						return 0;
					}

					// For example, start 30 and bytes 60 give column 10 and 20 pixels.
					rows = bytes / 3;
					row = line;
					// The requested byte count is returned even when the pixel count is clipped
					// below.
					result = bytes;
					col = start / 3;
					sample = 0;

					float[] firstRow = RasterFile.BandR.CellGrid[0];
					// Clipping uses the length of row 0. With 25 cells in it, the 20 pixels from
					// column 10 shrink to 15.
					if (col + rows > (firstRow != null ? firstRow.Length : 0))
					{
						firstRow = RasterFile.BandR.CellGrid[0];
						rows = (firstRow != null ? firstRow.Length : 0) - col;
					}

					// Writes every pixel except the last one, which is handled after the loop.
					for (int i = col; i <= col + rows - 2; i++)
					{
						if (RasterFile.BandR.CellGrid[row][i] == FNoDataValue)
						{
							// No-data cells take colorNoData and set makeTransparent. Other cells
							// are coloured through GetColorRamp.
							color = colorNoData;

							// Colour bytes go out low byte first, then bits 8–15, then bits 16–23.
							buffer[offset + sample]     = (byte)(int)color;
							buffer[offset + sample + 1] = (byte)((int)color >> 8);
							buffer[offset + sample + 2] = (byte)((int)color >> 16);
							makeTransparent = true;
						}
						else
						{
							color = GetColorRamp(RasterFile.BandR.CellGrid[row][i]);
							buffer[offset + sample]     = (byte)(int)color;
							buffer[offset + sample + 1] = (byte)((int)color >> 8);
							buffer[offset + sample + 2] = (byte)((int)color >> 16);
						}

						sample += 3;
					}

					if (RasterFile.BandR.CellGrid[row][col + rows - 1] == FNoDataValue)
					{
						makeTransparent = true;
						color = colorNoData;
					}
					else
						color = GetColorRamp(RasterFile.BandR.CellGrid[row][col + rows - 1]);

					// Stores prevShadow's value and delta in gridCol for this row.
					// ResetGridColumns clears these entries.
					gridCol[row][0] = (float)prevShadow.value ;
					gridCol[row][1] = (float)prevShadow.delta ;

					// Same byte order as the loop, produced by successive 8-bit shifts.
					buffer[offset + sample]     = (byte) ((int)color & 0xff);  color = (TColor)((int)color >> 8);
					buffer[offset + sample + 1] = (byte) ((int)color & 0xff);  color = (TColor)((int)color >> 8);
					buffer[offset + sample + 2] = (byte) ((int)color & 0xff);

				}
				catch( System.Exception o )
				{
                    Borland.Delphi.Units.System.ExceptionObject = o;
                    // Any failure, including an out-of-range index, becomes a file-read error
                    // carrying the path from GetSafeSQLPath.
                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), 0 ) ;
				}
			}
			else
			{
				try
				{
					count = 0;
					sample = 0;
					// Rows are counted within the current tile, whose height is RowBlockSize.
					if (line >= RasterFile.RowBlockSize)
					{
						Borland.Delphi.Units.System.ExceptionObject = null;
						return 0;
					}

					if (realBitCount == 24)
					{
						rows = bytes / 3;
						col = start / 3;
						colInBuf = line * RasterFile.ColumnBlockSize + col;

						// Pixels past the block's right edge are dropped.
						if (col + rows > RasterFile.ColumnBlockSize)
							rows = RasterFile.ColumnBlockSize - col;

						while (count < rows)
						{
							buffer[sample]     = RasterFile.BandB.CellBuffer[count + colInBuf];
							buffer[sample + 1] = RasterFile.BandG.CellBuffer[count + colInBuf];
							buffer[sample + 2] = RasterFile.BandR.CellBuffer[count + colInBuf];

							count += 1;
							sample += 3;
						}
					}
					else
					{
						// For 8-bit data, one byte is one pixel, so `start` is used directly as
						// the column and the bytes come from the red band's buffer.
						System.Buffer.BlockCopy( RasterFile.BandR.CellBuffer, line * RasterFile.ColumnBlockSize + start, buffer, 0, bytes );
                    }

					result = bytes;
				}
				catch( System.Exception o )
				{
                    Borland.Delphi.Units.System.ExceptionObject = o;
                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), 0 ) ;
				}
			}

			return result;
		}

		// Reads a line of grid values into the buffer.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		protected internal override int GetGridValues(ref float[] buffer, [In] int line, [In] int start, [In] int count)
		{
			int j, result;

			if(RasterFile.IsGrid)
			{
				result = 0;
				try
				{
					// Returns 0 for a negative line or one above FBitHeight.
					if (line < 0 || line > FBitHeight)
					{
						Borland.Delphi.Units.System.ExceptionObject = null;
						return result;
					}

					result = count;

					// Copies `count` values of row `line`, starting at column `start`, from the
					// tile currently loaded.
					for (j = 0; j <= count - 1; j++)
						buffer[j] = RasterFile.BandR.CellGrid[line][j + start];
				}
				catch( System.Exception o )
				{
                    Borland.Delphi.Units.System.ExceptionObject = o;
                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD , LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), 0 ) ;
				}
			}
			else
			{
				// Non-grid rasters defer to the base pixel-layer implementation.
				result = base.GetGridValues(ref buffer, line, start, count);
			}

			return result;
		}

		// Gets the grid value of a cell.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		protected internal override bool ContainsPoint([In] TPoint point, [In] double[] values)
		{
			bool result = true;
			// Reads cell (row Y, column X) of the current tile and always returns true. A point
			// outside the tile raises IndexOutOfRangeException.
			values[0] = RasterFile.BandR.CellGrid[point.Y][point.X];
			return result;
		}

		// Get image min/max value (for display)
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		protected internal void ComputeZRange()
		{
			Int32 i, j;

			// Min starts high and max starts low so the first valid cell sets both. If no cell is
			// valid, the two stay at ±3.4e38.
			FMaxZ = -3.4e+38f;
			FMinZ = 3.4e+38f;

			// The scale is 500 divided by the extent width; a 10000-unit-wide extent gives 0.05.
			double XYRatio = 500d / ( Extent.XMax - Extent.XMin );
			RasterFile.SetScope( Extent, XYRatio );
			RasterFile.MoveFirst();

			while ( !RasterFile.Eof() )
			{
				// Cell sizes are refreshed for each tile before its RowBlockSize × ColumnBlockSize
				// cells are scanned.
				UpdateCellSize();

				for (  j = 0;j <= RasterFile.RowBlockSize-1; j = j + 1 )
				{
					for (  i = 0;i <= RasterFile.ColumnBlockSize-1; i = i + 1 )
					{
				        if ( RasterFile.BandR.CellGrid[j][i] != NoDataValue )
				        {
							if ( RasterFile.BandR.CellGrid[j][i] < FMinZ )
								FMinZ = RasterFile.BandR.CellGrid[j][i];
							if ( RasterFile.BandR.CellGrid[j][i] > FMaxZ )
								FMaxZ = RasterFile.BandR.CellGrid[j][i];
						}
					}
				}

				RasterFile.MoveNext() ;
			}
		}

		// Fix internal representation after new tile is loaded
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		protected internal void UpdateCellSize()
		{
			// gridCol is allocated only once, with two floats per row. Its row count is taken from
			// FCellHeight before the update below, and a negative height gives an empty array.
			if( IsGridImage && this.gridCol == null )
			{
				int size = FCellHeight;
				float[][] columns = new float[size < 0 ? 0 : size][];

				for (int i = 0; i < size; i++)
					columns[i] = new float[2];

				this.gridCol = columns;
			}

			// The cell and base sizes follow the block size of the tile just loaded.
			FCellWidth          = RasterFile.ColumnBlockSize;
			FCellHeight         = RasterFile.RowBlockSize;
			baseCellWidth       = RasterFile.ColumnBlockSize; 
			baseCellHeight      = RasterFile.RowBlockSize;
			// For example, 256 columns at 24 bits is 768 bytes per line.
			realLineWidth       = ( ( RasterFile.ColumnBlockSize * realBitCount ) + 7 ) / 8;

			// Any depth other than 24 is forced to 8, and the line width is then recomputed from
			// FBitWidth rather than from the block width.
			if( realBitCount != 24 )
			{
				realBitCount        = 8;
				realLineWidth       = ( ( FBitWidth * realBitCount ) + 7 ) / 8;
			}                                       // if( realBitCount!=24 )
			else
			{
				intBitCount         = realBitCount;
				intLineWidth        = realLineWidth;
			}                                       // if( realBitCount != 24 ) (else)

			// Called last, so it sees the sizes and widths set above.
			setUpInternal();
		}

		// Constructor.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		public GeoRasterLayer ()
		{
			RuntimeInitializer.Initialize();


			// The reader is created here, so RasterFile is non-null before setUp; the layer is
			// also marked persistent.
			this.FSubType                |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
			this.RasterFile                = new DRAROVEL_FileGeoraster();
		}

		// Destructor.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		public override void Dispose()
		{
			// The guard makes a second call do nothing. FreeObject takes an object by reference,
			// so its result is cast back into RasterFile.
			if(!Disposed_) {
				object file = RasterFile;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref file );
				RasterFile = file as DRAROVEL_FileGeoraster;
				base.Dispose();

				Disposed_ = true;
			}
		}

		// Perform actual paint.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		public override void Paint()
		{
			// Skipped while the viewer paints incrementally, unless this layer allows incremental
			// painting.
			if ( Viewer.InIncrementalPaint && !IncrementalPaint )
				return;

			double oldVal, newVal;

			// For example, zoom 2, a base projected width of 1000 and an extent width of 500 give
			// a scale of 4.
			double scale = ( double ) ( Viewer.Zoom * ( baseProjectedExtent.XMax - baseProjectedExtent.XMin ) / ( FExtent.XMax - FExtent.XMin ) );


			DRAROVEL_Extent preciseExtent;
			DRAROVEL_Extent wExtent;

			// Rotated views use the unrotated form of the draw extent.
			if (Viewer.RotationAngle != 0)
				preciseExtent = Viewer.UnrotatedExtent(drawExtent());
			else
				preciseExtent = drawExtent();

			// Reprojection happens only when both EPSG codes are positive and differ. The extent
			// is first clipped to the base projected extent, then converted from the viewer's
			// system to the layer's.
			if (CS.EPSG > 0 && Viewer.CS.EPSG > 0 && CS.EPSG != Viewer.CS.EPSG)
			{
				preciseExtent  = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(preciseExtent, baseProjectedExtent);
				wExtent  = CS.ExtentFromCS (Viewer.CS, preciseExtent);
			}
			else
			{
				wExtent = preciseExtent;
			}

			// The reader's scope is the part of the working extent that overlaps the layer extent.
			RasterFile.SetScope( LorlaRel.NDK.Units.GisDefs.GisCommonExtent(wExtent, Extent), scale);
			RasterFile.MoveFirst();
			oldVal = 0;
			// For grids, the shading columns are cleared first and the first tile's YMin is
			// recorded.
			if (IsGridImage )
			{
				ResetGridColumns(this);
				oldVal  = RasterFile.BandR.CellExtent.YMin;
			}

			while ( !RasterFile.Eof() )
			{
				// Painting stops when hourglassShake returns true.
				if ( hourglassShake() )
					break;

				UpdateCellSize();

				// Each tile is drawn at its own extent.
				drawInternalPS( RasterFile.BandR.CellExtent, false );
				RasterFile.MoveNext() ;
                if ( IsGridImage )
				{
					newVal  = RasterFile.BandR.CellExtent.YMin;
					// When the next tile's YMin differs, a new row of tiles has begun and the
					// shading columns are cleared.
					if (oldVal != newVal)
						ResetGridColumns(this);
					oldVal = newVal;
				}
			}                                       // while( !RasterFile.Eof() )
		}                                       // Paint()

		// Fetches grid values from raster file.
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		public override bool GetGrid([In] DRAROVEL_Extent extent, [In] float[][] grid)
		{
			bool result = false;
			bool tmpBool;
			double scale;
			DRAROVEL_Extent wExtent, wExtentGeo;
			// ProjectedExtent is saved and set to Extent for the duration of the call, then
			// restored on both paths.
			DRAROVEL_Extent oldExtent = ProjectedExtent;
			FProjectedExtent = Extent;
			DRAROVEL_Extent newDrawExtent = Extent;

			if( !Viewer.InIncrementalPaint || IncrementalPaint )
			{
				if (CS.EPSG > 0 && Viewer.CS.EPSG > 0 && CS.EPSG != Viewer.CS.EPSG)
					wExtentGeo = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(CS.ExtentFromCS (Viewer.CS, extent), Extent);
				else
					wExtentGeo = extent;

				wExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(wExtentGeo, Extent);

				// The scale is the grid's outer array length over the extent width: 200 rows over
				// 1000 units gives 0.2.
				scale = ( ( grid != null ? grid.Length : 0 ) / ( wExtent.XMax - wExtent.XMin ) ) ;
				RasterFile.SetScope( wExtent, scale );
				RasterFile.MoveFirst() ;

				while ( !RasterFile.Eof() )
				{
					UpdateCellSize();
					// FExtent is pointed at each tile in turn for the base call. The result is
					// true if any tile returned true.
					FExtent = RasterFile.BandR.CellExtent ;
					tmpBool = base.GetGrid( wExtentGeo , grid );
					result |= tmpBool;

					RasterFile.MoveNext() ;
				}                                       // while( !RasterFile.Eof() )
				FProjectedExtent = oldExtent;
				// FExtent is restored to the Extent captured on entry.
				FExtent = newDrawExtent;
			}                                                                                   // if..

			FProjectedExtent = oldExtent;
			return result;
		}                                       // GetGrid

		// Locates point position within a grid.
		// Parameters:
		//   ptg - coordinates in world coordinate system
		//   pix - output color
		//   tag - output grid value
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		public override bool Locate([In] DRAROVEL_Point ptg, ref Borland.Vcl.tagRGBTRIPLE pix, ref double[] tag, ref bool acc)
		{
			bool result;
			DRAROVEL_Extent gridExtent;
			bool isPointOnGrid = false;

			// check extent
			if ( ptg.X < Extent.XMin || ptg.X > Extent.XMax || ptg.Y < Extent.YMin || ptg.Y > Extent.YMax)
				return isPointOnGrid ;

			if( Viewer.InIncrementalPaint && !IncrementalPaint)
				return isPointOnGrid ;

			// check if cell have proper grid value
			gridExtent = RasterFile.BandR.CellExtent;
			result = false;

			if ( ptg.X >= gridExtent.XMin && ptg.X <= gridExtent.XMax && ptg.Y >= gridExtent.YMin && ptg.Y <= gridExtent.YMax)
			{
				result = true;
			}
			else
			{
				RasterFile.SetScope ( LorlaRel.NDK.Units.GisDefs.GisCommonExtent(drawExtent(), Extent), Viewer.Zoom);
				RasterFile.MoveFirst();
				while(!RasterFile.Eof())
				{
					gridExtent = RasterFile.BandR.CellExtent;
					if ( ptg.X >= gridExtent.XMin && ptg.X <= gridExtent.XMax && ptg.Y >= gridExtent.YMin && ptg.Y <= gridExtent.YMax)
					{
						UpdateCellSize();
						result = true;
						break;
					}
					RasterFile.MoveNext();
				}

			}

			if( result )
			{
				double xScale , yScale ;
				DRAROVEL_Point offset;

				// Converts the distance within a tile to layer units. CellWidth 256 over a tile
				// width of 128 with pixel size 0.5 gives 1.0.
				xScale = ( double ) this.CellWidth / ( gridExtent.XMax - gridExtent.XMin ) * RasterFile.PixelSizeX;
				yScale = ( double ) this.CellHeight / ( gridExtent.YMax - gridExtent.YMin ) * RasterFile.PixelSizeY;

				// The point is re-expressed relative to the layer's XMin and YMax, and base.Locate
				// performs the lookup.
				offset.X = ( double ) ( ptg.X - gridExtent.XMin ) * xScale + Extent.XMin ;
				offset.Y = ( double ) ( Extent.YMax ) - ( gridExtent.YMax - ptg.Y ) * yScale;


				isPointOnGrid = base.Locate( offset, ref pix, ref tag, ref acc );
			}                                       // if ( result ) then

			return isPointOnGrid;
		}                                       // Locate

		// Fetches internal bitmap from raster file.
		// bitmap - bitmap to be filled
		[
		MethodImpl( MethodImplOptions.NoInlining )
		]
		public override bool GetBitmapInternal([In] DRAROVEL_Extent extent, [In] TBitmap bitmap)
		{
			bool result = false;
			bool tmpBool;
			double scale;
			DRAROVEL_Extent wExtent, wExtentGeo;
			DRAROVEL_Extent oldExtent = ProjectedExtent;
			// Same save-and-restore of the projected extent as GetGrid. A null bitmap returns
			// false.
			FProjectedExtent = Extent;

			if( !Viewer.InIncrementalPaint || IncrementalPaint )
			{
				if( bitmap != null )
				{
					if (CS.EPSG > 0 && Viewer.CS.EPSG > 0 && CS.EPSG != Viewer.CS.EPSG)
						wExtentGeo = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(CS.ExtentFromCS (Viewer.CS, extent), Extent);
					else
						wExtentGeo = extent;

					wExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(wExtentGeo, Extent);

					// Bitmap pixels per unit divided by the pixel size: 512 pixels over 1024 units
					// at pixel size 0.5 gives 1.
					scale = ( bitmap.Width / ( wExtent.XMax - wExtent.XMin ) ) / RasterFile.PixelSizeX;
					RasterFile.SetScope( wExtent, scale );
					RasterFile.MoveFirst() ;

					while ( !RasterFile.Eof() )
					{
						 UpdateCellSize();
						// FProjectedExtent is set to each tile's extent before the base call. The
						// results are ORed together.
						FProjectedExtent = RasterFile.BandR.CellExtent ;
						tmpBool = base.GetBitmapInternal( wExtentGeo, bitmap );
						result |= tmpBool;

						RasterFile.MoveNext() ;
					}                                       // while( !RasterFile.Eof() )
					FProjectedExtent = oldExtent;
				}                                       // if( bitmap != null )
			}                                                                                   // if..

			FProjectedExtent = oldExtent;
			return result;
		}                                       // GetBitmapInternal

		#region Static

		[
		MethodImpl( MethodImplOptions.NoInlining )
        ]
        private static void ResetGridColumns([In] GeoRasterLayer layer)
        {
            // Sets prevShadow to FNoDataValue, and gridCol rows 0 through baseCellHeight − 1 to
            // NoDataValue. It does nothing when baseCellHeight ≤ 0, and gridCol needs at least
            // baseCellHeight rows.
            layer.prevShadow.value = layer.FNoDataValue;
            layer.prevShadow.delta = layer.FNoDataValue;

            int col = 0;
            int i = layer.baseCellHeight - 1;
            int j = col;

            if (i >= j)
            {
                i++;
                do
                {
                    layer.gridCol[j][0] = layer.NoDataValue;
                    layer.gridCol[j][1] = layer.NoDataValue;
                    j++;
                } while (j != i);
            }
        }

        [
        MethodImpl( MethodImplOptions.NoInlining )
		]
		static GeoRasterLayer ()
		{
			RuntimeInitializer.Initialize();


			// Ensures GisLayerGeoraster's static initialization has run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGeoraster).TypeHandle);
		}

		#endregion
    }
}
