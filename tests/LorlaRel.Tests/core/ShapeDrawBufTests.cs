using System.Drawing;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The shapes' screen buffers (DrawBuf, PartsBuf, HolesBuf of the viewer) and a polygon drawn
	/// through them.
	/// </summary>
	public class ShapeDrawBufTests
	{
		private static DRAROVEL_Shape addShape(DRAROVEL_LayerVector _layer, DRAROVEL_ShapeType _type, params double[][] _parts)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(_type);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			foreach (double[] part in _parts)
			{
				shp.AddPart();
				for (int i = 0; i + 1 < part.Length; i += 2)
					shp.AddPoint(GisDefs.GisPoint(part[i], part[i + 1]));
			}
			shp.Unlock();
			return shp;
		}

		/// <summary>A 100 x 100 pixel viewer with _layer in it; call show when its shapes are added.</summary>
		private static DRAROVEL_ViewerBmp viewerWith(DRAROVEL_LayerVector _layer)
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(100, 100);
			// GDI+ draws without Win32
			viewer.GDIType = DRAROVEL_GdiType.gisGDIPLUS;
			// a paint failure fails the test; left to the viewer, it is reported while messages are pumped
			viewer.PaintException += (s, e) => { throw e.Exception; };
			viewer.Add(_layer);
			return viewer;
		}

		private static void show(DRAROVEL_Viewer _viewer, DRAROVEL_LayerVector _layer)
		{
			_layer.RecalcExtent();
			_viewer.RecalcExtent();
			_viewer.FullExtent();
		}

		[Fact]
		public void PolygonWithAHoleIsFilledAroundTheHole()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ViewerBmp viewer = viewerWith(layer);
			addShape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon,
				new double[] { 0, 0, 0, 100, 100, 100, 100, 0, 0, 0 },
				new double[] { 30, 30, 70, 30, 70, 70, 30, 70, 30, 30 });
			layer.Params.Area.Color = Color.Blue;
			show(viewer, layer);
			viewer.BackColor = Color.Red;

			viewer.Draw();

			Point ring = viewer.MapToScreen(GisDefs.GisPoint(15, 15));
			Point hole = viewer.MapToScreen(GisDefs.GisPoint(50, 50));
			Assert.Equal(Color.Blue.ToArgb(), viewer.Bitmap.GetPixel(ring.X, ring.Y).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), viewer.Bitmap.GetPixel(hole.X, hole.Y).ToArgb());
		}

		[Fact]
		public void DrawBufHoldsTheScreenPointsOfEveryPartWithoutRepeats()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ViewerBmp viewer = viewerWith(layer);
			DRAROVEL_Shape shp = addShape(layer, DRAROVEL_ShapeType.gisShapeTypeArc,
				new double[] { 0, 0, 10, 10, 10.0001, 10, 50, 0, 100, 100 },
				new double[] { 10, 90, 20, 90 });
			show(viewer, layer);

			Assert.Equal(viewer.MapToScreen(GisDefs.GisPoint(10, 10)), viewer.MapToScreen(GisDefs.GisPoint(10.0001, 10)));

			int parts = -1;
			Assert.True(shp.prepareDrawBuf(0, ref parts));

			Assert.Equal(2, parts);
			// (10.0001,10) falls on the pixel of (10,10) and is left out
			Assert.Equal(4, viewer.PartsBuf[0]);
			Assert.Equal(2, viewer.PartsBuf[1]);
			Assert.Equal(1, viewer.HolesBuf[0]);
			Assert.Equal(1, viewer.HolesBuf[1]);
			Point p = viewer.MapToScreen(GisDefs.GisPoint(50, 0));
			Assert.Equal(p.X, viewer.DrawBuf[2].X);
			Assert.Equal(p.Y, viewer.DrawBuf[2].Y);
			p = viewer.MapToScreen(GisDefs.GisPoint(10, 90));
			Assert.Equal(p.X, viewer.DrawBuf[4].X);
			Assert.Equal(p.Y, viewer.DrawBuf[4].Y);
		}

		[Fact]
		public void TheToleranceDropsNearPointsButKeepsThePartsEnds()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ViewerBmp viewer = viewerWith(layer);
			DRAROVEL_ShapeArc shp = (DRAROVEL_ShapeArc)addShape(layer, DRAROVEL_ShapeType.gisShapeTypeArc,
				new double[] { 0, 0, 100, 100 },
				new double[] { 0, 50, 3, 50, 6, 50, 9, 50, 60, 50, 63, 50 });
			show(viewer, layer);
			Assert.InRange(viewer.Zoom, 0.9, 1.1);

			// written from index 4 on; with a 10 pixel tolerance (3,50)..(9,50) are left out, and
			// the end (63,50) takes the place of (60,50), which lies within 10 pixels of it
			int size = 4;
			Assert.True(shp.prepareDrawBufPart(10, 1, ref size));
			Assert.Equal(6, size);
			Assert.Equal(viewer.MapToScreen(GisDefs.GisPoint(0, 50)).X, viewer.DrawBuf[4].X);
			Assert.Equal(viewer.MapToScreen(GisDefs.GisPoint(63, 50)).X, viewer.DrawBuf[5].X);

			// the label buffer starts at 0 and keeps every distinct pixel
			int count = -1;
			shp.PrepareDrawBufLabel(1, ref count);
			Assert.Equal(6, count);
			Assert.Equal(viewer.MapToScreen(GisDefs.GisPoint(9, 50)).X, viewer.DrawBuf[3].X);
		}
	}
}
