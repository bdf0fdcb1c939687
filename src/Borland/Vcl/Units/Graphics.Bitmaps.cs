using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Interop;

namespace Borland.Vcl.Units {
	public sealed partial class Graphics {
		private const uint SRCCOPY = 0x00CC0020;
		private const uint WHITENESS = 0x00FF0062;
		private const uint BLACKNESS = 0x00000042;
		private const int PLANES = 14;
		private const int BITSPIXEL = 12;
		private const uint DIB_RGB_COLORS = 0;
		private const uint BI_BITFIELDS = 3;

		private static nint CheckGdiHandle(nint Value) {
			if (Value == IntPtr.Zero)
				RaiseLastWin32Error();
			return Value;
		}

		/// <summary>
		/// Builds a new bitmap in the format DIB describes and draws the bitmap Handle (realized
		/// with OldPalette) into it, realized with NewPalette. A header size below that of a
		/// BITMAPINFOHEADER asks for a device-dependent bitmap (monochrome when dsBm says 1 plane
		/// of 1 bit, screen-compatible otherwise); any other header asks for a DIB section of that
		/// header, whose colour table comes from NewPalette, the source DIB or the system
		/// palette. Without a source the new bitmap is filled with Canvas's brush, or white when
		/// Canvas is null. A zero width or height gives 0. On return DIB describes the new bitmap.
		/// </summary>
		internal static nint CreateDIBPalHandle(nint Handle, nint OldPalette, nint NewPalette, ref tagDIBSECTION DIB, TCanvas Canvas) {
			nint Result = IntPtr.Zero;
			if (DIB.dsBitfields == null)
				DIB.dsBitfields = new uint[3];
			if (DIB.dsBmih.biSize != 0 && (DIB.dsBmih.biWidth == 0 || DIB.dsBmih.biHeight == 0))
				return Result;
			if (DIB.dsBmih.biSize == 0 && (DIB.dsBm.bmWidth == 0 || DIB.dsBm.bmHeight == 0))
				return Result;
			ReleaseMemoryContext(Handle);
			tagDIBSECTION SrcDIB = default(tagDIBSECTION);
			SrcDIB.__Initialize__();
			if (Handle != IntPtr.Zero && NativeMethods.GetObject(Handle, Marshal.SizeOf(typeof(tagDIBSECTION)), out SrcDIB) < Marshal.SizeOf(typeof(tagBITMAP)))
				RaiseInvalidGraphicResource();
			nint ScreenDC = CheckGdiHandle(NativeMethods.GetDC(IntPtr.Zero));
			nint NewImageDC = IntPtr.Zero;
			try {
				NewImageDC = CheckGdiHandle(NativeMethods.CreateCompatibleDC(ScreenDC));
				try {
					if (DIB.dsBmih.biSize < (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER))) {
						if ((DIB.dsBm.bmPlanes | DIB.dsBm.bmBitsPixel) == 1)
							Result = NativeMethods.CreateBitmap(DIB.dsBm.bmWidth, DIB.dsBm.bmHeight, 1, 1, IntPtr.Zero);
						else
							Result = NativeMethods.CreateCompatibleBitmap(ScreenDC, DIB.dsBm.bmWidth, DIB.dsBm.bmHeight);
						CheckGdiHandle(Result);
					} else {
						tagBITMAPINFO BI = default(tagBITMAPINFO);
						BI.__Initialize__();
						BI.bmiHeader = DIB.dsBmih;
						if (BI.bmiHeader.biSizeImage == 0)
							BI.bmiHeader.biSizeImage = (uint)(BytesPerScanline(BI.bmiHeader.biWidth, BI.bmiHeader.biBitCount, 32) * global::System.Math.Abs(BI.bmiHeader.biHeight));
						if (BI.bmiHeader.biCompression == BI_BITFIELDS) {
							// The three colour masks take the place of the colour table.
							BI.bmiColors[0] = DIB.dsBitfields[0];
							BI.bmiColors[1] = DIB.dsBitfields[1];
							BI.bmiColors[2] = DIB.dsBitfields[2];
						} else if (BI.bmiHeader.biBitCount <= 8) {
							int Count = 1 << BI.bmiHeader.biBitCount;
							int Filled = 0;
							if (NewPalette != IntPtr.Zero) {
								Filled = GetPaletteColors(NewPalette, ref BI.bmiColors);
							} else if (Handle != IntPtr.Zero && SrcDIB.dsBm.bmBits != IntPtr.Zero && SrcDIB.dsBmih.biBitCount == BI.bmiHeader.biBitCount) {
								nint SrcDC = CheckGdiHandle(NativeMethods.CreateCompatibleDC(ScreenDC));
								nint OldBitmap = NativeMethods.SelectObject(SrcDC, Handle);
								Filled = (int)NativeMethods.GetDIBColorTable(SrcDC, 0, (uint)Count, BI.bmiColors);
								NativeMethods.SelectObject(SrcDC, OldBitmap);
								NativeMethods.DeleteDC(SrcDC);
							} else if (BI.bmiHeader.biBitCount == 1) {
								BI.bmiColors[0] = 0x000000;
								BI.bmiColors[1] = 0xFFFFFF;
								Filled = 2;
							} else if (StockPaletteHandle != null) {
								Filled = GetPaletteColors(StockPaletteHandle.Handle, ref BI.bmiColors);
							}
							if (BI.bmiHeader.biClrUsed == 0 && Filled > 0 && Filled < Count)
								BI.bmiHeader.biClrUsed = (uint)Filled;
						}
						nint BitsMem;
						Result = NativeMethods.CreateDIBSection(ScreenDC, ref BI, DIB_RGB_COLORS, out BitsMem, IntPtr.Zero, 0);
						if (Result == IntPtr.Zero || BitsMem == IntPtr.Zero)
							RaiseLastWin32Error();
						// Same size and more than 256 colours: the bits are read straight across.
						if (Handle != IntPtr.Zero && SrcDIB.dsBm.bmWidth == BI.bmiHeader.biWidth && SrcDIB.dsBm.bmHeight == BI.bmiHeader.biHeight && BI.bmiHeader.biBitCount > 8) {
							NativeMethods.GetDIBits(NewImageDC, Handle, 0, (uint)global::System.Math.Abs(BI.bmiHeader.biHeight), BitsMem, ref BI, DIB_RGB_COLORS);
							return Result;
						}
					}
					nint OldScr = CheckGdiHandle(NativeMethods.SelectObject(NewImageDC, Result));
					try {
						nint Pal1 = IntPtr.Zero;
						if (NewPalette != IntPtr.Zero) {
							Pal1 = NativeMethods.SelectPalette(NewImageDC, NewPalette, (LongBool)0);
							NativeMethods.RealizePalette(NewImageDC);
						}
						try {
							if (Canvas != null) {
								TRect Bounds = Types.Rect(0, 0, DIB.dsBm.bmWidth, DIB.dsBm.bmHeight);
								NativeMethods.FillRect(NewImageDC, ref Bounds, Canvas.Brush.Handle);
								NativeMethods.SetTextColor(NewImageDC, (uint)ColorToRGB(Canvas.Font.Color));
								NativeMethods.SetBkColor(NewImageDC, (uint)ColorToRGB(Canvas.Brush.Color));
								if (DIB.dsBmih.biBitCount == 1 && DIB.dsBm.bmBits != IntPtr.Zero) {
									uint[] MonoColors = new uint[] { (uint)ColorToRGB(Canvas.Font.Color), (uint)ColorToRGB(Canvas.Brush.Color) };
									NativeMethods.SetDIBColorTable(NewImageDC, 0, 2, MonoColors);
								}
							} else {
								NativeMethods.PatBlt(NewImageDC, 0, 0, DIB.dsBm.bmWidth, DIB.dsBm.bmHeight, WHITENESS);
							}
							if (Handle != IntPtr.Zero) {
								nint OldImageDC = CheckGdiHandle(NativeMethods.CreateCompatibleDC(ScreenDC));
								try {
									nint OldSrc = CheckGdiHandle(NativeMethods.SelectObject(OldImageDC, Handle));
									nint Pal2 = IntPtr.Zero;
									if (OldPalette != IntPtr.Zero) {
										Pal2 = NativeMethods.SelectPalette(OldImageDC, OldPalette, (LongBool)0);
										NativeMethods.RealizePalette(OldImageDC);
									}
									if (Canvas != null) {
										NativeMethods.SetTextColor(OldImageDC, (uint)ColorToRGB(Canvas.Font.Color));
										NativeMethods.SetBkColor(OldImageDC, (uint)ColorToRGB(Canvas.Brush.Color));
									}
									NativeMethods.BitBlt(NewImageDC, 0, 0, DIB.dsBm.bmWidth, DIB.dsBm.bmHeight, OldImageDC, 0, 0, SRCCOPY);
									if (OldPalette != IntPtr.Zero)
										NativeMethods.SelectPalette(OldImageDC, Pal2, (LongBool)(-1));
									NativeMethods.SelectObject(OldImageDC, OldSrc);
								} finally {
									NativeMethods.DeleteDC(OldImageDC);
								}
							}
						} finally {
							if (NewPalette != IntPtr.Zero)
								NativeMethods.SelectPalette(NewImageDC, Pal1, (LongBool)(-1));
						}
					} finally {
						NativeMethods.SelectObject(NewImageDC, OldScr);
					}
				} catch (Exception) {
					if (Result != IntPtr.Zero)
						NativeMethods.DeleteObject(Result);
					Result = IntPtr.Zero;
					throw;
				}
			} finally {
				if (NewImageDC != IntPtr.Zero)
					NativeMethods.DeleteDC(NewImageDC);
				NativeMethods.ReleaseDC(IntPtr.Zero, ScreenDC);
				if (Result != IntPtr.Zero)
					NativeMethods.GetObject(Result, Marshal.SizeOf(typeof(tagDIBSECTION)), out DIB);
				if (DIB.dsBitfields == null)
					DIB.dsBitfields = new uint[3];
			}
			return Result;
		}

