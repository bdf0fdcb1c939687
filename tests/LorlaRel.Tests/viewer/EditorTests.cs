using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The shape editor of a window viewer: undo steps, dragging and adding vertices with the
	/// mouse, snapping, new parts and one-point parts. Needs a display (Xvfb) and xdotool.
	/// </summary>
	public class EditorTests
	{
		/// <summary>A layer in _viewer with a shape of _type for each of _shapes (x,y pairs, one part each).</summary>
		private static DRAROVEL_LayerVector layer(DRAROVEL_Viewer _viewer, DRAROVEL_ShapeType _type, params double[][] _shapes)
		{
			DRAROVEL_LayerVector l = new DRAROVEL_LayerVector();
			_viewer.Add(l);
			foreach (double[] xy in _shapes)
			{
				DRAROVEL_Shape shp = l.CreateShape(_type);
				shp.Lock(DRAROVEL_Lock.gisLockExtent);
				shp.AddPart();
				for (int i = 0; i < xy.Length; i += 2)
					shp.AddPoint(GisDefs.GisPoint(xy[i], xy[i + 1]));
				shp.Unlock();
			}
			l.RecalcExtent();
			_viewer.RecalcExtent();
			_viewer.FullExtent();
			return l;
		}

		private static readonly double[] square = { 0, 0, 0, 10, 10, 10, 10, 0 };

		private static void mouse(DRAROVEL_ViewerWnd _viewer, string _name, Point _pt)
		{
			typeof(Control).GetMethod(_name, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_viewer, new object[] { new MouseEventArgs(MouseButtons.Left, 1, _pt.X, _pt.Y, 0) });
		}

		private static void assertPoint(double _x, double _y, DRAROVEL_Point _pt)
		{
			Assert.Equal(_x, _pt.X, 6);
			Assert.Equal(_y, _pt.Y, 6);
		}

		[Fact]
		public void EachPointEditIsOneUndoStep()
		{
			using (Form form = new Form())
			{
				DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
				DRAROVEL_Shape shp = layer(viewer, DRAROVEL_ShapeType.gisShapeTypePolygon, square).GetShape(1);
				DRAROVEL_Editor ed = viewer.Editor;
				ed.EditShape(shp, 0);

				ed.DeletePoint(1);
				ed.Undo();
				assertPoint(0, 10, (ed.CurrentShape as DRAROVEL_Shape).GetPoint(0, 1));

				ed.MovePoint(0, GisDefs.GisPoint3D(1, 1, 0));
				ed.MovePoint(1, GisDefs.GisPoint3D(2, 9, 0));
				ed.Undo();
				assertPoint(1, 1, (ed.CurrentShape as DRAROVEL_Shape).GetPoint(0, 0));
				assertPoint(0, 10, (ed.CurrentShape as DRAROVEL_Shape).GetPoint(0, 1));
				ed.Redo();
				assertPoint(2, 9, (ed.CurrentShape as DRAROVEL_Shape).GetPoint(0, 1));
			}
		}

		[Fact]
		public void AShortDragMovesAPoint()
		{
			using (Form form = new Form())
			{
				DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
				DRAROVEL_LayerVector pts = layer(viewer, DRAROVEL_ShapeType.gisShapeTypePoint, new double[] { 1, 1 }, new double[] { 5, 5 });
				viewer.Mode = DRAROVEL_ViewerMode.gisEdit;
				viewer.Editor.EditShape(pts.GetShape(2), 0);
				Point p = viewer.MapToScreen(GisDefs.GisPoint(5, 5));

				mouse(viewer, "OnMouseDown", p);
				mouse(viewer, "OnMouseMove", new Point(p.X + 5, p.Y));
				mouse(viewer, "OnMouseUp", new Point(p.X + 10, p.Y));
				viewer.Editor.EndEdit();

				assertPoint(5 + 10 / viewer.Zoom, 5, pts.GetShape(2).GetPoint(0, 0));
			}
		}

		[Fact]
		public void ASnapLayerSetByTheCallerIsKept()
		{
			using (Form form = new Form())
			{
				DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
				DRAROVEL_LayerVector pts = layer(viewer, DRAROVEL_ShapeType.gisShapeTypePoint, new double[] { 1, 1 }, new double[] { 9, 2 });
				DRAROVEL_LayerVector line = layer(viewer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 0, 8, 3, 8 });
				DRAROVEL_Editor ed = viewer.Editor;
				ed.SnapLayer = pts;

				ed.CreateShape(line, GisDefs.GisPoint(0, 5), DRAROVEL_ShapeType.gisShapeTypeArc);
				ed.CreatePart(GisDefs.GisPoint3D(9.03, 2.02, 0));

				Assert.Same(pts, ed.SnapLayer);
				assertPoint(9, 2, (ed.CurrentShape as DRAROVEL_Shape).GetPoint(1, 0));
			}
		}

		private static void xdotool(string _args)
		{
			Process.Start(new ProcessStartInfo("xdotool", _args) { UseShellExecute = false }).WaitForExit();
		}

		/// <summary>Pumps the messages until the X keyboard gives _keys (at most 3 seconds).</summary>
		private static void waitForModifiers(Keys _keys)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while ((Control.ModifierKeys != _keys) && (sw.ElapsedMilliseconds < 3000))
				Application.DoEvents();
		}

		[Fact]
		public void CtrlClickOnAnEdgeInsertsTheVertexThere()
		{
			// Ctrl is held through the X server, so its key event reaches the thread of the form:
			// a thread of its own, so no other window's timer ticks while it pumps.
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					using (Form form = new Form())
					{
						DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
						form.Show();
						DRAROVEL_Shape shp = layer(viewer, DRAROVEL_ShapeType.gisShapeTypePolygon, square).GetShape(1);
						viewer.Mode = DRAROVEL_ViewerMode.gisEdit;
						viewer.Editor.EditShape(shp, 0);
						viewer.Editor.PointPos = 2;
						Point edge = viewer.MapToScreen(GisDefs.GisPoint(0, 5));
						Point screen = viewer.PointToScreen(edge);

						xdotool("mousemove " + screen.X + " " + screen.Y + " keydown ctrl");
						try
						{
							waitForModifiers(Keys.Control);
							mouse(viewer, "OnMouseDown", edge);
							mouse(viewer, "OnMouseUp", edge);
						}
						finally
						{
							xdotool("keyup ctrl");
							waitForModifiers(Keys.None);
						}

						// after vertex 0, the start of the edge, not after the active vertex 2
						assertPoint(0, 5, (viewer.Editor.CurrentShape as DRAROVEL_Shape).GetPoint(0, 1));
					}
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
				throw error;
		}

		[Fact]
		public void CreatePartInAViewerInAnotherSystemStoresLayerUnits()
		{
			using (Form form = new Form())
			{
				DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
				DRAROVEL_LayerVector l = new DRAROVEL_LayerVector();
				l.CS = DRAROVEL_CSFactory.ByEPSG(4326);
				viewer.Add(l);
				viewer.CS = DRAROVEL_CSFactory.ByEPSG(3857);
				DRAROVEL_Shape shp = l.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
				shp.Lock(DRAROVEL_Lock.gisLockProjection);
				shp.AddPart();
				shp.AddPoint(GisDefs.GisPoint(10, 50));
				shp.AddPoint(GisDefs.GisPoint(12, 52));
				shp.Unlock();
				l.RecalcExtent();
				viewer.RecalcExtent();
				viewer.FullExtent();
				DRAROVEL_Point map = l.Project(GisDefs.GisPoint(10.5, 51.5));
				viewer.Editor.EditShape(shp, 0);

				viewer.Editor.CreatePart(GisDefs.GisPoint3D(map.X, map.Y, 0));

				shp = viewer.Editor.CurrentShape as DRAROVEL_Shape;
				Assert.Equal(2, shp.GetNumParts());
				shp.Lock(DRAROVEL_Lock.gisLockProjection);
				assertPoint(10.5, 51.5, shp.GetPoint(1, 0));
				shp.Unlock();
			}
		}

		[Fact]
		public void EditingOnePartKeepsTheZOfTheOthers()
		{
			using (Form form = new Form())
			{
				DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
				DRAROVEL_LayerVector l = new DRAROVEL_LayerVector();
				viewer.Add(l);
				DRAROVEL_Shape shp = l.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
				shp.Lock(DRAROVEL_Lock.gisLockExtent);
				shp.AddPart();
				shp.AddPoint3D(GisDefs.GisPoint3D(0, 0, 1));
				shp.AddPoint3D(GisDefs.GisPoint3D(1, 1, 2));
				shp.AddPoint3D(GisDefs.GisPoint3D(2, 0, 3));
				shp.AddPart();
				shp.AddPoint3D(GisDefs.GisPoint3D(5, 5, 7));
				shp.AddPoint3D(GisDefs.GisPoint3D(6, 6, 8));
				shp.Unlock();
				viewer.Editor.EditShape(shp, 0);

				viewer.Editor.DeletePoint(1);
				viewer.Editor.EndEdit();

				Assert.Equal(8, l.GetShape(1).GetPoint3D(1, 1).Z);
			}
		}

		[Fact]
		public void AOnePointPartLeavesTheNextPartAsItWas()
		{
			using (Form form = new Form())
			{
				DRAROVEL_ViewerWnd viewer = ViewerModeTests.windowViewer(form);
				DRAROVEL_LayerVector l = layer(viewer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 0, 0, 1, 1 });
				DRAROVEL_Shape shp = l.GetShape(1);
				shp.AddPart();
				shp.AddPoint(GisDefs.GisPoint(5, 5));
				shp.AddPoint(GisDefs.GisPoint(6, 6));
				shp.AddPoint(GisDefs.GisPoint(7, 5));
				viewer.Editor.EditShape(shp, 0);

				viewer.Editor.DeletePoint(1);
				viewer.Editor.EndEdit();

				shp = l.GetShape(1);
				Assert.Equal(3, shp.GetPartSize(1));
				assertPoint(5, 5, shp.GetPoint(1, 0));
				assertPoint(7, 5, shp.GetPoint(1, 2));
				assertPoint(0, 0, shp.GetPoint(0, 0));
			}
		}
	}
}
