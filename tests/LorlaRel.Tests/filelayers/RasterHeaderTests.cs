using System;
using System.IO;
using System.Text;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// TIFF page directory, USGS DEM header and the IMG bit-order tables.
	/// </summary>
	public class RasterHeaderTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "ras-" + Guid.NewGuid().ToString("N"));

		public RasterHeaderTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private static void Entry(BinaryWriter w, ushort tag, ushort type, uint count, uint value)
		{
			w.Write(tag); w.Write(type); w.Write(count); w.Write(value);
		}

		[Fact]
		public void UncompressedGrayTiffIsReadLineByLine()
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			Entry(w, 256, 3, 1, 4);      // width
			Entry(w, 257, 3, 1, 2);      // height
			Entry(w, 258, 3, 1, 8);      // bits per sample
			Entry(w, 259, 3, 1, 1);      // no compression
			Entry(w, 262, 3, 1, 1);      // black is zero
			Entry(w, 273, 4, 1, 8 + 2 + 9 * 12 + 4); // strip offset
			Entry(w, 277, 3, 1, 1);      // one sample
			Entry(w, 278, 3, 1, 2);      // rows per strip
			Entry(w, 279, 4, 1, 8);      // strip bytes
			w.Write(0u);                 // no next page
			w.Write(new byte[] { 1, 2, 3, 4, 10, 20, 30, 40 });
			string path = Path.Combine(dir, "gray.tif");
			File.WriteAllBytes(path, m.ToArray());

			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			layer.Path = path;
			layer.Open();
			Assert.Equal(4, layer.BitWidth);
			Assert.Equal(2, layer.BitHeight);
			Assert.Equal(1, layer.PagesCount);

			byte[] line = new byte[4];
			Assert.Equal(4, layer.GetRawLine(ref line, 0, 1, 0, 4));
			Assert.Equal(new byte[] { 10, 20, 30, 40 }, line);
		}

		private static void WriteBE(BinaryWriter w, uint value, int bytes)
		{
			for (int i = bytes - 1; i >= 0; i--) w.Write((byte)(value >> (8 * i)));
		}

		/// <summary>A big-endian entry; a SHORT value sits in the first two bytes of its field.</summary>
		private static void EntryBE(BinaryWriter w, ushort tag, ushort type, uint count, uint value)
		{
			WriteBE(w, tag, 2); WriteBE(w, type, 2); WriteBE(w, count, 4);
			if (type == 3) { WriteBE(w, value, 2); w.Write((ushort)0); } else WriteBE(w, value, 4);
		}

		[Fact]
		public void BigEndianTiffHeaderIsValidWithVersion42()
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4D4D); WriteBE(w, 42, 2); WriteBE(w, 8, 4);
			WriteBE(w, 9, 2);
			EntryBE(w, 256, 3, 1, 4);    // width
			EntryBE(w, 257, 3, 1, 2);    // height
			EntryBE(w, 258, 3, 1, 8);    // bits per sample
			EntryBE(w, 259, 3, 1, 1);    // no compression
			EntryBE(w, 262, 3, 1, 1);    // black is zero
			EntryBE(w, 273, 4, 1, 8 + 2 + 9 * 12 + 4); // strip offset
			EntryBE(w, 277, 3, 1, 1);    // one sample
			EntryBE(w, 278, 3, 1, 2);    // rows per strip
			EntryBE(w, 279, 4, 1, 8);    // strip bytes
			w.Write(0u);                 // no next page
			w.Write(new byte[] { 1, 2, 3, 4, 10, 20, 30, 40 });
			string path = Path.Combine(dir, "mm.tif");
			File.WriteAllBytes(path, m.ToArray());

			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			layer.Path = path;
			layer.Open();
			Assert.True(layer.IsValidHeader);
			Assert.Equal(42, layer.TiffVersion);
			Assert.Equal(4, layer.BitWidth);
			Assert.Equal(2, layer.BitHeight);
		}

		private static void Put(char[] hdr, int pos, int len, string text)
		{
			string t = text.PadLeft(len);
			for (int i = 0; i < len; i++) hdr[pos - 1 + i] = t[i];
		}

		[Fact]
		public void DemHeaderGivesSizeResolutionAndExtent()
		{
			char[] hdr = new string(' ', 1024).ToCharArray();
			Put(hdr, 157, 6, "1");          // UTM
			Put(hdr, 163, 6, "33");         // zone
			Put(hdr, 529, 6, "2");          // metres
			Put(hdr, 535, 6, "2");
			string[] corners = { "0.500000000000000D+06", "0.400000000000000D+07",
			                     "0.500000000000000D+06", "0.400030000000000D+07",
			                     "0.500300000000000D+06", "0.400030000000000D+07",
			                     "0.500300000000000D+06", "0.400000000000000D+07" };
			for (int i = 0; i < 8; i++) Put(hdr, 547 + i * 24, 24, corners[i]);
			Put(hdr, 739, 24, "0.100000000000000D+03");
			Put(hdr, 763, 24, "0.250000000000000D+03");
			Put(hdr, 817, 12, "0.300000E+02");
			Put(hdr, 829, 12, "0.300000E+02");
			Put(hdr, 841, 12, "0.100000E+01");
			Put(hdr, 853, 6, "1");
			Put(hdr, 859, 6, "11");
			Put(hdr, 891, 2, "4");          // NAD83
			string path = Path.Combine(dir, "a.dem");
			File.WriteAllBytes(path, Encoding.ASCII.GetBytes(new string(hdr)));

			DRAROVEL_LayerDEM layer = new DRAROVEL_LayerDEM();
			layer.Path = path;
			layer.fileStream = new Borland.Vcl.TFileStream(path, 0);
			try
			{
				layer.setHdrInfo();
			}
			finally
			{
				layer.fileStream.Free();
			}
			Assert.Equal(1, layer.ProjectionType);
			Assert.Equal(33, layer.UtmZone);
			Assert.Equal(11, layer.FBitWidth);
			Assert.Equal(11, layer.FBitHeight);
			Assert.Equal(30.0, layer.scaleX);
			Assert.Equal(-30.0, layer.scaleY);
			Assert.True(layer.HasDatumCode);
			Assert.Equal(4, layer.DatumCode);
			Assert.Equal(500000.0, layer.FExtent.XMin);
			Assert.Equal(4000000.0 + 11 * 30, layer.FExtent.YMax);
			Assert.Equal(250f, layer.FMaxZ);
		}

		[Fact]
		public void FltGridReadsItsHeader()
		{
			File.WriteAllText(Path.Combine(dir, "g.HDR"), "NCOLS 3\nNROWS 2\nXLLCORNER 10\nYLLCORNER 20\nCELLSIZE 5\nNODATA_value -9\nBYTEORDER LSBFIRST\n");
			byte[] data = new byte[24];
			Buffer.BlockCopy(new float[] { 1, 2, 3, 4, -9, 6 }, 0, data, 0, 24);
			File.WriteAllBytes(Path.Combine(dir, "g.flt"), data);
			DRAROVEL_LayerFLT layer = new DRAROVEL_LayerFLT();
			layer.Path = Path.Combine(dir, "g.flt");
			// Here setUp stops at its file-info text (the resource strings are placeholders),
			// after the header has been read.
			Record.Exception(() => layer.setUp());
			layer.fileStream?.Free();
			Assert.Equal(3, layer.FBitWidth);
			Assert.Equal(2, layer.FBitHeight);
			Assert.Equal(5.0, layer.scaleX);
			Assert.Equal(10.0, layer.FExtent.XMin);
			Assert.Equal(30.0, layer.FExtent.YMax);
			Assert.Equal(-9f, layer.NoDataValue);
			Assert.Equal(1f, layer.FMinZ);
			Assert.Equal(6f, layer.FMaxZ);
		}

		[Fact]
		public void ImgTablesReverseBitsAndSwapNibbles()
		{
			Assert.Equal(0x80, GrayLookupTables.Table[0x01]);
			Assert.Equal(0xC0, GrayLookupTables.Table[0x03]);
			Assert.Equal(0x21, ColorLookupTables.Table[0x12]);
			Assert.Equal(0xF0, ColorLookupTables.Table[0x0F]);
		}
	}
}
