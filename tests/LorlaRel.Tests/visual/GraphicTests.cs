using System;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class GraphicTests
	{
		private static TMemoryStream StreamOf(byte[] bytes)
		{
			TMemoryStream stream = new TMemoryStream();
			stream.Write(bytes, 0, bytes.Length);
			stream.Position = 0;
			return stream;
		}

		private static byte[] BytesOf(TMemoryStream stream)
		{
			byte[] bytes = new byte[stream.Size];
			stream.Position = 0;
			stream.ReadBuffer(bytes, bytes.Length);
			return bytes;
		}

		/// <summary>An icon file with one 16 x 32 image of 8 data bytes.</summary>
		private static byte[] IconFile(ushort type)
		{
			byte[] file = new byte[6 + 16 + 8];
			BitConverter.GetBytes((ushort)0).CopyTo(file, 0);
			BitConverter.GetBytes(type).CopyTo(file, 2);
			BitConverter.GetBytes((ushort)1).CopyTo(file, 4);
			file[6] = 16;
			file[7] = 32;
			BitConverter.GetBytes((ushort)1).CopyTo(file, 10);
			BitConverter.GetBytes((ushort)32).CopyTo(file, 12);
			BitConverter.GetBytes(8u).CopyTo(file, 14);
			BitConverter.GetBytes(22u).CopyTo(file, 18);
			for (int i = 0; i < 8; i++)
				file[22 + i] = (byte)(i + 1);
			return file;
		}

		[Fact]
		public void IconLoadsItsSizeFromTheFileAndSavesTheSameBytes()
		{
			TIcon icon = new TIcon();
			Assert.True(icon.Empty);

			byte[] file = IconFile(1);
			icon.LoadFromStream(StreamOf(file));

			Assert.False(icon.Empty);
			Assert.Equal(16, icon.Width);
			Assert.Equal(32, icon.Height);

			TMemoryStream saved = new TMemoryStream();
			icon.SaveToStream(saved);
			Assert.Equal(file, BytesOf(saved));

			TIcon copy = new TIcon();
			copy.Assign(icon);
			Assert.Equal(16, copy.Width);
		}

		[Fact]
		public void IconRejectsACursorFileAndASizeChange()
		{
			TIcon icon = new TIcon();
			Assert.ThrowsAny<Exception>(() => icon.LoadFromStream(StreamOf(IconFile(2))));
			Assert.True(icon.Empty);

			icon.LoadFromStream(StreamOf(IconFile(1)));
			Assert.ThrowsAny<Exception>(() => icon.Width = 48);
			Assert.Equal(16, icon.Width);
		}

		[Fact]
		public void MetafileTakesItsSizeFromTheHeaderFrame()
		{
			// EMR_HEADER of 88 bytes: frame 0,0 to 2540,1270 hundredths of a millimetre
			// (1 x 0.5 inch), followed by an EMR_EOF record of 20 bytes.
			byte[] file = new byte[108];
			BitConverter.GetBytes(1u).CopyTo(file, 0);
			BitConverter.GetBytes(88u).CopyTo(file, 4);
			BitConverter.GetBytes(2540).CopyTo(file, 32);
			BitConverter.GetBytes(1270).CopyTo(file, 36);
			BitConverter.GetBytes(0x464D4520u).CopyTo(file, 40);
			BitConverter.GetBytes(0x10000u).CopyTo(file, 44);
			BitConverter.GetBytes(108u).CopyTo(file, 48);
			BitConverter.GetBytes(14u).CopyTo(file, 88);
			BitConverter.GetBytes(20u).CopyTo(file, 92);

			TMetafile metafile = new TMetafile();
			metafile.LoadFromStream(StreamOf(file));

			Assert.False(metafile.Empty);
			Assert.Equal(2540, metafile.MMWidth);
			Assert.Equal(1270, metafile.MMHeight);
			Assert.Equal(96, metafile.Width);
			Assert.Equal(48, metafile.Height);

			TMemoryStream saved = new TMemoryStream();
			metafile.SaveToStream(saved);
			Assert.Equal(file, BytesOf(saved));
		}
	}
}
