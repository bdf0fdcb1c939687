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
			layer.UseConfig = false;
			layer.Path = Path.Combine(dir, "places.kml");
			File.WriteAllText(layer.Path, text);
			return layer;
		}

		[Fact]
		public void KmlPlacemarkIsRead()
		{
			DRAROVEL_LayerKML layer = Kml("<?xml version=\"1.0\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>" +
				"<Placemark id=\"t1\"><name>Tower</name><description>tall &amp; thin</description>" +
				"<Point><coordinates>2.5,48.75,0</coordinates></Point></Placemark>" +
				"<Placemark><name>Road</name><LineString><coordinates>0,0,0 5,5,0 10,0,0</coordinates></LineString></Placemark>" +
				"<Placemark><name>Field</name><Polygon>" +
				"<outerBoundaryIs><LinearRing><coordinates>0,0,0 9,0,0 9,9,0 0,0,0</coordinates></LinearRing></outerBoundaryIs>" +
				"<innerBoundaryIs><LinearRing><coordinates>5,1,0 8,1,0 8,4,0 5,1,0</coordinates></LinearRing></innerBoundaryIs>" +
				"</Polygon></Placemark></Document></kml>");
			layer.Open();

			Assert.Equal(3, layer.GetLastUid());
			DRAROVEL_Shape point = layer.GetShape(1), line = layer.GetShape(2), polygon = layer.GetShape(3);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePoint, point.ShapeType);
			Assert.Equal(2.5, point.GetPoint(0, 0).X);
			Assert.Equal(48.75, point.GetPoint(0, 0).Y);
			Assert.Equal("Tower", Convert.ToString(point.GetField("name")));
			Assert.Equal("tall & thin", Convert.ToString(point.GetField("description")));
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypeArc, line.ShapeType);
			Assert.Equal(3, line.GetPartSize(0));
			Assert.Equal(10, line.GetPoint(0, 2).X);
			Assert.Equal("Road", Convert.ToString(line.GetField("name")));
			// each boundary is a part of its own
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, polygon.ShapeType);
			Assert.Equal(2, polygon.GetNumParts());
			Assert.Equal(9, polygon.GetPoint(0, 2).Y);
			Assert.Equal(8, polygon.GetPoint(1, 1).X);
			Assert.Equal("Field", Convert.ToString(polygon.GetField("name")));
		}

		[Fact]
		public void KmlMultiGeometryIsMergedIntoOneShape()
		{
			DRAROVEL_LayerKML layer = Kml("<kml><Document><Placemark><name>Isles</name><MultiGeometry>" +
				"<Polygon><outerBoundaryIs><LinearRing><coordinates>0,0,0 2,0,0 2,2,0 0,0,0</coordinates></LinearRing></outerBoundaryIs></Polygon>" +
				"<Polygon><outerBoundaryIs><LinearRing><coordinates>5,5,0 7,5,0 7,7,0 5,5,0</coordinates></LinearRing></outerBoundaryIs></Polygon>" +
				"</MultiGeometry></Placemark></Document></kml>");
			layer.Open();

			Assert.Equal(1, layer.GetLastUid());
			DRAROVEL_Shape isles = layer.GetShape(1);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, isles.ShapeType);
			Assert.Equal(2, isles.GetNumParts());
			Assert.Equal("Isles", Convert.ToString(isles.GetField("name")));
		}

		[Fact]
		public void KmlMultiGeometryOfTwoLinesIsOneTwoPartLine()
		{
			DRAROVEL_LayerKML layer = Kml("<kml><Document><Placemark><name>Roads</name><MultiGeometry>" +
				"<LineString><coordinates>0,0,0 5,0,0</coordinates></LineString>" +
				"<LineString><coordinates>0,10,0 5,10,0</coordinates></LineString>" +
				"</MultiGeometry></Placemark></Document></kml>");
			layer.Open();

			Assert.Equal(1, layer.GetLastUid());
			DRAROVEL_Shape roads = layer.GetShape(1);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypeArc, roads.ShapeType);
			Assert.Equal(2, roads.GetNumParts());
			Assert.Equal(5, roads.GetPoint(0, 1).X);
			Assert.Equal(10, roads.GetPoint(1, 0).Y);
			Assert.Equal(5, roads.GetPoint(1, 1).X);
			Assert.Equal(10, layer.Extent.YMax);
			Assert.Equal(5, layer.Extent.XMax);
		}

		[Fact]
		public void MalformedKmlFailsWithTheParserMessage()
		{
			DRAROVEL_LayerKML layer = Kml("<kml><Document><Placemark></Document></kml>");
			EGIS_Exception e = Assert.Throws<EGIS_Exception>(() => layer.Open());
			Assert.Contains("Placemark", e.Message);
		}

		[Fact]
		public void LandXmlPointsSurfaceAndLinesAreRead()
		{
			string path = Path.Combine(dir, "site.xml");
			string line = "<CoordGeom><Line><Start pntRef=\"P1\"/><End>210 110</End></Line></CoordGeom>";
			File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" version=\"1.2\">" +
				"<CgPoints><CgPoint name=\"P1\">200 100 10</CgPoint><CgPoint name=\"P2\">210 110 11</CgPoint><CgPoint name=\"P3\">200 110 12</CgPoint></CgPoints>" +
				"<Surfaces><Surface name=\"Ground\"><Definition surfType=\"TIN\"><Pnts><P id=\"1\">200 100 10</P><P id=\"2\">210 110 11</P>" +
				"<P id=\"3\">200 110 12</P></Pnts><Faces><F>1 2 3</F></Faces></Definition></Surface></Surfaces>" +
				"<PlanFeatures><PlanFeature name=\"Edge1\">" + line + "</PlanFeature></PlanFeatures>" +
				"<Alignments><Alignment name=\"A1\">" + line + "</Alignment></Alignments></LandXML>");
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 200);
			DRAROVEL_LayerLandXML layer = new DRAROVEL_LayerLandXML();
			layer.UseConfig = false;
			layer.Path = path;
			viewer.Add(layer);

			// points, plan feature, alignment, surface
			Assert.Equal(6, layer.GetLastUid());
			DRAROVEL_Shape point = layer.GetShape(1), alignment = layer.GetShape(5), surface = layer.GetShape(6);
			Assert.Equal(100, point.GetPoint3D(0, 0).X);
			Assert.Equal(200, point.GetPoint3D(0, 0).Y);
			Assert.Equal(10, point.GetPoint3D(0, 0).Z);
			Assert.Equal("P1", Convert.ToString(point.GetField("Point_I_D")));
			Assert.Equal(1, surface.GetNumParts());
			Assert.Equal(110, surface.GetPoint(0, 1).X);
			Assert.Equal(200, surface.GetPoint(0, 2).Y);
			Assert.Equal("Ground", Convert.ToString(surface.GetField("SurfDef")));
			Assert.Equal(2, alignment.GetPartSize(0));
			Assert.Equal(100, alignment.GetPoint(0, 0).X);
			Assert.Equal(210, alignment.GetPoint(0, 1).Y);
			Assert.Equal("A1", Convert.ToString(alignment.GetField("LineDef")));
			Assert.Equal("BreakLines", Convert.ToString(layer.GetShape(4).GetField("CgoLayer")));
			Assert.Equal(110, layer.Extent.XMax);
		}

		[Fact]
		public void GmlArcOfThreePointsRunsThroughTheMiddlePoint()
		{
			DRAROVEL_LayerGML layer = new DRAROVEL_LayerGML();
			DRAROVEL_Shape arc = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			arc.AddPart();
			arc.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(1, 0));
			arc.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(0, 1));
			arc.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(-1, 0));
			layer.currentShape = arc;
			layer.BuildArcFromThreePoints(arc);
			// The upper half circle, 20 segments: the middle point sits halfway.
			Assert.Equal(21, arc.GetPartSize(0));
			Assert.Equal(1, arc.GetPoint(0, 0).X, 9);
			Assert.Equal(1, arc.GetPoint(0, 10).Y, 9);
			Assert.Equal(-1, arc.GetPoint(0, 20).X, 9);
		}
	}
}
