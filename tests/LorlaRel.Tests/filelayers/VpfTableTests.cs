using System;
using System.IO;
using System.Text;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class VpfTableTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "vpf-" + Guid.NewGuid().ToString("N"));

		public VpfTableTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		[Fact]
		public void TileTableColumnsAndRowsAreRead()
		{
			// A table: header length, byte order, description, narrative table, the column
			// definitions (NAME=TYPE,COUNT,... each ended by ':'), then the rows.
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			string header = "L;Tile reference;-;ID=I,1,P,Row Identifier,-,-,-,:TILE_NAME=T,8,N,Tile name,-,-,-,:;";
			w.Write(header.Length);
			w.Write(Encoding.ASCII.GetBytes(header));
			w.Write(1); w.Write(Encoding.ASCII.GetBytes("N01W001 "));
			w.Write(2); w.Write(Encoding.ASCII.GetBytes("N01W002 "));
			File.WriteAllBytes(Path.Combine(dir, "TLE.TFT"), m.ToArray());
			File.WriteAllBytes(Path.Combine(dir, "ROADL.LFT"), m.ToArray());

			DRAROVEL_LayerVPF layer = new DRAROVEL_LayerVPF();
			layer.Path = Path.Combine(dir, "ROADL.LFT");
			layer.Open();

			Geometry.Points.PointLayer table = (Geometry.Points.PointLayer)layer.AttributeTable;
			Assert.Equal("ID", table.Fields[0].Name);
			Assert.Equal('I', table.Fields[0].Kind);
			Assert.Equal("TILE_NAME", table.Fields[1].Name);
			Assert.Equal('T', table.Fields[1].Kind);
			Assert.Equal("8", table.Fields[1].Alias);
			Layers.LayerList tiles = (Layers.LayerList)layer.LayoutInfo;
			Assert.Equal("N01W001", tiles.Items[1].Label);
			Assert.Equal("N01W002", tiles.Items[2].Label);
		}
	}
}
