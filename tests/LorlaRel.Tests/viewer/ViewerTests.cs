using System;
using System.Drawing;
using System.Windows.Forms;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The viewer with an in-memory vector layer: coordinate conversion, zoom, scale, busy and lock
	/// state, drawing into a bitmap and painting in a window.
	/// </summary>
	public class ViewerTests
	{
		/// <summary>A layer with one square polygon from (0,0) to (100,50).</summary>
		private static DRAROVEL_LayerVector squareLayer(DRAROVEL_Viewer _viewer)
		{
			// a paint failure fails the test; left to the viewer, it is reported while messages are pumped
			_viewer.PaintException += (s, e) => { throw e.Exception; };
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			_viewer.Add(layer);
			DRAROVEL_Shape shp = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			shp.AddPoint(GisDefs.GisPoint(0, 0));
			shp.AddPoint(GisDefs.GisPoint(0, 50));
			shp.AddPoint(GisDefs.GisPoint(100, 50));
			shp.AddPoint(GisDefs.GisPoint(100, 0));
			shp.Unlock();
			layer.RecalcExtent();
			_viewer.RecalcExtent();
			return layer;
		}

		[Fact]
		public void MapAndScreenCoordinatesConvertBothWays()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			squareLayer(viewer);
			viewer.FullExtent();

			Assert.False(viewer.IsEmpty);
			Point p = viewer.MapToScreen(GisDefs.GisPoint(25, 10));
			DRAROVEL_Point back = viewer.ScreenToMap(p);
			Assert.InRange(back.X, 25 - 1 / viewer.Zoom, 25 + 1 / viewer.Zoom);
			Assert.InRange(back.Y, 10 - 1 / viewer.Zoom, 10 + 1 / viewer.Zoom);
			// map Y grows upward, screen Y downward
			Assert.True(viewer.MapToScreen(GisDefs.GisPoint(25, 40)).Y < p.Y);
		}

		[Fact]
		public void ZoomKeepsTheCentreAndShrinksTheVisibleExtent()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			squareLayer(viewer);
			viewer.FullExtent();
			DRAROVEL_Extent before = viewer.VisibleExtent;
			double zoom = viewer.Zoom;

			viewer.Zoom = zoom * 2;

			DRAROVEL_Extent after = viewer.VisibleExtent;
			Assert.Equal(zoom * 2, viewer.Zoom, 9);
			Assert.Equal((before.XMax - before.XMin) / 2, after.XMax - after.XMin, 3);
			Assert.Equal((before.XMin + before.XMax) / 2, (after.XMin + after.XMax) / 2, 1);
			Assert.Equal((before.YMin + before.YMax) / 2, (after.YMin + after.YMax) / 2, 1);
		}

		[Fact]
		public void ScaleAsTextSetsTheZoomForThatScale()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			squareLayer(viewer);
			viewer.FullExtent();

			viewer.ScaleAsText = "1:5000";

			Assert.Equal(1.0 / 5000, viewer.ScaleAsFloat, 9);
			Assert.Equal("1:5000", viewer.ScaleAsText);
			Assert.Throws<EGIS_Exception>(() => viewer.ScaleAsText = "1:abc");
		}

		[Fact]
		public void BusyStatesNestAndAnUnbalancedReleaseThrows()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(20, 20);
			Assert.False(viewer.IsBusy);
			viewer.BusyPrepare(viewer, "outer");
			viewer.BusyPrepare(viewer, "inner");
			Assert.True(viewer.IsBusy);
			Assert.Equal(2, viewer.BusyLevel);
			Assert.Equal("inner", viewer.BusyText);
			viewer.BusyRelease(viewer);
			Assert.Equal("outer", viewer.BusyText);
			viewer.BusyRelease(viewer);
			Assert.False(viewer.IsBusy);
			Assert.Throws<EGIS_Exception>(() => viewer.BusyRelease(viewer));
		}

		[Fact]
		public void LockDefersUntilTheLastUnlock()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(20, 20);
			viewer.Lock();
			viewer.Lock();
			viewer.Unlock();
			Assert.True(viewer.IsLocked);
			viewer.Unlock();
			Assert.False(viewer.IsLocked);
			viewer.Unlock();
			Assert.False(viewer.IsLocked);
		}

		[Fact]
		public void BitmapViewerClearsWithBackColorAndDrawsTheLayer()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(100, 100);
			DRAROVEL_LayerVector layer = squareLayer(viewer);
			layer.Params.Area.Color = Color.Blue;
			viewer.BackColor = Color.Red;
			viewer.FullExtent();

			viewer.Draw();

			Bitmap bmp = viewer.Bitmap;
			Color corner = bmp.GetPixel(0, 0);
			Color middle = bmp.GetPixel(50, 50);
			Assert.Equal(Color.Red.ToArgb(), corner.ToArgb());
			Assert.NotEqual(Color.Red.ToArgb(), middle.ToArgb());
		}

		[Fact]
		public void MetafileViewerDrawsIntoAMetafileOfItsSize()
		{
			// the legend's symbol previews are drawn by a viewer like this one (Mono records no
			// drawing into a metafile, so only the size is checked)
			DRAROVEL_ViewerWMF viewer = new DRAROVEL_ViewerWMF(16, 12);
			squareLayer(viewer);
			viewer.FullExtent();
			viewer.Draw();
			Assert.NotNull(viewer.Metafile.Metafile);
			Assert.Equal(new Size(16, 12), new Size(viewer.Metafile.Width, viewer.Metafile.Height));
			// a Graphics left holding its device context ends the process in its finalizer
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		[Fact]
		public void SelectedShapesAreFilledWithTheSelectionColor()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(100, 100);
			viewer.PaintException += (s, e) => { throw e.Exception; };
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			viewer.Add(layer);
			DRAROVEL_Shape[] shapes = new DRAROVEL_Shape[2];
			for (int i = 0; i < 2; i++) {
				// squares (0,0)-(40,40) and (60,60)-(100,100)
				double o = 60 * i;
				shapes[i] = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
				shapes[i].Lock(DRAROVEL_Lock.gisLockExtent);
				shapes[i].AddPart();
				shapes[i].AddPoint(GisDefs.GisPoint(o, o));
				shapes[i].AddPoint(GisDefs.GisPoint(o, o + 40));
				shapes[i].AddPoint(GisDefs.GisPoint(o + 40, o + 40));
				shapes[i].AddPoint(GisDefs.GisPoint(o + 40, o));
				shapes[i].Unlock();
			}
			layer.Params.Area.Color = Color.Blue;
			layer.RecalcExtent();
			viewer.RecalcExtent();
			viewer.FullExtent();
			viewer.SelectionColor = Color.Lime;
			shapes[0].IsSelected = true;
			shapes[1].IsSelected = true;

			viewer.Draw();

			// the selection of the two shapes is one region, filled once
			Point first = viewer.MapToScreen(GisDefs.GisPoint(20, 20));
			Point second = viewer.MapToScreen(GisDefs.GisPoint(80, 80));
			Point between = viewer.MapToScreen(GisDefs.GisPoint(50, 50));
			Assert.Equal(Color.Lime.ToArgb(), viewer.Bitmap.GetPixel(first.X, first.Y).ToArgb());
			Assert.Equal(Color.Lime.ToArgb(), viewer.Bitmap.GetPixel(second.X, second.Y).ToArgb());
			Assert.Equal(viewer.BackColor.ToArgb(), viewer.Bitmap.GetPixel(between.X, between.Y).ToArgb());
		}

		[Fact]
		public void ProjectSavedUnderANewNameIsWrittenAndBecomesTheProject()
		{
			// the project's section and key names are hidden strings, placeholders here
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prj-" + Guid.NewGuid().ToString("N") + ".ttkproject");
			try
			{
				DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(100, 100);
				viewer.SaveProjectAs(path);
				Assert.True(System.IO.File.Exists(path));
				Assert.Equal(path, viewer.ProjectName);
			}
			finally
			{
				System.IO.File.Delete(path);
			}
		}

		[Fact]
		public void WindowViewerPaintsAndZoomsInAForm()
		{
			// the window is painted through its own paint path (DrawToBitmap calls OnPaint)
			// without pumping the message loop
			using (Form form = new Form()) {
				form.ClientSize = new Size(300, 200);
				DRAROVEL_ViewerWnd viewer = new DRAROVEL_ViewerWnd();
				viewer.Dock = DockStyle.Fill;
				form.Controls.Add(viewer);
				form.CreateControl();
				DRAROVEL_LayerVector layer = squareLayer(viewer);
				layer.Params.Area.Color = Color.Blue;
				viewer.BackColor = Color.Red;
				int afterPaint = 0;
				viewer.AfterPaint += (s, e) => afterPaint++;
				viewer.FullExtent();
				Assert.Equal(new Size(300, 200), viewer.ClientSize);

				using (Bitmap bmp = new Bitmap(300, 200)) {
					viewer.DrawToBitmap(bmp, viewer.ClientRectangle);
					Assert.Equal(1, afterPaint);
					Point inside = viewer.MapToScreen(GisDefs.GisPoint(50, 25));
					Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(inside.X, inside.Y).ToArgb());
				}

				double zoom = viewer.Zoom;
				DRAROVEL_Extent before = viewer.VisibleExtent;
				viewer.Zoom = zoom * 4;
				int painted = afterPaint;
				using (Bitmap bmp = new Bitmap(300, 200)) {
					viewer.DrawToBitmap(bmp, viewer.ClientRectangle);
					Assert.True(afterPaint > painted);
				}
				DRAROVEL_Extent after = viewer.VisibleExtent;
				Assert.Equal((before.XMax - before.XMin) / 4, after.XMax - after.XMin, 3);
			}
		}

		[Fact]
		public void AProjectTakesTwoLayersOfOneFileNameAndDropsADeletedOne()
		{
			DRAROVEL_LayerProject project = new DRAROVEL_LayerProject();
			project.Viewer = new DRAROVEL_ViewerBmp(100, 100);
			project.Add(new DRAROVEL_LayerVector { Path = System.IO.Path.Combine("a", "roads.ttkgp") });
			project.Add(new DRAROVEL_LayerVector { Path = System.IO.Path.Combine("b", "roads.ttkgp") });
			string first = (project.Items[0] as DRAROVEL_LayerAbstract).Name;

			project.Delete(first);

			Assert.Equal(1, project.Items.Count);
			Assert.Null(project.Get(first));
		}

		[Fact]
		public void ViewerHandsUseRTreeToAnAddedLayer()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(100, 100);
			viewer.UseRTree = true;
			DRAROVEL_LayerVector layer = squareLayer(viewer);

			Assert.True(layer.UseRTree);
			Assert.Equal(1, layer.FindFirst(GisDefs.GisExtent(10, 10, 20, 20)).Uid);
		}
	}
}
