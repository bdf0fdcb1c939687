using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// An icon: either the bytes of an icon file (as loaded from a stream or file) or a native
	/// icon handle. The handle of loaded data is created on first use; the size is that of the
	/// first image of the file, or the system icon size for a bare handle. An icon's size cannot
	/// be changed.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TIcon : TGraphic, IDisposable
	{
		/// <summary>The icon file: ICONDIR header, directory entries and images.</summary>
		internal byte[] iconData;
		internal nint iconHandle;
		protected internal bool Disposed_;

		[DllImport("user32.dll", EntryPoint = "CreateIconFromResourceEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern nint CreateIconFromResourceEx(byte[] presbits, uint dwResSize, LongBool fIcon, uint dwVer, int cxDesired, int cyDesired, uint Flags);

		[DllImport("user32.dll", EntryPoint = "DestroyIcon", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		private static extern LongBool DestroyIcon(nint hIcon);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TIcon()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		}

		public TIcon() : base()
		{
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FreeHandle();
				iconData = null;
				GC.SuppressFinalize(this);
				Disposed_ = true;
			}
		}

		internal void FreeHandle()
		{
			if (iconHandle != 0)
			{
				DestroyIcon(iconHandle);
				iconHandle = 0;
			}
		}

		/// <summary>Number of images in the icon file; 0 without data.</summary>
		internal int ImageCount()
		{
			if (iconData == null || iconData.Length < 6)
				return 0;
			return BitConverter.ToUInt16(iconData, 4);
		}

		/// <summary>Width (Which 0) or height (Which 1) of the first image; 0 stands for 256.</summary>
		internal int DataSize(int Which)
		{
			if (ImageCount() == 0 || iconData.Length < 6 + 16)
				return 0;
			int value = iconData[6 + Which];
			return value == 0 ? 256 : value;
		}

		[THandle]
		public nint Handle
		{
			[return: THandle]
			get
			{
				if (iconHandle == 0 && ImageCount() > 0)
				{
					int offset = (int)BitConverter.ToUInt32(iconData, 6 + 12);
					int size = (int)BitConverter.ToUInt32(iconData, 6 + 8);
					byte[] image = new byte[size];
					Buffer.BlockCopy(iconData, offset, image, 0, size);
					iconHandle = CreateIconFromResourceEx(image, (uint)size, true, 0x00030000u, DataSize(0), DataSize(1), 0u);
				}
				return iconHandle;
			}
			[param: THandle]
			set
			{
				if (iconHandle != value)
				{
					FreeHandle();
					iconData = null;
					iconHandle = value;
					Changed(this);
				}
			}
		}

		public bool HandleAllocated()
		{
			return iconHandle != 0;
		}

		/// <summary>Hands the handle over to the caller; the icon no longer destroys it.</summary>
		[return: THandle]
		public nint ReleaseHandle()
		{
			nint Result = Handle;
			iconHandle = 0;
			iconData = null;
			return Result;
		}

		protected internal override bool GetEmpty()
		{
			return iconHandle == 0 && iconData == null;
		}

		protected internal override int GetWidth()
		{
			if (iconData != null)
				return DataSize(0);
			if (iconHandle != 0)
				return Interop.NativeMethods.GetSystemMetrics(11);
			return 0;
		}

		protected internal override int GetHeight()
		{
			if (iconData != null)
				return DataSize(1);
			if (iconHandle != 0)
				return Interop.NativeMethods.GetSystemMetrics(12);
			return 0;
		}

		protected internal override void SetWidth(int Value)
		{
			if (Value != GetWidth())
				Borland.Vcl.Units.Graphics.RaiseInvalidOperation(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SChangeIconSize"));
		}

		protected internal override void SetHeight(int Value)
		{
			if (Value != GetHeight())
				Borland.Vcl.Units.Graphics.RaiseInvalidOperation(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SChangeIconSize"));
		}

		protected internal override void Draw(TCanvas ACanvas, [In] TRect Rect)
		{
			// 3 is DI_NORMAL: image and mask.
			Interop.NativeMethods.DrawIconEx(ACanvas.Handle, Rect.Left, Rect.Top, Handle, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top, 0u, 0, 3u);
		}

		/// <summary>
		/// Reads an icon file from Stream: the header, the directory, and the images up to the end
		/// of the last one. Anything but an icon file raises EInvalidGraphic.
		/// </summary>
		public override void LoadFromStream(TStream Stream)
		{
			byte[] header = new byte[6];
			Stream.ReadBuffer(header, 6);
			int count = BitConverter.ToUInt16(header, 4);
			if (BitConverter.ToUInt16(header, 0) != 0 || BitConverter.ToUInt16(header, 2) != 1 || count == 0)
				Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SInvalidIcon"));
			byte[] directory = new byte[count * 16];
			Stream.ReadBuffer(directory, directory.Length);
			long total = 6 + directory.Length;
			for (int i = 0; i < count; i++)
			{
				long end = (long)BitConverter.ToUInt32(directory, i * 16 + 12) + BitConverter.ToUInt32(directory, i * 16 + 8);
				if (end > total)
					total = end;
			}
			byte[] data = new byte[total];
			Buffer.BlockCopy(header, 0, data, 0, 6);
			Buffer.BlockCopy(directory, 0, data, 6, directory.Length);
			int rest = (int)(total - 6 - directory.Length);
			if (rest > 0)
			{
				byte[] images = new byte[rest];
				Stream.ReadBuffer(images, rest);
				Buffer.BlockCopy(images, 0, data, 6 + directory.Length, rest);
			}
			FreeHandle();
			iconData = data;
			Changed(this);
		}

		/// <summary>Writes the icon file the icon was loaded from.</summary>
		public override void SaveToStream(TStream Stream)
		{
			if (iconData != null)
				Stream.WriteBuffer(iconData, iconData.Length);
		}

		public override void LoadFromClipboardFormat(ushort AFormat, [THandle] IntPtr AData, [THandle] IntPtr APalette)
		{
			Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SIconToClipboard"));
		}

		public override void SaveToClipboardFormat(ref ushort AFormat, [THandle] ref IntPtr AData, [THandle] ref IntPtr APalette)
		{
			Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SIconToClipboard"));
		}

		/// <summary>Copies another icon (its file data, or a copy of its handle).</summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source == null || Source is TIcon)
			{
				TIcon icon = Source as TIcon;
				FreeHandle();
				iconData = null;
				if (icon != null)
				{
					if (icon.iconData != null)
						iconData = (byte[])icon.iconData.Clone();
					else if (icon.iconHandle != 0)
						iconHandle = Interop.NativeMethods.CopyIcon(icon.iconHandle);
				}
				Changed(this);
			}
			else
				base.Assign(Source);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class IconMetaclass : TGraphic.GraphicClassRef
		{
			public static new TIcon.IconMetaclass Instance;

			public IconMetaclass()
			{
				FInstanceTypeHandle = typeof(TIcon).TypeHandle;
				FClassParent = TGraphic.GraphicClassRef.Instance;
			}

			static IconMetaclass()
			{
				Instance = new TIcon.IconMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TIcon).TypeHandle);
			}

			public override object NewInstance()
			{
				return new TIcon();
			}
		}
	}
}
