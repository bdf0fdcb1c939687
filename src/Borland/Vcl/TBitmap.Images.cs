using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Borland.Delphi;
using NativeMethods = Interop.NativeMethods;

namespace Borland.Vcl {
	public partial class TBitmap {
		private const uint BI_RGB = 0;
		private const uint BI_BITFIELDS = 3;

		/// <summary>
		/// Makes a new image of the handle, palette and header given, replacing (and releasing)
		/// the current one, which other bitmaps may still share. A DIB section (the header has a
		/// bits pointer) is also the image's DIB handle. AImageFormat is the format to save in and
		/// AStreamCopy the encoded bytes the image was loaded from, kept so a save writes them
		/// back unchanged. The mask must be rebuilt afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AssignImage(nint AHandle, nint APalette, tagDIBSECTION ADIB, ImageFormat AImageFormat, TMemoryStream AStreamCopy) {
			TBitmapImage LImage = new TBitmapImage();
			LImage.FHandle = AHandle;
			LImage.FPalette = APalette;
			LImage.FBitmapInfo = ADIB;
			LImage.FBitmapInfo.GetTrueColorBitmapInfo();
			LImage.FImageFormat = AImageFormat;
			if (ADIB.dsBm.bmBits != IntPtr.Zero)
				LImage.FDIBHandle = AHandle;
			LImage.FStreamCopy = AStreamCopy;
			Monitor.Enter(Borland.Vcl.Units.Graphics.SyncRoot);
			try {
				this.image.Release();
				this.image = LImage;
				this.image.Reference();
			} finally {
				Monitor.Exit(Borland.Vcl.Units.Graphics.SyncRoot);
			}
			this.maskUpToDate = false;
		}

