using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The vector layer's painting as the viewers draw it: labels and charts on top, sections by
	/// query and scale, thematic render, chart values from fields.
	/// </summary>
	public class VectorPaintTests
	{
		private static readonly int[] vals = { 10, 50, 90 };

		/// <summary>
		/// Squares (100i,0)-(100i+80,80) with NAME, VAL 10/50/90, A = 1+i, B = 3-i, and points
		/// (100i+40,100) with the same VAL.
		/// </summary>
		private static DRAROVEL_LayerVector squares(DRAROVEL_Viewer _viewer)
		{
			// a paint failure fails the test; left to the viewer, it is reported while messages are pumped
			_viewer.PaintException += (s, e) => { throw e.Exception; };
			DRAROVEL_LayerVector l = new DRAROVEL_LayerVector();
			l.AddField("NAME", DRAROVEL_FieldType.gisFieldTypeString, 10, 0);
			foreach (string f in new[] { "VAL", "A", "B" })
				l.AddField(f, DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
			for (int i = 0; i < 6; i++) {
				double o = 100 * (i % 3);
				DRAROVEL_Shape s = l.CreateShape(i < 3 ? DRAROVEL_ShapeType.gisShapeTypePolygon : DRAROVEL_ShapeType.gisShapeTypePoint);
				s.Lock(DRAROVEL_Lock.gisLockExtent);
				s.AddPart();
				if (i < 3) {
					s.AddPoint(GisDefs.GisPoint(o, 0));
					s.AddPoint(GisDefs.GisPoint(o, 80));
					s.AddPoint(GisDefs.GisPoint(o + 80, 80));
					s.AddPoint(GisDefs.GisPoint(o + 80, 0));
				} else
					s.AddPoint(GisDefs.GisPoint(o + 40, 100));
				s.Unlock();
				s.SetField("NAME", "S" + i);
				s.SetField("VAL", vals[i % 3]);
				s.SetField("A", 1 + i % 3);
				s.SetField("B", 3 - i % 3);
			}
			_viewer.Add(l);
			l.Params.Area.Color = Color.Blue;
			l.Params.Marker.Size = 0;
			l.RecalcExtent();
			_viewer.RecalcExtent();
			_viewer.FullExtent();
			return l;
		}

		/// <summary>Pixels of _color in the screen rectangle of map (_x0,_y0)-(_x1,_y1).</summary>
		private static int count(DRAROVEL_Viewer _viewer, Bitmap _bmp, Color _color, double _x0, double _y0, double _x1, double _y1)
		{
			Point a = _viewer.MapToScreen(GisDefs.GisPoint(_x0, _y1));
			Point b = _viewer.MapToScreen(GisDefs.GisPoint(_x1, _y0));
			int n = 0;
			for (int x = Math.Max(a.X, 0); x < Math.Min(b.X, _bmp.Width); x++)
				for (int y = Math.Max(a.Y, 0); y < Math.Min(b.Y, _bmp.Height); y++)
					if (_bmp.GetPixel(x, y).ToArgb() == _color.ToArgb())
						n++;
			return n;
		}

		private static Color pixel(DRAROVEL_ViewerBmp _viewer, double _x, double _y)
		{
			Point p = _viewer.MapToScreen(GisDefs.GisPoint(_x, _y));
			return _viewer.Bitmap.GetPixel(p.X, p.Y);
		}

		private static void BE(BinaryWriter _w, int _v)
		{
			_w.Write((byte)(_v >> 24)); _w.Write((byte)(_v >> 16)); _w.Write((byte)(_v >> 8)); _w.Write((byte)_v);
		}

		/// <summary>A shapefile of one square (0,0)-(80,80) whose NAME is "Alpha"; its .shp path.</summary>
		private static string shapefile(string _dir)
		{
			MemoryStream c = new MemoryStream(); BinaryWriter w = new BinaryWriter(c);
			w.Write(5);
			w.Write(0.0); w.Write(0.0); w.Write(80.0); w.Write(80.0);
			w.Write(1); w.Write(5); w.Write(0);
			foreach (double[] p in new[] { new[] { 0.0, 0.0 }, new[] { 0.0, 80.0 }, new[] { 80.0, 80.0 }, new[] { 80.0, 0.0 }, new[] { 0.0, 0.0 } }) {
				w.Write(p[0]); w.Write(p[1]);
			}
			MemoryStream m = new MemoryStream(); BinaryWriter r = new BinaryWriter(m);
			BE(r, 9994); for (int i = 0; i < 5; i++) BE(r, 0);
			BE(r, (int)((100 + 8 + c.Length) / 2));
			r.Write(1000); r.Write(5);
			r.Write(0.0); r.Write(0.0); r.Write(80.0); r.Write(80.0);
			for (int i = 0; i < 4; i++) r.Write(0.0);
			BE(r, 1); BE(r, (int)(c.Length / 2)); r.Write(c.ToArray());
			string shp = Path.Combine(_dir, "squares.shp");
			File.WriteAllBytes(shp, m.ToArray());
			// dBASE table: NAME C(10), one row
			MemoryStream d = new MemoryStream(); BinaryWriter dw = new BinaryWriter(d);
			dw.Write((byte)3); dw.Write((byte)120); dw.Write((byte)1); dw.Write((byte)1);
			dw.Write(1); dw.Write((short)(32 + 32 + 1)); dw.Write((short)11);
			dw.Write(new byte[20]);
			byte[] name = new byte[11]; Encoding.ASCII.GetBytes("NAME").CopyTo(name, 0);
			dw.Write(name); dw.Write((byte)'C'); dw.Write(new byte[4]);
			dw.Write((byte)10); dw.Write((byte)0); dw.Write(new byte[14]);
			dw.Write((byte)0x0D);
			dw.Write(Encoding.ASCII.GetBytes(" Alpha     "));
			dw.Write((byte)0x1A);
			File.WriteAllBytes(Path.Combine(_dir, "squares.dbf"), d.ToArray());
			return shp;
		}

		[Fact]
		public void LabelsOfALayerOpenedFromAShapefileAreDrawnOnTop()
		{
			string dir = Path.Combine(Path.GetTempPath(), "i17-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try {
				DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 200);
				viewer.PaintException += (s, e) => { throw e.Exception; };
				DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
				layer.Path = shapefile(dir);
				layer.Open();
				// string params that the (missing) config doesn't hold keep their defaults
				Assert.Equal("", layer.Params.Query);
				Assert.True(string.IsNullOrEmpty(layer.Params.Labels.Value));
				viewer.Add(layer);
				viewer.FullExtent();
				layer.Params.Area.Color = Color.Blue;
				layer.Params.Labels.Field = "NAME";
				layer.Params.Labels.FontColor = Color.Lime;
				layer.Params.Labels.Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
				Assert.True(layer.LabelsOnTop);

				viewer.Draw();

				Assert.Equal(Color.Blue.ToArgb(), pixel(viewer, 5, 5).ToArgb());
				Assert.Equal("Alpha", layer.GetShape(1).GetLabel());
				Assert.True(count(viewer, viewer.Bitmap, Color.Lime, 0, 0, 80, 80) > 10);
			}
			finally {
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ASecondDrawOfTheBitmapViewerKeepsTheLabelsThatMayNotRepeat()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(300, 150);
			DRAROVEL_LayerVector layer = squares(viewer);
			viewer.FullPaint = true;
			layer.Params.Labels.Field = "NAME";
			layer.Params.Labels.Duplicates = false;
			layer.Params.Labels.FontColor = Color.Lime;
			layer.Params.Labels.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

			viewer.Draw();
			int first = count(viewer, viewer.Bitmap, Color.Lime, 0, 0, 300, 150);
			viewer.Draw();

			Assert.True(first > 10);
			Assert.Equal(first, count(viewer, viewer.Bitmap, Color.Lime, 0, 0, 300, 150));
		}

		[Fact]
		public void EachShapeIsPaintedByTheLastVisibleSectionOfTheScaleWhoseQueryItMeets()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(300, 150);
			DRAROVEL_LayerVector layer = squares(viewer);
			layer.ParamsList.Add();
			layer.Params.Query = "VAL>40";
			layer.Params.Area.Color = Color.Red;
			// out of the viewer's scale: not applied
			layer.ParamsList.Add();
			layer.Params.Area.Color = Color.Lime;
			layer.Params.MaxScale = viewer.ScaleAsFloat / 10;

			viewer.Draw();

			Assert.Equal(Color.Blue.ToArgb(), pixel(viewer, 40, 40).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), pixel(viewer, 140, 40).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), pixel(viewer, 240, 40).ToArgb());

			// a hidden section hides the shapes that no later section serves
			layer.ParamsList[0].Visible = false;
			viewer.Draw();

			Assert.Equal(viewer.BackColor.ToArgb(), pixel(viewer, 40, 40).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), pixel(viewer, 140, 40).ToArgb());
		}

		[Fact]
		public void RenderedColoursAndSizesFollowTheExpressionZones()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(300, 150);
			DRAROVEL_LayerVector layer = squares(viewer);
			DRAROVEL_ParamsRender render = layer.Params.Render;
			render.Expression = "VAL";
			render.MinVal = 0;
			render.MaxVal = 100;
			render.Zones = 5;
			render.StartColor = Color.FromArgb(0, 0, 200);
			render.EndColor = Color.FromArgb(200, 0, 0);
			render.StartSize = 60;
			render.EndSize = 300;
			layer.Params.Area.Color = DRAROVEL_Utils.GIS_RENDER_COLOR();
			layer.Params.Marker.Color = Color.Lime;
			layer.Params.Marker.Size = DRAROVEL_Utils.GIS_RENDER_SIZE();

			viewer.Draw();

			// VAL 10, 50, 90 fall in the first, middle and last of five zones
			Assert.Equal(Color.FromArgb(0, 0, 200).ToArgb(), pixel(viewer, 40, 40).ToArgb());
			Assert.Equal(Color.FromArgb(100, 0, 100).ToArgb(), pixel(viewer, 140, 40).ToArgb());
			Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), pixel(viewer, 240, 40).ToArgb());
			int[] marker = new int[3];
			for (int i = 0; i < 3; i++)
				marker[i] = count(viewer, viewer.Bitmap, Color.Lime, 100 * i + 10, 85, 100 * i + 70, 115);
			Assert.True((0 < marker[0]) && (marker[0] < marker[1]) && (marker[1] < marker[2]));
		}

		[Fact]
		public void LegendZonesGetTheColoursThatTheMapPaintsInThem()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(300, 150);
			DRAROVEL_LayerVector layer = squares(viewer);
			DRAROVEL_ParamsRender render = layer.Params.Render;
			render.Expression = "VAL";
			render.MaxVal = 100;
			render.Zones = 3;
			render.StartColor = Color.Yellow;
			render.EndColor = Color.Red;
			render.MaxValEx = 200;
			render.ZonesEx = 2;
			render.StartColorEx = Color.Blue;
			layer.Params.Area.Color = DRAROVEL_Utils.GIS_RENDER_COLOR();
			viewer.Draw();

			// as the legend asks for its entries: zone + 1, -zone - 1 for the Ex zones
			foreach (int zone in new[] { 1, 2, 3, -1 }) {
				DRAROVEL_ParamsSectionVector section = new DRAROVEL_ParamsSectionVector();
				section.Assign(layer.Params);
				layer.LegendInfo(zone, section);
				Color expected = (zone < 0) ? Color.Blue : pixel(viewer, 100 * zone - 60, 40);
				Assert.Equal(expected.ToArgb(), section.Area.Color.ToArgb());
			}
			Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), pixel(viewer, 140, 40).ToArgb());
		}

		[Fact]
		public void ChartsFromFieldsDrawAsPiesAndBarsOnTopInBothViewers()
		{
			Color first = Color.FromArgb(255, 0, 0), second = Color.FromArgb(0, 255, 0);
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(300, 150);
			DRAROVEL_LayerVector layer = squares(viewer);
			// scale from 0 to 0, values A and B
			layer.Params.Render.Chart = "0:0:A:B";
			layer.Params.Chart.Size = 600;

			viewer.Draw();

			for (int i = 0; i < 3; i++) {
				Assert.True(count(viewer, viewer.Bitmap, first, 100 * i, 0, 100 * i + 80, 80) > 10);
				Assert.True(count(viewer, viewer.Bitmap, second, 100 * i, 0, 100 * i + 80, 80) > 10);
			}
			// more of B than of A in the first square's pie
			Assert.True(count(viewer, viewer.Bitmap, second, 0, 0, 80, 80) > count(viewer, viewer.Bitmap, first, 0, 0, 80, 80));

			using (Form form = new Form()) {
				form.ClientSize = new Size(300, 150);
				DRAROVEL_ViewerWnd wnd = new DRAROVEL_ViewerWnd();
				wnd.Dock = DockStyle.Fill;
				form.Controls.Add(wnd);
				form.CreateControl();
				DRAROVEL_LayerVector bars = squares(wnd);
				bars.Params.Render.Chart = "0:0:A:B";
				bars.Params.Chart.Size = 600;
				bars.Params.Chart.Style = DRAROVEL_ChartStyle.gisChartStyleBar;
				using (Bitmap bmp = new Bitmap(300, 150)) {
					wnd.DrawToBitmap(bmp, wnd.ClientRectangle);
					for (int i = 0; i < 3; i++) {
						Assert.True(count(wnd, bmp, first, 100 * i, 0, 100 * i + 80, 80) > 10);
						Assert.True(count(wnd, bmp, second, 100 * i, 0, 100 * i + 80, 80) > 10);
					}
				}
			}
		}
	}
}
