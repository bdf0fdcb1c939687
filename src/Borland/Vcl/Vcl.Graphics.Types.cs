/*
 * Wraps a GDI bitmap for the VCL graphics layer. Each TBitmap holds a reference-counted
 * TBitmapImage, which several TBitmap objects can share after Assign, plus a memory canvas created
 * on first use. The image data can exist as a device-dependent handle, a DIB section handle, a
 * copy of the encoded stream, or several of these at once, and HandleNeeded, PaletteNeeded,
 * MaskHandleNeeded and DIBNeeded build whichever form a caller needs. Most changing operations
 * release the canvas, check FRefCount to decide whether to take over the handles or build a
 * private copy through ApplyBitmapData, pass the result to AssignImage and finish with Changed,
 * which also marks the transparency mask stale.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading;
using Borland.Vcl;
using NativeMethods = Interop.NativeMethods;
using ResourceStrings = Strings.ResourceStrings;
namespace Borland.Vcl {
	/// <summary>
	/// Vcl.Graphics.Bitmap (Borland.Vcl.Graphics.TBitmap)
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Graphics")]
	public partial class TBitmap : TGraphic, System.IDisposable {
		/// <summary>
		/// Image state that other TBitmap instances may share after Assign; FRefCount tells whether
		/// this instance is the only holder.
		/// </summary>
		internal TBitmapImage @image;
		/// <summary>
		/// Memory canvas, created on first access by GetCanvas and released before most operations
		/// that replace handles.
		/// </summary>
		internal TCanvas @canvas;
		internal bool @ignorePalette;
		/// <summary>
		/// Cleared by Changed, so the next MaskHandleNeeded rebuilds the mask from the current
		/// pixels.
		/// </summary>
		internal bool @maskUpToDate;
		internal bool @maskCreated;
		/// <summary>
		/// clDefault means automatic: GetTransparentColor then derives the color from the image
		/// itself.
		/// </summary>
		internal TColor @transparentColor;
		internal TTransparentMode @transparentMode;
		protected internal bool @Disposed_;
		/// <summary>
		/// Runs as the canvas's OnChanging handler and before handles are handed out. It gives a
		/// shared image private data through FreeImage, clears the color-count fields, and drops
		/// the cached encoded stream so later saves are encoded from the handles instead of writing
		/// the old bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @ResetImage(object Sender) {
			FreeImage();
			this.@image.@FBitmapInfo.@dsBmih.@biClrUsed = 0;
			this.@image.@FBitmapInfo.@dsBmih.@biClrImportant = 0;
			object @LStream = this.@image.@FStreamCopy;
			Borland.Vcl.Units.SysUtils.@FreeAndNil(ref @LStream);
			this.@image.@FStreamCopy = (@LStream as TMemoryStream);
		}
		/// <summary>
		/// Builds a new handle from AHandle and APalette and installs it with AssignImage. The
		/// stock palette is passed through as it is; any other palette is copied, so the caller
		/// keeps its own palette. ADIB is a by-value copy, so GetTrueColorBitmapInfo changes only
		/// this local header. If creation or assignment throws, the copied palette and any new
		/// handle are freed before the exception is rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @ApplyBitmapData(nint AHandle, nint APalette, tagDIBSECTION ADIB) {
			ADIB.@GetTrueColorBitmapInfo();
			@ReleaseCanvas();
			nint @LHandle = System.IntPtr.Zero;
			nint @LDIBPalette = System.IntPtr.Zero;
			try {
				if (APalette == Borland.Vcl.Units.Graphics.@StockPaletteHandle.Handle) {
					@LDIBPalette = APalette;
				} else {
					@LDIBPalette = Borland.Vcl.Units.Graphics.CopyPalette(APalette);
				}
				@LHandle = Borland.Vcl.Units.Graphics.@CreateDIBPalHandle(AHandle, APalette, @LDIBPalette, ref ADIB, this.@canvas);
				@AssignImage(@LHandle, @LDIBPalette, ADIB, this.@image.@FImageFormat, null);
			} catch (System.Exception E) {
				// Records the exception in the Delphi runtime before the cleanup calls run.
				Borland.Delphi.Units.System.@ExceptionObject = E;
				Borland.Vcl.Units.Graphics.@ReleasePalette(@LDIBPalette);
				if (@LHandle != System.IntPtr.Zero) {
					NativeMethods.@DeleteObject(@LHandle);
				}
				throw;
			}
		}
		/// <summary>
		/// Frees the canvas's device context so the bitmap handle can be replaced or changed; the
		/// canvas object itself stays in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @ReleaseCanvas() {
			if (this.@canvas != null) {
				((object)this.@canvas as MemoryContext).@FreeContext();
			}
		}
		/// <summary>
		/// Creates the canvas on first use, after making sure a handle exists. Its OnChanging runs
		/// ResetImage and its OnChange runs Changed, so drawing on the canvas first makes a shared
		/// image private and then marks the mask stale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TCanvas @GetCanvas() {
			if (this.@canvas == null) {
				HandleNeeded();
				// Checked again because HandleNeeded can reload the image through LoadFromStream
				// before the canvas is created here.
				if (this.@canvas == null) {
					this.@canvas = new MemoryContext(this);
					this.@canvas.set_OnChange(new TNotifyEvent(@Changed));
					this.@canvas.set_OnChanging(new TNotifyEvent(@ResetImage));
				}
			}
			return this.@canvas;
		}
		/// <summary>
		/// Order matters: the canvas context is released, a handle is materialized (possibly from
		/// the stream copy), then ResetImage makes the data private and drops the stream copy,
		/// because the caller may change pixels through the returned handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual nint @GetHandle() {
			@ReleaseCanvas();
			HandleNeeded();
			@ResetImage(this);
			return this.@image.@FHandle;
		}
		/// <summary>
		/// A DDB is a handle that differs from the DIB handle. With no handle, or a handle equal to
		/// the DIB handle, a DIB handle means bmDIB. With neither handle, biSize holds the
		/// preference: 0 gives bmDDB and a non-zero size gives bmDIB, as recorded by SetHandleType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TBitmapHandleType @DetermineHandleType() {
			TBitmapImage @LImage = this.@image;
			TBitmapHandleType @Result;
			if ((@LImage.@FHandle == System.IntPtr.Zero) || (@LImage.@FHandle == @LImage.@FDIBHandle)) {
				if (@LImage.@FDIBHandle == System.IntPtr.Zero) {
					if (@LImage.@FBitmapInfo.@dsBmih.@biSize == 0) {
						@Result = TBitmapHandleType.@bmDDB;
					} else {
						@Result = TBitmapHandleType.@bmDIB;
					}
				} else {
					@Result = TBitmapHandleType.@bmDIB;
				}
			} else {
				@Result = TBitmapHandleType.@bmDDB;
			}
			return @Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual nint @GetMaskHandle() {
			MaskHandleNeeded();
			return this.@image.@FMaskHandle;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool @IsMonochrome() {
			return (this.@image.@FBitmapInfo.@dsBm.@bmPlanes == 1) && (this.@image.@FBitmapInfo.@dsBm.@bmBitsPixel == 1);
		}
		/// <summary>
		/// With clDefault, a monochrome image uses white and any other image uses the pixel at x 0,
		/// y Height-1 (the bottom-left corner). A fixed color goes through ColorToRGB. Either
		/// result always has the 0x02000000 bit set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TColor @GetTransparentColor() {
			TColor @Result;
			if (this.@transparentColor == TColor.clDefault) {
				if (Monochrome) {
					@Result = TColor.clWhite;
				} else {
					@Result = Canvas[0, Height - 1];
				}
			} else {
				@Result = (TColor)Borland.Vcl.Units.Graphics.@ColorToRGB(this.@transparentColor);
			}
			@Result |= (TColor)0x02000000;
			return @Result;
		}
		/// <summary>
		/// ASize 0 installs an empty image. When the stream sits at position 0 it is decoded
		/// directly; otherwise ASize bytes are copied into a temporary memory stream at position 0.
		/// This matters because LoadImageFromStream rewinds to Size minus ASize: for a 1000-byte
		/// stream at position 600 with ASize 400, the copy is 400 bytes long and the rewind lands
		/// on 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @ReadImageData(TStream AStream, int ASize) {
			TMemoryStream @LTempStream;
			tagDIBSECTION @LTempDIBSection = default(tagDIBSECTION);
			@LTempDIBSection.__Initialize__();
			@ReleaseCanvas();
			if (ASize == 0) {
				@AssignImage(System.IntPtr.Zero, System.IntPtr.Zero, @LTempDIBSection, null, null);
			} else {
				if (AStream.@Position == 0) {
					@LoadImageFromStream(AStream, ((uint)(ASize)));
				} else {
					@LTempStream = new TMemoryStream();
					@LTempStream.SetSize(((ASize)));
					@LTempStream.CopyFrom(AStream, ASize);
					@LTempStream.@Position = 0;
					@LoadImageFromStream(@LTempStream, ((uint)(ASize)));
				}
			}
		}
		/// <summary>
		/// Does nothing when the handle is unchanged. A zero value leaves the section description
		/// at its initialized default. When this instance is the only holder, the image's palette
		/// is moved to the new image and cleared from the old one. A shared image keeps its
		/// palette, and the new image gets a copy, or the stock palette itself, which is never
		/// copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @SetHandle(nint @Value) {
			TBitmapImage @LImage;
			tagDIBSECTION @LDS = default(tagDIBSECTION);
			@LDS.__Initialize__();
			@LImage = this.@image;
			if (@LImage.@FHandle != @Value) {
				@ReleaseCanvas();
				if (@Value != System.IntPtr.Zero) {
					NativeMethods.@GetObject(@Value, Marshal.SizeOf(@LDS.GetType()), out @LDS);
				}
				nint @LPalette;
				if (@LImage.@FRefCount == 1) {
					@LPalette = @LImage.@FPalette;
					@LImage.@FPalette = System.IntPtr.Zero;
				} else {
					if (@LImage.@FPalette == Borland.Vcl.Units.Graphics.@StockPaletteHandle.Handle) {
						@LPalette = Borland.Vcl.Units.Graphics.@StockPaletteHandle.Handle;
					} else {
						@LPalette = Borland.Vcl.Units.Graphics.CopyPalette(@LImage.@FPalette);
					}
				}
				try {
					@AssignImage(@Value, @LPalette, @LDS, null, null);
				} catch (System.Exception E) {
					Borland.Delphi.Units.System.@ExceptionObject = E;
					// The palette taken or copied above is freed only on failure; on success
					// AssignImage has taken it over.
					Borland.Vcl.Units.Graphics.@ReleasePalette(@LPalette);
					throw;
				}
				Changed(this);
			}
		}
		/// <summary>
		/// With no handles, only the preference is recorded in biSize, for DetermineHandleType to
		/// read later. Otherwise the image is converted, and each branch returns early when the
		/// current handle already has the wanted type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void @SetHandleType(TBitmapHandleType @Value) {
			tagDIBSECTION @LDS = default(tagDIBSECTION);
			@LDS.__Initialize__();
			if (@Value != @DetermineHandleType()) {
				TBitmapImage @LImage = this.@image;
				if ((@LImage.@FHandle == System.IntPtr.Zero) && (@LImage.@FDIBHandle == System.IntPtr.Zero)) {
					if (@Value == TBitmapHandleType.@bmDDB) {
						@LImage.@FBitmapInfo.@dsBmih.@biSize = 0;
					} else {
						@LImage.@FBitmapInfo.@dsBmih.@biSize = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));
					}
				} else {
					nint @LNewHandle;
					nint @LPalette;
					if (@Value == TBitmapHandleType.@bmDIB) {
						if ((@LImage.@FDIBHandle != System.IntPtr.Zero) && (@LImage.@FDIBHandle == @LImage.@FHandle)) {
							return;
						}
						@ReleaseCanvas();
						PaletteNeeded();
						@DIBNeeded();
						// As the only holder, the DIB handle and palette move straight into the
						// new image and are zeroed here. A shared image is copied through
						// ApplyBitmapData instead.
						if (@LImage.@FRefCount == 1) {
							@LNewHandle = @LImage.@FDIBHandle;
							@LImage.@FDIBHandle = System.IntPtr.Zero;
							@LPalette = @LImage.@FPalette;
							@LImage.@FPalette = System.IntPtr.Zero;
							@AssignImage(@LNewHandle, @LPalette, @LImage.@FBitmapInfo, @LImage.@FImageFormat, null);
						} else {
							@ApplyBitmapData(@LImage.@FDIBHandle, @LImage.@FPalette, @LImage.@FBitmapInfo);
						}
					} else {
						if ((@LImage.@FHandle != System.IntPtr.Zero) && (@LImage.@FHandle != @LImage.@FDIBHandle)) {
							return;
						}
						@ReleaseCanvas();
						PaletteNeeded();
						// Builds a header with biSize 0 from the current DIB data;
						// CreateDIBPalHandle then produces a device-dependent handle from the DIB.
						@LDS = @LImage.@FBitmapInfo;
						@LDS.@GetTrueColorBitmapInfo();
						@LDS.@dsBmih.@biSize = 0;
						bool @LFreePalette = (@LImage.@FRefCount == 1);
						if (@LFreePalette) {
							@LPalette = @LImage.@FPalette;
						} else {
							@LPalette = Borland.Vcl.Units.Graphics.CopyPalette(@LImage.@FPalette);
						}
						@LNewHandle = Borland.Vcl.Units.Graphics.@CreateDIBPalHandle(@LImage.@FDIBHandle, @LImage.@FPalette, @LPalette, ref @LDS, null);
						// As the only holder, the new handle just replaces FHandle in the same
						// image. A shared image gets a new image with its own palette copy
						// instead.
						if (@LFreePalette) {
							@LImage.@FHandle = @LNewHandle;
						} else {
							@AssignImage(@LNewHandle, @LPalette, @LDS, @LImage.@FImageFormat, null);
						}
					}
					Changed(this);
				}
			}
		}
		/// <summary>
		/// Storing a mask marks it created and current, so MaskHandleNeeded keeps it until the next
		/// Changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @SetMaskHandle(nint @Value) {
			TBitmapImage @LImage = this.@image;
			if (@LImage.@FMaskHandle != @Value) {
				@LImage.@FMaskHandle = @Value;
				this.@maskCreated = true;
				this.@maskUpToDate = true;
			}
		}
		/// <summary>
		/// The mode follows the color: clDefault selects tmAuto and any other color selects
		/// tmFixed. A shared image is rebuilt through ApplyBitmapData before Changed invalidates
		/// the mask.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @SetTransparentColor(TColor @Value) {
			if (@Value != this.@transparentColor) {
				if (@Value == TColor.clDefault) {
					this.@transparentMode = TTransparentMode.@tmAuto;
				} else {
					this.@transparentMode = TTransparentMode.@tmFixed;
				}
				this.@transparentColor = @Value;
				if (this.@image.@FRefCount > 1) {
					TBitmapImage @LImage = this.@image;
					HandleNeeded();
					@ApplyBitmapData(@LImage.@FHandle, @LImage.@FPalette, @LImage.@FBitmapInfo);
				}
				Changed(this);
			}
		}
		/// <summary>
		/// Switching to tmFixed freezes the current effective color. For example, a non-monochrome
		/// image in auto mode fixes its bottom-left pixel color, with the 0x02000000 bit set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @SetTransparentMode(TTransparentMode @Value) {
			if (@Value != this.@transparentMode) {
				if (@Value == TTransparentMode.@tmAuto) {
					@SetTransparentColor(TColor.clDefault);
				} else {
					@SetTransparentColor(@GetTransparentColor());
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool @IsTransparentFixed() {
			return this.@transparentMode == TTransparentMode.@tmFixed;
		}
		/// <summary>
		/// With a cached stream copy, the original encoded bytes are written unchanged. Otherwise
		/// the DIB is encoded with System.Drawing, in the stored format or as BMP by default. When
		/// AWriteSize is set, the data is first encoded into a temporary stream so its 4-byte
		/// length can be written ahead of it. If no DIB handle exists after DIBNeeded, nothing is
		/// written, not even the length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @SaveDIB(TStream AStream, bool AWriteSize) {
			TMemoryStream @LTempStream;
			uint @LSize;
			if (this.@image.@FStreamCopy != null) {
				@LSize = ((uint)(this.@image.@FStreamCopy.@Size));
				if (AWriteSize) {
					AStream.@WriteBuffer(@LSize, 4);
				}
				AStream.@Write(this.@image.@FStreamCopy.@Memory, ((int)(this.@image.@FStreamCopy.@Size)));
			} else {
				@DIBNeeded();
				if (this.@image.@FDIBHandle != System.IntPtr.Zero) {
					ImageFormat @LImageFormat;
					System.Drawing.Bitmap @LBitmap = System.Drawing.Image.FromHbitmap(this.@image.@FDIBHandle);
					if (this.@image.@FImageFormat == null) {
						@LImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
					} else {
						@LImageFormat = this.@image.@FImageFormat;
					}
					if (AWriteSize) {
						@LTempStream = new TMemoryStream();
						@LBitmap.Save(@LTempStream, @LImageFormat);
						@LSize = ((uint)(@LTempStream.@Size));
						AStream.@WriteBuffer(@LSize, 4);
						AStream.@Write(@LTempStream.@Memory, ((int)(@LTempStream.@Size)));
					} else {
						@LBitmap.Save(AStream, @LImageFormat);
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageFormat @GetImageFormat() {
			return this.@image.@FImageFormat;
		}
		/// <summary>
		/// Vcl.Graphics.TBitmap.ScanLine (Borland.Vcl.Graphics.TBitmap.ScanLine)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal nint @GetScanLine(int ARow) {
			@ResetImage(this);
			if ((ARow < 0) || (ARow >= this.@image.@FBitmapInfo.@dsBm.@bmHeight)) {
				Borland.Vcl.Units.Graphics.@RaiseInvalidOperation(Borland.Delphi.Units.System.@LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), ResourceStrings.@ResolveString(12944)));
			}
			@DIBNeeded();
			NativeMethods.@GdiFlush();
			ARow = this.@image.@FBitmapInfo.@dsBm.@bmHeight - ARow - 1;
			nint @Result = new System.IntPtr(((System.IntPtr)this.@image.@FBitmapInfo.@dsBm.@bmBits).ToInt64() + ARow * Borland.Vcl.Units.Graphics.@BytesPerScanline(this.@image.@FBitmapInfo.@dsBm.@bmWidth, this.@image.@FBitmapInfo.@dsBm.@bmBitsPixel, 32));
			return @Result;
		}
		/// <summary>
		/// Decodes the image with System.Drawing, starting at the stream's current position, and
		/// converts it to a handle, palette and section description. It then copies the last ASize
		/// bytes of the stream as the cached stream copy, so saving writes back the original
		/// encoded bytes in their RawFormat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @LoadImageFromStream(TStream AStream, uint ASize) {
			TMemoryStream @LStreamCopy;
			System.Drawing.Bitmap @LBitmap;
			ImageFormat @LImageFormat;
			nint @LNewHandle = System.IntPtr.Zero;
			nint @LDIBPalette = System.IntPtr.Zero;
			tagDIBSECTION @LDS = default(tagDIBSECTION);
			@LDS.__Initialize__();
			@LBitmap = System.Drawing.Image.FromStream(AStream) as System.Drawing.Bitmap;
			@ConvertFromBitmap(@LBitmap, ref @LNewHandle, ref @LDIBPalette, ref @LDS);
			@LImageFormat = @LBitmap.RawFormat;
			@LBitmap.Dispose();
			@LStreamCopy = new TMemoryStream();
			AStream.@Position = AStream.@Size - ASize;
			@LStreamCopy.SetSize(ASize);
			@LStreamCopy.CopyFrom(AStream, ASize);
			@AssignImage(@LNewHandle, @LDIBPalette, @LDS, @LImageFormat, @LStreamCopy);
			Changed(this);
		}
		/// <summary>
		/// object.Equals also handles null formats. Changing the format drops the stream copy, so
		/// the next save re-encodes in the new format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @SetImageFormat(ImageFormat AFormat) {
			TBitmapImage @LImage = this.@image;
			if (!object.Equals(AFormat, @LImage.@FImageFormat)) {
				@LImage.@FImageFormat = AFormat;
				object @LStream = this.@image.@FStreamCopy;
				Borland.Vcl.Units.SysUtils.@FreeAndNil(ref @LStream);
				this.@image.@FStreamCopy = (@LStream as TMemoryStream);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @Changed(object Sender) {
			this.@maskUpToDate = false;
			base.@Changed(Sender);
		}
		/// <summary>
		/// Selects and realizes the image palette into the target only when one exists, and
		/// restores the old palette in the outer finally. The target's depth, the product of two
		/// device capabilities, is compared with the bitmap's bits per pixel times planes. That
		/// result chooses between the two stretch modes, and monochrome sources keep the target's
		/// current mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @Draw(TCanvas ACanvas, TRect Rect) {
			TBitmapImage @LImage = this.@image;
			ACanvas.@RequiredState((TCanvasState.@csHandleValid | (TCanvasState.@csFontValid | (TCanvasState.@csPenValid | TCanvasState.@csBrushValid))));
			PaletteNeeded();
			int LBits;
			bool LPaletteValid = false;
			nint LOldPalette = System.IntPtr.Zero;
			if (@LImage.@FPalette != System.IntPtr.Zero) {
				LOldPalette = NativeMethods.@SelectPalette(ACanvas.@CanvasHandle, @LImage.@FPalette, (Borland.Delphi.LongBool)(-1));
				NativeMethods.@RealizePalette(ACanvas.@CanvasHandle);
				LPaletteValid = true;
			}
			LBits = NativeMethods.@GetDeviceCaps(ACanvas.@CanvasHandle, 12) * NativeMethods.@GetDeviceCaps(ACanvas.@CanvasHandle, 14);

			bool LSrcPaletteValid = ((LBits <= 8) && (LBits < @LImage.@FBitmapInfo.@dsBm.@bmBitsPixel * @LImage.@FBitmapInfo.@dsBm.@bmPlanes));

			if (LSrcPaletteValid) {
				TPoint LOldPos;
				NativeMethods.@GetBrushOrgEx(ACanvas.@CanvasHandle, out LOldPos);
				NativeMethods.@SetStretchBltMode(ACanvas.@CanvasHandle, 4);
				// After the stretch mode changes, the brush origin is set again to the position
				// read just before.
				NativeMethods.@SetBrushOrgEx(ACanvas.@CanvasHandle, LOldPos.@X, LOldPos.@Y, out LOldPos);
			} else {
				if (!Monochrome) {
					NativeMethods.@SetStretchBltMode(ACanvas.@Handle, 3);
				}
			}
			try {
				// The mask is built before the canvas state is required, because MaskHandleNeeded
				// releases the canvas context.
				if (Transparent) {
					MaskHandleNeeded();
				}
				Canvas.@RequiredState((TCanvasState.@csHandleValid | (TCanvasState.@csFontValid | (TCanvasState.@csPenValid | TCanvasState.@csBrushValid))));
				if (Transparent) {
					nint LImageDC;
					nint LOldBitmap = System.IntPtr.Zero;
					LImageDC = System.IntPtr.Zero;
					// The mask is selected into a temporary memory DC. The finally block deselects
					// it and deletes that DC even if the transparent blit throws.
					try {
						LImageDC = Borland.Vcl.Units.Graphics.@CheckGdiResult((int)NativeMethods.@CreateCompatibleDC(System.IntPtr.Zero));
						LOldBitmap = NativeMethods.@SelectObject(LImageDC, @LImage.@FMaskHandle);
						Borland.Vcl.Units.Graphics.@TransparentStretchBlt(ACanvas.@CanvasHandle, Rect.@Left, Rect.@Top, ((Rect.@Right - Rect.@Left)), ((Rect.@Bottom - Rect.@Top)), Canvas.@CanvasHandle, 0, 0, @LImage.@FBitmapInfo.@dsBm.@bmWidth, @LImage.@FBitmapInfo.@dsBm.@bmHeight, LImageDC, 0, 0);
					} finally {
						if (LOldBitmap != System.IntPtr.Zero) {
							NativeMethods.@SelectObject(LImageDC, LOldBitmap);
						}
						if (LImageDC != System.IntPtr.Zero) {
							NativeMethods.@DeleteDC(LImageDC);
						}
					}
				} else {
					NativeMethods.@StretchBlt(ACanvas.@CanvasHandle, Rect.@Left, Rect.@Top, ((Rect.@Right - Rect.@Left)), ((Rect.@Bottom - Rect.@Top)), Canvas.@CanvasHandle, 0, 0, @LImage.@FBitmapInfo.@dsBm.@bmWidth, @LImage.@FBitmapInfo.@dsBm.@bmHeight, ((uint)(ACanvas.@CopyMode)));
				}
			} finally {
				if (LPaletteValid) {
					NativeMethods.@SelectPalette(ACanvas.@CanvasHandle, LOldPalette, (Borland.Delphi.LongBool)(-1));
				}
			}
		}
		/// <summary>
		/// A dormant bitmap with only a stream copy still counts as not empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool @GetEmpty() {
			TBitmapImage @LImage = this.@image;
			return (@LImage.@FHandle == System.IntPtr.Zero) && (@LImage.@FDIBHandle == System.IntPtr.Zero) && (@LImage.@FStreamCopy == null);
		}
		/// <summary>
		/// The stored height may be negative, so its absolute value is reported.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int @GetHeight() {
			return System.Math.Abs(this.@image.@FBitmapInfo.@dsBm.@bmHeight);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override nint @GetPalette() {
			PaletteNeeded();
			return this.@image.@FPalette;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int @GetWidth() {
			return this.@image.@FBitmapInfo.@dsBm.@bmWidth;
		}
		/// <summary>
		/// When there are no handles but a stream copy exists, the image is reloaded from it with
		/// OnChange suppressed, so the reload raises no change event, and the old handler is
		/// restored in finally. Afterwards a missing FHandle falls back to the DIB handle, so
		/// FHandle equal to FDIBHandle means a DIB-backed image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void @HandleNeeded() {
			TBitmapImage @LImage;
			if ((this.@image.@FHandle == System.IntPtr.Zero) && (this.@image.@FDIBHandle == System.IntPtr.Zero) && (this.@image.@FStreamCopy != null)) {
				this.@image.@FStreamCopy.@Position = 0;
				TNotifyEvent LOldChange = get_OnChange();
				try {
					set_OnChange(null);
					LoadFromStream(this.@image.@FStreamCopy);
				} finally {
					set_OnChange(LOldChange);
				}
			}
			@LImage = this.@image;
			if (@LImage.@FHandle == System.IntPtr.Zero) {
				@LImage.@FHandle = @LImage.@FDIBHandle;
			}
		}
		/// <summary>
		/// Rebuilds only when no mask exists or Changed has made it stale. The old mask is deleted
		/// after releasing any memory context that holds it, and the new one is built from FHandle
		/// and the effective transparent color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void @MaskHandleNeeded() {
			if (!this.@maskCreated || !this.@maskUpToDate) {
				TBitmapImage @LImage;
				TBitmapImage @LOldImage = this.@image;
				if (@LOldImage.@FMaskHandle != System.IntPtr.Zero) {
					Borland.Vcl.Units.Graphics.@ReleaseMemoryContext(@LOldImage.@FMaskHandle);
					NativeMethods.@DeleteObject(@LOldImage.@FMaskHandle);
					@LOldImage.@FMaskHandle = System.IntPtr.Zero;
				}
				@ReleaseCanvas();
				HandleNeeded();
				@LImage = this.@image;
				@LImage.@FMaskHandle = Borland.Vcl.Units.Graphics.@CreateMask(@LImage.@FHandle, @LImage.@FPalette, (uint)(int)@GetTransparentColor());
				this.@maskCreated = true;
				this.@maskUpToDate = true;
			}
		}
		/// <summary>
		/// Acts only when palettes are not ignored, none exists yet and a DIB exists. It first
		/// tries a palette from the DIB's colors with 1 &lt;&lt; biBitCount entries, so 256 for 8
		/// bits. If that fails, a halftone palette is made when the screen has fewer bits than the
		/// bitmap. If there is still none, IgnorePalette is set so later calls skip all this work.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void @PaletteNeeded() {
			TBitmapImage @LImage = this.@image;
			if (!this.@ignorePalette && (@LImage.@FPalette == System.IntPtr.Zero) && (@LImage.@FDIBHandle != System.IntPtr.Zero)) {
				// A DIB-backed handle may be held by a memory context, which is released before
				// the DIB's colors are read.
				if (@LImage.@FHandle == @LImage.@FDIBHandle) {
					Borland.Vcl.Units.Graphics.@ReleaseMemoryContext(@LImage.@FDIBHandle);
				}
				uint[] LColors = new uint[0];

				@LImage.@FPalette = Borland.Vcl.Units.Graphics.@CreatePaletteFromColors(@LImage.@FDIBHandle, LColors, 1 << @LImage.@FBitmapInfo.@dsBmih.@biBitCount);
				if (@LImage.@FPalette == System.IntPtr.Zero) {
					nint LDC;
					LDC = Borland.Vcl.Units.Graphics.@CheckGdiResult((int)NativeMethods.@GetDC(System.IntPtr.Zero));
					@LImage.@FHalftone = @LImage.@FHalftone || ((NativeMethods.@GetDeviceCaps(LDC, 12) * NativeMethods.@GetDeviceCaps(LDC, 14)) < (@LImage.@FBitmapInfo.@dsBm.@bmBitsPixel * @LImage.@FBitmapInfo.@dsBm.@bmPlanes));
					if (@LImage.@FHalftone) {
						@LImage.@FPalette = NativeMethods.@CreateHalftonePalette(LDC);
					}
					NativeMethods.@ReleaseDC(System.IntPtr.Zero, LDC);
					if (@LImage.@FPalette == System.IntPtr.Zero) {
						IgnorePalette = true;
					}
				}
			}
		}
		/// <summary>
		/// Reads the 4-byte length prefix that WriteData writes through SaveDIB, then exactly that
		/// many bytes of image data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @ReadData(TStream Stream) {
			int LSize = default(int);
			Stream.@Read(ref LSize, 4);
			@ReadImageData(Stream, LSize);
		}
		/// <summary>
		/// Keeps the current width; SetWidth likewise keeps the current height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @SetHeight(int @Value) {
			SetSize(this.@image.@FBitmapInfo.@dsBm.@bmWidth, @Value);
		}
		/// <summary>
		/// Clearing the palette while this instance is the only holder just frees it. In every
		/// other case a new DIB is built with the new palette, and the new handle is deleted if
		/// AssignImage throws. The palette is then applied to the DIB handle and PaletteModified is
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @SetPalette(nint @Value) {
			TBitmapImage @LImage;
			nint @LDIB;
			tagDIBSECTION @LDIBSection = default(tagDIBSECTION);
			@LDIBSection.__Initialize__();
			if (this.@image.@FPalette != @Value) {
				@LImage = this.@image;
				if ((@Value == System.IntPtr.Zero) && (@LImage.@FRefCount == 1)) {
					Borland.Vcl.Units.Graphics.@ReleasePalette(@LImage.@FPalette);
					@LImage.@FPalette = System.IntPtr.Zero;
				} else {
					@ReleaseCanvas();
					HandleNeeded();
					@LDIBSection = @LImage.@FBitmapInfo;
					@LDIBSection.@GetTrueColorBitmapInfo();
					@LDIB = Borland.Vcl.Units.Graphics.@CreateDIBPalHandle(@LImage.@FHandle, @LImage.@FPalette, @Value, ref @LDIBSection, null);
					try {
						@AssignImage(@LDIB, @Value, @LDIBSection, null, null);
					} catch (System.Exception E) {
						Borland.Delphi.Units.System.@ExceptionObject = E;
						NativeMethods.@DeleteObject(@LDIB);
						throw;
					}
				}
				Borland.Vcl.Units.Graphics.@ApplyPaletteToDib(this.@image.@FDIBHandle, @Value, this.@image.@FBitmapInfo);
				PaletteModified = true;
				Changed(this);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @SetWidth(int @Value) {
			SetSize(@Value, this.@image.@FBitmapInfo.@dsBm.@bmHeight);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void @WriteData(TStream Stream) {
			@SaveDIB(Stream, true);
		}
		/// <summary>
		/// Reference starts the new image's count for this owner; Dispose releases it. The DDBsOnly
		/// global forces the device-dependent handle type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBitmap() {
			this.@transparentColor = TColor.clDefault;
			this.@image = new TBitmapImage();
			this.@image.@Reference();
			if (Borland.Vcl.Units.Graphics.@DDBsOnly) {
				HandleType = TBitmapHandleType.@bmDDB;
			}
		}
		/// <summary>
		/// The guard makes repeated calls harmless. The canvas context is released before the image
		/// reference is dropped, and then the canvas object is freed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose() {
			if (!(this.@Disposed_)) {
				@ReleaseCanvas();
				this.@image.@Release();
				Borland.Delphi.TObjectHelper.Free(this.@canvas);
				this.@Disposed_ = true;
			}
		}
		/// <summary>
		/// For a TBitmap source, both bitmaps share the image under the SyncRoot lock, and
		/// transparency settings are copied. The source's count is raised before this image is
		/// released, so a.Assign(a) goes up then back down and never reaches zero. A null source
		/// installs an empty image. A System.Drawing.Bitmap is converted and keeps its RawFormat.
		/// Any other source goes to the base class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Assign(System.MarshalByRefObject Source) {
			tagDIBSECTION @LDS = default(tagDIBSECTION);
			@LDS.__Initialize__();
			nint @LNewHandle = default(nint);
			nint @LDIBPalette = default(nint);
			if (Source == null || (Source is TBitmap)) {
				@ReleaseCanvas();
				Monitor.Enter(Borland.Vcl.Units.Graphics.@SyncRoot);
				try {
					if (Source != null) {
						(Source as TBitmap).@image.@Reference();
						this.@image.@Release();
						this.@image = (Source as TBitmap).@image;
						this.@transparent = (Source as TBitmap).@transparent;
						this.@transparentColor = (Source as TBitmap).@transparentColor;
						this.@transparentMode = (Source as TBitmap).@transparentMode;
					} else {
						@AssignImage(System.IntPtr.Zero, System.IntPtr.Zero, @LDS, null, null);
					}
				} finally {
					Monitor.Exit(Borland.Vcl.Units.Graphics.@SyncRoot);
				}
				PaletteModified = (Palette != System.IntPtr.Zero);
				Changed(this);
			} else {
				if (Source is System.Drawing.Bitmap) {
					@ReleaseCanvas();
					@ConvertFromBitmap(Source as System.Drawing.Bitmap, ref @LNewHandle, ref @LDIBPalette, ref @LDS);
					@AssignImage(@LNewHandle, @LDIBPalette, @LDS, (Source as System.Drawing.Bitmap).RawFormat, null);
					PaletteModified = (Palette != System.IntPtr.Zero);
					Changed(this);
				} else {
					base.Assign(Source);
				}
			}
		}
		/// <summary>
		/// Saves the image into a memory stream, keeps the header with its bits pointer cleared,
		/// frees the canvas, and installs an image with no handles but that stream. HandleNeeded
		/// later rebuilds the handles from it on demand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dormant() {
			TMemoryStream LTempStream;
			tagDIBSECTION LTempDS = default(tagDIBSECTION);
			LTempDS.__Initialize__();
			LTempStream = new TMemoryStream();
			SaveToStream(LTempStream);
			LTempStream.@Size = LTempStream.@Size;
			LTempDS = this.@image.@FBitmapInfo;
			LTempDS.@GetTrueColorBitmapInfo();
			LTempDS.@dsBm.@bmBits = System.IntPtr.Zero;
			@ReleaseCanvas();
			{
				object @LCanvas = this.@canvas;
				Borland.Vcl.Units.SysUtils.@FreeAndNil(ref @LCanvas);
				this.@canvas = (@LCanvas as TCanvas);
			}
			@AssignImage(System.IntPtr.Zero, System.IntPtr.Zero, LTempDS, this.@image.@FImageFormat, LTempStream);
		}
		/// <summary>
		/// A shared image is rebuilt privately through ApplyBitmapData, with a halftone palette
		/// left out. As the only holder with a separate DDB handle, the redundant DIB is deleted; a
		/// failed delete raises the last Win32 error, and the bits pointer is cleared with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FreeImage() {
			TBitmapImage @LImage = this.@image;
			if (@LImage.@FRefCount > 1) {
				HandleNeeded();
				nint LPalette;
				if (@LImage.@FHalftone) {
					LPalette = System.IntPtr.Zero;
				} else {
					LPalette = @LImage.@FPalette;
				}
				@ApplyBitmapData(@LImage.@FHandle, LPalette, @LImage.@FBitmapInfo);
			} else {
				if ((@LImage.@FHandle != System.IntPtr.Zero) && (@LImage.@FHandle != @LImage.@FDIBHandle)) {
					if ((@LImage.@FDIBHandle != System.IntPtr.Zero) && ((int)NativeMethods.@DeleteObject(@LImage.@FDIBHandle) == 0)) {
						Borland.Vcl.Units.Graphics.@RaiseLastWin32Error();
					}
					@LImage.@FDIBHandle = System.IntPtr.Zero;
					@LImage.@FBitmapInfo.@dsBm.@bmBits = System.IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// Also reports false when the image reference is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HandleAllocated() {
			return (this.@image != null) && (this.@image.@FHandle != System.IntPtr.Zero);
		}
		/// <summary>
		/// Accepts only format 2 with non-zero data, and raises otherwise. A handle whose section
		/// has no bits pointer gets biSize 0, so it is treated as device-dependent. ApplyBitmapData
		/// copies the data and palette, so the caller keeps ownership of AData and APalette.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand, Clipboard = UIPermissionClipboard.AllClipboard)]
		public override void LoadFromClipboardFormat(ushort AFormat, nint AData, nint APalette) {
			tagDIBSECTION LDS = default(tagDIBSECTION);
			LDS.__Initialize__();
			if ((AFormat != 2) || (AData == System.IntPtr.Zero)) {
				Borland.Vcl.Units.Graphics.@RaiseInvalidGraphic(Borland.Delphi.Units.System.@LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), ResourceStrings.@ResolveString(13084)));
			}
			@ReleaseCanvas();
			NativeMethods.@GetObject(AData, Marshal.SizeOf(LDS.GetType()), out LDS);
			if (LDS.@dsBm.@bmBits == System.IntPtr.Zero) {
				LDS.@dsBmih.@biSize = 0;
			}
			@ApplyBitmapData(AData, APalette, LDS);
			PaletteModified = (Palette != System.IntPtr.Zero);
			Changed(this);
		}
		/// <summary>
		/// Vcl.Graphics.TGraphic.LoadFromStream (Borland.Vcl.Graphics.TGraphic.LoadFromStream)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadFromStream(TStream Stream) {
			@ReadImageData(Stream, ((int)((Stream.@Size - Stream.@Position))));
		}
		/// <summary>
		/// Replaces the image with a mask built for the given color; its section is read back from
		/// the new handle. On failure the copied palette and mask handle are freed before
		/// rethrowing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Mask(TColor TransparentColor) {
			nint LMaskHandle;
			nint LDIBPalette;
			tagDIBSECTION LDIB = default(tagDIBSECTION);
			LDIB.__Initialize__();
			LMaskHandle = System.IntPtr.Zero;
			LDIBPalette = System.IntPtr.Zero;
			try {
				@ReleaseCanvas();
				HandleNeeded();
				LMaskHandle = Borland.Vcl.Units.Graphics.@CreateMask(this.@image.@FHandle, this.@image.@FPalette, (uint)Borland.Vcl.Units.Graphics.@ColorToRGB(TransparentColor));
				NativeMethods.@GetObject(LMaskHandle, Marshal.SizeOf(LDIB.GetType()), out LDIB);
				if (this.@image.@FPalette == Borland.Vcl.Units.Graphics.@StockPaletteHandle.Handle) {
					LDIBPalette = this.@image.@FPalette;
				} else {
					LDIBPalette = Borland.Vcl.Units.Graphics.CopyPalette(this.@image.@FPalette);
				}
				@AssignImage(LMaskHandle, LDIBPalette, LDIB, null, null);
			} catch (System.Exception E) {
				Borland.Delphi.Units.System.@ExceptionObject = E;
				Borland.Vcl.Units.Graphics.@ReleasePalette(LDIBPalette);
				if (LMaskHandle != System.IntPtr.Zero) {
					NativeMethods.@DeleteObject(LMaskHandle);
				}
				throw;
			}
			Changed(this);
		}
		/// <summary>
		/// Hands the handle to the caller and detaches it from the image. When it is also the DIB
		/// handle, the DIB reference and bits pointer are cleared as well, so the image no longer
		/// refers to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public nint ReleaseHandle() {
			HandleNeeded();
			@ResetImage(this);
			TBitmapImage @LImage = this.@image;
			nint @Result = @LImage.@FHandle;
			if (@LImage.@FHandle == @LImage.@FDIBHandle) {
				@LImage.@FDIBHandle = System.IntPtr.Zero;
				@LImage.@FBitmapInfo.@dsBm.@bmBits = System.IntPtr.Zero;
			}
			@LImage.@FHandle = System.IntPtr.Zero;
			return @Result;
		}
		/// <summary>
		/// GetMaskHandle may build the mask first, so a handle is returned even if no mask existed
		/// before.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public nint ReleaseMaskHandle() {
			nint @Result = GetMaskHandle();
			this.@image.@FMaskHandle = System.IntPtr.Zero;
			return @Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public nint ReleasePalette() {
			HandleNeeded();
			@ResetImage(this);
			nint @Result = this.@image.@FPalette;
			this.@image.@FPalette = System.IntPtr.Zero;
			return @Result;
		}
		/// <summary>
		/// Returns a new device-dependent handle (biSize 0, no bits pointer) and a palette copy,
		/// both owned by the caller. If copying the palette fails, the new handle is deleted before
		/// rethrowing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToClipboardFormat(ref ushort Format, ref nint Data, ref nint APalette) {
			TBitmapImage @LImage;
			tagDIBSECTION LDS = default(tagDIBSECTION);
			LDS.__Initialize__();
			Format = 2;
			HandleNeeded();
			@LImage = this.@image;
			LDS = @LImage.@FBitmapInfo;
			LDS.@GetTrueColorBitmapInfo();
			LDS.@dsBmih.@biSize = 0;
			LDS.@dsBm.@bmBits = System.IntPtr.Zero;
			Data = Borland.Vcl.Units.Graphics.@CreateDIBPalHandle(@LImage.@FHandle, @LImage.@FPalette, @LImage.@FPalette, ref LDS, this.@canvas);
			try {
				APalette = Borland.Vcl.Units.Graphics.CopyPalette(this.@image.@FPalette);
			} catch (System.Exception E) {
				Borland.Delphi.Units.System.@ExceptionObject = E;
				NativeMethods.@DeleteObject(Data);
				throw;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToStream(TStream Stream) {
			@SaveDIB(Stream, false);
		}
		/// <summary>
		/// Does nothing when both dimensions already match. Otherwise the current header, with new
		/// width and height, is rebuilt through ApplyBitmapData, which supplies the new handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetSize(int AWidth, int AHeight) {
			TBitmapImage @LImage;
			tagDIBSECTION @LDIB = default(tagDIBSECTION);
			@LDIB.__Initialize__();
			@LImage = this.@image;
			if ((@LImage.@FBitmapInfo.@dsBm.@bmWidth != AWidth) || (@LImage.@FBitmapInfo.@dsBm.@bmHeight != AHeight)) {
				HandleNeeded();
				@LDIB = @LImage.@FBitmapInfo;
				@LDIB.@GetTrueColorBitmapInfo();
				@LDIB.@dsBm.@bmWidth = AWidth;
				@LDIB.@dsBm.@bmHeight = AHeight;
				@LDIB.@dsBmih.@biWidth = AWidth;
				@LDIB.@dsBmih.@biHeight = AHeight;
				@ApplyBitmapData(@LImage.@FHandle, @LImage.@FPalette, @LDIB);
				Changed(this);
			}
		}
		/// <summary>
		/// The image hash is shifted left by 1 and the canvas hash, when there is a canvas, by 2,
		/// so the three contributions are not simply XORed in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode() {
			int @Result = base.GetHashCode() ^ (this.@image.GetHashCode() << 1);
			if (this.@canvas != null) {
				@Result ^= (this.@canvas.GetHashCode() << 2);
			}
			return @Result;
		}
		/// <summary>
		/// Converts the System.Drawing bitmap to a handle, palette and section description, and
		/// records its RawFormat but no stream copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromBitmap(System.Drawing.Bitmap Bitmap) {
			tagDIBSECTION LDS = default(tagDIBSECTION);
			LDS.__Initialize__();
			nint LNewHandle = default(nint);
			nint LDIBPalette = default(nint);
			@ConvertFromBitmap(Bitmap, ref LNewHandle, ref LDIBPalette, ref LDS);
			@AssignImage(LNewHandle, LDIBPalette, LDS, Bitmap.RawFormat, null);
			Changed(this);
		}
		/// <summary>
		/// These overloads load a named System.Drawing.Bitmap resource through ResourceManager,
		/// with an optional culture, and pass it to LoadFromBitmap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromResourceName(string ResName, string BaseName, System.Reflection.Assembly ResourceAssembly, [System.Runtime.InteropServices.DefaultParameterValue(null)] System.Globalization.CultureInfo Culture) {
			ResourceManager manager = new ResourceManager(BaseName, ResourceAssembly);
			LoadFromBitmap(manager.GetObject(ResName, Culture) as System.Drawing.Bitmap);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromResourceName(string ResName, string BaseName, System.Reflection.Assembly ResourceAssembly, System.Type ResourceSet, [System.Runtime.InteropServices.DefaultParameterValue(null)] System.Globalization.CultureInfo Culture) {
			ResourceManager manager = new ResourceManager(BaseName, ResourceAssembly, ResourceSet);
			LoadFromBitmap(manager.GetObject(ResName, Culture) as System.Drawing.Bitmap);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromResourceName(string ResName, System.Type AType, [System.Runtime.InteropServices.DefaultParameterValue(null)] System.Globalization.CultureInfo Culture) {
			ResourceManager manager = new ResourceManager(AType);
			LoadFromBitmap(manager.GetObject(ResName, Culture) as System.Drawing.Bitmap);
		}
		/// <summary>
		/// Loads a native bitmap resource by name, reads its section description back with
		/// GetObject, and installs it without a palette.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromResourceName(nint Instance, string ResName) {
			nint LHandle;
			tagDIBSECTION LDS = default(tagDIBSECTION);
			LDS.__Initialize__();
			LHandle = NativeMethods.@LoadImage(Instance, ResName, 0, 0, 0, ((8192 | 64)));
			NativeMethods.@GetObject(LHandle, Marshal.SizeOf(LDS.GetType()), out LDS);
			@AssignImage(LHandle, System.IntPtr.Zero, LDS, null, null);
			Changed(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromResourceID(nint Instance, int ResID) {
			nint LHandle;
			tagDIBSECTION LDS = default(tagDIBSECTION);
			LDS.__Initialize__();
			LHandle = NativeMethods.@LoadImage(Instance, ResID, 0, 0, 0, ((8192 | 64)));
			NativeMethods.@GetObject(LHandle, Marshal.SizeOf(LDS.GetType()), out LDS);
			@AssignImage(LHandle, System.IntPtr.Zero, LDS, null, null);
			Changed(this);
		}
		#region Properties
		/// <summary>
		/// Reading Canvas creates the canvas on first access and may materialize a handle.
		/// </summary>
		[Browsable(false)]
		public TCanvas Canvas {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @GetCanvas();
			}
		}
		[Browsable(false)]
		public nint Handle {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @GetHandle();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetHandle(value);
			}
		}
		[Browsable(false)]
		public TBitmapHandleType HandleType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @DetermineHandleType();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetHandleType(value);
			}
		}
		/// <summary>
		/// Vcl.Graphics.TBitmap.IgnorePalette (Borland.Vcl.Graphics.TBitmap.IgnorePalette)
		/// </summary>
		[Browsable(false)]
		public bool IgnorePalette {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.@ignorePalette;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.@ignorePalette = value;
			}
		}
		[Browsable(false)]
		public nint MaskHandle {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return GetMaskHandle();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetMaskHandle(value);
			}
		}
		[Browsable(false)]
		public bool Monochrome {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @IsMonochrome();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetMonochrome(value);
			}
		}
		[Browsable(false)]
		public TPixelFormat PixelFormat {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @GetPixelFormat();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetPixelFormat(value);
			}
		}
		[Browsable(false)]
		public TColor TransparentColor {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @GetTransparentColor();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetTransparentColor(value);
			}
		}
		/// <summary>
		/// TransparentColor is streamed only in fixed mode; in auto mode the color is derived from
		/// the image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_TransparentColor() {
			return @IsTransparentFixed();
		}
		[Browsable(false)]
		public TTransparentMode TransparentMode {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.@transparentMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetTransparentMode(value);
			}
		}
		/// <summary>
		/// Indexer exposed as ScanLine; see GetScanLine for the row flip and offset.
		/// </summary>
		[IndexerName("ScanLine")]
		[Browsable(false)]
		public nint this[int Row] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @GetScanLine(Row);
			}
		}
		[Browsable(false)]
		public ImageFormat ImageFormat {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return @GetImageFormat();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				@SetImageFormat(value);
			}
		}
		#endregion Properties
		/// <summary>
		/// Runs the Graphics unit's class constructor first, so its shared values such as
		/// StockPaletteHandle and DDBsOnly are set before any bitmap uses them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TBitmap() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		}
		/// <summary>
		/// Class-reference object for TBitmap: it records the type and its parent class reference,
		/// and NewInstance creates a new TBitmap.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class BitmapClassInfo : TGraphic.GraphicClassRef {
			public static TBitmap.BitmapClassInfo @Instance110;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BitmapClassInfo() {
				FInstanceTypeHandle = typeof(TBitmap).TypeHandle;
				FClassParent = TGraphic.GraphicClassRef.@Instance;
			}
			/// <summary>
			/// Creates the single Instance110 and then makes sure TBitmap's own static constructor
			/// has run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static BitmapClassInfo() {
				@Instance110 = new TBitmap.BitmapClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TBitmap).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object NewInstance() {
				object @Result = new TBitmap();
				return @Result;
			}
		}
	}
}
