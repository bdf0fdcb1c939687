/*
 * Represents a vector-layer point feature whose single vertex lives in the FPoints byte buffer as
 * X at offset 0 and Y at 8, followed by Z and then M when the dimension type includes them.
 * Writers (AddPart, AddPoint, AddPoint3D) convert incoming coordinates into storage space through
 * the layer's unprojection. Readers (GetPoint*, getScreenPoint) convert them back through its
 * projection, but only while ExtentLock is below gisLockProjection. AddPart must run before the
 * first AddPoint, because only AddPart allocates the buffer; getIntersectInternal shows that
 * order. The nested factory lets shape creation code build this class through the shared
 * ShapeClassRef mechanism.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Drawing;
    using LorlaRel.NDK.Units;

	/// <summary>
	///   Create point shape.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVector")]
	public class DRAROVEL_ShapePoint : DRAROVEL_Shape
	{
		/// <summary>
		/// The extent of one vertex is degenerate: min equals max on both axes, read straight from
		/// storage with no projection applied.
		/// </summary>
		protected internal override DRAROVEL_Extent getExtent()
		{
			DRAROVEL_Extent result = default(DRAROVEL_Extent);
			result.XMin = FPoints.ReadDouble(0);
			result.YMin = FPoints.ReadDouble(8);
			result.XMax = result.XMin;
			result.YMax = result.YMin;
			return result;
		}

		/// <summary>
		/// Reads the marker's smart-size field from this feature's attributes and parses it as an
		/// integer. An empty field name, or a value that StrToInt rejects (for example "12.5" or
		/// ""), yields 0 instead of an exception.
		/// </summary>
		protected internal override int getSmartSize()
		{
			int result;
			DRAROVEL_ParamsMarker pm;

			pm = Params.Marker;
			if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(pm.SmartSizeField))
			{
				result = 0;
				return result;
			}
			try
			{
				result = Borland.Vcl.Units.SysUtils.StrToInt(LorlaRel.NDK.Units.GisDefs.VarToString(GetField(pm.SmartSizeField)));
			}
			catch (Exception)
			{
				result = 0;
			}

			return result;
		}

		/// <summary>
		/// A point has one part starting at its first vertex, so the offset is always 0.
		/// </summary>
		protected internal override int getPartOffset(int _part)
		{
			return 0;
		}

		protected internal override void setPoint(int _part, int _pos, DRAROVEL_Point _ptg)
		{
		}

		protected internal override void setPoint3D(int _part, int _pos, DRAROVEL_Point3D _ptg)
		{
		}

		protected internal override void setExtentByPoint(DRAROVEL_Point _ptg)
		{
		}

		/// <summary>
		/// Returns a copy of the point when it lies fully inside _extent, otherwise null. The copy
		/// keeps this Uid and Layer. It is locked before AddPoint, which grows the layer extent and
		/// updates the index only at gisLockNone, so building it leaves the layer untouched.
		/// GetPoint hands AddPoint projected coordinates, and AddPoint unprojects them again, so
		/// the stored values round-trip.
		/// </summary>
		protected internal override DRAROVEL_Shape getIntersectInternal(DRAROVEL_Extent _extent, bool _lockInternal2)
		{
			DRAROVEL_Shape result;

			if (IsInsideExtent(_extent, DRAROVEL_InsideType.gisInsideTypeFull))
			{
				result = new DRAROVEL_ShapePoint(null, null, false, Uid, Layer);
				if (_lockInternal2)
				{
					result.Lock(DRAROVEL_Lock.gisLockInternal2);
				}
				else
				{
					result.Lock(DRAROVEL_Lock.gisLockInternal);
				}
				result.AddPart();
				result.AddPoint(GetPoint(0, 0));
				result.Unlock();
			}
			else
			{
				result = null;
			}
			return result;
		}

		protected internal override DRAROVEL_Shape getIntersectInternal3D(DRAROVEL_Extent _extent, bool _lockInternal2)
		{
			DRAROVEL_Shape result;
			if (IsInsideExtent(_extent, DRAROVEL_InsideType.gisInsideTypeFull))
			{
				// Unlike the 2D variant, this passes Dimension, so the new buffer has room for Z
				// and M before AddPoint3D writes them.
				result = new DRAROVEL_ShapePoint(null, null, false, Uid, Layer, Dimension);
				if (_lockInternal2)
				{
					result.Lock(DRAROVEL_Lock.gisLockInternal2);
				}
				else
				{
					result.Lock(DRAROVEL_Lock.gisLockInternal);
				}
				result.AddPart();
				result.AddPoint3D(GetPoint3D(0, 0));
				result.Unlock();
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// For a single vertex the minimum and maximum Z are the same value. It is read at offset
		/// sizeof(DRAROVEL_Point), which has to coincide with the offset where AddPoint3D writes Z.
		/// Shapes without Z, and empty shapes, report 0.
		/// </summary>
		protected internal override unsafe double getPointsZMin()
		{
			double result;
			DRAROVEL_DimensionType d;

			if (IsEmpty)
			{
				result = 0;
				return result;
			}
			d = FDimension;
			if (d == DRAROVEL_DimensionType.gisDimensionTypeZ || d == DRAROVEL_DimensionType.gisDimensionTypeZM)
			{
				result = FPoints.ReadDouble(sizeof(DRAROVEL_Point));
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected internal override unsafe double getPointsZMax()
		{
			double result;
			DRAROVEL_DimensionType d;

			if (IsEmpty)
			{
				result = 0;
				return result;
			}
			d = FDimension;
			if (d == DRAROVEL_DimensionType.gisDimensionTypeZ || d == DRAROVEL_DimensionType.gisDimensionTypeZM)
			{
				result = FPoints.ReadDouble(sizeof(DRAROVEL_Point));
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// M follows Z when both are stored. With gisDimensionTypeM it sits directly after X/Y;
		/// with ZM it is 8 bytes further on, past Z. Other dimensions and empty shapes give 0.
		/// </summary>
		protected internal override unsafe double getPointsMMin()
		{
			double result;
			DRAROVEL_DimensionType d;
			int i;

			if (IsEmpty)
			{
				result = 0;
				return result;
			}
			d = FDimension;
			if ((d == DRAROVEL_DimensionType.gisDimensionTypeM) || (d == DRAROVEL_DimensionType.gisDimensionTypeZM))
			{
				i = sizeof(DRAROVEL_Point);
				if (d == DRAROVEL_DimensionType.gisDimensionTypeZM)
				{
					i = i + 8;
				}
				result = FPoints.ReadDouble(i);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		protected internal override unsafe double getPointsMMax()
		{
			double result;
			DRAROVEL_DimensionType d;
			int i;

			if (IsEmpty)
			{
				result = 0;
				return result;
			}
			d = FDimension;
			if ((d == DRAROVEL_DimensionType.gisDimensionTypeM) || (d == DRAROVEL_DimensionType.gisDimensionTypeZM))
			{
				i = sizeof(DRAROVEL_Point);
				if (d == DRAROVEL_DimensionType.gisDimensionTypeZM)
				{
					i = i + 8;
				}
				result = FPoints.ReadDouble(i);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Every constructor chains to the six-argument form, which fixes FShapeType to point; the
		/// shorter overloads supply no source, no buffer, uid -1 and no layer as needed.
		/// </summary>
		public DRAROVEL_ShapePoint() : this(null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionTypeUnknown)
		{
		}

		public DRAROVEL_ShapePoint(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer) : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown)
		{
		}

		public DRAROVEL_ShapePoint(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim) : base(_source, _ptr, _mapped, _uid, _layer, _dim)
		{
			FShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
		}

		public DRAROVEL_ShapePoint(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim)
		{
		}

		/// <summary>
		/// The copy is built from this shape with uid 0 and no layer. Having no layer means its
		/// later reads and writes skip projection and never touch a layer extent. unmapGeometry is
		/// called before the copy is returned, the same step every writer performs before modifying
		/// storage.
		/// </summary>
		public override DRAROVEL_Shape CreateCopy()
		{
			DRAROVEL_Shape result;

			result = new DRAROVEL_ShapePoint(this, null, false, 0, null, FDimension);
			result.unmapGeometry();
			return result;
		}

		/// <summary>
		/// Ends an edit session. At gisLockInternal2 only the pending flag is cleared and the lock
		/// level is left as it is. Otherwise the finally block always resets the lock to
		/// gisLockNone and clears pending changes, even on the early returns. The layer extent is
		/// widened only below gisLockInternal, while the index is refreshed at any lock level that
		/// reaches this point.
		/// </summary>
		public override void Unlock()
		{
			switch (ExtentLock)
			{
				case DRAROVEL_Lock.gisLockNone:
						/* do nothing */
						return;

				case DRAROVEL_Lock.gisLockInternal2:
						HasPendingChanges = false;
						return;
				default:
						break;
			}

			try
			{
				if (HasPendingChanges == false)
				{
					return;
				}
				if (IsMapped)
				{
					return;
				}
				if (IsEmpty)
				{
					return;
				}
				if (Layer != null)
				{
					if (ExtentLock < DRAROVEL_Lock.gisLockInternal)
					{
						Layer.Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Layer.Extent, Extent);
					}
					UpdateIndex();
				}
			}
			finally
			{
				ExtentLock = DRAROVEL_Lock.gisLockNone;
				HasPendingChanges = false;
			}
		}

		/// <summary>
		/// Overwrites the one stored vertex rather than appending, so repeated calls keep only the
		/// last point. The buffer must already exist, since this method writes without allocating
		/// it. For a 3D shape the call is forwarded to AddPoint3D.
		/// </summary>
		public override void AddPoint(DRAROVEL_Point _ptg)
		{
			DRAROVEL_Point pp;
			DRAROVEL_Extent e;

			if (Is3D)
			{
				AddPoint3D(LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(_ptg));
				return;
			}

			unmapGeometry();
			pp = _ptg;
			// The input is in the layer's projected space; storage holds unprojected coordinates,
			// unless the lock level is gisLockProjection or higher.
			if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
			{
				Layer.Unproject_Ref(ref pp);
			}

			FPoints.WriteDouble(0, pp.X);
			FPoints.WriteDouble(8, pp.Y);

			e.XMin = pp.X;
			e.XMax = pp.X;
			e.YMin = pp.Y;
			e.YMax = pp.Y;
			// The layer extent only grows here and never shrinks. Under any lock the extent update
			// is deferred to Unlock.
			if (ExtentLock == DRAROVEL_Lock.gisLockNone)
			{
				if (Layer != null)
				{
					Layer.Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Layer.Extent, e);
					UpdateIndex();
				}
			}
			CachedIsEmpty = false;
		}

		/// <summary>
		/// Byte layout example for ZM: X at 0, Y at 8, Z at 16 and M at 24. For M alone, M lands at
		/// 16, because the Z step is skipped. Non-3D shapes are routed to AddPoint with Z and M
		/// dropped.
		/// </summary>
		public override void AddPoint3D(DRAROVEL_Point3D _ptg)
		{
			int i;
			DRAROVEL_Point3D pp;
			DRAROVEL_Extent e;

			if (Is3D)
			{
				unmapGeometry();

				pp = _ptg;
				if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
				{
					Layer.Unproject3D_Ref(ref pp);
				}

				i = 8;
				FPoints.WriteDouble(0, pp.X);
				FPoints.WriteDouble(i, pp.Y);
				if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
				{
					i = i + 8;
					FPoints.WriteDouble(i, pp.Z);
				}

				if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeM) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
				{
					i = i + 8;
					FPoints.WriteDouble(i, pp.M);
				}

				e.XMin = pp.X;
				e.XMax = pp.X;
				e.YMin = pp.Y;
				e.YMax = pp.Y;
				if (ExtentLock == DRAROVEL_Lock.gisLockNone)
				{
					if (Layer != null)
					{
						Layer.Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Layer.Extent, e);
						UpdateIndex();
					}
				}
				CachedIsEmpty = false;
				return;
			}

			/* redirect */
			AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint2DFrom3D(_ptg));
		}

		/// <summary>
		/// A point has no duplicate-vertex or ordering checks to bypass, so the unconditional
		/// variants behave the same as the normal adds.
		/// </summary>
		public override void AddPointUnconditional(DRAROVEL_Point _ptg)
		{
			AddPoint(_ptg);
		}

		public override void AddPointUnconditional3D(DRAROVEL_Point3D _ptg)
		{
			AddPoint3D(_ptg);
		}

		/// <summary>
		/// Marks the layer modified and clears FIsFixed on every call, but allocates storage only
		/// while the shape is empty. A second part on a point is therefore a no-op.
		/// </summary>
		public override unsafe void AddPart()
		{
			int i;

			unmapGeometry();
			FIsFixed = false;
			layerModified();
			if (!IsEmpty)
			{
				return;
			}

			// Buffer size is the point struct size plus 8 bytes for Z and 8 for M. For example, ZM
			// adds 16 bytes to the base size.
			i = sizeof(DRAROVEL_Point);
			if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
			{
				i = i + 8;
			}

			if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeM) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
			{
				i = i + 8;
			}

			FPoints = new DRAROVEL_Bytes(new byte[i], 0);
			CachedIsEmpty = false;
		}

		/// <summary>
		/// Returns the stored vertex projected into layer space. _part and _pos are not consulted
		/// because only one vertex exists; 3D shapes read through GetPoint3D and drop Z and M.
		/// </summary>
		public override DRAROVEL_Point GetPoint(int _part, int _pos)
		{
			DRAROVEL_Point result;

			if (Is3D)
			{
				result = LorlaRel.NDK.Units.GisDefs.GisPoint2DFrom3D(GetPoint3D(_part, _pos));
				return result;
			}

			result = default(DRAROVEL_Point);
			result.X = FPoints.ReadDouble(0);
			result.Y = FPoints.ReadDouble(8);

			if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
			{
				Layer.Project_Ref(ref result);
			}
			return result;
		}

		public override void GetPointEx(int _part, int _pos, ref double _x, ref double _y)
		{
			DRAROVEL_Point pp;
			double z = 0, m = 0;

			if (Is3D)
			{
				GetPoint3DEx(_part, _pos, ref _x, ref _y, ref z, ref m);
				return;
			}

			pp.X = FPoints.ReadDouble(0);
			pp.Y = FPoints.ReadDouble(8);
			if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
			{
				Layer.Project_Ref(ref pp);
			}
			_x = pp.X;
			_y = pp.Y;
		}

		/// <summary>
		/// Reads X, Y and, when the dimension stores them, Z and M using the same running offset as
		/// AddPoint3D. Absent values become 0 before projection.
		/// </summary>
		public override DRAROVEL_Point3D GetPoint3D(int _part, int _pos)
		{
			DRAROVEL_Point3D result;
			int i;

			if (!Is3D)
			{
				/* redirect */
				result = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(GetPoint(_part, _pos));
				return result;
			}

			result = default(DRAROVEL_Point3D);
			result.X = FPoints.ReadDouble(0);
			i = 8;
			result.Y = FPoints.ReadDouble(i);
			if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
			{
				i = i + 8;
				result.Z = FPoints.ReadDouble(i);
			}
			else
			{
				result.Z = 0;
			}

			if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeM) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
			{
				i = i + 8;
				result.M = FPoints.ReadDouble(i);
			}
			else
			{
				result.M = 0;
			}

			if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
			{
				Layer.Project3D_Ref(ref result);
			}
			return result;
		}

		/// <summary>
		/// Out-parameter form of GetPoint3D that avoids returning a struct. For a 2D shape the
		/// caller's _z and _m are left as they were.
		/// </summary>
		public override void GetPoint3DEx(int _part, int _pos, ref double _x, ref double _y, ref double _z, ref double _m)
		{
			int i;
			DRAROVEL_Point3D pp;

			if (Is3D)
			{
				pp.X = FPoints.ReadDouble(0);
				i = 8;
				pp.Y = FPoints.ReadDouble(i);
				if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
				{
					i = i + 8;
					pp.Z = FPoints.ReadDouble(i);
				}
				else
				{
					pp.Z = 0;
				}

				if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeM) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
				{
					i = i + 8;
					pp.M = FPoints.ReadDouble(i);
				}
				else
				{
					pp.M = 0;
				}

				if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
				{
					Layer.Project3D_Ref(ref pp);
				}
				_x = pp.X;
				_y = pp.Y;
				_z = pp.Z;
				_m = pp.M;
				return;
			}

			/* redirect */
			GetPointEx(_part, _pos, ref _x, ref _y);
		}

		/// <summary>
		/// Counts depend only on whether the buffer was allocated, so a shape after AddPart reports
		/// one point even before AddPoint has written it.
		/// </summary>
		public override int GetNumPoints()
		{
			int result;

			if (FPoints != null)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public override int GetNumParts()
		{
			int result;

			if (FPoints != null)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Unlike GetNumPoints, this uses IsEmpty rather than the buffer reference.
		/// </summary>
		public override int GetPartSize(int _part)
		{
			int result;

			if (IsEmpty)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Nothing is drawn for hidden, deleted or empty shapes, or when the resolved marker size
		/// is 0. A non-positive zoom calls Abort, which raises Delphi's silent abort exception and
		/// stops the whole drawing pass.
		/// </summary>
		public override void Draw()
		{
			if (IsHidden || IsDeleted || IsEmpty)
			{
				return;
			}
			var v = Viewer;
			var pm = Params.Marker;

			if (LorlaRel.NDK.Units.GisParams.GetParamSize(this, pm.Size, pm.SizeEx) == 0)
			{
				return;
			}
			double zf = v.Zoom;
			if (zf <= 0)
			{
				Borland.Vcl.Units.SysUtils.Abort();
			}
			int xw = v.ViewportOffset.X + v.PrintShiftPt.X;
			int yw = v.ViewportOffset.Y + v.PrintShiftPt.Y;
			Bitmap bmp;
			int size;
			int x, y;
			double x_tp, y_tp;
			// World-to-screen shift. With XMin 100, Viewport.X 0, zoom 2 and offset 10, a point at
			// x 105 maps to (105 - 100) * 2 + 10 = 20. Y is negated against YMax because screen
			// rows grow downward.
			x_tp = -v.Extent.XMin - v.Viewport.X;
			y_tp = v.Extent.YMax - v.Viewport.Y;
			// A symbol is prepared with the resolved size, colors and rotation, drawn at the
			// screen point, and released. Selection is then drawn as a plain marker over it.
			if (pm.Symbol != null)
			{
				pm.Symbol.Prepare(Viewer, LorlaRel.NDK.Units.GisParams.GetParamSize(this, pm.Size, pm.SizeEx),
					LorlaRel.NDK.Units.GisParams.GetParamColor(this, pm.Color, pm.ColorEx),
					LorlaRel.NDK.Units.GisParams.GetParamColor(this, pm.OutlineColor, pm.OutlineColorEx),
					LorlaRel.NDK.Units.GisParams.GetParamRotate(this, pm.SymbolRotate, pm.SymbolRotateEx), 0,
					DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter, true);
				getScreenPoint(this, x_tp, y_tp, zf, xw, yw, out x, out y);

				pm.Symbol.Draw(x, y);
				pm.Symbol.Unprepare();
				if (IsSelected)
				{
					getScreenPoint(this, x_tp, y_tp, zf, xw, yw, out x, out y);
					size = v.TwipsToPixels(LorlaRel.NDK.Units.GisParams.GetParamSize(this, pm.Size, pm.SizeEx));
					drawMarker(size, Borland.Vcl.Units.Types.Point(x, y), true);
				}
			}
			else
			{
				bmp = pm.Bitmap;
				// Hatch patterns and bitmap fills are anchored to the shape's projected top-left
				// corner, taken modulo the bitmap size or 8. This keeps the fill from shifting as
				// the map pans.
				if ((pm.Pattern != DRAROVEL_BrushStyle.gisBsSolid && pm.Pattern != DRAROVEL_BrushStyle.gisBsClear) || (pm.Bitmap != null))
				{
					DRAROVEL_Extent wld_ext;
					wld_ext = ProjectedExtent;

					x = (int)((long)Math.Round((wld_ext.XMin + x_tp) * zf) + xw);
					y = (int)((long)Math.Round((-wld_ext.YMax + y_tp) * zf) + yw);

					if ((bmp != null) && (bmp.Width * bmp.Height > 0))
					{
						v.Canvas.SetBrushOrgEx(x % bmp.Width, y % bmp.Height);
					}
					else
					{
						v.Canvas.SetBrushOrgEx(x % 8, y % 8);
					}
				}
				getScreenPoint(this, x_tp, y_tp, zf, xw, yw, out x, out y);

				size = v.TwipsToPixels(LorlaRel.NDK.Units.GisParams.GetParamSize(this, pm.Size, pm.SizeEx));
				v.Canvas.SetFillBrush(LorlaRel.NDK.Units.GisParams.GetParamColor(this, pm.Color, pm.ColorEx),
					pm.Bitmap, pm.Pattern);
				v.Canvas.SetOutlinePen(LorlaRel.NDK.Units.GisParams.GetParamColor(this, pm.OutlineColor, pm.OutlineColorEx),
					pm.OutlineStyle, pm.OutlineBitmap, pm.OutlinePattern, v.TwipsToPixels(pm.OutlineWidth));
				drawMarker(size, Borland.Vcl.Units.Types.Point(x, y));
			}
		}

		/// <summary>
		/// Computes the vertex position in device pixels. It reads the buffer directly for 2D
		/// shapes and GetPoint3DEx for 3D shapes, applying the layer projection the same way
		/// GetPoint does. Results are truncated toward zero, whereas the brush origin in Draw is
		/// rounded.
		/// </summary>
		private static void getScreenPoint(DRAROVEL_ShapePoint _shape, double _xTranslate, double _yTranslate,
			double _zoom, int _xOffset, int _yOffset, out int _x, out int _y)
		{
			double px = 0;
			double py = 0;
			double pz = 0, pm = 0;

			if (_shape.Is3D)
			{
				_shape.GetPoint3DEx(0, 0, ref px, ref py, ref pz, ref pm);
			}
			else
			{
				DRAROVEL_Point pt;
				pt.X = _shape.FPoints.ReadDouble(0);
				pt.Y = _shape.FPoints.ReadDouble(8);
				if ((_shape.ExtentLock < DRAROVEL_Lock.gisLockProjection) && (_shape.Layer != null))
				{
					_shape.Layer.Project_Ref(ref pt);
				}
				px = pt.X;
				py = pt.Y;
			}
			_x = (int)(Borland.Delphi.Units.System.TruncToInt64((px + _xTranslate) * _zoom) + _xOffset);
			_y = (int)(Borland.Delphi.Units.System.TruncToInt64((-py + _yTranslate) * _zoom) + _yOffset);
		}

		/// <summary>
		/// Points have no segments, so the plain editing view draws vertices only, while the
		/// extended view uses the variant with lines.
		/// </summary>
		public override void DrawEditingPoints()
		{
			if (IsHidden || IsDeleted || IsEmpty)
			{
				return;
			}

			drawEditingPointsWithoutLines();
		}

		public override void DrawEditingPointsEx()
		{
			if (IsHidden || IsDeleted || IsEmpty)
			{
				return;
			}

			drawEditingPointsWithLinesEx();
		}

		/// <summary>
		/// Distance from _ptg to the single vertex, measured in projected coordinates. _proj
		/// receives the vertex itself, as it is the nearest location on the shape.
		/// </summary>
		public override double Distance2Part(DRAROVEL_Point _ptg, double _prec, int _part, ref DRAROVEL_Point _proj)
		{
			double result;
			DRAROVEL_Point tp;

			tp = GetPoint(0, 0);
			result = LorlaRel.NDK.Units.GisDefs.GisLineLength(tp, _ptg);
			_proj = tp;
			return result;
		}

		public override DRAROVEL_Point Centroid()
		{
			DRAROVEL_Point result;
			result = GetPoint(0, 0);
			return result;
		}

		/// <summary>
		/// Euclidean test that includes the boundary. A vertex at (3,4) with center (0,0) and range
		/// 5 gives d = 5, which is not greater than 5, so the result is true.
		/// </summary>
		public override bool IsInsideCircle(DRAROVEL_Point _center, double _range, DRAROVEL_InsideType _itype)
		{
			bool result;
			double d;
			DRAROVEL_Point pt;
			double x, y;

			if (IsEmpty)
			{
				result = false;
				return result;
			}
			result = true;
			pt = GetPoint(0, 0);
			x = _center.X - pt.X;
			x = x * x;
			y = _center.Y - pt.Y;
			d = Borland.Delphi.Units.System.Sqrt(x + y * y);
			if (d > _range)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// A null or empty polygon, or an empty point, gives false before the polygon test runs.
		/// </summary>
		public override bool IsInsidePolygon(DRAROVEL_ShapePolygon _shape, DRAROVEL_InsideType _itype)
		{
			bool result;

			if ((_shape == null) || IsEmpty || _shape.IsEmpty)
			{
				result = false;
				return result;
			}
			result = LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsidePolygon(GetFirstPoint(), _shape);
			return result;
		}

		/// <summary>
		/// The test depends on the other shape's type. For an arc the point must lie at zero
		/// distance. For a point both coordinates must match, and a multipoint needs any member of
		/// part 0 to match. A polygon needs the point to fall inside it, and every other type
		/// yields false.
		/// </summary>
		public override bool IsCommonPoint(DRAROVEL_Shape _shape)
		{
			bool result;

			if ((_shape == null) || IsEmpty || _shape.IsEmpty)
			{
				result = false;
				return result;
			}

			result = false;

			switch (_shape.ShapeType)
			{
				case DRAROVEL_ShapeType.gisShapeTypeArc:
						if (_shape.Distance(GetPoint(0, 0), 0) == 0)
						{
							result = true;
						}
						break;

				case DRAROVEL_ShapeType.gisShapeTypePoint:
						if (LorlaRel.NDK.Units.GisDefs.GisIsSamePoint(_shape.GetPoint(0, 0), GetPoint(0, 0)))
						{
							result = true;
						}
						break;

				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					{
						int part_size = _shape.GetPartSize(0);
						/* do the loop for all points */
						int end1 = part_size - 1;
						int loop1 = 0;
						while (end1 >= loop1)
						{
							if (LorlaRel.NDK.Units.GisDefs.GisIsSamePoint(_shape.GetPoint(0, loop1), GetPoint(0, 0)))
							{
								result = true;
								break;
							}
							++loop1;
						}
					}
						break;
				default:
					{
						if (_shape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
						{
							if (LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsidePolygon(GetPoint(0, 0), (_shape as DRAROVEL_ShapePolygon)))
							{
								result = true;
							}
						}
						else
						{
							result = false;
						}
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// The text and binary exports all hand this shape to point-specific routines in
		/// GisGeometryFactory.
		/// </summary>
		public override string ExportToWKT()
		{
			return LorlaRel.NDK.Units.GisGeometryFactory.GisExportPointToWKT(this);
		}

		public override string ExportToGML()
		{
			return LorlaRel.NDK.Units.GisGeometryFactory.GisExportPointToGML(this);
		}

		public override void ExportToWKB(ref object _wkb)
		{
			LorlaRel.NDK.Units.GisGeometryFactory.GisExportPointToWKB(this, ref _wkb);
		}

		public override void ExportToGDO(ref object _gdo)
		{
			LorlaRel.NDK.Units.GisGeometryFactory.GisExportPointToGDO(this, ref _gdo);
		}

		public override void ExportToVAR(ref object _var)
		{
			LorlaRel.NDK.Units.GisGeometryFactory.GisExportPointToVAR(this, ref _var);
		}

		public override string ExportToJSON()
		{
			return LorlaRel.NDK.Units.GisGeometryFactory.GisExportPointToJSON(this);
		}

		/// <summary>
		/// Factory registered through ShapeClassRef. It records this class's type handle and the
		/// base factory as its parent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ShapePointFactory : DRAROVEL_Shape.ShapeClassRef
		{
			public static DRAROVEL_ShapePoint.ShapePointFactory DefaultInstance;

			public ShapePointFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ShapePoint).TypeHandle;
				FClassParent = DRAROVEL_Shape.ShapeClassRef.Instance;
			}

			/// <summary>
			/// The static constructor creates DefaultInstance once, before first use of the factory
			/// type.
			/// </summary>
			static ShapePointFactory()
			{
				DefaultInstance = new DRAROVEL_ShapePoint.ShapePointFactory();
			}

			public new virtual object CreateInstance()
			{
				object result = new DRAROVEL_ShapePoint();
				return result;
			}

			public new virtual object CreateInstance(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
			{
				object result = new DRAROVEL_ShapePoint(_source, _ptr, _mapped, _uid, _layer);
				return result;
			}

			/// <summary>
			/// The overrides forward their arguments unchanged to the matching constructors, so a
			/// factory-created point behaves exactly like one built directly.
			/// </summary>
			public override object CreateInstance(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
			{
				object result = new DRAROVEL_ShapePoint(_source, _ptr, _mapped, _uid, _layer, _dim);
				return result;
			}

			public override object CreateInstance(DRAROVEL_DimensionType _dim)
			{
				object result = new DRAROVEL_ShapePoint(_dim);
				return result;
			}
		}

	} /* DRAROVEL_ShapePoint */
} // LorlaRel.NDK
