using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The viewer as a program drives it: lines drawn, the window viewer's mouse modes (through the
	/// control's mouse events, without a message loop), the selection on the cached window,
	/// PrintBmp, the attribute grid and the coordinate system dialog. Needs a display (Xvfb).
	/// </summary>
	public class ViewerModeTests
	{
		/// <summary>A square (0,0)-(50,50) in blue and a green line (60,0)-(100,50)-(100,0).</summary>
		private static DRAROVEL_LayerVector mapLayer(DRAROVEL_Viewer _viewer)
		{
			_viewer.PaintException += (s, e) => { throw e.Exception; };
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			_viewer.Add(layer);
			layer.AddField("NAME", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			DRAROVEL_Shape shp = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			shp.AddPoint(GisDefs.GisPoint(0, 0));
			shp.AddPoint(GisDefs.GisPoint(0, 50));
			shp.AddPoint(GisDefs.GisPoint(50, 50));
			shp.AddPoint(GisDefs.GisPoint(50, 0));
			shp.Unlock();
			shp.SetField("NAME", "square");
			shp = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			shp.AddPoint(GisDefs.GisPoint(60, 0));
			shp.AddPoint(GisDefs.GisPoint(100, 50));
			shp.AddPoint(GisDefs.GisPoint(100, 0));
			shp.Unlock();
			layer.Params.Area.Color = Color.Blue;
			layer.Params.Line.Color = Color.Green;
			layer.Params.Line.Width = 60;
			layer.RecalcExtent();
			_viewer.RecalcExtent();
			_viewer.FullExtent();
			return layer;
		}

		internal static DRAROVEL_ViewerWnd windowViewer(Form _form)
		{
			_form.ClientSize = new Size(400, 300);
			DRAROVEL_ViewerWnd viewer = new DRAROVEL_ViewerWnd();
			viewer.Dock = DockStyle.Fill;
			_form.Controls.Add(viewer);
			_form.CreateControl();
			return viewer;
		}

		/// <summary>The window as it paints itself (DrawToBitmap calls OnPaint).</summary>
		private static Bitmap paint(DRAROVEL_ViewerWnd _viewer)
		{
			Bitmap bmp = new Bitmap(_viewer.ClientSize.Width, _viewer.ClientSize.Height);
			_viewer.DrawToBitmap(bmp, _viewer.ClientRectangle);
			return bmp;
		}

		/// <summary>Presses the left button at the first point, moves through the others and releases it at the last.</summary>
		private static void drag(DRAROVEL_ViewerWnd _viewer, params Point[] _pts)
		{
			Action<string, Point> send = (name, pt) => typeof(Control)
				.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_viewer, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0) });
			send("OnMouseDown", _pts[0]);
			for (int i = 1; i < _pts.Length; i++)
				send("OnMouseMove", _pts[i]);
			send("OnMouseUp", _pts[_pts.Length - 1]);
		}

		[Fact]
		public void LinesAreDrawnInTheirColour()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(400, 300);
			mapLayer(viewer);

			viewer.Draw();

			Point onLine = viewer.MapToScreen(GisDefs.GisPoint(100, 25));
			Assert.Equal(Color.Green.ToArgb(), viewer.Bitmap.GetPixel(onLine.X, onLine.Y).ToArgb());
		}

		[Fact]
		public void DragModeMovesTheMapWithTheMouse()
		{
			using (Form form = new Form()) {
				DRAROVEL_ViewerWnd viewer = windowViewer(form);
				mapLayer(viewer);
				viewer.Zoom = viewer.Zoom * 4;
				viewer.Mode = DRAROVEL_ViewerMode.gisDrag;
				Point before = viewer.MapToScreen(GisDefs.GisPoint(50, 25));

				drag(viewer, new Point(200, 150), new Point(180, 150), new Point(160, 150));

				Point after = viewer.MapToScreen(GisDefs.GisPoint(50, 25));
				Assert.InRange(after.X, before.X - 41, before.X - 39);
				Assert.InRange(after.Y, before.Y - 1, before.Y + 1);
			}
		}

		[Fact]
		public void ZoomModeZoomsInOnAClickAndToADraggedRectangle()
		{
			using (Form form = new Form()) {
				DRAROVEL_ViewerWnd viewer = windowViewer(form);
				mapLayer(viewer);
				viewer.Mode = DRAROVEL_ViewerMode.gisZoom;
				double zoom = viewer.Zoom;

				drag(viewer, viewer.MapToScreen(GisDefs.GisPoint(40, 25)));

				Assert.Equal(zoom * 2, viewer.Zoom, 9);
				DRAROVEL_Extent ext = viewer.VisibleExtent;
				Assert.Equal(40, (ext.XMin + ext.XMax) / 2, 0);

				viewer.FullExtent();
				drag(viewer, viewer.MapToScreen(GisDefs.GisPoint(0, 50)), viewer.MapToScreen(GisDefs.GisPoint(50, 0)));

				// the square fills the height of the window
				ext = viewer.VisibleExtent;
				Assert.InRange(viewer.Zoom, viewer.ClientHeight / 51.0, viewer.ClientHeight / 49.0);
				Assert.True((ext.XMin < 1) && (ext.XMax > 49));
				Assert.InRange(ext.YMin, -1, 1);
				Assert.InRange(ext.YMax, 49, 51);
			}
		}

		[Fact]
		public void SelectModeClickSelectsAndTheCachedWindowShowsIt()
		{
			using (Form form = new Form()) {
				DRAROVEL_ViewerWnd viewer = windowViewer(form);
				DRAROVEL_LayerVector layer = mapLayer(viewer);
				viewer.SelectionColor = Color.Lime;
				Assert.True(viewer.CachedPaint);
				Assert.Equal(DRAROVEL_ViewerMode.gisSelect, viewer.Mode);
				Point inside = viewer.MapToScreen(GisDefs.GisPoint(25, 25));
				paint(viewer).Dispose();

				drag(viewer, inside);

				Assert.True(layer.GetShape(1).IsSelected);
				using (Bitmap bmp = paint(viewer))
					Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(inside.X, inside.Y).ToArgb());
			}
		}

		[Fact]
		public void EditModeDragMovesTheVertexUnderTheMouse()
		{
			using (Form form = new Form()) {
				DRAROVEL_ViewerWnd viewer = windowViewer(form);
				DRAROVEL_LayerVector layer = mapLayer(viewer);
				viewer.Mode = DRAROVEL_ViewerMode.gisEdit;
				viewer.Editor.EditShape(layer.GetShape(2), 0);
				Point vertex = viewer.MapToScreen(GisDefs.GisPoint(100, 50));
				Point target = viewer.MapToScreen(GisDefs.GisPoint(80, 30));

				drag(viewer, vertex, new Point(vertex.X - 10, vertex.Y + 10), target);
				viewer.Editor.EndEdit();

				DRAROVEL_Point moved = layer.GetShape(2).GetPoint(0, 1);
				Assert.InRange(moved.X, 79, 81);
				Assert.InRange(moved.Y, 29, 31);
			}
		}

		[Fact]
		public void PrintBmpGivesABitmapOfTheMapInBothViewers()
		{
			DRAROVEL_ViewerBmp bmpViewer = new DRAROVEL_ViewerBmp(200, 100);
			mapLayer(bmpViewer);
			Bitmap printed = null;
			bmpViewer.PrintBmp(ref printed);
			Point inside = bmpViewer.MapToScreen(GisDefs.GisPoint(25, 25));
			Assert.Equal(new Size(200, 100), printed.Size);
			Assert.Equal(Color.Blue.ToArgb(), printed.GetPixel(inside.X, inside.Y).ToArgb());

			using (Form form = new Form()) {
				DRAROVEL_ViewerWnd viewer = windowViewer(form);
				mapLayer(viewer);
				paint(viewer).Dispose();
				printed = null;

				viewer.PrintBmp(ref printed);

				inside = viewer.MapToScreen(GisDefs.GisPoint(25, 25));
				Assert.Equal(viewer.ClientSize, printed.Size);
				Assert.Equal(Color.Blue.ToArgb(), printed.GetPixel(inside.X, inside.Y).ToArgb());
			}
		}

		[Fact]
		public void AttributeGridShowsTheFieldNamesAndValues()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = mapLayer(viewer);
			using (Form form = new Form()) {
				form.ClientSize = new Size(300, 120);
				DRAROVEL_ControlAttributes attributes = new DRAROVEL_ControlAttributes();
				attributes.Dock = DockStyle.Fill;
				form.Controls.Add(attributes);
				form.Show();

				attributes.ShowShape(layer.GetShape(1), false);

				DataGrid grid = attributes.Controls[0] as DataGrid;
				Rectangle nameCell = grid.GetCellBounds(0, 0);
				Rectangle valueCell = grid.GetCellBounds(0, 1);
				using (Bitmap bmp = new Bitmap(grid.Width, grid.Height)) {
					grid.DrawToBitmap(bmp, grid.ClientRectangle);
					Assert.True(hasText(bmp, nameCell));
					Assert.True(hasText(bmp, valueCell));
				}
			}
		}

		/// <summary>Some dark pixel (the text) in _cell.</summary>
		private static bool hasText(Bitmap _bmp, Rectangle _cell)
		{
			for (int y = _cell.Top + 1; y < _cell.Bottom - 1; y++)
				for (int x = _cell.Left + 1; x < _cell.Right - 1; x++)
					if (_bmp.GetPixel(x, y).GetBrightness() < 0.3)
						return true;
			return false;
		}

		[Fact]
		public void CoordinateSystemDialogOpensOnAViewerWithoutASystem()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			mapLayer(viewer);
			Assert.IsType<DRAROVEL_CSUnknownCoordinateSystem>(viewer.CS);

			// shown first, so Execute prepares the dialog and then refuses ShowDialog on a visible
			// form instead of running a modal message loop
			using (DRAROVEL_ControlCSSystemSetup dialog = new DRAROVEL_ControlCSSystemSetup()) {
				dialog.Show();
				Assert.Throws<InvalidOperationException>(() => dialog.Execute(viewer.CS));
			}
		}
	}
}
