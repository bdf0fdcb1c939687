using System;
using System.IO;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class OsmLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "osm-" + Guid.NewGuid().ToString("N"));

		public OsmLayerTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		[Fact]
		public void NodeIdsAbove32BitsAreKeptWhole()
		{
			DRAROVEL_LayerOSM layer = new DRAROVEL_LayerOSM();
			string path = Path.Combine(dir, "extract.osm");
			// 4294967297 would wrap to 1 in 32 bits and meet node 1.
			File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<osm>" +
				"<node id=\"1\" lat=\"1\" lon=\"1\"/><node id=\"4294967297\" lat=\"48.5\" lon=\"2.25\"/></osm>");
			layer.tempStream = new DRAROVEL_TemporaryFileStream(path);
			layer.pointBuffer = new byte[16];
			((DRAROVEL_XML)layer.xmlReader).SAX.parseURL(path);

			DRAROVEL_Point node = new DRAROVEL_Point();
			bool found = layer.tempStream.GetFeature(4294967297L, ref node);
			object stream = layer.tempStream;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref stream);
			Assert.True(found);
			Assert.Equal(2.25, node.X);
			Assert.Equal(48.5, node.Y);
		}
	}
}
