/*
 * Loads a bitmap image, from Stream when one is set or else from Path, and serves it to the
 * pixel-layer base one scan line at a time. setUp reads the image into InfoBitmap to learn its
 * size and transparency, then fills the bitmap header, extent and file info. It frees InfoBitmap
 * unless partial transparency is needed. Alive later loads the pixels into PixelBitmap, which
 * GetRawLine and getAlphaLine read. Dormant and Dispose free both bitmaps, so Alive must run again
 * before any line is read.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerPNG")]
	public class DRAROVEL_LayerPNG : DRAROVEL_LayerPixel
	{
		internal Borland.Vcl.TBitmap PixelBitmap;
		internal Borland.Vcl.TColor TransparentColor;
		internal bool IsTransparent;
		internal Borland.Vcl.TTransparentMode TransparentMode;
		internal Borland.Vcl.TBitmap InfoBitmap;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			bool transparentExpected = false;
			try
			{
				InfoBitmap = new Borland.Vcl.TBitmap();
				{
					object obj;
					try
					{
						if (Stream != null)
						{
							Stream.Position = 0L;
							InfoBitmap.LoadFromStream(Stream);
						}
						else
						{
							InfoBitmap.LoadFromFile(Path);
						}
						IsTransparent = InfoBitmap.Transparent;
						TransparentMode = InfoBitmap.TransparentMode;
						TransparentColor = InfoBitmap.TransparentColor;
						if (IsTransparent != transparentExpected)
						{
							// transparentExpected is false, so this runs only for a transparent
							// bitmap. Without cached painting the transparency becomes the fixed
							// colour below. With cached painting the layer instead drops plain
							// transparency and forces cached mode with partial transparency.
							if (!Viewer.CachedPaint)
							{
								TransparentMode = Borland.Vcl.TTransparentMode.tmFixed;
								// TColor keeps red in the low byte, green in the next and blue in
								// the third. For example, 0x00FF8000 gives red 0, green 128 and
								// blue 255.
								internalTransparentColor.rgbBlue = unchecked((byte)(((int)TransparentColor >> 16) & 255));
								internalTransparentColor.rgbGreen = unchecked((byte)(((int)TransparentColor >> 8) & 255));
								internalTransparentColor.rgbRed = unchecked((byte)((int)TransparentColor & 255));
								internalTransparentColor.rgbReserved = 255;
							}
							else
							{
								IsTransparent = false;
								isPartialTransparent = true;
								forceCachedMode = true;
							}
						}
						FBitHeight = InfoBitmap.Height;
						FBitWidth = InfoBitmap.Width;
						realBitCount = 24;
						// realBitCount is always 24 here, so each line takes three bytes per
						// pixel: a 100-pixel-wide image gives 300 bytes.
						realLineWidth = BitWidth * realBitCount / 8;
					}
					finally
					{
						// The finally block runs even when loading throws. InfoBitmap is kept only
						// for the partial-transparency case and freed otherwise.
						if (!isPartialTransparent)
						{
							obj = InfoBitmap;
							Units.GisDefs.FreeObject(ref obj);
							InfoBitmap = obj as Borland.Vcl.TBitmap;
						}
					}
				}
				bitmapInfo.bmiHeader.biWidth = 0;
				bitmapInfo.bmiHeader.biHeight = 0;
				bitmapInfo.bmiHeader.biPlanes = 1;
				bitmapInfo.bmiHeader.biBitCount = (ushort)(realBitCount);
				bitmapInfo.bmiHeader.biCompression = 0;
				bitmapInfo.bmiHeader.biSizeImage = 0;
				bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
				bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
				bitmapInfo.bmiHeader.biClrUsed = 0;
				bitmapInfo.bmiHeader.biClrImportant = 0;
				if (realBitCount == 8)
				{
					intBitCount = 24;
					intLineWidth = FBitWidth * 3;
					while ((intLineWidth % 4) != 0) { intLineWidth++; }
					bitmapInfo.bmiHeader.biBitCount = (ushort)(intBitCount);
					colorsNo = 0;
				}
				else
				{
					intBitCount = realBitCount;
					intLineWidth = realLineWidth;
				}
				// Reads the world file named by the first resource string. If the extent is still
				// the all-zero extent afterwards, it tries the second one.
				setWorldFile(global::Strings.ResourceStrings.ResolveString(393528));
				if (Units.GisDefs.GisIsSameExtent(Extent, Units.GisDefs.GisExtent(0, 0, 0, 0)))
				{
					setWorldFile(global::Strings.ResourceStrings.ResolveString(393540));
				}
				base.setUp();
				// The file age is read only when Path names an existing file; otherwise FAge keeps
				// its previous value.
				if (Units.GisDefs.SafeFileExists(Path))
				{
					FAge = (DateTime)Units.GisDefs.GisFileAge(Path);
				}
				FFileInfo = Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(393554), new object[] { FBitWidth, FBitHeight, realBitCount });
			}
			catch (Exception ex)
			{
				// Any failure, including one from base.setUp, is stored in ExceptionObject and
				// replaced by a file-read error that names Path.
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetRawLine(ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes)
		{
			int i;
			int pixel;
			int source;
			// PixelBitmap must already be loaded by Alive; the indexer gives the native scan-line
			// address that Marshal.ReadByte reads from.
			IntPtr scanLine = PixelBitmap[_linenr];
			if (PixelBitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf24bit)
			{
				// Copies whole three-byte pixels, _bytes / 3 of them, unchanged from byte offset
				// _start.
				for (i = 0; i <= _bytes / 3 - 1; i++)
				{
					_buffer[_offset + 3 * i] = Marshal.ReadByte(scanLine, _start + 3 * i);
					_buffer[_offset + 3 * i + 1] = Marshal.ReadByte(scanLine, _start + 3 * i + 1);
					_buffer[_offset + 3 * i + 2] = Marshal.ReadByte(scanLine, _start + 3 * i + 2);
				}
			}
			else if (PixelBitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf32bit)
			{
				// _start counts bytes of a 24-bit line, so it is turned into a 32-bit offset, and
				// each pixel's fourth byte is skipped. Example: _start 30 is pixel 10, so source
				// is 40.
				source = (_start / 3) * 4;
				i = 0;
				for (pixel = 0; pixel <= _bytes / 3 - 1; pixel++)
				{
					_buffer[_offset + i] = Marshal.ReadByte(scanLine, source + 4 * pixel);
					_buffer[_offset + i + 1] = Marshal.ReadByte(scanLine, source + 4 * pixel + 1);
					_buffer[_offset + i + 2] = Marshal.ReadByte(scanLine, source + 4 * pixel + 2);
					i += 3;
				}
			}
			return _bytes;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int getAlphaLine(ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes)
		{
			int i;
			int source;
			IntPtr scanLine = PixelBitmap[_linenr];
			// A 24-bit bitmap has no alpha, so every pixel is reported as fully opaque, 255.
			if (PixelBitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf24bit)
			{
				for (i = 0; i < _bytes; i++)
				{
					_buffer[_offset + i] = 255;
				}
			}
			else if (PixelBitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf32bit)
			{
				// Here _start counts pixels, not bytes, and pixel i's alpha is the fourth byte of
				// its group. Example: _start 10 reads bytes 43, 47, 51 and so on.
				source = _start * 4;
				for (i = 0; i < _bytes; i++)
				{
					_buffer[_offset + i] = Marshal.ReadByte(scanLine, source + 4 * i + 3);
				}
			}
			return _bytes;
		}

		public override void Alive()
		{
			// Loading happens once; while PixelBitmap is set, further calls do nothing.
			if (PixelBitmap == null)
			{
				try
				{
					PixelBitmap = new Borland.Vcl.TBitmap();
					if (Stream != null)
					{
						Stream.Position = 0L;
						PixelBitmap.LoadFromStream(Stream);
					}
					else
					{
						PixelBitmap.LoadFromFile(Path);
					}
					{
						// Any format other than 24 or 32 bits is converted to 24-bit under the
						// canvas lock, so the line readers only meet the two formats they handle.
						if (PixelBitmap.PixelFormat != Borland.Vcl.TPixelFormat.pf24bit &&
							PixelBitmap.PixelFormat != Borland.Vcl.TPixelFormat.pf32bit)
						{
							PixelBitmap.Canvas.Lock();
							try
							{
								PixelBitmap.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
							}
							finally
							{
								PixelBitmap.Canvas.Unlock();
							};
						}
					}
				}
				catch (Exception ex)
				{
					Borland.Delphi.Units.System.ExceptionObject = ex;
					throw new EGIS_Exception(Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
				}
			}
			;
		}

		public override void Dormant()
		{
			// Base cleanup runs first and then both bitmaps are released, so the next Alive
			// reloads the pixels from the source.
			base.Dormant();
			{
				object obj = PixelBitmap;
				Units.GisDefs.FreeObject(ref obj);
				PixelBitmap = obj as Borland.Vcl.TBitmap;
			}
			if (InfoBitmap != null)
			{
				{
					object obj = InfoBitmap;
					Units.GisDefs.FreeObject(ref obj);
					InfoBitmap = obj as Borland.Vcl.TBitmap;
				}
			}
		}

		public DRAROVEL_LayerPNG()
		  : base()
		{
			// ORs the persistent flag into the subtype set, keeping any flags already there.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
			InfoBitmap = null;
		}

		static DRAROVEL_LayerPNG()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.GisLayerPNG).TypeHandle);
		}

		public override void Dispose()
		{
			// Disposed_ makes a second call do nothing; it is set only after base.Dispose returns.
			if (!Disposed_)
			{
				{
					object obj = PixelBitmap;
					Units.GisDefs.FreeObject(ref obj);
					PixelBitmap = obj as Borland.Vcl.TBitmap;
				}
				if (InfoBitmap != null)
				{
					{
						object obj = InfoBitmap;
						Units.GisDefs.FreeObject(ref obj);
						InfoBitmap = obj as Borland.Vcl.TBitmap;
					}
				}
				base.Dispose();
				Disposed_ = true;
			}
			return;
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PngLayerFactory : DRAROVEL_LayerPixel.PixelLayerFactory
		{

			public static DRAROVEL_LayerPNG.PngLayerFactory Instance395;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PngLayerFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerPNG).TypeHandle;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			static PngLayerFactory()
			{
				// Creates the shared factory before forcing the layer's static constructor, which
				// in turn forces GisLayerPNG's.
				Instance395 = new DRAROVEL_LayerPNG.PngLayerFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerPNG).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result = new DRAROVEL_LayerPNG();
				return result;
			}
		} // end of class PngLayerFactory
	}
}
