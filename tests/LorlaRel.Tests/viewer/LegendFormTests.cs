using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The legend properties dialog (DRAROVEL_ControlLegendForm) on a vector layer: edits made in
	/// its pages reach the layer on OK and not on Cancel. Needs a display (Xvfb).
	/// </summary>
	public class LegendFormTests
	{
		private static DRAROVEL_LayerVector squareLayer(DRAROVEL_Viewer _viewer)
		{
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
			_viewer.FullExtent();
			return layer;
		}

		/// <summary>A control of the form, by its field name.</summary>
		private static T control<T>(DRAROVEL_ControlLegendForm _form, string _name) where T : class
		{
			FieldInfo fi = typeof(DRAROVEL_ControlLegendForm).GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic);
			return fi.GetValue(_form) as T;
		}

		/// <summary>
		/// Opens the dialog on _layer without a modal message loop: the form is shown first, so
		/// Execute prepares every page for the layer and then refuses to run ShowDialog on a form
		/// that is already visible. (OK, Cancel and closing wait for the dialog to be idle by
		/// pumping messages, so none of them is used here; disposing the form does not close it.)
		/// </summary>
		private static DRAROVEL_ControlLegendForm openDialog(DRAROVEL_LayerVector _layer)
		{
			DRAROVEL_ControlLegendForm form = new DRAROVEL_ControlLegendForm();
			form.Show();
			Assert.Throws<InvalidOperationException>(() => form.Execute(_layer, null, null));
			return form;
		}

		[Fact]
		public void ExecuteLoadsTheLayerAndEditsStayInTheDialog()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = squareLayer(viewer);
			layer.Caption = "before";

			using (DRAROVEL_ControlLegendForm form = openDialog(layer)) {
				Assert.Same(layer, form.ActiveLayer);
				Assert.Equal("before", control<TextBox>(form, "textName").Text);
				// a layer of no default shape type opens on the layers page; a vector layer has the
				// ranges page too
				TabControl tabs = control<TabControl>(form, "mainTabs");
				Assert.Same(control<TabPage>(form, "layersPage"), tabs.SelectedTab);
				Assert.Contains(control<TabPage>(form, "rangesPage"), tabs.TabPages.Cast<TabPage>());

				control<TextBox>(form, "textName").Text = "Roads";
				tabs.SelectedTab = control<TabPage>(form, "chartsPage");
				control<DRAROVEL_SpinEdit>(form, "spinHeight").Value = 1.0 / 5000;
				control<DRAROVEL_SpinEdit>(form, "spinAngle").Value = 1.0 / 100;
				Assert.Equal(1.0 / 100, form.ParamsList[0].MaxScale, 12);
				// the reset button next to the upper scale takes the limit away again
				control<Button>(form, "chartMoveDownButton").PerformClick();

				Assert.Equal("Roads", form.SavedTitle);
				Assert.Equal(1.0 / 5000, form.ParamsList[0].MinScale, 12);
				Assert.True(form.ParamsList[0].MaxScale > 1E+300);
				// the layer is written only by OK
				Assert.Equal("before", layer.Caption);
				Assert.Equal(0, layer.ParamsList[0].MinScale, 12);
			}
		}

		[Fact]
		public void TheButtonsOfTheListsShowTheirIcons()
		{
			using (DRAROVEL_ControlLegendForm form = new DRAROVEL_ControlLegendForm()) {
				Button add = control<Button>(form, "uniqueSortButton");
				Assert.NotNull(add.ImageList);
				Assert.Equal(3, add.ImageList.Images.Count);
				Assert.Equal(new Size(16, 16), add.ImageList.ImageSize);
				Bitmap icon = (Bitmap)add.ImageList.Images[add.ImageIndex];
				// drawn in the middle, transparent at the corner
				Assert.Equal(0, icon.GetPixel(0, 0).A);
				Assert.Equal(255, icon.GetPixel(7, 7).A);
			}
		}
	}

	/// <summary>A scale spin shows no text for "no limit" and still reads back the limit set.</summary>
	public class SpinEditScaleLimitTests
	{
		[Fact]
		public void AnEmptyScaleReadsBackTheLimitItWasSetFrom()
		{
			DRAROVEL_SpinEdit spin = new DRAROVEL_SpinEdit();
			spin.Mode = DRAROVEL_SpinEditMode.spinSCALE;
			spin.Value = 1.7E+308;
			Assert.Equal("", spin.Text);
			Assert.Equal(1.7E+308, spin.Value);
			spin.Value = 0;
			Assert.Equal("", spin.Text);
			Assert.Equal(0, spin.Value);
			spin.Value = 1.0 / 5000;
			spin.Text = "";
			Assert.Equal(0, spin.Value);
		}
	}

	/// <summary>Controls subscribed to a viewer are told after each paint, once each.</summary>
	public class ViewerSubscribeTests
	{
		private class Subscriber : IGIS_Subscribe
		{
			public int AfterPaint;
			public void SubscribedAfterPaint(Graphics _graphics) { AfterPaint++; }
			public void SubscribedAfterPaint() { }
			public void SubscribedDestroy() { }
			public void SubscribedOverlappedHide() { }
			public void SubscribedOverlappedUnhide() { }
		}

		[Fact]
		public void SubscribersAreCalledAfterPaintUntilTheyUnsubscribe()
		{
			// painted through the window's own paint path (DrawToBitmap calls OnPaint), without
			// pumping the message loop
			using (Form form = new Form()) {
				form.ClientSize = new Size(300, 200);
				DRAROVEL_ViewerWnd viewer = new DRAROVEL_ViewerWnd();
				viewer.Dock = DockStyle.Fill;
				form.Controls.Add(viewer);
				form.CreateControl();
				// a paint failure fails the test; left to the viewer, it is reported while messages are pumped
				viewer.PaintException += (s, e) => { throw e.Exception; };
				DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
				viewer.Add(layer);
				DRAROVEL_Shape shp = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
				shp.Lock(DRAROVEL_Lock.gisLockExtent);
				shp.AddPart();
				shp.AddPoint(GisDefs.GisPoint(10, 10));
				shp.Unlock();
				Subscriber sub = new Subscriber();
				viewer.Subscribe(sub);
				viewer.Subscribe(sub);
				int paints = 0;
				viewer.AfterPaint += (s, e) => paints++;
				viewer.FullExtent();
				using (Bitmap bmp = new Bitmap(300, 200)) {
					viewer.DrawToBitmap(bmp, viewer.ClientRectangle);
					viewer.DrawToBitmap(bmp, viewer.ClientRectangle);

					Assert.Equal(2, paints);
					Assert.Equal(paints, sub.AfterPaint);

					viewer.UnSubscribe(sub);
					viewer.DrawToBitmap(bmp, viewer.ClientRectangle);
					Assert.Equal(3, paints);
					Assert.Equal(2, sub.AfterPaint);
				}
			}
		}
	}
}
