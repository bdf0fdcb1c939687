using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// An enhanced metafile. Loaded from a stream it keeps the file's bytes and takes its size
	/// from the header's frame (hundredths of a millimetre, MMWidth and MMHeight; Width and
	/// Height are those at 96 pixels per inch). The native handle is made from the bytes on
	/// first use.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TMetafile : TGraphic, IDisposable
	{
		internal TMetafileImage image;
		/// <summary>The metafile's bytes, as loaded or as read from the handle.</summary>
		internal byte[] metafileBits;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMetafile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		}

		public TMetafile() : base()
		{
			image = new TMetafileImage();
			image.Inch = 96;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				image.Dispose();
				metafileBits = null;
				GC.SuppressFinalize(this);
				Disposed_ = true;
			}
		}

		/// <summary>Width of the frame in hundredths of a millimetre.</summary>
		public int MMWidth
		{
			get { return image.Width; }
			set
			{
				if (image.Width != value)
				{
					image.Width = value;
					Changed(this);
				}
			}
		}

		/// <summary>Height of the frame in hundredths of a millimetre.</summary>
		public int MMHeight
		{
			get { return image.Height; }
			set
			{
				if (image.Height != value)
				{
					image.Height = value;
					Changed(this);
				}
			}
		}

		[THandle]
		public nint Handle
		{
			[return: THandle]
			get
			{
				if (image.GdiHandle == IntPtr.Zero && metafileBits != null)
					image.GdiHandle = Interop.NativeMethods.SetEnhMetaFileBits((uint)metafileBits.Length, metafileBits);
				return image.GdiHandle;
			}
			[param: THandle]
			set
			{
				image.FreeHandle();
				metafileBits = null;
				image.GdiHandle = value;
				image.Width = 0;
				image.Height = 0;
				if (value != 0)
				{
					tagENHMETAHEADER header;
					if (Interop.NativeMethods.GetEnhMetaFileHeader(value, (uint)Marshal.SizeOf(typeof(tagENHMETAHEADER)), out header) != 0)
					{
						image.Width = header.rclFrame.Right - header.rclFrame.Left;
						image.Height = header.rclFrame.Bottom - header.rclFrame.Top;
					}
				}
				Changed(this);
			}
		}

		protected internal override bool GetEmpty()
		{
			return image.GdiHandle == IntPtr.Zero && metafileBits == null;
		}

		protected internal override int GetWidth()
		{
			return (int)Math.Round(image.Width * (double)image.Inch / 2540);
		}

		protected internal override int GetHeight()
		{
			return (int)Math.Round(image.Height * (double)image.Inch / 2540);
		}

		protected internal override void SetWidth(int Value)
		{
			MMWidth = (int)Math.Round(Value * 2540.0 / image.Inch);
		}

		protected internal override void SetHeight(int Value)
		{
			MMHeight = (int)Math.Round(Value * 2540.0 / image.Inch);
		}

		protected internal override void Draw(TCanvas ACanvas, [In] TRect Rect)
		{
			TRect r = Rect;
			Interop.NativeMethods.PlayEnhMetaFile(ACanvas.Handle, Handle, ref r);
		}

		/// <summary>
		/// Reads an enhanced metafile: the header record (type 1 with the " EMF" signature) gives
		/// the file's length and frame. Anything else raises EInvalidGraphic.
		/// </summary>
		public override void LoadFromStream(TStream Stream)
		{
			byte[] header = new byte[52];
			Stream.ReadBuffer(header, header.Length);
			// iType 1 (EMR_HEADER) and dSignature 0x464D4520 (" EMF") at offset 40.
			if (BitConverter.ToUInt32(header, 0) != 1 || BitConverter.ToUInt32(header, 40) != 0x464D4520u)
				Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SInvalidMetafile"));
			int total = (int)BitConverter.ToUInt32(header, 48);
			byte[] bits = new byte[Math.Max(total, header.Length)];
			Buffer.BlockCopy(header, 0, bits, 0, header.Length);
			if (total > header.Length)
			{
				byte[] rest = new byte[total - header.Length];
				Stream.ReadBuffer(rest, rest.Length);
				Buffer.BlockCopy(rest, 0, bits, header.Length, rest.Length);
			}
			image.FreeHandle();
			metafileBits = bits;
			// rclFrame (left, top, right, bottom) at offset 24.
			image.Width = BitConverter.ToInt32(bits, 32) - BitConverter.ToInt32(bits, 24);
			image.Height = BitConverter.ToInt32(bits, 36) - BitConverter.ToInt32(bits, 28);
			Changed(this);
		}

		/// <summary>Writes the metafile's bytes.</summary>
		public override void SaveToStream(TStream Stream)
		{
			byte[] bits = metafileBits;
			if (bits == null && image.GdiHandle != IntPtr.Zero)
			{
				uint size = Interop.NativeMethods.GetEnhMetaFileBits(image.GdiHandle, 0u, IntPtr.Zero);
				bits = new byte[size];
				Interop.NativeMethods.GetEnhMetaFileBits(image.GdiHandle, size, bits);
			}
			if (bits != null)
				Stream.WriteBuffer(bits, bits.Length);
		}

		/// <summary>Takes a copy of the clipboard's enhanced metafile (CF_ENHMETAFILE, 14).</summary>
		public override void LoadFromClipboardFormat(ushort AFormat, [THandle] IntPtr AData, [THandle] IntPtr APalette)
		{
			if (AFormat != 14 || AData == IntPtr.Zero)
				Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SUnknownClipboardFormat"));
			Handle = Interop.NativeMethods.CopyEnhMetaFile(AData, IntPtr.Zero);
		}

		/// <summary>Hands a copy of the metafile to the clipboard as CF_ENHMETAFILE (14).</summary>
		public override void SaveToClipboardFormat(ref ushort AFormat, [THandle] ref IntPtr AData, [THandle] ref IntPtr APalette)
		{
			AFormat = 14;
			AData = Interop.NativeMethods.CopyEnhMetaFile(Handle, IntPtr.Zero);
			APalette = IntPtr.Zero;
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (Source == null || Source is TMetafile)
			{
				TMetafile metafile = Source as TMetafile;
				image.FreeHandle();
				metafileBits = null;
				image.Width = 0;
				image.Height = 0;
				if (metafile != null)
				{
					if (metafile.metafileBits != null)
						metafileBits = (byte[])metafile.metafileBits.Clone();
					else if (metafile.image.GdiHandle != IntPtr.Zero)
						image.GdiHandle = Interop.NativeMethods.CopyEnhMetaFile(metafile.image.GdiHandle, IntPtr.Zero);
					image.Width = metafile.image.Width;
					image.Height = metafile.image.Height;
					image.Inch = metafile.image.Inch;
				}
				Changed(this);
			}
			else
				base.Assign(Source);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetafileMetaclass : TGraphic.GraphicClassRef
		{
			public static new TMetafile.MetafileMetaclass Instance;

			public MetafileMetaclass()
			{
				FInstanceTypeHandle = typeof(TMetafile).TypeHandle;
				FClassParent = TGraphic.GraphicClassRef.Instance;
			}

			static MetafileMetaclass()
			{
				Instance = new TMetafile.MetafileMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TMetafile).TypeHandle);
			}

			public override object NewInstance()
			{
				return new TMetafile();
			}
		}
	}
}
