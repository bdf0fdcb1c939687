using System;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Finding shapes by a map point (LocateEx, the viewer's Locate) in reprojected and rotated
	/// viewers, and a layer's Transformation there.
	/// </summary>
	public class LocateTests
	{
		/// <summary>A shape of _type with _parts in layer units.</summary>
		private static DRAROVEL_Shape addShape(DRAROVEL_LayerVector _layer, DRAROVEL_ShapeType _type, params double[][] _parts)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(_type);
			shp.Lock(DRAROVEL_Lock.gisLockProjection);
			foreach (double[] part in _parts)
			{
				shp.AddPart();
				for (int i = 0; i < part.Length; i += 2)
					shp.AddPoint(GisDefs.GisPoint(part[i], part[i + 1]));
			}
			shp.Unlock();
			return shp;
		}

		/// <summary>A layer in EPSG:4326 in a viewer in EPSG:3857.</summary>
		private static DRAROVEL_LayerVector mercatorLayer(DRAROVEL_Viewer _viewer)
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.CS = DRAROVEL_CSFactory.ByEPSG(4326);
			_viewer.Add(layer);
			_viewer.CS = DRAROVEL_CSFactory.ByEPSG(3857);
			return layer;
		}

		private static DRAROVEL_Shape locate(DRAROVEL_LayerVector _layer, double _x, double _y, double _prec, ref double _dist)
		{
			int part = 0;
			DRAROVEL_Point proj = default(DRAROVEL_Point);
			return _layer.LocateEx(GisDefs.GisPoint(_x, _y), _prec, -1, ref _dist, ref part, ref proj, true);
		}

		[Fact]
		public void LocateExMeasuresInMapUnitsInAReprojectedViewer()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = mercatorLayer(viewer);
			DRAROVEL_Shape line = addShape(layer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 0, 0, 1, 0 });
			DRAROVEL_Shape point = addShape(layer, DRAROVEL_ShapeType.gisShapeTypePoint, new double[] { 0.5, 0.5 });
			DRAROVEL_Point p = layer.Project(GisDefs.GisPoint(0.5, 0.5));
			double dist = 0;

			Assert.Equal(line.Uid, locate(layer, 50000, 100, 500, ref dist).Uid);
			Assert.Equal(100, dist, 3);
			Assert.Null(locate(layer, 50000, 3000, 500, ref dist));
			Assert.Equal(point.Uid, locate(layer, p.X, p.Y + 140, 500, ref dist).Uid);
			Assert.Equal(140, dist, 3);
		}

		[Fact]
		public void LocateFindsAShapeInARotatedViewer()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			viewer.Add(layer);
			addShape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 0, 0, 0, 50, 100, 50, 100, 0 });
			layer.RecalcExtent();
			viewer.RecalcExtent();
			viewer.FullExtent();
			viewer.RotationAngle = Math.PI / 2;

			Assert.NotNull(viewer.Locate(viewer.RotatedPoint(GisDefs.GisPoint(90, 40)), 1));
		}

		[Fact]
		public void ATransformationIsAppliedOnceInAReprojectedViewer()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = mercatorLayer(viewer);
			layer.Transformation += (bool _forward, ref DRAROVEL_Point3D _ptg) => { _ptg.X += _forward ? 1 : -1; };
			DRAROVEL_Shape point = addShape(layer, DRAROVEL_ShapeType.gisShapeTypePoint, new double[] { 0, 0 });

			Assert.Equal(layer.Project(GisDefs.GisPoint(0, 0)).X, point.GetPoint(0, 0).X, 3);
			Assert.Equal(111319.491, point.GetPoint(0, 0).X, 3);
			Assert.Equal(0, layer.Unproject(point.GetPoint(0, 0)).X, 9);
		}

		[Fact]
		public void APointInAHoleIsOutsideThePolygon()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			viewer.Add(layer);
			DRAROVEL_Shape polygon = addShape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon,
				new double[] { 30, 0, 30, 10, 40, 10, 40, 0 }, new double[] { 33, 3, 37, 3, 37, 7, 33, 7 });
			double dist = 0;

			Assert.Null(locate(layer, 35, 5, 1, ref dist));
			Assert.Equal(2, polygon.Distance(GisDefs.GisPoint(35, 5), 0), 9);
			Assert.Equal(polygon.Uid, locate(layer, 31, 5, 1, ref dist).Uid);
		}

		[Fact]
		public void LocateExSkipsAHiddenLayer()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(200, 100);
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			viewer.Add(layer);
			addShape(layer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 0, 0, 10, 0 });
			layer.Params.Visible = false;
			double dist = 0;
			int part = 0;
			DRAROVEL_Point proj = default(DRAROVEL_Point);

			Assert.Null(locate(layer, 5, 0, 1, ref dist));
			Assert.NotNull(layer.LocateEx(GisDefs.GisPoint(5, 0), 1, -1, ref dist, ref part, ref proj, false));
		}
	}
}
