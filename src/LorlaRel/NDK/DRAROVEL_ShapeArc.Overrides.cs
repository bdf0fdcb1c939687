using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Polyline shape: each part is an open line through its points.
	/// </summary>
	public partial class DRAROVEL_ShapeArc
	{
		#region constructors

		/// <summary>
		/// Object constructor.
		/// </summary>
		/// <param name="_source">shape to copy from</param>
		/// <param name="_ptr">if not nil then build from this binary value</param>
		/// <param name="_mapped">if true, construct as mapped shape</param>
		/// <param name="_uid">uid of shape</param>
		/// <param name="_layer">parent layer</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeArc(
			[In] DRAROVEL_Shape _source,
			[In] DRAROVEL_Bytes _ptr,
			[In] bool _mapped,
			[In] int _uid,
			[In] DRAROVEL_LayerVector _layer
		) : this(_source, _ptr, _mapped, _uid, _layer, default(DRAROVEL_DimensionType))
		{
		}

		/// <param name="_dim">type of dimension</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeArc(
			[In] DRAROVEL_Shape _source,
			[In] DRAROVEL_Bytes _ptr,
			[In] bool _mapped,
			[In] int _uid,
			[In] DRAROVEL_LayerVector _layer,
			[In] DRAROVEL_DimensionType _dim
		) : base(_source, _ptr, _mapped, _uid, _layer, _dim)
		{
			FShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeArc([In] DRAROVEL_DimensionType _dim)
			: this(null, null, false, -1, null, _dim)
		{
		}

		#endregion constructors

		#region override

		/// <summary>
		/// Build a copy of current shape: uid 0, no layer, geometry of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DRAROVEL_Shape CreateCopy()
		{
			DRAROVEL_Shape v_result = new DRAROVEL_ShapeArc(this, null, false, 0, null, Dimension);
			v_result.unmapGeometry();
			return v_result;
		}

		/// <summary>
		/// Appends _ptg to the last part; a point equal to the last one of the part is not added
		/// again (see AddPointUnconditional).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddPoint([In] DRAROVEL_Point _ptg)
		{
			if (Is3D)
			{
				AddPoint3D(GisDefs.GisPoint3DFrom2D(_ptg));
				return;
			}
			DRAROVEL_Point ptg = toLayer(_ptg);
			int numPart = GetNumParts() - 1;
			int size = GetPartSize(numPart);
			if (size > 0)
			{
				DRAROVEL_Lock oldLock = ExtentLock;
				ExtentLock = DRAROVEL_Lock.gisLockProjection;
				DRAROVEL_Point lastPt = GetPoint(numPart, size - 1);
				ExtentLock = oldLock;
				if (GisDefs.GisIsSamePoint(lastPt, ptg))
					return;
			}
			unmapGeometry();
			FIsFixed = false;
			layerModified();
			setPoint(numPart, -1, ptg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddPoint3D([In] DRAROVEL_Point3D _ptg)
		{
			if (!Is3D)
			{
				AddPoint(GisDefs.GisPoint2DFrom3D(_ptg));
				return;
			}
			DRAROVEL_Point3D ptg = toLayer3D(_ptg);
			int numPart = GetNumParts() - 1;
			int size = GetPartSize(numPart);
			if (size > 0)
			{
				DRAROVEL_Lock oldLock = ExtentLock;
				ExtentLock = DRAROVEL_Lock.gisLockProjection;
				DRAROVEL_Point3D lastPt = GetPoint3D(numPart, size - 1);
				ExtentLock = oldLock;
				if (GisDefs.GisIsSamePoint3D(lastPt, ptg))
					return;
			}
			unmapGeometry();
			FIsFixed = false;
			layerModified();
			setPoint3D(numPart, -1, ptg);
		}

		/// <summary>
		/// Appends _ptg to the last part even when it repeats the last point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddPointUnconditional([In] DRAROVEL_Point _ptg)
		{
			if (Is3D)
			{
				AddPointUnconditional3D(GisDefs.GisPoint3DFrom2D(_ptg));
				return;
			}
			unmapGeometry();
			FIsFixed = false;
			layerModified();
			DRAROVEL_Point ptg = toLayer(_ptg);
			int numPart = GetNumParts() - 1;
			setPoint(numPart, GetPartSize(numPart), ptg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddPointUnconditional3D([In] DRAROVEL_Point3D _ptg)
		{
			if (!Is3D)
			{
				AddPointUnconditional(GisDefs.GisPoint2DFrom3D(_ptg));
				return;
			}
			unmapGeometry();
			FIsFixed = false;
			layerModified();
			DRAROVEL_Point3D ptg = toLayer3D(_ptg);
			int numPart = GetNumParts() - 1;
			setPoint3D(numPart, GetPartSize(numPart), ptg);
		}

		/// <summary>
		/// Points come in view coordinates; below the projection lock they are unprojected into
		/// the layer's stored coordinates.
		/// </summary>
		private DRAROVEL_Point toLayer(DRAROVEL_Point _ptg)
		{
			DRAROVEL_Point ptg = _ptg;
			if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
				Layer.Unproject_Ref(ref ptg);
			return ptg;
		}

		private DRAROVEL_Point3D toLayer3D(DRAROVEL_Point3D _ptg)
		{
			DRAROVEL_Point3D ptg = _ptg;
			if ((ExtentLock < DRAROVEL_Lock.gisLockProjection) && (Layer != null))
				Layer.Unproject3D_Ref(ref ptg);
			return ptg;
		}

		/// <summary>
		/// Draws each part as a line with the line parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw()
		{
			if (IsHidden || IsDeleted || IsEmpty || (Viewer == null))
				return;
			DRAROVEL_ParamsLine prm = Params.Line;
			Viewer.Canvas.SetLinePen(prm.Color, prm.Style, prm.Bitmap, prm.Pattern, Viewer.TwipsToPixels(prm.Width));
			drawParts();
		}

		/// <summary>
		/// Prepares the viewer's DrawBuf for a label drawn along part _part: its screen points,
		/// from index 0, with repeats of the same screen point left out; _count gets their number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void PrepareDrawBufLabel([In] int _part, ref int _count)
		{
			_count = 0;
			prepareDrawBufPart(0, _part, ref _count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawEditingPoints()
		{
			if (IsHidden || IsDeleted || IsEmpty)
				return;
			drawEditingPointsWithLines();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawEditingPointsEx()
		{
			if (IsHidden || IsDeleted || IsEmpty)
				return;
			drawEditingPointsWithLinesEx();
		}

		/// <summary>
		/// Distance from _ptg to the nearest segment of part _part; _proj gets the nearest point.
		/// Points marked as gaps (a coordinate above 1e+30) break the line. _prec is not used by a
		/// line: no point is inside it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double Distance2Part(
			[In] DRAROVEL_Point _ptg,
			[In] double _prec,
			[In] int _part,
			ref DRAROVEL_Point _proj
		)
		{
			double result = 1.7e+308;
			_proj = _ptg;
			int n = GetPartSize(_part);
			if (n == 1)
			{
				_proj = GetPoint(_part, 0);
				return GisDefs.GisPoint2Point(_proj, _ptg);
			}
			for (int i = 0; i <= n - 2; i++)
			{
				DRAROVEL_Point ptA = GetPoint(_part, i);
				if ((ptA.X > 1e+30) || (ptA.Y > 1e+30))
					continue;
				DRAROVEL_Point ptB = GetPoint(_part, i + 1);
				if ((ptB.X > 1e+30) || (ptB.Y > 1e+30))
					continue;
				double dist = GisDefs.GisLine2Point(ptA, ptB, _ptg);
				if (dist < result)
				{
					result = dist;
					_proj = GisDefs.GisPointOnLine(ptA, ptB, _ptg);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ExportToWKT()
		{
			return GisGeometryFactory.GisExportArcToWKT(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExportToWKB(ref object _wkb)
		{
			GisGeometryFactory.GisExportArcToWKB(this, ref _wkb);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExportToVAR(ref object _var)
		{
			GisGeometryFactory.GisExportArcToVAR(this, ref _var);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ExportToGML()
		{
			return GisGeometryFactory.GisExportArcToGML(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExportToGDO(ref object _gdo)
		{
			GisGeometryFactory.GisExportArcToGDO(this, ref _gdo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ExportToJSON()
		{
			return GisGeometryFactory.GisExportArcToJSON(this);
		}

		#endregion override

		#region measuring

		/// <summary>
		/// Length of the line: the sum of the lengths of its parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double Length()
		{
			double result = 0;
			for (int part = 0; part < GetNumParts(); part++)
				result = result + PartLength(part);
			return result;
		}

		/// <summary>
		/// Length of part _part: the sum of its segments, measured as the polygon measures its
		/// perimeter (a segment touching a point above 1e30, a marker, is dropped); 0 for a part
		/// that does not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double PartLength([In] int _part)
		{
			double result = 0;
			if ((_part < 0) || (_part >= GetNumParts()))
				return result;
			for (int i = 1; i < GetPartSize(_part); i++)
			{
				DRAROVEL_Point pp1 = GetPoint(_part, i - 1);
				DRAROVEL_Point pp0 = GetPoint(_part, i);
				if (pp0.X > 1e+30 || pp0.Y > 1e+30 || pp1.X > 1e+30 || pp1.Y > 1e+30) continue;
				result = result + GisDefs.GisPoint2Point(pp1, pp0);
			}
			return result;
		}

		/// <summary>
		/// Length of the line on the ellipsoid of the layer's coordinate system: the sum of
		/// PartLengthCS over the parts; -1 as the base class gives it (no layer, or a coordinate
		/// system neither projected nor geographic).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double LengthCS()
		{
			double result = base.LengthCS();
			if (result < 0)
				return result;
			for (int part = 0; part < GetNumParts(); part++)
				result = result + PartLengthCS(part);
			return result;
		}

		/// <summary>
		/// Length of part _part on the ellipsoid of the layer's coordinate system, as the polygon
		/// measures its parts: the stored points go to WGS through the layer's CS and each segment
		/// is measured by the ellipsoid's Distance. -1 as the base class gives it, 0 for a part
		/// that does not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double PartLengthCS([In] int _part)
		{
			double result = base.PartLengthCS(_part);
			if ((result < 0) || (_part < 0) || (_part >= GetNumParts()))
				return result;
			DRAROVEL_CSCoordinateSystem cs = Layer.CS;
			DRAROVEL_CSEllipsoid elip = (cs is DRAROVEL_CSProjectedCoordinateSystem)
				? ((DRAROVEL_CSProjectedCoordinateSystem)cs).Geocs.Datum.Ellipsoid
				: ((DRAROVEL_CSGeographicCoordinateSystem)cs).Datum.Ellipsoid;
			DRAROVEL_Lock oldLock = ExtentLock;
			ExtentLock = DRAROVEL_Lock.gisLockProjection;
			try
			{
				for (int i = 1; i < GetPartSize(_part); i++)
				{
					DRAROVEL_Point pp1 = GetPoint(_part, i - 1);
					DRAROVEL_Point pp0 = GetPoint(_part, i);
					if (pp0.X > 1e+30 || pp0.Y > 1e+30 || pp1.X > 1e+30 || pp1.Y > 1e+30) continue;
					result = result + elip.Distance(cs.ToWGS(pp1), cs.ToWGS(pp0));
				}
			}
			finally
			{
				ExtentLock = oldLock;
			}
			return result;
		}

		/// <summary>
		/// Middle of the line by length (GetPointOnLine at half of Length), so a point on the
		/// line; PointOnShape, and so the label, takes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DRAROVEL_Point Centroid()
		{
			return GetPointOnLine(Length() / 2, 0);
		}

		/// <summary>
		/// Point at _distance along the line (the parts taken in order, as one run), moved by
		/// _offset at right angles to the segment it lies on: to the right of the line for a
		/// positive offset, to the left for a negative one. A distance before the start gives the
		/// first point, one past the end the last point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point GetPointOnLine([In] double _distance, [In] double _offset)
		{
			DRAROVEL_Point result = default(DRAROVEL_Point);
			DRAROVEL_Point a = default(DRAROVEL_Point);
			DRAROVEL_Point b = default(DRAROVEL_Point);
			double covered = 0;
			double seg = 0;
			bool found = false;
			bool any = false;

			for (int part = 0; (part < GetNumParts()) && !found; part++)
			{
				int size = GetPartSize(part);
				if (size > 0 && !any)
				{
					result = GetPoint(part, 0);
					any = true;
				}
				for (int i = 1; i < size; i++)
				{
					DRAROVEL_Point pa = GetPoint(part, i - 1);
					DRAROVEL_Point pb = GetPoint(part, i);
					double len = GisDefs.GisPoint2Point(pa, pb);
					if (len <= 0)
						continue;
					a = pa;
					b = pb;
					seg = len;
					if (covered + len >= _distance)
					{
						double t = Math.Max(0, (_distance - covered) / len);
						result = GisDefs.GisPoint(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y));
						found = true;
						break;
					}
					covered += len;
					result = b;
				}
			}

			if ((_offset != 0) && (seg > 0))
			{
				double dx = (b.X - a.X) / seg;
				double dy = (b.Y - a.Y) / seg;
				result.X = result.X + _offset * dy;
				result.Y = result.Y - _offset * dx;
			}
			return result;
		}

		/// <summary>
		/// Distance along the line (measured as GetPointOnLine measures it) of the line point
		/// nearest to _ptg. _dst gets the distance from _ptg to that point, _part the part it lies
		/// on, and _side the side of the line _ptg is on: -1 left, 1 right, 0 on the line.
		/// _partno limits the search to that part; -1 searches all parts. With no point found,
		/// _dst is the largest double and _part is -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetDistanceOnLine(
			[In] DRAROVEL_Point _ptg,
			ref int _side,
			ref int _part,
			ref double _dst,
			[In] int _partno
		)
		{
			double result = 0;
			double covered = 0;
			_dst = double.MaxValue;
			_part = -1;
			_side = 0;

			for (int part = 0; part < GetNumParts(); part++)
			{
				int size = GetPartSize(part);
				bool inScope = (_partno < 0) || (_partno == part);
				if (size == 1 && inScope)
				{
					double d = GisDefs.GisPoint2Point(_ptg, GetPoint(part, 0));
					if (d < _dst)
					{
						_dst = d;
						_part = part;
						_side = 0;
						result = covered;
					}
				}
				for (int i = 1; i < size; i++)
				{
					DRAROVEL_Point a = GetPoint(part, i - 1);
					DRAROVEL_Point b = GetPoint(part, i);
					double len = GisDefs.GisPoint2Point(a, b);
					if (inScope)
					{
						double t = 0;
						if (len > 0)
						{
							t = ((_ptg.X - a.X) * (b.X - a.X) + (_ptg.Y - a.Y) * (b.Y - a.Y)) / (len * len);
							t = Math.Max(0, Math.Min(1, t));
						}
						DRAROVEL_Point q = GisDefs.GisPoint(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y));
						double d = GisDefs.GisPoint2Point(_ptg, q);
						if (d < _dst)
						{
							_dst = d;
							_part = part;
							result = covered + t * len;
							// The cross product tells the side: positive left of the direction
							// of the segment, negative right of it.
							double cross = (b.X - a.X) * (_ptg.Y - a.Y) - (b.Y - a.Y) * (_ptg.X - a.X);
							if (cross > 0)
								_side = -1;
							else if (cross < 0)
								_side = 1;
							else
								_side = 0;
						}
					}
					covered += len;
				}
			}
			return result;
		}

		#endregion measuring

		#region relations

		/// <summary>
		/// Partial: a point of the line within _range of _center (the distance to the nearest
		/// segment); Full: every vertex within _range, so every segment, as a circle is convex;
		/// Centroid: the middle of the line within _range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsInsideCircle([In] DRAROVEL_Point _center, [In] double _range, [In] DRAROVEL_InsideType _itype)
		{
			if (IsEmpty)
				return false;
			switch (_itype)
			{
				case DRAROVEL_InsideType.gisInsideTypePartial:
					return Distance(_center, 0) <= _range;
				case DRAROVEL_InsideType.gisInsideTypeFull:
					for (int part = 0; part < GetNumParts(); part++)
						for (int i = 0; i < GetPartSize(part); i++)
							if (GisDefs.GisPoint2Point(_center, GetPoint(part, i)) > _range)
								return false;
					return true;
				case DRAROVEL_InsideType.gisInsideTypeCentroid:
					return GisDefs.GisPoint2Point(_center, Centroid()) <= _range;
				default:
					return false;
			}
		}

		/// <summary>
		/// Full: the line is within the polygon; Partial: the interiors share a point, as the
		/// polygon tests itself; Centroid: the middle of the line lies inside the polygon.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsInsidePolygon([In] DRAROVEL_ShapePolygon _shape, [In] DRAROVEL_InsideType _itype)
		{
			if ((_shape == null) || IsEmpty || _shape.IsEmpty)
				return false;
			switch (_itype)
			{
				case DRAROVEL_InsideType.gisInsideTypeFull:
					return Within(_shape);
				case DRAROVEL_InsideType.gisInsideTypePartial:
					return Relate(_shape, "T********");
				case DRAROVEL_InsideType.gisInsideTypeCentroid:
					return GisLayerVector.GisIsPointInsidePolygon(Centroid(), _shape);
				default:
					return false;
			}
		}

		/// <summary>
		/// A line shares a point with another line where they intersect; a point, multipoint or
		/// polygon answers for itself, as each of them tests a line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsCommonPoint([In] DRAROVEL_Shape _shape)
		{
			if ((_shape == null) || IsEmpty || _shape.IsEmpty)
				return false;
			switch (_shape.ShapeType)
			{
				case DRAROVEL_ShapeType.gisShapeTypeArc:
					return Intersect(_shape);
				case DRAROVEL_ShapeType.gisShapeTypePoint:
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
					return _shape.IsCommonPoint(this);
				default:
					return false;
			}
		}

		#endregion relations

		#region clipping

		/// <summary>
		/// Clips the segment from clip.EndPoint to clip.StartPoint to clip.Extent and adds what
		/// is inside to the run in clip.Points. Where the line leaves the extent the run is
		/// closed as a part of clip.Shape (addClippedLines), so a line that goes out and comes
		/// back in gives two parts.
		/// </summary>
		private void clipSegment(ref Gis.ShapeData.ShapeGeometry _clip)
		{
			DRAROVEL_Point a = _clip.EndPoint;
			DRAROVEL_Point b = _clip.StartPoint;
			double t0, t1;
			if (!clipParams(a.X, a.Y, b.X, b.Y, _clip.Extent, out t0, out t1))
			{
				if (_clip.PointCount > 0)
					addClippedLines(ref _clip);
				return;
			}
			DRAROVEL_Point ca = GisDefs.GisPoint(a.X + t0 * (b.X - a.X), a.Y + t0 * (b.Y - a.Y));
			DRAROVEL_Point cb = GisDefs.GisPoint(a.X + t1 * (b.X - a.X), a.Y + t1 * (b.Y - a.Y));
			if ((_clip.PointCount > 0) && !GisDefs.GisIsSamePoint(_clip.Points[_clip.PointCount - 1], ca))
				addClippedLines(ref _clip);
			if (_clip.PointCount == 0)
				appendClipped(ref _clip, ca);
			if (!GisDefs.GisIsSamePoint(ca, cb))
				appendClipped(ref _clip, cb);
			// The line leaves the extent before it reaches the segment's end.
			if (t1 < 1)
				addClippedLines(ref _clip);
		}

		private static void appendClipped(ref Gis.ShapeData.ShapeGeometry _clip, DRAROVEL_Point _ptg)
		{
			if ((_clip.Points == null) || (_clip.PointCount >= _clip.Points.Length))
				Array.Resize(ref _clip.Points, Math.Max(4, _clip.PointCount * 2));
			_clip.Points[_clip.PointCount] = _ptg;
			_clip.PointCount++;
		}

		/// <summary>
		/// Adds the run in clip.Points as a new part of clip.Shape and empties the run.
		/// </summary>
		private void addClippedLines(ref Gis.ShapeData.ShapeGeometry _clip)
		{
			if (_clip.PointCount > 1)
			{
				_clip.Shape.AddPart();
				for (int i = 0; i < _clip.PointCount; i++)
					_clip.Shape.AddPoint(_clip.Points[i]);
			}
			_clip.PointCount = 0;
		}

		/// <summary>
		/// Liang-Barsky clipping of the segment (x0, y0)-(x1, y1) to _ext: false when no part of
		/// it is inside, else the parameters t0 &lt;= t1 (0..1) of the inside part.
		/// </summary>
		private static bool clipParams(double _x0, double _y0, double _x1, double _y1, DRAROVEL_Extent _ext,
		                               out double _t0, out double _t1)
		{
			_t0 = 0;
			_t1 = 1;
			double dx = _x1 - _x0;
			double dy = _y1 - _y0;
			double[] p = { -dx, dx, -dy, dy };
			double[] q = { _x0 - _ext.XMin, _ext.XMax - _x0, _y0 - _ext.YMin, _ext.YMax - _y0 };
			for (int i = 0; i < 4; i++)
			{
				if (p[i] == 0)
				{
					if (q[i] < 0)
						return false;
				}
				else
				{
					double r = q[i] / p[i];
					if (p[i] < 0)
					{
						if (r > _t1)
							return false;
						if (r > _t0)
							_t0 = r;
					}
					else
					{
						if (r < _t0)
							return false;
						if (r < _t1)
							_t1 = r;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The part of the line inside _extent, with Z and M interpolated where the line is cut;
		/// null when nothing is inside.
		/// </summary>
		private DRAROVEL_Shape getIntersectInternal3DCore(DRAROVEL_Extent _extent, bool _lockInternal2)
		{
			DRAROVEL_Shape res = new DRAROVEL_ShapeArc(null, null, false, Uid, Layer, Dimension);
			res.Lock(_lockInternal2 ? DRAROVEL_Lock.gisLockInternal2 : DRAROVEL_Lock.gisLockInternal);
			for (int part = 0; part < GetNumParts(); part++)
			{
				int n = GetPartSize(part);
				bool open = false;
				DRAROVEL_Point3D last = default(DRAROVEL_Point3D);
				if (n == 1)
				{
					DRAROVEL_Point3D p = GetPoint3D(part, 0);
					if (GisLayerVector.GisIsPointInsideExtent(GisDefs.GisPoint2DFrom3D(p), _extent))
					{
						res.AddPart();
						res.AddPoint3D(p);
					}
					continue;
				}
				for (int i = 0; i <= n - 2; i++)
				{
					DRAROVEL_Point3D a = GetPoint3D(part, i);
					DRAROVEL_Point3D b = GetPoint3D(part, i + 1);
					double t0, t1;
					if (!clipParams(a.X, a.Y, b.X, b.Y, _extent, out t0, out t1))
					{
						open = false;
						continue;
					}
					DRAROVEL_Point3D ca = lerp(a, b, t0);
					DRAROVEL_Point3D cb = lerp(a, b, t1);
					if (!open || !GisDefs.GisIsSamePoint3D(last, ca))
					{
						res.AddPart();
						res.AddPoint3D(ca);
					}
					if (!GisDefs.GisIsSamePoint3D(ca, cb))
						res.AddPoint3D(cb);
					last = cb;
					open = t1 >= 1;
				}
			}
			if (res.IsEmpty)
			{
				object obj = res;
				GisDefs.FreeObject(ref obj);
				return null;
			}
			res.Unlock();
			return res;
		}

		private static DRAROVEL_Point3D lerp(DRAROVEL_Point3D _a, DRAROVEL_Point3D _b, double _t)
		{
			return GisDefs.GisPoint3D(_a.X + _t * (_b.X - _a.X), _a.Y + _t * (_b.Y - _a.Y),
			                          _a.Z + _t * (_b.Z - _a.Z), _a.M + _t * (_b.M - _a.M));
		}

		#endregion clipping
	}
}
