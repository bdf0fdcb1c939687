using System;
using System.Runtime.CompilerServices;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Group writers used by WriteShape: the drawing layer, the colour, the label text and the
	/// attributes of a shape, each as pairs of a group code line and a value line.
	/// </summary>
	public partial class DRAROVEL_LayerDXF
	{
		/// <summary>
		/// Writes group 8 with the drawing layer name of the entity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteLayerName(ref Streams.StreamRecord _rec)
		{
			_rec.Stream.WriteLine("8");
			_rec.Stream.WriteLine(_rec.Name);
		}

		/// <summary>
		/// Writes group 62 with the colour number. A colour number kept in the shape's colour
		/// field (_colorField) is written as it is; otherwise the palette entry nearest to _color
		/// is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteColor(ref Streams.StreamRecord _rec, System.Drawing.Color _color, string _colorField)
		{
			int idx, i, dr, dg, db, dist, best;

			idx = -1;
			if (!GisDefs.IsStringEmpty(_colorField))
			{
				if (!int.TryParse(_colorField.Trim(), out idx))
					idx = -1;
			}
			if (idx < 0)
			{
				best = int.MaxValue;
				idx = 7;
				// Entry 0 (by block) and 256 (by layer) are not real colours.
				for (i = 1; i < 256 && i < GisLayerDXF.Palette.GetLength(0); i++)
				{
					dr = GisLayerDXF.Palette[i, 0] - _color.R;
					dg = GisLayerDXF.Palette[i, 1] - _color.G;
					db = GisLayerDXF.Palette[i, 2] - _color.B;
					dist = dr * dr + dg * dg + db * db;
					if (dist < best)
					{
						best = dist;
						idx = i;
						if (dist == 0)
							break;
					}
				}
			}
			_rec.Stream.WriteLine("62");
			_rec.Stream.WriteLine(idx.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Writes a TEXT entity for the label of the shape: for a point the text of its text field
		/// at the point, for a polygon the text of its label field at the centroid together with
		/// the drawing layer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteText(ref Streams.StreamRecord _rec, bool _polygon)
		{
			DRAROVEL_Point3D pt;
			DRAROVEL_Point ctr;
			string txt;
			double rot;

			if (_polygon)
			{
				txt = GisDefs.VarToString(_rec.Shape.GetField(_rec.Shape.Params.Labels.Field));
				ctr = _rec.Shape.Centroid();
				pt = GisDefs.GisPoint3D(ctr.X, ctr.Y, 0);
			}
			else
			{
				txt = GisDefs.VarToString(_rec.Shape.GetField(Strings.ResourceStrings.ResolveString(350712)));
				pt = _rec.Shape.GetPoint3D(0, 0);
			}
			_rec.Stream.WriteLine("0");
			_rec.Stream.WriteLine("TEXT");
			if (_polygon)
				WriteLayerName(ref _rec);
			_rec.Stream.WriteLine("10");
			_rec.Stream.WriteLine(GisDefs.DotFloatToStr(pt.X));
			_rec.Stream.WriteLine("20");
			_rec.Stream.WriteLine(GisDefs.DotFloatToStr(pt.Y));
			_rec.Stream.WriteLine("30");
			_rec.Stream.WriteLine(GisDefs.DotFloatToStr(pt.Z));
			_rec.Stream.WriteLine("40");
			_rec.Stream.WriteLine(GisDefs.DotFloatToStr(_rec.Shape.Params.Labels.Font.Size));
			_rec.Stream.WriteLine("1");
			_rec.Stream.WriteLine(txt);
			// The reader stores the angle negated and in radians.
			rot = -_rec.Shape.Params.Labels.Rotate * 180 / Math.PI;
			if (rot != 0)
			{
				_rec.Stream.WriteLine("50");
				_rec.Stream.WriteLine(GisDefs.DotFloatToStr(rot));
			}
		}

		/// <summary>
		/// Writes the attributes of the shape as extended data: group 1001 with the application
		/// name the reader looks for, one group 1000 "field=value" per field, and group 1002 that
		/// ends the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteAttributes(DRAROVEL_LayerDXF _layer, ref Streams.StreamRecord _rec)
		{
			DRAROVEL_LayerVector lv;
			DRAROVEL_FieldInfo fld;
			int i;

			lv = _rec.Shape.Layer;
			if (lv == null)
				lv = _layer;
			_rec.Stream.WriteLine("1001");
			_rec.Stream.WriteLine(Strings.ResourceStrings.ResolveString(349756));
			for (i = 0; i < lv.Fields.Count; i++)
			{
				fld = lv.FieldInfo(i);
				if (fld.Temporary || fld.Deleted)
					continue;
				_rec.Stream.WriteLine("1000");
				_rec.Stream.WriteLine(fld.NewName + "=" + GisDefs.VarToString(_rec.Shape.GetField(fld.NewName)));
			}
			_rec.Stream.WriteLine("1002");
			_rec.Stream.WriteLine("}");
		}
	}
}
