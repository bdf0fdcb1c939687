using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Image data that several graphics can share (copy-on-write): FRefCount counts the
	/// graphics using it, and FreeHandle releases its handles once the last one lets go.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public abstract class TSharedImage : IDisposable
	{
		protected internal int FRefCount;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TSharedImage()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		}

		/// <summary>Releases the image's handles.</summary>
		protected internal abstract void FreeHandle();

		/// <summary>One more graphic uses the image.</summary>
		protected internal void Reference()
		{
			FRefCount++;
		}

		/// <summary>A graphic lets go of the image; the last one frees it.</summary>
		protected internal void Release()
		{
			FRefCount--;
			if (FRefCount == 0)
				Dispose();
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				GC.SuppressFinalize(this);
				Disposed_ = true;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SharedImageMetaclass : ComponentClassType
		{
			public static TSharedImage.SharedImageMetaclass Instance = new TSharedImage.SharedImageMetaclass();

			public SharedImageMetaclass()
			{
				FInstanceTypeHandle = typeof(TSharedImage).TypeHandle;
			}
		}
	}

	/// <summary>
	/// The shared data of a TBitmap: the device-dependent and DIB section handles, the mask and
	/// palette, the DIB description, and a copy of the stream it was loaded from.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TBitmapImage : TSharedImage
	{
		internal nint FHandle;
		internal nint FMaskHandle;
		internal nint FPalette;
		internal nint FDIBHandle;
		internal tagDIBSECTION FBitmapInfo;
		internal bool FHalftone;
		internal ImageFormat FImageFormat;
		internal TMemoryStream FStreamCopy;

		/// <summary>The image's bitmap handle.</summary>
		internal nint Handle
		{
			get { return FHandle; }
		}

		public TBitmapImage()
		{
			FBitmapInfo.__Initialize__();
		}

		/// <summary>Deletes the bitmap, DIB section, mask and palette (the stock palette stays).</summary>
		protected internal override void FreeHandle()
		{
			if (FHandle != 0 && FHandle != FDIBHandle)
				Interop.NativeMethods.DeleteObject(FHandle);
			if (FMaskHandle != 0)
				Interop.NativeMethods.DeleteObject(FMaskHandle);
			Borland.Vcl.Units.Graphics.ReleasePalette(FPalette);
			FHandle = 0;
			FMaskHandle = 0;
			FPalette = 0;
			if (FDIBHandle != 0)
				Interop.NativeMethods.DeleteObject(FDIBHandle);
			FDIBHandle = 0;
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				FreeHandle();
				if (FStreamCopy != null)
				{
					FStreamCopy.Free();
					FStreamCopy = null;
				}
				base.Dispose();
			}
		}
	}
}
