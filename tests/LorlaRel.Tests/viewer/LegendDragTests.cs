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
	/// The legend beside a window viewer, driven through its mouse events (without a message
	/// loop). Needs a display (Xvfb).
	/// </summary>
	public class LegendDragTests
	{
		private static DRAROVEL_LayerVector square(DRAROVEL_Viewer _viewer, string _name, double _x, Color _color)
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.Name = _name;
			_viewer.Add(layer);
			DRAROVEL_Shape shp = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			shp.AddPoint(GisDefs.GisPoint(_x, 0));
			shp.AddPoint(GisDefs.GisPoint(_x, 50));
			shp.AddPoint(GisDefs.GisPoint(_x + 50, 50));
			shp.AddPoint(GisDefs.GisPoint(_x + 50, 0));
			shp.Unlock();
			layer.Params.Area.Color = _color;
			layer.RecalcExtent();
			return layer;
		}

		[Fact]
		public void DraggingTheTopRowBelowTheOtherPutsItsLayerUnder()
		{
			using (Form form = new Form()) {
				form.ClientSize = new Size(600, 300);
				DRAROVEL_ViewerWnd viewer = new DRAROVEL_ViewerWnd();
				viewer.Dock = DockStyle.Fill;
				DRAROVEL_ControlLegend legend = new DRAROVEL_ControlLegend();
				legend.Dock = DockStyle.Left;
				legend.Width = 200;
				form.Controls.Add(viewer);
				form.Controls.Add(legend);
				form.CreateControl();
				DRAROVEL_LayerVector a = square(viewer, "A-blue", 0, Color.Blue);
				DRAROVEL_LayerVector b = square(viewer, "B-red", 25, Color.Red);
				viewer.RecalcExtent();
				viewer.FullExtent();
				legend.GIS_Viewer = viewer;
				int rowHeight = (legend.RootItems[0] as LayerLegend.LegendItem).ExpandedHeight;
				Action<string, int> send = (name, y) => typeof(Control)
					.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(legend, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 50, y, 0) });

				// B-red, on top, is the first row; press on it, move past A-blue's row and release
				send("OnMouseDown", 5);
				send("OnMouseMove", 10);
				send("OnMouseMove", rowHeight + 5);
				send("OnMouseUp", rowHeight + 5);

				Assert.Same(b, viewer.Items[0]);
				Assert.Same(a, viewer.Items[1]);
				Assert.Same(a, (legend.RootItems[0] as LayerLegend.LegendItem).Layer);
				Point overlap = viewer.MapToScreen(GisDefs.GisPoint(37, 25));
				using (Bitmap bmp = new Bitmap(viewer.ClientSize.Width, viewer.ClientSize.Height)) {
					viewer.DrawToBitmap(bmp, viewer.ClientRectangle);
					Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(overlap.X, overlap.Y).ToArgb());
				}
			}
		}
	}
}
