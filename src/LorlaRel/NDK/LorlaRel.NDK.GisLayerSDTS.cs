/*
 * Shows the raster layers of an SDTS transfer as a pixel grid layer. setUp opens the transfer
 * named by Path and passes each raster layer to LoadRasterLayer. That method takes size, scale,
 * value range, no-data value, cell size and extent from the layer's raster reader, sets a 24-bit
 * bitmap header and picks a coordinate system from the transfer's XREF record. GetRawLine,
 * ContainsPoint and GetGridValues then read rows through the kept RasterReader, decoding cells as
 * two-byte integers or four-byte floats according to dataSize. doDestroy frees the transfer and
 * reader, and PreRecognize opens a throwaway transfer only to check that a raster layer exists.
 */
using System;

using System.IO;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSDTS")]
	public class DRAROVEL_LayerSDTS_RPE : DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Open transfer, created in setUp and kept until doDestroy. PreRecognize also uses this
		/// field for a temporary transfer and frees it before returning.
		/// </summary>
		protected internal DRAROVEL_SDTSTransfer oTransfer;

		/// <summary>
		/// Reader of the raster layer loaded last. It stays null if the transfer fails to open or
		/// has no raster layer, and every read method relies on it being set.
		/// </summary>
		protected internal DRAROVEL_SDTSRasterReader RasterReader;

		/// <summary>
		/// Cell size in bytes from GetRasterType. The value 2 selects signed 16-bit decoding; any
		/// other value is read as single-precision floats, stepping dataSize bytes per cell.
		/// </summary>
		protected internal int dataSize;

		internal void ApplyCoordinateSystem()
		{
			// The datum picks the geographic base by EPSG code, and any datum that matches none of
			// the four strings falls back to 4326. The system name then picks projected,
			// geographic or unknown.
			DRAROVEL_SDTS_XREF x = oTransfer.XREF;
			DRAROVEL_CSAbstract dr;
			if (string.CompareOrdinal(x.sDatum, Strings.ResourceStrings.ResolveString(376816)) == 0)
			{
				dr = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4267);
			}
			else
			{
				if (string.CompareOrdinal(x.sDatum, Strings.ResourceStrings.ResolveString(376826)) == 0)
				{
					dr = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4269);
				}
				else
				{
					if (string.CompareOrdinal(x.sDatum, Strings.ResourceStrings.ResolveString(376836)) == 0)
					{
						dr = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4322);
					}
					else
					{
						if (string.CompareOrdinal(x.sDatum, Strings.ResourceStrings.ResolveString(376846)) == 0)
						{
							dr = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4326);
						}
						else
						{
							dr = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4326);
						}
					}
				}
			}
			if (string.CompareOrdinal(x.sSystemName, Strings.ResourceStrings.ResolveString(376856)) == 0)
			{
				DRAROVEL_CSAbstract o4 = LorlaRel.NDK.Units.GisCsProjections.CSProjList().ByEPSG(810063);
				DRAROVEL_CSProjParameters g4 = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(810063);
				// mt and the EPSG 9001 unit are looked up here; only au feeds Prepare, so the
				// projected system always gets that unit.
				string mt = RasterReader.Units;
				DRAROVEL_CSAbstract au = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(9001);
				// The zone from XREF is set on the default parameters before Prepare. It is also
				// formatted into the system's name.
				g4.Zone = x.nZone;
				CS = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare(-1, Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(376866), new object[] { x.nZone }), dr.EPSG, au.EPSG, o4.EPSG, g4);
			}
			else
			{
				if (string.CompareOrdinal(x.sSystemName, Strings.ResourceStrings.ResolveString(376880)) == 0)
				{
					CS = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(dr.EPSG);
				}
				else
				{
					CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
				}
			}
		}

		/// <summary>
		/// Each call replaces RasterReader, the dimensions and the extent, so with several raster
		/// layers the fields describe the last one. A null reader returns early and leaves
		/// RasterReader null.
		/// </summary>
		internal void LoadRasterLayer(int i)
		{
			DRAROVEL_Extent ext = default(DRAROVEL_Extent);
			try
			{
				RasterReader = oTransfer.GetLayerRasterReader(i);
				if (RasterReader == null)
				{
					return;
				}
				FBitHeight = RasterReader.YSize;
				FBitWidth = RasterReader.XSize;
				RasterReader.GetScale(ref scaleX, ref scaleY);
				FMinZ = (float)RasterReader.Min;
				FMaxZ = (float)RasterReader.Max;
				FNoDataValue = (float)RasterReader.Fill;
				// GetRasterType decides how every later read decodes cells.
				dataSize = RasterReader.GetRasterType();
				Params.Pixel.GridNoValue = FNoDataValue;
				RasterReader.GetExtent(ref ext.XMin, ref ext.YMin, ref ext.XMax, ref ext.YMax);
				setExtent(ext);
				// Uncompressed 24-bit header. Width and height stay 0 here, and every pixel is
				// produced by GetRawLine from the grid values.
				bitmapInfo.bmiHeader.biSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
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
				IsGridImage = true;
				realBitCount = 24;
				realLineWidth = FBitWidth;
				intBitCount = realBitCount;
				intLineWidth = realLineWidth;
				redTransp[0] = true;
				greenTransp[0] = true;
				blueTransp[0] = true;
				// Runs after RasterReader is set and before base.setUp, so the base setup sees the
				// extent and CS chosen here.
				ApplyCoordinateSystem();
				base.setUp();
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
				{
					FAge = LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
				}
				FFileInfo = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(376890), new object[] { FBitWidth, FBitHeight });
			}
			catch (Exception)
			{
				// Any failure while loading, including in ApplyCoordinateSystem, surfaces as a
				// file-read error naming Path.
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
		}

		protected internal override void setUp()
		{
			base.setUp();
			oTransfer = new DRAROVEL_SDTSTransfer();
			// If Open fails, no layer is loaded and RasterReader stays null, but the file age is
			// still recorded.
			if (oTransfer.Open(Path))
			{
				for (int i = 0; i <= (oTransfer.LayerCount - 1); i++)
				{
					if (oTransfer.GetLayerType(i) == DRAROVEL_SDTSLayerType.SLTRaster)
					{
						LoadRasterLayer(i);
					}
				}
			}
			if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
			{
				FAge = LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
			}
		}

		/// <summary>
		/// Fills one row of 3-byte pixels starting at byte _start. For example, _start 30 and
		/// _bytes 30 give first cell x 10 and xx 10 pixels. The loop covers cells 10 to 18 at
		/// offsets 0 to 24, and the pixel at offset 27 is written after the loop. Returns _bytes in
		/// every non-throwing case.
		/// </summary>
		protected internal override int GetRawLine(ref byte[] _buffer, int _offset, int _linenr, int
			 _start, int _bytes)
		{
			byte[] buffer = default(byte[]);
			try
			{
				int result = _bytes;
				int xx = _bytes / 3;
				int x = _start / 3;
				short x2 = 0;
				float fTemp = 0;
				TColor colorTemp;
				// Rows past the grid height return at once and leave _buffer untouched.
				if (_linenr >= FBitHeight)
				{
					return result;
				}
				int xxx = 0;
				RasterReader.GetBlock(x, _linenr, ref buffer);
				if (dataSize == 2)
				{
					// GetBlock returns the row from its start, so the first cell's bytes begin at
					// x times dataSize.
					int ptr = x * dataSize;
					for (int idx = x; idx <= x + xx - 2; idx++)
					{
						x2 = BitConverter.ToInt16(buffer, ptr);

						// A no-data cell is painted colorNoData and sets makeTransparent, so the
						// layer draws it as transparent.
						if (x2 == (double)FNoDataValue)
						{
							_buffer[_offset + xxx + 0] = (byte)colorNoData;
							_buffer[_offset + xxx + 1] = (byte)((int)colorNoData >> 8);
							_buffer[_offset + xxx + 2] = (byte)((int)colorNoData >> 16);
							makeTransparent = true;
						}
						else
						{
							TColor color = GetColorRamp(x2);
							_buffer[_offset + xxx + 0] = (byte)color;
							_buffer[_offset + xxx + 1] = (byte)((int)color >> 8);
							_buffer[_offset + xxx + 2] = (byte)((int)color >> 16);
						}

						ptr = (ptr + dataSize);
						xxx = (xxx + 3);
					}
					// The final pixel takes the colour of the last value decoded in the loop. The
					// three writes after both branches store that colour low byte first.
					if (x2 == (double)FNoDataValue)
					{
						makeTransparent = true;
						colorTemp = colorNoData;
					}
					else
						colorTemp = GetColorRamp(x2);
				}
				else
				{
					int ptr = (x * dataSize);
					for (int idx = x; idx <= x + xx - 2; idx++)
					{
						fTemp =  BitConverter.ToSingle(buffer, ptr);

						if (fTemp == FNoDataValue)
						{
							_buffer[_offset + xxx + 0] = (byte)colorNoData;
							_buffer[_offset + xxx + 1] = (byte)((int)colorNoData >> 8);
							_buffer[_offset + xxx + 2] = (byte)((int)colorNoData >> 16);
							makeTransparent = true;
						}
						else
						{
							colorTemp = GetColorRamp(fTemp);
							_buffer[_offset + xxx + 0] = (byte)colorTemp;
							_buffer[_offset + xxx + 1] = (byte)((int)colorTemp >> 8);
							_buffer[_offset + xxx + 2] = (byte)((int)colorTemp >> 16);
						}
						
						ptr = (ptr + dataSize);
						xxx = (xxx + 3);
					}
					if (fTemp == FNoDataValue)
					{
						makeTransparent = true;
						colorTemp = colorNoData;
					}
					else
						colorTemp = GetColorRamp(fTemp);
				}
				_buffer[_offset + xxx + 0] = (byte)((int)colorTemp & 255);
				colorTemp = (TColor)((int)colorTemp >> 8);
				_buffer[_offset + xxx + 1] = (byte)((int)colorTemp & 255);
				colorTemp = (TColor)((int)colorTemp >> 8);
				_buffer[_offset + xxx + 2] = (byte)((int)colorTemp & 255);

				return result;
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
		}

		/// <summary>
		/// Returns true unless reading fails, and writes the cell at column X of row Y into _ar[0].
		/// </summary>
		protected internal override bool ContainsPoint(TPoint _pt, double[] _ar)
		{
			bool result;
			byte[] buffer = default(byte[]);
			result = true;
			try
			{
				RasterReader.GetBlock(_pt.X, _pt.Y, ref buffer);
				if (dataSize == 2)
				{
					// GetBlock gives the whole row, so the cell starts at X times the cell size.
					// Two-byte cells are decoded low byte first, as a signed value, so a raw
					// 0xFFFF gives -1, as in GetRawLine.
					_ar[0] = (short)(buffer[_pt.X * dataSize] + (buffer[_pt.X * dataSize + 1] << 8));
				}
				else
				{
					_ar[0] = BitConverter.ToSingle(buffer, _pt.X * dataSize);
				}
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
			return result;
		}

		/// <summary>
		/// Copies _count cells of row _linenr from _startIdx into _buffer[0] onward and returns
		/// _count. A _count of 0 writes nothing.
		/// </summary>
		protected internal override int GetGridValues(ref float[] _buffer, int _linenr, int _startIdx
			, int _count)
		{
			int ptr;
			int xx;
			byte[] temp = default(byte[]);
			try
			{
				int result;
				xx = 0;
				RasterReader.GetBlock(_startIdx, _linenr, ref temp);
				if (dataSize == 2)
				{
					ptr = (_startIdx * dataSize);
					for (int idx = _startIdx; idx <= _startIdx + _count - 1; idx++)
					{
						// Same signed low-byte-first decoding as ContainsPoint.
						_buffer[xx] = (short)(temp[ptr] + (temp[ptr + 1] << 8));
						ptr = (ptr + dataSize);
						xx++;
					}
				}
				else
				{
					ptr = (_startIdx * dataSize);
					for (int idx = _startIdx; idx <= _startIdx + _count - 1; idx++)
					{
						_buffer[xx] =  BitConverter.ToSingle(temp, ptr);

						ptr = (ptr + dataSize);
						xx++;
					}
				}
				result = _count;

				return result;
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
		}

		protected internal override void doDestroy()
		{
			if (oTransfer != null)
			{
				// FreeObject takes an object by ref, so each field passes through a local and is
				// assigned back with an as cast.
				object refoTransfer = oTransfer;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref refoTransfer);
				oTransfer = refoTransfer as DRAROVEL_SDTSTransfer;
			}
			if (RasterReader != null)
			{
				object refRasterReader = RasterReader;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref refRasterReader);
				RasterReader = refRasterReader as DRAROVEL_SDTSRasterReader;
			}
			// Dormant runs after both objects are released and before the base teardown.
			Dormant();
			base.doDestroy();
		}

		public DRAROVEL_LayerSDTS_RPE()
		{
			// Marks the layer persistent and held in memory, and flags it as a native grid image.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
			FIsNativeGridImage = true;
		}

		public override bool PreRecognize(string _path, ref string _newPath)
		{
			bool result;
			int i;
			bool rasterfound = false;
			// Uses a throwaway transfer, which the finally block frees even if Open throws.
			oTransfer = new DRAROVEL_SDTSTransfer();
			try
			{
				if (oTransfer.Open(_path))
				{
					for (i = 0; i <= (oTransfer.LayerCount - 1); i++)
					{
						if (oTransfer.GetLayerType(i) == DRAROVEL_SDTSLayerType.SLTRaster)
						{
							rasterfound = true;
						}
					}
				}
			}
			finally
			{
				object refoTransfer = oTransfer;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref refoTransfer);
				oTransfer = refoTransfer as DRAROVEL_SDTSTransfer;
			}
			// Both conditions must hold, and the base check runs after the transfer is freed.
			result = base.PreRecognize(_path, ref _newPath) && rasterfound;
			return result;
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class RasterLayerClassInfo : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			public static RasterLayerClassInfo Instance = new RasterLayerClassInfo();

			public RasterLayerClassInfo()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerSDTS_RPE).TypeHandle;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			public override object CreateInstance()
			{
				object result = new DRAROVEL_LayerSDTS_RPE();
				return result;
			}
		}
	}
}
