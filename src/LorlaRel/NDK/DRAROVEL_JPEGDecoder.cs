using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// JPEG decoder used by the JPEG layer and by JPEG-compressed TIFF, Georaster and SDE tiles.
	/// LoadFromStream/LoadFromFile takes the compressed data, Initialize decodes it, and
	/// DecodeLine hands out rows as 24-bit BGR pixels, optionally reduced by Scale.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileJPEG")]
	public class DRAROVEL_JPEGDecoder : DRAROVEL_BaseObjectDisposable
	{
		private byte[] jpegData;
		private byte[] pixels;
		private int width;
		private int height;
		private int stride;
		private int scale = 1;
		private bool initialized;

		/// <summary>Number of colour components of the image (1 gray, 3 colour).</summary>
		public int ComponentsJpeg;

		/// <summary>Size in bytes above which the decoded image may be released when dormant.</summary>
		public int MemoryThreshold;

		public DRAROVEL_JPEGDecoder()
			: base()
		{
			ComponentsJpeg = 3;
		}

		/// <summary>True once Initialize has decoded the data.</summary>
		public bool JpegInitialized
		{
			get { return initialized; }
		}

		/// <summary>
		/// Reduction factor of DecodeLine: 1, 2, 4 or 8; other values are rounded down to one of
		/// these.
		/// </summary>
		public int Scale
		{
			get { return scale; }
			set
			{
				if (value >= 8)
					scale = 8;
				else if (value >= 4)
					scale = 4;
				else if (value >= 2)
					scale = 2;
				else
					scale = 1;
			}
		}

		/// <summary>
		/// Takes the compressed data from the current position of _stream to its end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromStream(TStream _stream)
		{
			long size = _stream.Size - _stream.Position;
			byte[] buf = new byte[size < 0 ? 0 : size];
			if (buf.Length > 0)
				_stream.ReadBuffer(buf, buf.Length);
			jpegData = buf;
			pixels = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromFile(string _path)
		{
			jpegData = File.ReadAllBytes(_path);
			pixels = null;
		}

		/// <summary>
		/// Decodes the loaded data. Returns 0 on success, 1 when there is no data and 2 when the
		/// data is not a readable image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Initialize(DRAROVEL_LayerDormantMode _mode)
		{
			initialized = false;
			if (jpegData == null || jpegData.Length == 0)
				return 1;
			try
			{
				using (MemoryStream ms = new MemoryStream(jpegData))
				using (Bitmap bmp = new Bitmap(ms))
				{
					width = bmp.Width;
					height = bmp.Height;
					Rectangle rect = new Rectangle(0, 0, width, height);
					BitmapData bd = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
					try
					{
						stride = Math.Abs(bd.Stride);
						pixels = new byte[stride * height];
						Marshal.Copy(bd.Scan0, pixels, 0, pixels.Length);
					}
					finally
					{
						bmp.UnlockBits(bd);
					}
				}
			}
			catch (ArgumentException)
			{
				return 2;
			}
			catch (ExternalException)
			{
				return 2;
			}
			initialized = true;
			return 0;
		}

		/// <summary>
		/// Decodes new data with the tables already known; the whole stream is decoded again.
		/// </summary>
		public int Reinitialize(DRAROVEL_LayerDormantMode _mode)
		{
			return Initialize(_mode);
		}

		public int Width()
		{
			return width;
		}

		public int Height()
		{
			return height;
		}

		/// <summary>
		/// Writes _count pixels of source row _line into _buffer from index 0, as blue, green and
		/// red bytes; pixel k is the source pixel (_start + k) * Scale. Pixels past the right edge
		/// are left unchanged. Returns the number of bytes written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DecodeLine(byte[] _buffer, int _line, int _start, int _count)
		{
			int k, x, src, dst;

			if (pixels == null && jpegData != null)
				Initialize(DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
			if (pixels == null || _line < 0 || _line >= height)
				return 0;
			dst = 0;
			for (k = 0; k < _count; k++)
			{
				x = (_start + k) * scale;
				if (x >= width || dst + 2 >= _buffer.Length)
					break;
				src = _line * stride + x * 3;
				_buffer[dst] = pixels[src];
				_buffer[dst + 1] = pixels[src + 1];
				_buffer[dst + 2] = pixels[src + 2];
				dst += 3;
			}
			return dst;
		}

		/// <summary>
		/// Decodes again on the next row read if the image was released.
		/// </summary>
		public void Alive()
		{
			if (pixels == null && jpegData != null)
				Initialize(DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
		}

		/// <summary>
		/// Releases the decoded image when it is larger than MemoryThreshold (or always when no
		/// threshold is set); the compressed data is kept.
		/// </summary>
		public void Dormant()
		{
			if (pixels != null && (MemoryThreshold <= 0 || pixels.Length > MemoryThreshold))
				pixels = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[ComVisible(false), CLSCompliant(false)]
		public class JPEGDecoderClass : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static JPEGDecoderClass Instance;

			public JPEGDecoderClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_JPEGDecoder).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			static JPEGDecoderClass()
			{
				Instance = new JPEGDecoderClass();
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_JPEGDecoder();
			}
		}
	}
}