		/// <summary>
		/// Gives a device-dependent image a DIB section copy of itself (for ScanLine and saving).
		/// A header that was never filled is built from the bitmap: its size and the bits per
		/// pixel of its planes. Nothing happens without a handle or when the DIB already exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DIBNeeded() {
			TBitmapImage LImage = this.image;
			if (LImage.FHandle == IntPtr.Zero || LImage.FDIBHandle != IntPtr.Zero)
				return;
			PaletteNeeded();
			if (LImage.FBitmapInfo.dsBmih.biSize == 0) {
				NativeMethods.GetObject(LImage.FHandle, Marshal.SizeOf(typeof(tagDIBSECTION)), out LImage.FBitmapInfo);
				if (LImage.FBitmapInfo.dsBitfields == null)
					LImage.FBitmapInfo.dsBitfields = new uint[3];
				LImage.FBitmapInfo.dsBmih.biSize = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
				LImage.FBitmapInfo.dsBmih.biWidth = LImage.FBitmapInfo.dsBm.bmWidth;
				LImage.FBitmapInfo.dsBmih.biHeight = LImage.FBitmapInfo.dsBm.bmHeight;
				LImage.FBitmapInfo.dsBmih.biPlanes = 1;
				LImage.FBitmapInfo.dsBmih.biBitCount = (ushort)(LImage.FBitmapInfo.dsBm.bmPlanes * LImage.FBitmapInfo.dsBm.bmBitsPixel);
			}
			LImage.FDIBHandle = Borland.Vcl.Units.Graphics.CreateDIBPalHandle(LImage.FHandle, LImage.FPalette, LImage.FPalette, ref LImage.FBitmapInfo, null);
		}

		/// <summary>
		/// Turns a GDI+ bitmap into a GDI DIB section (ANewHandle, described by ADS) and, for an
		/// indexed bitmap, a GDI palette of its colours (ADIBPalette, 0 otherwise).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ConvertFromBitmap(System.Drawing.Bitmap ABitmap, ref nint ANewHandle, ref nint ADIBPalette, ref tagDIBSECTION ADS) {
			ANewHandle = IntPtr.Zero;
			ADIBPalette = IntPtr.Zero;
			if (ABitmap == null)
				Borland.Vcl.Units.Graphics.RaiseInvalidGraphicResource();
			try {
				if ((ABitmap.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) {
					System.Drawing.Color[] LEntries = ABitmap.Palette.Entries;
					int LCount = Math.Min(LEntries.Length, 256);
					if (LCount > 0) {
						TMaxLogPalette LLogPalette = default(TMaxLogPalette);
						LLogPalette.__Initialize__();
						LLogPalette.palVersion = 0x300;
						LLogPalette.palNumEntries = (ushort)LCount;
						for (int i = 0; i < LCount; i++) {
							System.Drawing.Color LColor = LEntries[i];
							// PALETTEENTRY: red, green, blue, flags from the low byte up.
							LLogPalette.palPalEntry[i] = (uint)(LColor.R | (LColor.G << 8) | (LColor.B << 16));
						}
						ADIBPalette = NativeMethods.CreatePalette(ref LLogPalette);
					}
				}
				// A 32-bit DIB section (bottom-up) with the bitmap's pixels, made here: GetHbitmap
				// gives no GDI bitmap where a GDI+ image stands for it (Mono).
				tagBITMAPINFO LInfo = default(tagBITMAPINFO);
				LInfo.__Initialize__();
				LInfo.bmiHeader.biSize = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
				LInfo.bmiHeader.biWidth = ABitmap.Width;
				LInfo.bmiHeader.biHeight = ABitmap.Height;
				LInfo.bmiHeader.biPlanes = 1;
				LInfo.bmiHeader.biBitCount = 32;
				nint LBits;
				ANewHandle = NativeMethods.CreateDIBSection(IntPtr.Zero, ref LInfo, 0, out LBits, IntPtr.Zero, 0);
				if (ANewHandle == IntPtr.Zero)
					Borland.Vcl.Units.Graphics.RaiseLastWin32Error();
				BitmapData LData = ABitmap.LockBits(new System.Drawing.Rectangle(0, 0, ABitmap.Width, ABitmap.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				byte[] LRow = new byte[ABitmap.Width * 4];
				for (int y = 0; y < ABitmap.Height; y++) {
					Marshal.Copy(LData.Scan0 + y * LData.Stride, LRow, 0, LRow.Length);
					Marshal.Copy(LRow, 0, LBits + (ABitmap.Height - 1 - y) * LRow.Length, LRow.Length);
				}
				ABitmap.UnlockBits(LData);
				NativeMethods.GetObject(ANewHandle, Marshal.SizeOf(typeof(tagDIBSECTION)), out ADS);
				if (ADS.dsBitfields == null)
					ADS.dsBitfields = new uint[3];
			} catch (Exception) {
				Borland.Vcl.Units.Graphics.ReleasePalette(ADIBPalette);
				ADIBPalette = IntPtr.Zero;
				if (ANewHandle != IntPtr.Zero)
					NativeMethods.DeleteObject(ANewHandle);
				ANewHandle = IntPtr.Zero;
				throw;
			}
		}

		/// <summary>
		/// A GDI+ copy of the image in 32 bits, read through GetDIBits: FromHbitmap takes no GDI
		/// bitmap where a GDI+ image stands for it (Mono).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal System.Drawing.Bitmap ConvertToBitmap() {
			System.Drawing.Bitmap LBitmap = new System.Drawing.Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			tagBITMAPINFO LInfo = default(tagBITMAPINFO);
			LInfo.__Initialize__();
			LInfo.bmiHeader.biSize = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
			LInfo.bmiHeader.biWidth = Width;
			LInfo.bmiHeader.biHeight = -Height;
			LInfo.bmiHeader.biPlanes = 1;
			LInfo.bmiHeader.biBitCount = 32;
			BitmapData LData = LBitmap.LockBits(new System.Drawing.Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			nint LDC = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
			NativeMethods.GetDIBits(LDC, Handle, 0, (uint)Height, LData.Scan0, ref LInfo, 0);
			NativeMethods.DeleteDC(LDC);
			LBitmap.UnlockBits(LData);
			return LBitmap;
		}

		/// <summary>
		/// pfDevice for a device-dependent bitmap; otherwise the format of the DIB's bit count:
		/// 16 bits are pf15bit when uncompressed and pf16bit with the 5-6-5 masks, 32 bits are
		/// pf32bit when uncompressed. Anything else is pfCustom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TPixelFormat GetPixelFormat() {
			TPixelFormat Result = TPixelFormat.pfCustom;
			if (HandleType == TBitmapHandleType.bmDDB)
				return TPixelFormat.pfDevice;
			tagDIBSECTION LDIB = this.image.FBitmapInfo;
			switch (LDIB.dsBmih.biBitCount) {
				case 1: Result = TPixelFormat.pf1bit; break;
				case 4: Result = TPixelFormat.pf4bit; break;
				case 8: Result = TPixelFormat.pf8bit; break;
				case 16:
					if (LDIB.dsBmih.biCompression == BI_RGB)
						Result = TPixelFormat.pf15bit;
					else if (LDIB.dsBmih.biCompression == BI_BITFIELDS && LDIB.dsBitfields != null && LDIB.dsBitfields[1] == 0x7E0)
						Result = TPixelFormat.pf16bit;
					break;
				case 24: Result = TPixelFormat.pf24bit; break;
				case 32:
					if (LDIB.dsBmih.biCompression == BI_RGB)
						Result = TPixelFormat.pf32bit;
					break;
			}
			return Result;
		}

		/// <summary>
		/// Converts the image to a DIB of the bit count of Value (pfDevice makes it device
		/// dependent). pf4bit uses the 16-colour stock palette, pf8bit a halftone palette and
		/// pf16bit the 5-6-5 masks. pfCustom cannot be asked for and raises EInvalidGraphic.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPixelFormat(TPixelFormat Value) {
			if (Value == GetPixelFormat())
				return;
			if (Value == TPixelFormat.pfDevice) {
				HandleType = TBitmapHandleType.bmDDB;
				return;
			}
			if (Value == TPixelFormat.pfCustom)
				Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SInvalidPixelFormat"));
			byte[] LBitCounts = { 0, 1, 4, 8, 16, 16, 24, 32 };
			tagDIBSECTION LDIB = default(tagDIBSECTION);
			LDIB.__Initialize__();
			LDIB.dsBm = this.image.FBitmapInfo.dsBm;
			LDIB.dsBm.bmBits = IntPtr.Zero;
			LDIB.dsBmih.biSize = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
			LDIB.dsBmih.biWidth = LDIB.dsBm.bmWidth;
			LDIB.dsBmih.biHeight = LDIB.dsBm.bmHeight;
			LDIB.dsBmih.biPlanes = 1;
			LDIB.dsBmih.biBitCount = LBitCounts[(int)Value];
			nint LPalette = this.image.FPalette;
			bool LKillPalette = false;
			switch (Value) {
				case TPixelFormat.pf4bit:
					LPalette = Borland.Vcl.Units.Graphics.StockPaletteHandle.Handle;
					break;
				case TPixelFormat.pf8bit:
					nint LDC = NativeMethods.GetDC(IntPtr.Zero);
					LPalette = NativeMethods.CreateHalftonePalette(LDC);
					LKillPalette = true;
					NativeMethods.ReleaseDC(IntPtr.Zero, LDC);
					break;
				case TPixelFormat.pf16bit:
					LDIB.dsBmih.biCompression = BI_BITFIELDS;
					LDIB.dsBitfields[0] = 0xF800;
					LDIB.dsBitfields[1] = 0x07E0;
					LDIB.dsBitfields[2] = 0x001F;
					break;
			}
			try {
				ApplyBitmapData(Handle, LPalette, LDIB);
				PaletteModified = (LPalette != IntPtr.Zero);
			} finally {
				if (LKillPalette)
					NativeMethods.DeleteObject(LPalette);
			}
			Changed(this);
		}

		/// <summary>
		/// Converts the image to a monochrome device-dependent bitmap (true) or to one of the
		/// screen's format (false). Nothing happens when it already is (or is not) monochrome.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMonochrome(bool Value) {
			if (Value == IsMonochrome())
				return;
			HandleNeeded();
			tagDIBSECTION LDIB = this.image.FBitmapInfo;
			LDIB.GetTrueColorBitmapInfo();
			byte LBits = (byte)(Value ? 1 : 0);
			// biSize 0 asks for a device-dependent bitmap; 0 planes and bits mean the screen's.
			LDIB.dsBmih.biSize = 0;
			LDIB.dsBmih.biPlanes = LBits;
			LDIB.dsBmih.biBitCount = LBits;
			LDIB.dsBm.bmPlanes = LBits;
			LDIB.dsBm.bmBitsPixel = LBits;
			ApplyBitmapData(this.image.FHandle, this.image.FPalette, LDIB);
			Changed(this);
		}
	}

	/// <summary>Helpers of the DIBSECTION record.</summary>
	public static class TDIBSectionHelper {
		/// <summary>
		/// Gives a copy of a DIBSECTION its own colour-mask array. A copied record still shares
		/// the array with the record it came from, so without this a change to the masks of the
		/// copy would show in the bitmap's own header.
		/// </summary>
		public static void GetTrueColorBitmapInfo(ref this tagDIBSECTION Self) {
			Self.dsBitfields = Self.dsBitfields == null ? new uint[3] : (uint[])Self.dsBitfields.Clone();
		}
	}
}
