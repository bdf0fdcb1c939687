/*
 * Draws a raster layer onto the viewer's canvas and prepares its size, band and colour-table
 * settings. drawInternalPS takes a map extent. When the coordinate systems differ, base rotation
 * is set or the view is rotated, it temporarily rewrites the layer's extent, scale and cell-size
 * fields to a padded working grid of at most 512 by 512 cells, calls drawInternal, and then
 * restores every saved field. Otherwise it clips the extent to the image, splits the output into
 * horizontal strips when the pixel buffer would be too large, and blits each strip with
 * StretchDIBits. setUp fills in missing defaults, then calls setUpInternal and setupParams in that
 * order. setupParams maps the configured bands onto internal indexes and builds the colour and
 * transparency tables.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using System.Runtime.CompilerServices;
	using Strings;
	public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
	{
		/// <summary>
		/// Returns true only when the direct path blits at least one strip; the reprojection and
		/// rotation path hands off to drawInternal and returns false. It also returns false on
		/// non-positive zoom, an empty or invisible parameter set, a skipped incremental paint or a
		/// failed transform. When _border is true, the direct path also frames the screen
		/// rectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal bool drawInternalPS([In] DRAROVEL_Extent _extent, [In] bool _border){
			// GDI raster-operation codes for StretchDIBits: DIB_RGB_COLORS marks an RGB colour
			// table, SRCAND combines with AND, SRCPAINT combines with OR, and SRCCOPY overwrites.
			const uint DIB_RGB_COLORS = 0;
			const uint SRCAND = 0x008800C6;
			const uint SRCPAINT = 0x00EE0086;
			const uint SRCCOPY = 0x00CC0020;
			bool result = false; byte[] imgBits, transpar; IntPtr bmpInfo; int srcWidth, srcHeight, destWidth, destHeight, rowWidth, imgRowWidth, bmpSize, destX, destY, destX2, destY2, pageNr, srcExtWidth; uint copymode;
			DRAROVEL_Extent trgExtent, imgExtent, imgOutExtent;
			System.Drawing.Rectangle iRect;
			TRect cellRect, srcRect, scrRect;
			if ((Viewer.Zoom <= 0f)) {
				return result;
			}
			// Builds the parameter cache and optimizes it from its last index; an empty cache or
			// invisible parameters stop the drawing.
			prepareParamsCache("");
			optimizeParamsCache(paramsCache.Count - 1);
			if (!((paramsCache.Count > 0 && Params.Visible))) {
				return result;
			}
			// Value before setupParams, which may turn transparency on; it decides later whether
			// prepTransparent must run again for each strip.
			bool saveTransparent = makeTransparent;
			setupParams();
			if (((Viewer.InIncrementalPaint == false) || (IncrementalPaint))) {
				Viewer.Canvas.Brush.Color = GisDefs.ConvertColor(TColor.clOlive);
				Viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.@gisBsSolid;
				// The coordinate-system branch needs both EPSG codes to be set and different, or
				// baseRotation; a code of 0 on either side disables it.
				bool transformCS = ((CS.EPSG > 0) && (Viewer.CS.EPSG > 0) && (CS.EPSG != Viewer.CS.EPSG)) || baseRotation;
				bool hasRotation = (Viewer.RotationAngle != 0f);
				if ((transformCS || hasRotation)) {
					DRAROVEL_Extent saveExtent, mblrprjextent, prjExtent, rotatedExt, rotatedMblrPrjExt;
					double saveScaleX, saveScaleY;
					DRAROVEL_Extent saveFullExt, saveBaseExt, saveLayerExt;
					Rendering.RasterReprojector transform;
					int saveCW, saveCH;
					int saveBW, saveBH;
					int baseCW, baseCH;
					// Every field overwritten below is saved here and restored after drawInternal,
					// so the layer's own geometry is the same once this branch ends.
					saveExtent = drawExtent();
					saveBaseExt = baseProjectedExtent;
					saveFullExt = FProjectedExtent;
					saveScaleX = scaleX;
					saveScaleY = scaleY;
					saveLayerExt = FExtent;
					saveCW = FCellWidth;
					saveCH = FCellHeight;
					saveBW = FBitWidth;
					saveBH = FBitHeight;
					baseCW = baseCellWidth;
					baseCH = baseCellHeight;
					if (transformCS) {
						trgExtent = Viewer.CS.ExtentFromCS(CS, _extent);
						// Both bounds above 1e30 on one axis mark a failed transform; the method
						// returns before any field is changed.
						if ((((trgExtent.XMin > 1e30) && (trgExtent.XMax > 1e30)) ||
							((trgExtent.YMin > 1e30) && (trgExtent.YMax > 1e30)))) {
							return result;
						}
					} else {
						trgExtent = _extent;
					}
					iRect = (Viewer.MapToScreenRect(trgExtent));
					// Map units per screen pixel, floored at 1/768 of the extent. Example: a width
					// of 1000 shown on 200 pixels gives 5; shown on 2000 pixels it gives 0.5,
					// which is raised to about 1.30.
					double pixelX = ((_extent.XMax - _extent.XMin) / (iRect.Right - iRect.Left + 1));
					double pixelY = ((_extent.YMax - _extent.YMin) / (iRect.Bottom - iRect.Top + 1));
					double maxPixelX = ((_extent.XMax - _extent.XMin) / 768);
					double maxPixelY = ((_extent.YMax - _extent.YMin) / 768);
					if ((pixelX < maxPixelX)) {
						pixelX = maxPixelX;
					}

					if ((pixelY < maxPixelY)) {
						pixelY = maxPixelY;
					}

					// Pads the extent by one pixel on each side, then clips it to the layer
					// extent.
					DRAROVEL_Extent mblrExt;
					mblrExt.XMin = _extent.XMin - pixelX;
					mblrExt.XMax = _extent.XMax + pixelX;
					mblrExt.YMin = _extent.YMin - pixelY;
					mblrExt.YMax = _extent.YMax + pixelY;
					mblrprjextent = GisDefs.GisCommonExtent(mblrExt, FExtent);
					if (transformCS) {
						// Clips both extents to the whole world in the layer's system, converted
						// from a degree box in EPSG 4326.
						DRAROVEL_Extent wholeWorld = GisDefs.GisExtent(-179.9999, -89.9999,
							179.9999, 89.9999);
						DRAROVEL_CSCoordinateSystem csXY = DRAROVEL_CSFactory.ByEPSG(4326);
						wholeWorld = CS.ExtentFromCS(csXY, wholeWorld);
						mblrExt = GisDefs.GisCommonExtent(mblrExt, wholeWorld);
						mblrprjextent = GisDefs.GisCommonExtent(mblrprjextent, wholeWorld);
					}

					// The working grid starts at 512 cells each way and loses the share of the
					// requested extent the layer doesn't cover. Example: the extent runs X 0..1000
					// and the layer starts at 250, so the width is 512 - round(0.25*512) = 384.
					baseCellWidth = 512;
					baseCellHeight = 512;
					double extentWdt = (_extent.XMax - _extent.XMin);
					if ((_extent.XMin < mblrprjextent.XMin))
						baseCellWidth = (int)(baseCellWidth - (long)(System.Math.Round((mblrprjextent.XMin - _extent.XMin) / extentWdt * 512)));
					if ((_extent.XMax > mblrprjextent.XMax))
						baseCellWidth = (int)(baseCellWidth - (long)(System.Math.Round((_extent.XMax - mblrprjextent.XMax) / extentWdt * 512)));
					if ((_extent.YMin < mblrprjextent.YMin))
						baseCellHeight = (int)(baseCellHeight - (long)(System.Math.Round((mblrprjextent.YMin - _extent.YMin) / (_extent.YMax - _extent.YMin) * 512)));
					if ((_extent.YMax > mblrprjextent.YMax))
						baseCellHeight = (int)(baseCellHeight - (long)(System.Math.Round((_extent.YMax - mblrprjextent.YMax) / (_extent.YMax - _extent.YMin) * 512)));
					FBitHeight = baseCellHeight;
					FBitWidth = baseCellWidth;
					if (transformCS) {
						// Converts the padded extents into the layer's base projection; the
						// reprojector is freed at once.
						transform = new Rendering.RasterReprojector(this);
						trgExtent = transform.ToBaseExtent(mblrExt);
						trgExtent = GisDefs.GisCommonExtent(trgExtent, baseProjectedExtent);
						prjExtent = transform.ToBaseExtent(mblrprjextent);
						object transformObj = transform;
						GisDefs.FreeObject(ref transformObj);
					} else {
						trgExtent = mblrExt;
						prjExtent = mblrprjextent;
					}

					if ((hasRotation)) {
						rotatedExt = Viewer.RotatedExtent(trgExtent);
						rotatedMblrPrjExt = Viewer.RotatedExtent(prjExtent);
					} else {
						rotatedExt = trgExtent;
						rotatedMblrPrjExt = prjExtent;
					}

					// Map units per working cell, with Y negative because rows run top-down. A
					// zero scale skips drawInternal, but the fields are still restored.
					scaleX = ((prjExtent.XMax - prjExtent.XMin) / baseCellWidth);
					scaleY = -((prjExtent.YMax - prjExtent.YMin) / baseCellHeight);
					if (((scaleX != 0) && (scaleY != 0))) {
						baseProjectedExtent = prjExtent;
						FProjectedExtent = rotatedMblrPrjExt;
						FExtent = mblrprjextent;
						// The cell counts come from the rotated envelope, so a rotated envelope
						// 1.2 times wider than prjExtent gives about 1.2 times baseCellWidth
						// cells.
						FCellWidth = (int)(long)(System.Math.Round((rotatedMblrPrjExt.XMax - rotatedMblrPrjExt.XMin) / scaleX));
						FCellHeight = (int)(long)(System.Math.Round((rotatedMblrPrjExt.YMin - rotatedMblrPrjExt.YMax) / scaleY));
						drawInternal(GisDefs.GisCommonExtent(rotatedMblrPrjExt, saveExtent));
					}

					FExtent = saveLayerExt;
					scaleX = saveScaleX;
					scaleY = saveScaleY;
					FProjectedExtent = saveFullExt;
					baseProjectedExtent = saveBaseExt;
					FCellWidth = saveCW;
					FCellHeight = saveCH;
					FBitWidth = saveBW;
					FBitHeight = saveBH;
					baseCellWidth = baseCW;
					baseCellHeight = baseCH;
				} else {
					trgExtent = _extent;
					// Direct path: stops when the extent misses the layer or hourglassShake
					// returns true.
					if (!GisDefs.GisIsCommonExtent(trgExtent, Extent) || hourglassShake()) {
						return result;
					}

					Alive();
					// The destination rectangle starts as the whole image in cell units, and
					// imgExtent holds the same bounds as floating values.
					destX = 0;
					destY = 0;
					destX2 = FCellWidth;
					destY2 = FCellHeight;
					imgExtent = GisDefs.GisExtent(0, 0, FCellWidth, FCellHeight);
					imgOutExtent = GisDefs.GisCommonExtent(drawExtent(), Extent);
					double trgWidth = (trgExtent.XMax - trgExtent.XMin);
					double trgHeight = (trgExtent.YMax - trgExtent.YMin);
					// Each side that reaches past the visible part trims the cell rectangle in
					// proportion, with Y flipped: a trimmed bottom moves destY2 up and a trimmed
					// top moves destY down. Example: FCellWidth 1000, a target width of 200, and
					// the visible part starting 50 units in gives destX = trunc(1000*0.25) = 250.
					if ((trgExtent.XMin < imgOutExtent.XMin)) {
						destX = (int)(destX + Borland.Delphi.Units.System.TruncToInt64(FCellWidth * ((imgOutExtent.XMin - trgExtent.XMin) / trgWidth)));
						imgExtent.XMin = imgExtent.XMin + FCellWidth * ((imgOutExtent.XMin - trgExtent.XMin) / trgWidth);
						trgExtent.XMin = imgOutExtent.XMin;
					}

					if ((trgExtent.YMin < imgOutExtent.YMin)) {
						destY2 = (int)(destY2 - Borland.Delphi.Units.System.TruncToInt64(FCellHeight * ((imgOutExtent.YMin - trgExtent.YMin) / trgHeight)));
						imgExtent.YMax = imgExtent.YMax - FCellHeight * ((imgOutExtent.YMin - trgExtent.YMin) / trgHeight);
						trgExtent.YMin = imgOutExtent.YMin;
					}

					if ((trgExtent.XMax > imgOutExtent.XMax)) {
						destX2 = (int)(destX2 - Borland.Delphi.Units.System.TruncToInt64(FCellWidth * ((trgExtent.XMax - imgOutExtent.XMax) / trgWidth)));
						imgExtent.XMax = imgExtent.XMax - FCellWidth * ((trgExtent.XMax - imgOutExtent.XMax) / trgWidth);
						trgExtent.XMax = imgOutExtent.XMax;
					}

					if ((trgExtent.YMax > imgOutExtent.YMax)) {
						destY = (int)(destY + Borland.Delphi.Units.System.TruncToInt64(FCellHeight * ((trgExtent.YMax - imgOutExtent.YMax) / trgHeight)));
						imgExtent.YMin = imgExtent.YMin + FCellHeight * ((trgExtent.YMax - imgOutExtent.YMax) / trgHeight);
						trgExtent.YMax = imgOutExtent.YMax;
					}

					// Keeps the far edges at or below the last cell index.
					if ((destX2 >= FCellWidth))
						destX2 = FCellWidth - 1;
					if ((destY2 >= FCellHeight))
						destY2 = FCellHeight - 1;
					cellRect = GisDefs.ConvertRectEx(destX, destY, destX2, destY2);
					iRect = (Viewer.MapToScreenRect(trgExtent));
					srcRect = cellRect;
					scrRect = Borland.Vcl.Units.Types.Rect(iRect.Left, iRect.Top, iRect.Right, iRect.Bottom);
					destWidth = (srcRect.Right - srcRect.Left);
					// A zero width is raised to 1; a negative size stops drawing.
					if ((destWidth == 0))
						destWidth = destWidth + 1;
					destHeight = (srcRect.Bottom - srcRect.Top);
					if (((destWidth < 0) || (destHeight < 0))) {
						return result;
					}

					srcHeight = (scrRect.Bottom - scrRect.Top);
					srcWidth = (scrRect.Right - scrRect.Left);
					// 24-bit DIB rows are padded to multiples of 4 bytes. Example: a width of 5
					// gives 15 bytes, so (15+3)/4 = 4, shifted left by 2 gives 16.
					rowWidth = (((destWidth * 3 + 3) / 4) << 2);
					imgRowWidth = ((((srcWidth + 3) * 3 + 3) / 4) << 2);
					if ((imgRowWidth > rowWidth)) {
						bmpSize = (((srcRect.Bottom - srcRect.Top + 3) * (srcRect.Right - srcRect.Left + 2)) * 3);
					} else {
						bmpSize = (((srcHeight + 1) * imgRowWidth) + rowWidth);
					}

					// rowsNr is the number of horizontal strips. The work rectangles and
					// CellExtent are set here before the per-strip getScrViewRect, getImgViewRect
					// and getImgViewExtent calls, which take a strip index.
					rowsNr = 1;
					workSrcRect = cellRect;
					workDestRect = scrRect;
					partSrcRect = workSrcRect;
					CellExtent = imgExtent;
					// Doubles the strip count and halves the size estimate until it is at most
					// 1024000 bytes, or the count passes the screen height. Example: 3,000,000
					// gives 2 strips at 1,500,000, then 4 strips at 750,000.
					if ((bmpSize > 1024000)) {
						do {
							rowsNr = (rowsNr << 1);
							bmpSize = (bmpSize / 2);
							if ((rowsNr > srcHeight)) {
								rowsNr = srcHeight;
								break;
							}
						} while (!((bmpSize <= 1024000)));
					}

					// With several strips, the buffer is sized from strip 0.
					if ((rowsNr > 1)) {
						srcRect = getImgViewRect(0);
						scrRect = getScrViewRect(0);
						destWidth = (srcRect.Right - srcRect.Left);
						if ((destWidth == 0))
							destWidth = destWidth + 1;
						srcHeight = (scrRect.Bottom - scrRect.Top);
						bmpSize = ((srcHeight * imgRowWidth) + rowWidth);
					}

					// A negative size gives an empty array. transpar shares this array until the
					// first transparent strip.
					imgBits = new byte[(((bmpSize < 0))?(0):(bmpSize))];
					transpar = imgBits;
					srcExtWidth = 0;
					if ((((srcHeight == 0) || (srcWidth == 0)))) {
						return result;
					}

					prepareShadow(trgExtent, destWidth);
					// Limits imgExtent to the image size.
					if ((imgExtent.XMax - imgExtent.XMin > FCellWidth)) {
						imgExtent.XMax = FCellWidth + imgExtent.XMin;
					}

					if ((imgExtent.YMax - imgExtent.YMin > FCellHeight)) {
						imgExtent.YMax = FCellHeight + imgExtent.YMin;
					}

					double imgODWdt, imgODHgt;
					imgODWdt = (imgExtent.XMax - imgExtent.XMin);
					// Vertical ratio of screen rows to cell rows. When the image is magnified, it
					// is recomputed from the screen height over the image-row span.
					imgODHgt = 1.0 * (workDestRect.Bottom - workDestRect.Top + 1) / (workSrcRect.Bottom - workSrcRect.Top + 1);
					if ((imgODHgt > 1)) {
						imgODHgt = (srcHeight) / (imgExtent.YMax - imgExtent.YMin);
					}

					double srcRtoD;
					// Screen pixels per image cell horizontally. When magnifying, the fractional
					// start of the first cell shifts the output left. Example: XMin 10.4 at a
					// ratio of 5 shifts it 2 pixels.
					srcRtoD = (srcWidth) / imgODWdt;
					double renderXOffset, renderYOffset;
					if ((srcRtoD > 1)) {
						renderXOffset = (imgExtent.XMin - Borland.Delphi.Units.System.TruncToInt64(imgExtent.XMin)) * srcRtoD;
					} else
						renderXOffset = 0;
					renderYOffset = 0;
					for ( pageNr = 0; pageNr < rowsNr; pageNr++ ){
						scrRect = getScrViewRect(pageNr);
						srcRect = getImgViewRect(pageNr);
						imgExtent = getImgViewExtent(pageNr);
						// When magnifying vertically, source rows start at a whole row and the
						// fraction moves the output up.
						if ((imgODHgt >= 1)) {
							renderYOffset = (imgExtent.YMin - Borland.Delphi.Units.System.TruncToInt64(imgExtent.YMin)) * imgODHgt;
							srcRect = GisDefs.ConvertRectEx(srcRect.Left, (int)(Borland.Delphi.Units.System.TruncToInt64(GisDefs.GisDMin(System.Math.Abs(imgExtent.YMin), System.Math.Abs(imgExtent.YMax)))), srcRect.Right, srcRect.Bottom);
							srcHeight = srcRect.Bottom - srcRect.Top + 1;
							destHeight = (int)(long)(System.Math.Round(srcHeight * imgODHgt));
							// When reducing, the source width and the destination width are both
							// the scaled width; otherwise the source is the cell count and the
							// destination is scaled.
							if ((srcRtoD < 1)) {
								srcWidth = (int)(long)(System.Math.Round((srcRect.Right - srcRect.Left + 1) * srcRtoD));
								destWidth = srcWidth;
							} else {
								srcWidth = srcRect.Right - srcRect.Left + 1;
								destWidth = (int)(long)(System.Math.Round(srcRtoD * srcWidth));
							}

						} else {
							// When reducing vertically, the source height and the destination
							// height are both the scaled height.
							srcHeight = (int)(long)(System.Math.Round((srcRect.Bottom - srcRect.Top + 1) * imgODHgt));
							if ((srcRtoD >= 1)) {
								srcWidth = srcRect.Right - srcRect.Left + 1;
								destWidth = (int)(long)(System.Math.Round(srcWidth * srcRtoD));
							} else {
								srcWidth = (int)(long)(System.Math.Round((srcRect.Right - srcRect.Left + 1) * srcRtoD));
								destWidth = srcWidth;
							}

							destHeight = srcHeight;
						}

						// Empty strips are skipped, and result stays unchanged for them.
						if (((srcHeight <= 0) || (srcWidth <= 0)))
							continue;
						// The header takes the strip's source size before cutBitmapExt fills
						// imgBits.
						bitmapInfo.bmiHeader.biHeight = srcHeight;
						bitmapInfo.bmiHeader.biWidth = srcWidth;
						cutBitmapExt(ref imgBits, srcRect, srcHeight, srcWidth);
						// Transparent drawing takes two passes: first an AND mask, then an OR pass
						// with SRCPAINT. Opaque drawing takes one SRCCOPY pass.
						if ((makeTransparent)) {
							if ((saveTransparent == false))
								prepTransparent();
							// Gives transpar its own copy on the first transparent strip, so the
							// mask writes don't change imgBits.
							if ((transpar == imgBits)) {
								transpar = new byte[(((bmpSize < 0))?(0):(bmpSize))];
								if (bmpSize > 0 && imgBits != null) {
									System.Array.Copy(imgBits, transpar, System.Math.Min(imgBits.Length, bmpSize));
								}
							}

							get24bAndMask(imgBits, transpar);
							// bitmapInfo is marshalled into unmanaged memory for each call and
							// freed in finally even if drawing throws.
							bmpInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagBITMAPINFO)));
							try {
								Marshal.StructureToPtr(bitmapInfo, bmpInfo, false);
								Viewer.Canvas.StretchDIBits((int)(scrRect.Left - (long)(System.Math.Round(renderXOffset))), (int)(scrRect.Top - (long)(System.Math.Round(renderYOffset))), destWidth, destHeight, srcExtWidth, 0, srcWidth, srcHeight, transpar, bmpInfo, DIB_RGB_COLORS, SRCAND);
							} finally {
								Marshal.FreeHGlobal(bmpInfo);
							}

							get24bOrMask(imgBits, transpar);
							copymode = SRCPAINT;
						} else {
							copymode = SRCCOPY;
						}

						bmpInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagBITMAPINFO)));
						try {
							Marshal.StructureToPtr(bitmapInfo, bmpInfo, false);
							Viewer.Canvas.StretchDIBits((int)(scrRect.Left - (long)(System.Math.Round(renderXOffset))), (int)(scrRect.Top - (long)(System.Math.Round(renderYOffset))), destWidth, destHeight, srcExtWidth, 0, srcWidth, srcHeight, transpar, bmpInfo, DIB_RGB_COLORS, copymode);
						} finally {
							Marshal.FreeHGlobal(bmpInfo);
						}

						result = true;
					}

					// The frame adds 1 to the right and bottom so that the edge pixels are inside
					// it.
					if ((_border)) {
						Viewer.Canvas.Brush.Color = GisDefs.ConvertColor(Borland.Vcl.Units.Graphics.clAqua);
						Viewer.Canvas.FrameRect(GisDefs.ConvertRect(iRect.Left, iRect.Top, (iRect.Right + 1), (iRect.Bottom + 1)));
					}
				}
			}
			return result;}
		/// <summary>
		/// Picks the line reader for realBitCount. For 1 bit, the masks run from the most
		/// significant bit down; for 4 bits, the high nibble comes first; every other depth goes
		/// through setLineFuncAddr. It then resets workSrcRect to the whole image with inclusive
		/// bounds, so FCellWidth and FCellHeight must already be set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void setUpInternal(){
			prepCorTbl();
			colorsNo = 256;
			switch (realBitCount) {
				case 1:
					{
						getLineFunc = new T_GetLineFunc(this.get1BLine);
						testMask[0] = 128;
						testMask[1] = 64;
						testMask[2] = 32;
						testMask[3] = 16;
						testMask[4] = 8;
						testMask[5] = 4;
						testMask[6] = 2;
						testMask[7] = 1;
						break;
					}
				case 4:
					{
						getLineFunc = new T_GetLineFunc(get4BLine);
						testMask[0] = 240;
						testMask[1] = 15;
						break;
					}
				default:
					{
						setLineFuncAddr(ref getLineFunc);
						break;
					}
				}

			workSrcRect = Borland.Vcl.Units.Types.Rect(0, 0, FCellWidth - 1, FCellHeight - 1);
		}
		/// <summary>
		/// Runs base.setUp, then fills defaults in an order that matters: cell size before
		/// setUpInternal, and bands and extent before setupParams, which reads them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal override void setUp(){
			base.setUp();
			// A zero cell size is taken from the bitmap size.
			if (FCellWidth == 0) {
				FCellWidth = FBitWidth;
			}

			if (FCellHeight == 0) {
				FCellHeight = FBitHeight;
			}

			if (!FIsGridImage && Params.Pixel.GridBand > 0) {
				FIsGridImage = true;
			}

			setUpInternal();
			// A missing page count becomes a single page.
			if (FPagesCount == 0) {
				FPagesCount = 1;
				FCurrentPage = 1;
			}

			// Without a band count, gray and native grid images get 1 band and all others get 3.
			if (FBandsCount == 0) {
				if (isGrayScaleImage || FIsNativeGridImage) {
					FBandsCount = 1;
				} else {
					FBandsCount = 3;
				}
			}

			// File info without a bit depth gets 8 for one band, which also marks a non-grid image
			// as grayscale; otherwise it gets realBitCount.
			if (FPixelFileInfo.BitsPerPixel == 0) {
				if (FBandsCount == 1) {
					FPixelFileInfo.BitsPerPixel = 8;
					if (!FIsGridImage) {
						isGrayScaleImage = true;
					}
				} else {
					FPixelFileInfo.BitsPerPixel = realBitCount;
				}

				FPixelFileInfo.BandsNumber = FBandsCount;
				FPixelFileInfo.GridImage = FIsGridImage;
				FPixelFileInfo.GrayScaleImage = isGrayScaleImage;
			}

			baseCellWidth = FCellWidth;
			baseCellHeight = FCellHeight;
			int i;
			DRAROVEL_Extent newExtent = Extent;
			// A missing scale becomes one unit per pixel with Y negative, and the extent starts at
			// the origin.
			if (scaleX == 0 || scaleY == 0) {
				scaleX = 1.0;
				scaleY = -1.0;
				newExtent = GisDefs.GisExtent(0, 0, 0, 0);
			}

			// An empty extent is built with pixel centres on whole units. Example: scale 1/-1 with
			// 100×50 cells gives X -0.5..99.5 and Y -49.5..0.5.
			if (GisDefs.GisIsEmptyExtent(Extent)) {
				newExtent.XMin = newExtent.XMin - 0.5 * scaleX;
				newExtent.YMax = newExtent.YMax - 0.5 * scaleY;
				newExtent.XMax = newExtent.XMin + FCellWidth * scaleX;
				newExtent.YMin = newExtent.YMax + FCellHeight * scaleY;
				Extent = newExtent;
			}

			if (realBitCount != 24) {
				makeBitmapPaletteSafe();
			}

			// Calls Dormant on every pixel layer in the viewer, this one included.
			if (Viewer != null) {
				int stop = (Viewer.Items.Count - 1);
				for ( i = 0; i <= stop; i++ ){
					if (Viewer.Items[i] is DRAROVEL_LayerPixel) {
						(Viewer.Items[i] as DRAROVEL_LayerAbstract).Dormant();
					}
				}

			}

			setupParams();
			// FFileInfo is filled only when it is empty, formatted with the bitmap width and
			// height.
			if (FIsGridImage) {
				setGridImage(true);
				if (GisDefs.IsStringEmpty(FFileInfo)) {
					FFileInfo = Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(58308), new object[] {FBitWidth, FBitHeight});
				}

			} else {
				if (GisDefs.IsStringEmpty(FFileInfo)) {
					FFileInfo = Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(58378), new object[] {FBitWidth, FBitHeight});
				}

			}

		}
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal override void attachViewer(){
			base.attachViewer();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal override void applyConfigOptions([In] DRAROVEL_Ini _ini){
			base.applyConfigOptions(_ini);
			// Reads the page with the current one as default; storing writes it with default 0.
			CurrentPage = _ini.ReadInteger(ResourceStrings.ResolveString(58438), CurrentPage);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal override void storeConfigOptions([In] DRAROVEL_Ini _ini){
			base.storeConfigOptions(_ini);
			_ini.WriteInteger(ResourceStrings.ResolveString(58464), CurrentPage, 0);
		}
		/// <summary>
		/// Maps the configured bands onto bandsMap and bandsIdxReMapArray, and decides which lookup
		/// tables to build. It may change Params.Pixel band values as it goes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal virtual void setupParams(){
			// Without a viewer, parameters are left untouched.
			if (Viewer == null) {
				return;
			}

			// Counts bands marked as unused; three of them turn on black transparency. A positive
			// GridBand switches grid mode on.
			int burnedBands = 0; if (!FIsGridImage && Params.Pixel.GridBand > 0) {
				FIsGridImage = true;
			}

			if ((FIsGridImage)) {
				// For a grid, GridBand -1 counts three unused bands; 0 or a value past the band
				// count becomes 1.
				if (Params.Pixel.GridBand == -1) {
					if (FIsNativeGridImage || FIsGridImage) {
						burnedBands = burnedBands + 3;
					}

				} else {
					if (Params.Pixel.GridBand == 0) {
						Params.Pixel.GridBand = 1;
					} else {
						if (Params.Pixel.GridBand > FBandsCount) {
							Params.Pixel.GridBand = 1;
						}

					}

				}

				if (FGridBand == 0) {
					FGridBand = Params.Pixel.GridBand;
				}

				bandsMap[0] = 0;
				bandsMap[1] = 1;
				bandsMap[2] = 2;
			} else {
				// Each colour band: a positive value becomes a zero-based index, 0 takes the
				// default band (1, 2 or 3), and a negative value maps to 0 and counts as unused.
				// Example: RedBand 2 gives bandsMap[0] = 1.
				if (Params.Pixel.RedBand > 0) {
					bandsMap[0] = Params.Pixel.RedBand - 1;
				} else {
					if (Params.Pixel.RedBand == 0) {
						Params.Pixel.RedBand = 1;
						bandsMap[0] = 0;
					} else {
						bandsMap[0] = 0;
						burnedBands = burnedBands + 1;
					}

				}

				if (Params.Pixel.GreenBand > 0) {
					bandsMap[1] = Params.Pixel.GreenBand - 1;
				} else {
					if (Params.Pixel.GreenBand == 0) {
						Params.Pixel.GreenBand = 2;
						bandsMap[1] = 1;
					} else {
						bandsMap[1] = 0;
						burnedBands = burnedBands + 1;
					}

				}

				if (Params.Pixel.BlueBand > 0) {
					bandsMap[2] = Params.Pixel.BlueBand - 1;
				} else {
					if (Params.Pixel.BlueBand == 0) {
						Params.Pixel.BlueBand = 3;
						bandsMap[2] = 2;
					} else {
						bandsMap[2] = 0;
						burnedBands = burnedBands + 1;
					}

				}

			}

			iRedBand = bandsMap[0] + 1;
			iGreenBand = bandsMap[1] + 1;
			iBlueBand = bandsMap[2] + 1;
			// With more than three bands the order stays in bandsMap; otherwise it moves into
			// bandsIdxReMapArray and bandsMap becomes identity.
			if (FBandsCount > 3) {
				bandsIdxReMapArray[0] = 0;
				bandsIdxReMapArray[1] = 1;
				bandsIdxReMapArray[2] = 2;
			} else {
				bandsIdxReMapArray[0] = bandsMap[0];
				bandsIdxReMapArray[1] = bandsMap[1];
				bandsIdxReMapArray[2] = bandsMap[2];
				bandsMap[0] = 0;
				bandsMap[1] = 1;
				bandsMap[2] = 2;
			}

			// When all three bands are unused, black with reserved 255 becomes the transparent
			// colour and transparency is switched on.
			if (burnedBands >= 3) {
				if (internalTransparentColor.rgbReserved != 255) {
					internalTransparentColor.rgbReserved = 255;
					internalTransparentColor.rgbBlue = 0;
					internalTransparentColor.rgbGreen = 0;
					internalTransparentColor.rgbRed = 0;
				}

				if (makeTransparent == false) {
					prepTransparent();
					makeTransparent = true;
				}

			}

			FinalTableNeeded = false;
			// A non-grid image with a nonzero GridBand becomes a grid, and all three map entries
			// point at that band. Example: GridBand 2 gives index 1 three times.
			if (!FIsGridImage) {
				if (Params.Pixel.GridBand != 0) {
					if (Params.Pixel.GridBand > FBandsCount) {
						Params.Pixel.GridBand = 1;
					}

					FGridBand = Params.Pixel.GridBand;
					FIsGridImage = true;
					bandsIdxReMapArray[0] = 0;
					bandsMap[0] = FGridBand - 1;
					bandsMap[1] = bandsMap[0];
					bandsMap[2] = bandsMap[0];
				}

			} else {
				bandsMap[0] = FGridBand - 1;
				bandsMap[1] = bandsMap[0];
				bandsMap[2] = bandsMap[0];
			}

			FGridBand = Params.Pixel.GridBand;
			if ((IsGridImage)) {
				prepAltitudeMapTbl();
			}

			// Transparency is recomputed: it is on with transparent zones, or with a reserved-255
			// colour and no partial transparency.
			makeTransparent = ((Params.Pixel.TransparentZones.Count > 0) || ((internalTransparentColor.rgbReserved == 255) && (isPartialTransparent == false)));
			HasGrayMapZones = Params.Pixel.GrayMapZones.Count > 0;
			HasRedMapZones = Params.Pixel.RedMapZones.Count > 0;
			HasGreenMapZones = Params.Pixel.GreenMapZones.Count > 0;
			HasBlueMapZones = Params.Pixel.BlueMapZones.Count > 0;
			HasFullRGBMapZones = Params.Pixel.FullRGBMapZones.Count > 0;
			if (((makeTransparent) && !IsBusy)) {
				prepTransparent();
			}

			if ((Params.Pixel.Histogram) && !IsBusy && !isFromNet) {
				makeHistogram();
			}

			if ((HasFullRGBMapZones)) {
				prepFullRGBMapTbl();
			}

			HasColorAdjust = HasRedMapZones || HasGreenMapZones || HasBlueMapZones || Params.Pixel.Red != 0 || Params.Pixel.Blue != 0 || Params.Pixel.Green != 0 || Params.Pixel.Brightness != 0 || Params.Pixel.Contrast != 0;
			// The final table is needed for transparency, colour adjustment, inversion, histogram
			// or grayscale.
			FinalTableNeeded = (makeTransparent || HasColorAdjust || Params.Pixel.Inversion != false || Params.Pixel.Histogram || Params.Pixel.GrayScale);
			// Changing the inversion marks the histogram as not built.
			if ((LastInversion != Params.Pixel.Inversion)) {
				HistogramBuilt = false;
				LastInversion = Params.Pixel.Inversion;
			}

			if ((FinalTableNeeded)) {
				prepFinalCorTable();
			}

			if ((FIsGridImage)) {
				// A non-native grid with equal min and max gets the range 0..255.
				if (FMinZ == FMaxZ && !FIsNativeGridImage) {
					FMinZ = 0;
					FMaxZ = 255;
				}

				if (FNoDataValue != Params.Pixel.GridNoValue) {
					FNoDataValue = (float)Params.Pixel.GridNoValue;
				}

			}

			if (!FIsGridImage || (!FIsNativeGridImage && iGridBand == 0)) {
				// A grid with fewer than three bands maps all three entries to band 0.
				if ((FIsGridImage) && (FBandsCount < 3)) {
					bandsIdxMapArray[0] = 0;
					bandsIdxMapArray[1] = 0;
					bandsIdxMapArray[2] = 0;
				}

			}

			if ((makeTransparent)) {
				prepTransparent();
			}

		}
	}
}