		/// <summary>
		/// A monochrome bitmap of the size of Handle that is white where Handle has the colour
		/// TransparentColor (a COLORREF) and black elsewhere; all black when TransparentColor is
		/// clNone. A DIB section is first copied to a device-dependent bitmap, since only those
		/// map a colour to the background in a copy to monochrome. 0 when Handle is not a bitmap.
		/// </summary>
		internal static nint CreateMask(nint Handle, nint Palette, uint TransparentColor) {
			nint Result = IntPtr.Zero;
			tagDIBSECTION DIB = default(tagDIBSECTION);
			DIB.__Initialize__();
			if (Handle == IntPtr.Zero || NativeMethods.GetObject(Handle, Marshal.SizeOf(typeof(tagDIBSECTION)), out DIB) == 0)
				return Result;
			if (DIB.dsBitfields == null)
				DIB.dsBitfields = new uint[3];
			ReleaseMemoryContext(Handle);
			nint ScreenDC = IntPtr.Zero;
			nint MonoDC = IntPtr.Zero;
			try {
				ScreenDC = CheckGdiHandle(NativeMethods.GetDC(IntPtr.Zero));
				MonoDC = CheckGdiHandle(NativeMethods.CreateCompatibleDC(ScreenDC));
				int Width = DIB.dsBm.bmWidth;
				int Height = DIB.dsBm.bmHeight;
				Result = NativeMethods.CreateBitmap(Width, Height, 1, 1, IntPtr.Zero);
				if (Result != IntPtr.Zero) {
					nint SaveMono = NativeMethods.SelectObject(MonoDC, Result);
					if (TransparentColor == (uint)TColor.clNone) {
						NativeMethods.PatBlt(MonoDC, 0, 0, Width, Height, BLACKNESS);
					} else {
						nint BitmapDC = CheckGdiHandle(NativeMethods.CreateCompatibleDC(ScreenDC));
						try {
							bool Remove = false;
							if (DIB.dsBm.bmBits != IntPtr.Zero) {
								Remove = true;
								DIB.dsBmih.biSize = 0;
								Handle = CreateDIBPalHandle(Handle, Palette, Palette, ref DIB, null);
							}
							nint SaveBitmap = NativeMethods.SelectObject(BitmapDC, Handle);
							if (Palette != IntPtr.Zero) {
								NativeMethods.SelectPalette(BitmapDC, Palette, (LongBool)0);
								NativeMethods.RealizePalette(BitmapDC);
								NativeMethods.SelectPalette(MonoDC, Palette, (LongBool)0);
								NativeMethods.RealizePalette(MonoDC);
							}
							uint BkColor = NativeMethods.SetBkColor(BitmapDC, TransparentColor);
							NativeMethods.BitBlt(MonoDC, 0, 0, Width, Height, BitmapDC, 0, 0, SRCCOPY);
							NativeMethods.SetBkColor(BitmapDC, BkColor);
							if (SaveBitmap != IntPtr.Zero)
								NativeMethods.SelectObject(BitmapDC, SaveBitmap);
							if (Remove)
								NativeMethods.DeleteObject(Handle);
						} finally {
							NativeMethods.DeleteDC(BitmapDC);
						}
					}
					if (SaveMono != IntPtr.Zero)
						NativeMethods.SelectObject(MonoDC, SaveMono);
				}
			} finally {
				if (MonoDC != IntPtr.Zero)
					NativeMethods.DeleteDC(MonoDC);
				if (ScreenDC != IntPtr.Zero)
					NativeMethods.ReleaseDC(IntPtr.Zero, ScreenDC);
			}
			return Result;
		}
	}
}
