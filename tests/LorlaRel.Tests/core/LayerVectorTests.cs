using System.Collections.Generic;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class LayerVectorTests
	{
		private static DRAROVEL_Shape point(DRAROVEL_LayerVector _layer, double _x, double _y)
		{
			DRAROVEL_Shape shape = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			shape.AddPart();
			shape.AddPoint(GisDefs.GisPoint(_x, _y));
			shape.Unlock();
			return shape;
		}

		[Fact]
		public void FieldsAreFoundByNameIgnoringCaseAndMustBeUnique()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			layer.AddField("Population", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);

			Assert.Equal(1, layer.FindField("POPULATION"));
			Assert.Equal(-1, layer.FindField("Area"));
			Assert.Throws<EGIS_Exception>(() => layer.AddField("name", DRAROVEL_FieldType.gisFieldTypeString, 5, 0));
			Assert.Equal("Name1", layer.GetUniqueFieldName("Name"));
		}

		[Fact]
		public void ExportNamesAreCutAndMadeUnique()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Population1990", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
			layer.AddField("Population2000", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);

			layer.PrepareExportFieldNames(10);

			Assert.Equal("Population", layer.FieldInfo(0).ExportName);
			Assert.Equal("Populati01", layer.FieldInfo(1).ExportName);
		}

		[Fact]
		public void ShapesGetNewUidsAndLoopFiltersByExtent()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape a = point(layer, 1, 1);
			DRAROVEL_Shape b = point(layer, 5, 5);
			DRAROVEL_Shape c = point(layer, 9, 9);

			Assert.Equal(new[] { 1, 2, 3 }, new[] { a.Uid, b.Uid, c.Uid });
			Assert.Equal(3, layer.GetLastUid());
			Assert.Same(b, layer.GetShape(2));

			List<int> found = new List<int>();
			DRAROVEL_LayerVectorEnumerator en = layer.Loop(GisDefs.GisExtent(0, 0, 6, 6)).GetEnumerator();
			try
			{
				while (en.MoveNext())
					found.Add(en.GetCurrent().Uid);
			}
			finally
			{
				en.Dispose();
			}
			Assert.Equal(new[] { 1, 2 }, found);

			layer.RecalcExtent();
			Assert.True(GisDefs.GisIsSameExtent(GisDefs.GisExtent(1, 1, 9, 9), layer.Extent));
		}

		[Fact]
		public void DateEditedInTheDataTableReachesTheShape()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Day", DRAROVEL_FieldType.gisFieldTypeDate, 10, 0);
			DRAROVEL_Shape a = point(layer, 1, 1);
			DRAROVEL_DataTable table = new DRAROVEL_DataTable();
			table.ShowInternalFields = false;
			table.Open(layer, GisDefs.GisWholeWorld());

			table.Rows[0]["Day"] = new System.DateTime(2020, 5, 17);

			Assert.Equal(new System.DateTime(2020, 5, 17), System.Convert.ToDateTime(layer.GetShape(a.Uid).GetField("Day")));
		}

		[Fact]
		public void FindFirstSkipsDeletedShapes()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape a = point(layer, 1, 1);
			point(layer, 2, 2);
			a.Delete();

			DRAROVEL_Shape first = layer.FindFirst(GisDefs.GisWholeWorld());
			Assert.Equal(2, first.Uid);
			Assert.Null(layer.FindNext());
		}

		[Fact]
		public void PathlessLayersWithRTreesEachFindTheirOwnShapes()
		{
			DRAROVEL_LayerVector a = new DRAROVEL_LayerVector(), b = new DRAROVEL_LayerVector();
			a.UseRTree = true;
			b.UseRTree = true;
			point(a, 1, 1);
			point(a, 2, 2);
			point(b, 5, 5);

			Assert.Equal(2, a.FindFirst(GisDefs.GisExtent(1.5, 1.5, 3, 3)).Uid);
			Assert.Null(a.FindFirst(GisDefs.GisExtent(4, 4, 6, 6)));
			Assert.Equal(1, b.FindFirst(GisDefs.GisExtent(4, 4, 6, 6)).Uid);
			Assert.Null(b.FindFirst(GisDefs.GisExtent(0, 0, 3, 3)));
		}
	}
}
