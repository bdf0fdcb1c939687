/*
 * Implements a raster layer that reads its pixels through a native library loaded at run time and
 * reached through the ncs* calls of the GisLayerECW unit. setUp opens a file view, copies the
 * file's size, cell size, origin, band count, datum and projection into the layer, and describes a
 * 24-bit bitmap before handing over to the base pixel layer. For drawing, setFileScale fixes the
 * zoom, which is never above 1. setFileView maps the requested screen rectangle back to source
 * pixels, grows PixelBuffer and requests that region through ncsSetFileView and ReadViewLine.
 * GetRawLine then copies single lines out of PixelBuffer, Dormant closes the view and drops the
 * buffer, and Alive reopens the view.
 */
using System;
using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;
using ShortString = System.String;
using Integer = System.Int32;
namespace LorlaRel.NDK
{
	/// <summary>
	/// <para>
  /// Layer for handling ECW files.
  /// </para>
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerECW")]
	#pragma warning disable 1591
	public class DRAROVEL_LayerECW : DRAROVEL_LayerPixel 
	#pragma warning restore 1591
	{
		/// <summary>
		/// Shared per-layer view bookkeeping; setFileView fills it, CopyLine polls its IsBusy flag,
		/// and Dormant resets it.
		/// </summary>
		internal ViewStateData ViewState;
		/// <summary>
		/// Padded byte length of one full-resolution 24-bit row; setUp gives it the same value as
		/// RowBytes and AlignedLineWidth.
		/// </summary>
		internal Integer Stride;
		internal Integer AlignedLineWidth;
		/// <summary>
		/// Number of output rows the current view covers; setFileScale and setFileView recompute it
		/// and clip it to the scaled image height.
		/// </summary>
		internal Integer VisibleRows;
		/// <summary>
		/// Screen-space row and column at which PixelBuffer starts; GetRawLine subtracts them to
		/// find a line's position in the buffer.
		/// </summary>
		internal Integer ViewTopRow;
		internal Integer ViewRowCount;
		/// <summary>
		/// Grow-only scratch buffer holding the pixels of the last requested view; PixelBufferSize
		/// tracks its allocated length and only Dormant resets it.
		/// </summary>
		internal Byte[] PixelBuffer;
		internal Integer PixelBufferSize;
		internal Integer RowBytes;
		internal Double ViewScaleX;
		/// <summary>
		/// Current zoom factor, capped at 1 by setFileScale; screen coordinates are divided by it
		/// to get source pixel coordinates.
		/// </summary>
		internal Double ViewScale;
		internal Integer ViewLeftColumn;
		internal Integer ViewColumnCount;
		/// <summary>
		/// Native handle of the open file view; IntPtr.Zero means no view is open, which
		/// OpenFileView checks before opening a new one.
		/// </summary>
		internal IntPtr FileViewHandle;
		internal DRAROVEL_LayerECW_NCSViewFileInfo ViewFileInfo;
		internal DRAROVEL_LayerECW_CellSizeUnits CellSizeUnits;
		/// <summary>
		/// Bands actually read, between the file's band count and 3; BandMap always holds three
		/// zero-based band indices.
		/// </summary>
		internal Integer BandCount;
		internal UInt32[] BandMap;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EnsureLibraryLoaded()
		{
			// The library handle is static and shared by every instance, so once it is loaded
			// later calls return at once.
			if (LorlaRel.NDK.Units.GisLayerECW.HandleAlpha != IntPtr.Zero)
			{
				return;
			}
			try 
			{
				// A zero handle triggers Abort; the resulting exception is turned by the catch
				// below into EGIS_Exception with detail code 0.
				LorlaRel.NDK.Units.GisLayerECW.HandleAlpha = LorlaRel.NDK.Units.GisDefs.LoadLibraryWithinHinstance(Strings.ResourceStrings.ResolveString(393652));
				if (LorlaRel.NDK.Units.GisLayerECW.HandleAlpha == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				// Each entry point is resolved before any is checked, then every one of the seven
				// is required; one missing export is enough to fail the load.
				LorlaRel.NDK.Units.GisLayerECW.HandleBeta = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393676));
				LorlaRel.NDK.Units.GisLayerECW.HandleEta = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393716));
				LorlaRel.NDK.Units.GisLayerECW.HandleGamma = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393762));
				LorlaRel.NDK.Units.GisLayerECW.HandleDelta = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393808));
				LorlaRel.NDK.Units.GisLayerECW.HandleEpsilon = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393846));
				LorlaRel.NDK.Units.GisLayerECW.HandleZeta = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393884));
				LorlaRel.NDK.Units.GisLayerECW.HandleTheta = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerECW.HandleAlpha, Strings.ResourceStrings.ResolveString(393930));
				if (LorlaRel.NDK.Units.GisLayerECW.HandleBeta == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				if (LorlaRel.NDK.Units.GisLayerECW.HandleEta == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				if (LorlaRel.NDK.Units.GisLayerECW.HandleGamma == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				if (LorlaRel.NDK.Units.GisLayerECW.HandleDelta == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				if (LorlaRel.NDK.Units.GisLayerECW.HandleEpsilon == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				if (LorlaRel.NDK.Units.GisLayerECW.HandleZeta == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				if (LorlaRel.NDK.Units.GisLayerECW.HandleTheta == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				// Runs only after all entry points resolve, so the library is configured exactly
				// once per successful load.
				LorlaRel.NDK.Units.GisLayerECW.ncsSetConfig(2, 20971520u);
			}
			catch (System.Exception E)
			{
				// Any failure, including the EAbort raised by Abort, is stored and re-raised as a
				// file-read error, so callers see one exception type.
				Borland.Delphi.Units.System.ExceptionObject = E;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Strings.ResourceStrings.ResolveString(393964), 0);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OpenFileView()
		{
			Integer result = 0;
			// Loads the library first because ncsOpenFileView lives in it.
			EnsureLibraryLoaded();
			try 
			{
				// Opening happens only when no view is held, so calling this from both setUp and
				// Alive opens the file at most once until Dormant clears the handle.
				if (IntPtr.Zero == FileViewHandle)
				{
					// The short form of the path is passed to the native open call; any nonzero
					// result code is treated as failure and reported with detail code 1.
					String shortPath = LorlaRel.NDK.Units.GisDefs.GetShortPath(Path);
					result = LorlaRel.NDK.Units.GisLayerECW.ncsOpenFileView(shortPath, out FileViewHandle, null);
					if (result != 0)
					{
						Borland.Vcl.Units.SysUtils.Abort();
					}
				}
			}
			catch (System.Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 1);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override unsafe void setUp()
		{
			// When bit 16 of the kernel type value is set, the layer refuses to open and reports
			// detail code 2 before any file access.
			if ((16 & (Byte) (LorlaRel.NDK.Units.GisDefs.GisDeveloperKernelType)) == 16)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 2);
			}
			App.Classifiers.ClassifierHolder csHolder = default(App.Classifiers.ClassifierHolder);
			Integer width = 0, height = 0, lineBytes = 0;
			Double cellX = 0, cellY = 0, originX = 0, originY = 0;
			DRAROVEL_Extent extent = default(DRAROVEL_Extent);
			ShortString ext = String.Empty, fileType = String.Empty, fileInfoSuffix = String.Empty;
			IntPtr infoPtr = IntPtr.Zero;
			Gis.ProjectionEntries.ProjectionEntry projection = null;
			DRAROVEL_CSCoordinateSystem cs = null;
			DRAROVEL_CSGeographicCoordinateSystem geoCs = null;
			Integer unitsEpsg = 0;
			ShortString datum = String.Empty, projectionName = String.Empty;
			ShortString upperPath;
			// A null Path gives an empty upper-case path, so the extension tests below see an
			// empty extension instead of failing.
			if (Borland.Delphi.Units.System.CompareStrings(Path, null) != 0)
			{
				upperPath = Path.ToUpper();
			}
			else
			{
				upperPath = "";
			}
			ext = LorlaRel.NDK.Units.GisDefs.GetFileExt(upperPath);
			// The extension only selects the file type text used in FFileInfo; both branches leave
			// useCallBack off and the info suffix empty.
			if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(393988)) == 0)
			{
				useCallBack = false;
				fileType = Strings.ResourceStrings.ResolveString(394000);
				fileInfoSuffix = "";
			}
			else
			{
				useCallBack = false;
				fileType = Strings.ResourceStrings.ResolveString(394086);
				fileInfoSuffix = "";
			}
			// isFromNet is true when Path contains the resource-string marker; the callback mode
			// is kept only for such paths.
			isFromNet = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(394164), Path) > 0;
			if (useCallBack && !isFromNet)
			{
				useCallBack = false;
			}
			// Opens the view before the try block, so an open failure surfaces with detail code 1
			// from OpenFileView rather than code 3.
			OpenFileView();
			try 
			{
				ShortString upperProjection;
				Boolean hasProjection;
				// BandMap is rebuilt with three entries and reset to the identity mapping 0, 1, 2;
				// setupParams may later replace it.
				UInt32[] newBandMap = new UInt32[3];
				if (BandMap != null)
				{
					Array.Copy(BandMap, newBandMap, Math.Min(BandMap.Length, 3));
				}
				BandMap = newBandMap;
				BandMap[0] = 0;
				BandMap[1] = 1;
				BandMap[2] = 2;
				if (FileViewHandle == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				// Both a missing handle and a null info pointer abort, and the catch turns that
				// into detail code 3.
				LorlaRel.NDK.Units.GisLayerECW.ncsGetViewFileInfo(FileViewHandle, out infoPtr);
				if (infoPtr == IntPtr.Zero)
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}
				// Copies the native info record into a managed struct, so later reads do not
				// depend on the native pointer.
				ViewFileInfo = ((DRAROVEL_LayerECW_NCSViewFileInfo) (System.Runtime.InteropServices.Marshal.PtrToStructure(infoPtr, typeof(DRAROVEL_LayerECW_NCSViewFileInfo))));
				width = ViewFileInfo.nSizeX;
				height = ViewFileInfo.nSizeY;
				CellSizeUnits = (DRAROVEL_LayerECW_CellSizeUnits)(Byte)ViewFileInfo.eCellSizeUnits;
				// Only metres, degrees and feet map to EPSG unit codes 9001, 9122 and 9002; any
				// other unit leaves unitsEpsg at 0 and skips all coordinate-system setup below.
				switch (CellSizeUnits)
				{
					case DRAROVEL_LayerECW_CellSizeUnits.ECW_CELL_UNITS_METERS:
						unitsEpsg = 9001;
						break;
					case DRAROVEL_LayerECW_CellSizeUnits.ECW_CELL_UNITS_DEGREES:
						unitsEpsg = 9122;
						break;
					case DRAROVEL_LayerECW_CellSizeUnits.ECW_CELL_UNITS_FEET:
						unitsEpsg = 9002;
						break;
					default:
						unitsEpsg = 0;
						break;
				}
				datum = ViewFileInfo.szDatum;
				projectionName = ViewFileInfo.szProjection;
				if (unitsEpsg != 0)
				{
					if (Borland.Delphi.Units.System.CompareStrings(projectionName, "") != 0)
					{
						if (Borland.Delphi.Units.System.CompareStrings(projectionName, null) != 0)
						{
							upperProjection = projectionName.ToUpper();
						}
						else
						{
							upperProjection = "";
						}
						// A projection string that equals the resource-string value, compared in
						// upper case, is treated as no projection, so the datum alone decides the
						// system.
						hasProjection = Borland.Delphi.Units.System.CompareStrings(upperProjection, Strings.ResourceStrings.ResolveString(394174)) != 0;
					}
					else
					{
						hasProjection = false;
					}
					if (hasProjection)
					{
						// First tries to read the projection text as a full WKT; only an unknown
						// or null result falls back to separate datum and projection lookups.
						cs = DRAROVEL_CSFactory.ByWKT(projectionName);
						if (cs != null && !(cs is DRAROVEL_CSUnknownCoordinateSystem))
						{
							CS = cs;
						}
						else
						{
							csHolder.Kind = LorlaRel.NDK.Units.GisLayerECW.GetSharedState().ByWKT(datum);
							projection = LorlaRel.NDK.Units.GisLayerECW.GetViewBuffer().ByWKT(projectionName);
							// The projected system is built only when both the datum and the
							// projection are found; if either is missing CS is left as it was.
							if (csHolder.Kind != null)
							{
								geoCs = PrepareGeographicCS(
									ref csHolder, 
									csHolder.Kind
								);
								if (projection != null)
								{
									CS = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare(0, projection.WKT, geoCs.EPSG, unitsEpsg, projection.Code, projection.Parameters);
								}
							}
						}
					}
					else
					{
						// Without a projection a non-empty datum yields a geographic system, again
						// preferring a direct WKT match over the datum lookup.
						if (Borland.Delphi.Units.System.CompareStrings(datum, "") != 0)
						{
							cs = DRAROVEL_CSFactory.ByWKT(datum);
							if (cs != null && !(cs is DRAROVEL_CSUnknownCoordinateSystem))
							{
								CS = cs;
							}
							else
							{
								csHolder.Kind = LorlaRel.NDK.Units.GisLayerECW.GetSharedState().ByWKT(datum);
								if (csHolder.Kind != null)
								{
									CS = PrepareGeographicCS(
										ref csHolder, 
										csHolder.Kind
									)
									;
								}
							}
						}
					}
				}
				cellX = ViewFileInfo.fCellIncrementX;
				cellY = ViewFileInfo.fCellIncrementY;
				scaleX = cellX;
				scaleY = cellY;
				// Forces a positive X step and a negative Y step whatever signs the file stores,
				// so the origin is treated as the top-left corner.
				if (scaleX < 0)
				{
					scaleX = -scaleX;
				}
				if (scaleY > 0)
				{
					scaleY = -scaleY;
				}
				originX = ViewFileInfo.fOriginX;
				originY = ViewFileInfo.fOriginY;
				FBandsCount = ViewFileInfo.nBands;
				// Files with three or fewer bands report 3 to the base class but read only their
				// real count; for example one band gives BandCount 1 and FBandsCount 3, while five
				// bands give BandCount 3 and FBandsCount 5.
				if (FBandsCount <= 3)
				{
					BandCount = FBandsCount;
					FBandsCount = 3;
				}
				else
				{
					BandCount = 3;
				}
				extent.XMin = originX;
				extent.YMax = originY;
				// Example: origin (1000, 5000), cells 2 by -2 and a size of 100 by 50 give an
				// extent of X 1000 to 1200 and Y 4900 to 5000.
				extent.XMax = extent.XMin + ((width) * scaleX);
				extent.YMin = extent.YMax + ((height) * scaleY);
				Extent = extent;
				// Rounds 3 bytes per pixel up to a multiple of 4 and is never below 3*width; width
				// 10 gives (3*11)/4 = 8, shifted to 32 bytes for 30 bytes of pixels.
				lineBytes = (((3 * (width + 1)) / 4) << 2);
				RowBytes = lineBytes;
				VisibleRows = 0;
				PixelBufferSize = 0;
				bitsOffset = 0;
				ViewScaleX = 1;
				ViewScale = 1;
				FBitWidth = width;
				Stride = lineBytes;
				FBitHeight = height;
				realLineWidth = width;
				AlignedLineWidth = lineBytes;
				// Describes an uncompressed 24-bit DIB; by the GDI convention a positive biHeight
				// marks rows stored bottom-up.
				bitmapInfo.bmiHeader.biSize = (UInt32) sizeof(Borland.Vcl.tagBITMAPINFOHEADER);
				bitmapInfo.bmiHeader.biWidth = width;
				bitmapInfo.bmiHeader.biHeight = height;
				bitmapInfo.bmiHeader.biPlanes = 1;
				bitmapInfo.bmiHeader.biBitCount = 24;
				bitmapInfo.bmiHeader.biCompression = 0;
				bitmapInfo.bmiHeader.biSizeImage = 0;
				bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
				bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
				bitmapInfo.bmiHeader.biClrUsed = 0;
				bitmapInfo.bmiHeader.biClrImportant = 0;
				realBitCount = 24;
				intBitCount = 24;
				// Unlike RowBytes this is the unpadded row length, 3 bytes per pixel.
				intLineWidth = (FBitWidth * 3);
				colorsNo = 0;
				ViewState.IsDirty = true;
				ViewState.IsBusy = false;
				ViewRowCount = 0;
				specialImport = true;
				if (useCallBack)
				{
					isProgressiveView = true;
				}
				// A world file is chosen before base.setUp runs, and only for the listed
				// extensions.
				if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394194)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394206), Strings.ResourceStrings.ResolveString(394218));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394232)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394244), Strings.ResourceStrings.ResolveString(394256));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394270)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394282), Strings.ResourceStrings.ResolveString(394294));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394308)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394320), Strings.ResourceStrings.ResolveString(394332));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394346)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394358), Strings.ResourceStrings.ResolveString(394370));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394384)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394396), Strings.ResourceStrings.ResolveString(394408));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394422)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394434), Strings.ResourceStrings.ResolveString(394446));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(394460)) == 0)
				{
					SetupWorldFile(this, Strings.ResourceStrings.ResolveString(394472), Strings.ResourceStrings.ResolveString(394484));
				}
				// Runs only after size, extent, bit depth and any world file are set, since the
				// base setup works from these fields.
				base.setUp();
				// FAge is taken only for paths that exist as files, so it is left unchanged for
				// other sources.
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
				{
					FAge = (DateTime) LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
				}
				// The four values fill the format placeholders of the joined resource strings in
				// order: width, height, bit depth and bands read.
				FFileInfo = Borland.Vcl.Units.SysUtils.Format(String.Concat(new ShortString[]{
						fileType,
						Strings.ResourceStrings.ResolveString(394498),
						Strings.ResourceStrings.ResolveString(394506),
						Strings.ResourceStrings.ResolveString(394564),
						fileInfoSuffix
					}), 
					new Object[]{
						FBitWidth, 
						FBitHeight, 
						realBitCount, 
						BandCount
					});
			}
			catch (System.Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 3);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override Integer GetRawLine(
			ref Byte[] _buffer, 
			[System.Runtime.InteropServices.In]Integer _offset, 
			[System.Runtime.InteropServices.In]Integer _linenr, 
			[System.Runtime.InteropServices.In]Integer _start, 
			[System.Runtime.InteropServices.In]Integer _bytes 
		)
		{
			// The buffer struct's fields are reused: Width carries the byte count, Height the
			// destination offset, and Length (set below) the source offset in PixelBuffer.
			App.LineBuffers.ByteBuffer lineBuffer = default(App.LineBuffers.ByteBuffer);
			lineBuffer.Width = _bytes;
			lineBuffer.Height = _offset;
			Integer line = 0, column = 0, maxLines = 0, row = 0, result = 0;
			Integer startPixel = default(Integer);
			// _start is a byte offset in the output line; dividing by 3 turns it into a pixel
			// index, which is then made relative to the buffered left column and clamped at 0.
			startPixel = (_start / 3);
			column = (startPixel - ViewLeftColumn);
			if (column < 0)
			{
				column = 0;
			}
			Integer lineSize;
			// Buffer rows use the same padded stride as setFileView; for example 10 view columns
			// give (30+3)/4*4 = 32 bytes.
			if (ViewColumnCount == 0)
			{
				lineSize = ((((lineBuffer.Width + 3) / 4) << 2));
			}
			else
			{
				lineSize = ((((ViewColumnCount * 3) + 3) / 4) << 2);
			}
			maxLines = (Int32) (Int64) (Math.Round((FBitHeight * ViewScale)));
			if (_linenr >= maxLines)
			{
				line = (maxLines - 1);
			}
			else
			{
				line = _linenr;
			}
			if (line < ViewTopRow)
			{
				line = ViewTopRow;
			}
			row = (line - ViewTopRow);
			lineBuffer.Data = PixelBuffer;
			lineBuffer.Length = row * lineSize + 3 * column;
			// Blocks in CopyLine while the view is busy, then returns the requested byte count as
			// the amount copied.
			CopyLine(ref _buffer, ref lineBuffer, this);
			result = lineBuffer.Width;
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override Double setFileScale(
			[System.Runtime.InteropServices.In]Double _dwidth, 
			[System.Runtime.InteropServices.In]Double _swidth 
		)
		{
			Double scale = 0;
			Integer size = 0;
			// A zero source width means scale 1, and zooming in is capped at 1, so the layer never
			// scales up itself.
			if (_swidth != 0)
			{
				scale = (Double) (_dwidth / _swidth);
			}
			else
			{
				scale = (Double) 1;
			}
			if (scale > 1)
			{
				scale = (Double) 1;
			}
			// A changed scale marks the view dirty so the next draw refetches pixels.
			if (ViewScale != scale)
			{
				ViewState.IsDirty = true;
			}
			ViewScale = (Double) scale;
			// Estimates bytes per output row as 3*(width+3); width 250 gives 759, and the buffer
			// size divided by that is the number of rows it can hold.
			size = (Int32) (3L * (Int64) (Math.Round((_dwidth + 3))));
			if (size != 0)
			{
				VisibleRows = (Int32) (PixelBufferSize / size);
			}
			else
			{
				VisibleRows = PixelBufferSize;
			}
			// limit height to raw image height
			size = (Int32) (Int64) (Math.Round((FBitHeight * ViewScale)));
			if (VisibleRows > size)
			{
				VisibleRows = size;
			}
			return scale;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void setFileView(
			[System.Runtime.InteropServices.In]TRect _viewRect 
		)
		{
			Integer bottom = 0, shift = 0, right = 0, left = 0, top = 0;
			// Stamps each request; ViewKey is cleared only when the rectangle differs from the
			// last one.
			ViewState.LastAccess = Borland.Delphi.TDateTime.TheTime();
			if ((((ViewState.ViewRect.Left != _viewRect.Left || ViewState.ViewRect.Top != _viewRect.Top) || ViewState.ViewRect.Right != _viewRect.Right) || ViewState.ViewRect.Bottom != _viewRect.Bottom))
			{
				ViewState.ViewKey = 0;
				ViewState.ViewRect = _viewRect;
			}
			Integer bufferSize = 0;
			// Sizes the buffer with margins of 3 rows and 4 columns; a 100 by 50 rect (0..99,
			// 0..49) needs 52*103*3 = 16068 bytes. The buffer only grows, and old contents are
			// copied over.
			bufferSize = (Integer) (((_viewRect.Bottom - _viewRect.Top) + 3) * ((_viewRect.Right - _viewRect.Left) + 
				4) * 3);
			if (bufferSize > PixelBufferSize)
			{
				PixelBufferSize = (Int32) bufferSize;
				Byte[] newBuffer = new Byte[bufferSize < 0 ? 0 : bufferSize];
				if (bufferSize > 0 && PixelBuffer != null)
				{
					Array.Copy(PixelBuffer, newBuffer, (bufferSize < PixelBuffer.Length) ? bufferSize : PixelBuffer.Length);
				}
				PixelBuffer = newBuffer;
			}
			ViewTopRow = _viewRect.Top;
			ViewLeftColumn = _viewRect.Left;
			// At full scale the left column moves one pixel left when possible, and the width is
			// clipped so the column range stays inside FBitWidth.
			if (ViewScale >= 1 && ViewLeftColumn > 0)
			{
				ViewLeftColumn--;
			}
			// Rectangle edges are treated as inclusive, hence the +1 in both counts.
			VisibleRows = (Int32) ((_viewRect.Bottom - _viewRect.Top) + 1);
			ViewColumnCount = (Int32) ((_viewRect.Right - ViewLeftColumn) + 1);
			if (ViewScale >= 1 && ViewLeftColumn + ViewColumnCount > FBitWidth)
			{
				if (ViewLeftColumn > 0)
				{
					ViewLeftColumn--;
				}
				ViewColumnCount = (Int32) (FBitWidth - ViewLeftColumn);
			}
			ViewScaleX = (Double) ViewScale;
			// Converts screen rows to source rows; at scale 0.25, rows 100..149 map to 400..596,
			// and with height 500 the window slides up by 97 to 303..499.
			top = (Int32) (Borland.Delphi.Units.System.TruncToInt64((ViewTopRow / ViewScale)));
			bottom = (Int32) (Borland.Delphi.Units.System.TruncToInt64((_viewRect.Bottom / ViewScale)));
			if (bottom >= FBitHeight)
			{
				shift = (Int32) (bottom - FBitHeight + 1);
				bottom = (Int32) (bottom - shift);
				top = (Int32) (top - shift);
				if (top < 0)
				{
					top = 0;
				}
			}
			// Columns are only clipped at the right edge; unlike rows they are not shifted.
			left = (Int32) (Borland.Delphi.Units.System.TruncToInt64((ViewLeftColumn / ViewScale)));
			right = (Int32) (Borland.Delphi.Units.System.TruncToInt64((_viewRect.Right / ViewScale)));
			if (right >= FBitWidth)
			{
				right = (Int32) (FBitWidth - 1);
			}
			if (ViewScale >= 1 && ViewTopRow + VisibleRows > FBitHeight)
			{
				VisibleRows = (Int32) (FBitHeight - ViewTopRow);
			}
			// Output width and height can never exceed the source window, so one output pixel
			// never stands for less than one source pixel.
			if (ViewColumnCount > (right - left + 1))
			{
				ViewColumnCount = (Int32) ((right - left + 1));
			}
			if (VisibleRows > (bottom - top + 1))
			{
				VisibleRows = (Int32) ((bottom - top + 1));
			}
			ViewRowCount = (Int32) VisibleRows;
			ViewState.RowCount = (Int32) VisibleRows;
			ViewState.RowOffset = 0;
			// Same padding rule as RowBytes, applied to the view width.
			ViewState.LineBytes = (Int32) ((((3 * (ViewColumnCount + 1)) / 4) << 2));
			ViewState.ViewBuffer = PixelBuffer;
			ViewState.OutputBuffer = PixelBuffer;
			ViewState.ViewBandCount = (UInt32) BandCount;
			ViewState.ViewBandMap = BandMap;
			ViewState.ViewLeft = (UInt32) left;
			ViewState.ViewTop = (UInt32) top;
			ViewState.ViewRight = (UInt32) right;
			ViewState.ViewBottom = (UInt32) bottom;
			ViewState.ViewWidth = (UInt32) ViewColumnCount;
			ViewState.ViewHeight = (UInt32) VisibleRows;
			ViewState.IsDirty = true;
			ViewState.IsReady = true;
			ViewState.Flags0 = 0;
			// Records this layer in a static field shared by all instances, so it refers to
			// whichever layer set a view last.
			LorlaRel.NDK.Units.GisLayerECW.CachedLayer = this;
			// Asks for the source window left..right, top..bottom to be delivered as
			// ViewColumnCount by VisibleRows pixels in the bands listed in BandMap.
			LorlaRel.NDK.Units.GisLayerECW.ncsSetFileView(FileViewHandle, (UInt32) BandCount, BandMap, (UInt32) left, (UInt32) top, (UInt32) right, (UInt32) bottom, 
				(UInt32) ViewColumnCount, (UInt32) VisibleRows);
			ViewState.IsViewSet = true;
			if (!useCallBack)
			{
				// Without callbacks the view is read straight away, so PixelBuffer is expected to
				// be filled before GetRawLine is called.
				LorlaRel.NDK.Units.GisLayerECW.ReadViewLine(FileViewHandle);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void setupParams()
		{
			// Uses BandMap, which setUp allocates with three entries; the base parameters set
			// bandsMap, FIsGridImage and FGridBand first.
			base.setupParams();
			if (FIsGridImage)
			{
				// A grid image repeats one band in all three channels; FGridBand is one-based, so
				// band 1 becomes index 0.
				BandMap[0] = (UInt32)((FGridBand - 1));
				BandMap[1] = BandMap[0];
				BandMap[2] = BandMap[0];
			}
			else
			{
				BandMap[0] = (UInt32) bandsMap[0];
				BandMap[1] = (UInt32) bandsMap[1];
				BandMap[2] = (UInt32) bandsMap[2];
			}
		}
		/// <summary>
    /// <para>
    /// Activates a layer (loads all structures into the memory).
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// If layer is already in alive state, this method starts
    /// extensive building of the file internal structures.
    /// </para>
    /// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Alive()
		{
			// Only reopens the native view; pixel buffers are rebuilt by the next setFileView.
			OpenFileView();
		}
		/// <summary>
		/// <para>
    /// Deactivates a layer (unload all structures from the memory).
    /// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dormant()
		{
			IntPtr viewInfo = IntPtr.Zero;
			// Native cleanup runs only when the library is loaded, because the close calls live in
			// it.
			base.Dormant();
			if (LorlaRel.NDK.Units.GisLayerECW.HandleAlpha != IntPtr.Zero)
			{
				if (FileViewHandle != IntPtr.Zero)
				{
					if (useCallBack)
					{
						LorlaRel.NDK.Units.GisLayerECW.ncsGetViewInfo(FileViewHandle, out viewInfo);
					}
					// After closing, the handle, buffer and row counts are reset, so the next
					// setFileView allocates a new buffer and OpenFileView can open the file again.
					LorlaRel.NDK.Units.GisLayerECW.ncsCloseFileView(FileViewHandle, true);
				}
				ViewState.IsOpen = false;
				FileViewHandle = IntPtr.Zero;
				ViewState.IsViewSet = false;
				if (PixelBuffer != null)
				{
					PixelBuffer = null;
				}
				PixelBufferSize = 0;
				ViewRowCount = 0;
				ViewState.RowOffset = 0;
				ViewState.IsDirty = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerECW()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Counts live instances in a static counter; Dispose decrements it once, guarded by
			// Disposed_.
			LorlaRel.NDK.Units.GisLayerECW.InitCounter++;
			FSubType = FSubType | DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				// Closes the native view before base disposal so no open handle is left behind.
				Dormant();
				LorlaRel.NDK.Units.GisLayerECW.InitCounter--;
				base.Dispose();
				Disposed_ = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerECW()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the unit's static constructor to run before any instance uses its shared
			// handles.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerECW).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SetupWorldFile(
			[System.Runtime.InteropServices.In]DRAROVEL_LayerECW layer, 
			[System.Runtime.InteropServices.In]ShortString firstExt, 
			[System.Runtime.InteropServices.In]ShortString secondExt 
		)
		{
			// Tries the first world-file extension, then the second, then a TAB file; a TAB file
			// alone still selects the first extension, and when none exists no world file is set.
			ShortString firstPath = LorlaRel.NDK.Units.GisDefs.GetPathNoExt(layer.Path) + firstExt;
			ShortString secondPath = LorlaRel.NDK.Units.GisDefs.GetPathNoExt(layer.Path) + secondExt;
			ShortString tabPath = layer.PathTAB;
			// An empty PathTAB falls back to the layer path with the resource-string extension.
			if (Borland.Delphi.Units.System.CompareStrings(layer.PathTAB, "") == 0)
			{
				tabPath = LorlaRel.NDK.Units.GisDefs.GetPathNoExt(layer.Path) + Strings.ResourceStrings.ResolveString(394572);
			}
			if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(firstPath))
			{
				layer.setWorldFile(firstExt);
			}
			else
			{
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(secondPath))
				{
					layer.setWorldFile(secondExt);
				}
				else
				{
					if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(tabPath))
					{
						layer.setWorldFile(firstExt);
					}
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_CSGeographicCoordinateSystem PrepareGeographicCS(
			[System.Runtime.InteropServices.In]ref App.Classifiers.ClassifierHolder holder, 
			[System.Runtime.InteropServices.In]Gis.CoordinateEntries.CoordinateEntry entry 
		)
		{
			DRAROVEL_CSGeographicCoordinateSystem existing = null;
			DRAROVEL_CSGeographicCoordinateSystem result = null;
			// An entry without an EPSG code is built from its own ellipsoid and WKT under new ids
			// (-1); a coded entry is looked up and prepared again from its stored WKT and datum.
			// Both use EPSG 8901 (Greenwich) and 9122 (degree).
			if (entry.EPSG == 0)
			{
				DRAROVEL_CSEllipsoid ellipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().Prepare(-1, holder.Kind.Label, holder.Kind.Longitude, holder.Kind.Latitude)
					;
				DRAROVEL_CSDatum csDatum = LorlaRel.NDK.Units.GisCsBase.CSDatumList().Prepare(-1, holder.Kind.WKT, ellipsoid.EPSG, 0);
				result = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().Prepare(-1, holder.Kind.WKT, csDatum.EPSG, 8901, 9122);
			}
			else
			{
				// Reads holder.Kind rather than entry; setUp passes holder.Kind as entry, so both
				// name the same record.
				existing = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(holder.Kind.EPSG);
				result = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().Prepare(-1, existing.WKT, existing.Datum.EPSG, 8901, 9122)
					;
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void CopyLine(
			[System.Runtime.InteropServices.In]ref Byte[] _dest, 
			[System.Runtime.InteropServices.In]ref App.LineBuffers.ByteBuffer source, 
			[System.Runtime.InteropServices.In]DRAROVEL_LayerECW layer 
		)
		{
			// Waits until the view is no longer busy before reading PixelBuffer.
			do
			{
			}
			while ((layer.ViewState.IsBusy));
			// Copies Width bytes from Data at offset Length to _dest at offset Height; a zero or
			// negative width copies nothing.
			if (source.Width > 0)
			{
				Integer first, last, index;
				first = 0;
				last = (source.Width - 1);
				for (index = first; index <= last; index++)
				{
					_dest[source.Height + index] = source.Data[source.Length + index];
				}
			}
		}
		/// <summary>
		/// Sequential layout with 8-byte packing keeps the field order as declared.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
		internal struct ViewStateData
		{
		  public Integer RowOffset; 
		  public Integer RowCount; 
		  public Integer LineBytes; 
		  public UInt32 Flags0; 
		  public Byte[] ViewBuffer; 
		  public Byte[] OutputBuffer; 
		  public Integer Reserved; 
		  public UInt32 ViewBandCount; 
		  public UInt32[] ViewBandMap; 
		  public UInt32 ViewLeft; 
		  public UInt32 ViewTop; 
		  public UInt32 ViewRight; 
		  public UInt32 ViewBottom; 
		  public UInt32 ViewWidth; 
		  public UInt32 ViewHeight; 
		  public Boolean IsDirty; 
		  public Boolean IsReady; 
		  public Boolean IsOpen; 
		  public Boolean IsViewSet; 
		  public Borland.Delphi.TDateTime LastAccess; 
		  /// <summary>
		  /// Cleared to 0 by setFileView whenever ViewRect changes.
		  /// </summary>
		  public Integer ViewKey; 
		  public TRect ViewRect; 
		  /// <summary>
		  /// Polled by CopyLine, which waits while it is true; setUp clears it.
		  /// </summary>
		  public Boolean IsBusy; 
		  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		  static ViewStateData()
		  {
			Bootstrap.RuntimeInitializer.Initialize();
			// Like the outer class, forces the unit's static constructor before this struct is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerECW).TypeHandle);
		  }
		}
		/// <summary>
		/// Factory that lets the layer registry create this layer type through CreateInstance.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][System.CLSCompliant(false)]
		#pragma warning disable 1591
		public class LayerClassInfo : DRAROVEL_LayerPixel.PixelLayerFactory 
		#pragma warning restore 1591
		{
			/// <summary>Class instance</summary>
			public static LayerClassInfo Instance388;
			/// <summary>Initialization</summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerClassInfo()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Links this factory to the type it creates and to the pixel-layer factory as its
				// parent.
				FInstanceTypeHandle = typeof( DRAROVEL_LayerECW ).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerClassInfo()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Creates the single shared factory instance and makes sure the layer class's
				// static setup has run.
				Instance388 = new DRAROVEL_LayerECW.LayerClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerECW).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance()
			{
				// Returns a new layer; it still needs setUp before it can draw.
				System.Object instance = new DRAROVEL_LayerECW(); 
				return instance;
			}
		}
	}
}
