using System;
using System.IO;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The XML layers parse through the SAX reader, which under Mono is the stand-in of
	/// stubs/msxml.
	/// </summary>
	public class XmlLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "xml-" + Guid.NewGuid().ToString("N"));

		public XmlLayerTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private DRAROVEL_LayerKML Kml(string text)
		{
			DRAROVEL_LayerKML layer = new DRAROVEL_LayerKML();
			layer.Path = Path.Combine(dir, "places.kml");
			File.WriteAllText(layer.Path, text);
			return layer;
		}

		[Fact]
		public void KmlPlacemarkIsRead()
		{
			DRAROVEL_LayerKML layer = Kml("<?xml version=\"1.0\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>" +
				"<Placemark id=\"t1\"><name>Tower</name><description>tall &amp; thin</description>" +
				"<Point><coordinates>2.5,48.75,0</coordinates></Point></Placemark></Document></kml>");
			layer.Open();

			DRAROVEL_Shape placemark = null;
			for (int uid = 1; uid <= layer.GetLastUid(); uid++)
				if (layer.GetShape(uid) != null && layer.GetShape(uid).ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint)
					placemark = layer.GetShape(uid);
			Assert.NotNull(placemark);
			Assert.Equal("Tower", Convert.ToString(placemark.GetField("name")));
			Assert.Equal("tall & thin", Convert.ToString(placemark.GetField("description")));
		}

		[Fact]
		public void MalformedKmlFailsWithTheParserMessage()
		{
			DRAROVEL_LayerKML layer = Kml("<kml><Document><Placemark></Document></kml>");
			EGIS_Exception e = Assert.Throws<EGIS_Exception>(() => layer.Open());
			Assert.Contains("Placemark", e.Message);
		}
	}
}
