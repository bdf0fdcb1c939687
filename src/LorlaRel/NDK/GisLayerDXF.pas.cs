/*
 * Reads DXF entity records group by group into shapes of a vector layer. Each reader advances with
 * ReadGroupValue and matches codes with IsGroupMatch until the next group 0, so it returns with
 * that group still current for the caller. A layer test on the first group can skip the entity
 * through TestAndMarkFlag before any shape is made. ReadPoint and ReadText build one point shape
 * each, and ReadPolyline2 gathers points for BuildSpline. ReadEntity collects vertices through
 * ReadVertexData into the shared PointBuffer and polygonIndices, then emits a line, a mesh grid or
 * polyface polygons.
 */
using LorlaRel.NDK.Units;
using System;
using System.Collections;

using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;
using App.LabelPlacement;

namespace LorlaRel.NDK {
	using Math = System.Math;
//##unit GisLayerDXF

//##=DRAROVEL_LayerDXF
	/// <summary>
	/// Class for DXF layer.
	/// </summary>
	public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector {

		#pragma warning disable 1591
		/// <summary>
		/// Builds one 3D point shape from the current entity. Coordinates come from groups 10/20/30
		/// and the extrusion direction from 210/220/230, while the handle, layer, color and
		/// elevation are stored as fields. The point is added only after the loop, so these groups
		/// may arrive in any order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadPoint() {
			// The extrusion direction defaults to (0,0,1) and is used as is when the entity has no
			// 210–230 groups.
			DRAROVEL_Point3D pt = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,1);

			ReadGroupValue();

			string lyr = null;
			// Only the first group after the entity start is tested here. If it names a layer that
			// TestAndMarkFlag rejects, the method returns before creating a shape and leaves the
			// following groups for the caller.
			if (IsGroupMatch(8, "") && !(TestAndMarkFlag(CurrentValue)))
				return;

			// The four-argument form also sets M to zero, so a point missing any of 10/20/30 keeps
			// 0 on that axis.
			DRAROVEL_Point3D p1 = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0); 
			CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint,DRAROVEL_DimensionType.gisDimensionTypeZ);
			// The lock is held for the whole parse, and Unlock runs once the point has been added.
			CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			CurrentShape.AddPart();
			CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349618), VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(349638)));

			// Stops at the next group 0, where the next entity starts, or at end of input; that
			// group stays current for the caller.
			while (!(AtEnd) && !(IsGroupMatch(0, ""))) {
				if (IsGroupMatch(5, ""))
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349652), VariantHelper.op_Implicit(CurrentValue));
				else if (IsGroupMatch(8, "")) {
					lyr = CurrentValue;
					// A zero result means the name equals the resource string. In that case
					// DefaultLayerName is used instead, both for the field and for FindSubLayer
					// below.
					if (Borland.Delphi.Units.System.CompareStrings(lyr, Strings.ResourceStrings.ResolveString(349676)) == 0)
						lyr = this.DefaultLayerName;
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349682), VariantHelper.op_Implicit(lyr));
					CurrentShape.IsHidden = (IsHiddenLayer(lyr));
					// A layer group applies its color with code 0, while a 62 group applies its
					// numeric code with an empty layer name; whichever comes later in the record
					// is applied last.
					ApplyColor(lyr,0);
				}
				else if (IsGroupMatch(62, "")) {
					// StrToInt raises on a non-integer value, which ends the read.
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349704), VariantHelper.op_Implicit(SysUtils.StrToInt(CurrentValue)));
					ApplyColor("",SysUtils.StrToInt(CurrentValue));
				}
				else if (IsGroupMatch(10, ""))
					p1.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(20, ""))
					p1.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(30, "")) {
					p1.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
					// The elevation is stored as a field as well as in the point itself.
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349726), VariantHelper.op_Implicit(p1.Z));
				}
				else if (IsGroupMatch(210, ""))
					pt.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(220, ""))
					pt.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(230, ""))
					pt.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(1001,Strings.ResourceStrings.ResolveString(349756))) {
					// ReadHeaderVariables consumes the extended data itself. The continue skips
					// the ReadGroupValue below, so the group it stopped on is tested next instead
					// of being passed over.
					ReadHeaderVariables();
					continue;
				}
				ReadGroupValue();
			}
			// This runs after all groups are read, so a 210–230 direction that follows the
			// coordinates is still applied before the point is transformed and added.
			ApplyExtrusion(pt);
			CurrentShape.AddPoint3D(TransformPoint(p1));
			CurrentShape.Unlock();
			// FindSubLayer receives the resolved name, or null when no group 8 was seen.
			CurrentShape.Layer = FindSubLayer(lyr);
		}
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Builds a labelled point from a text entity. The position comes from 10/20/30, the label
		/// text from group 1 and the rotation from 50, and the height from 40 is stored as a field.
		/// Alignment codes 72–74 are collected into val and turned into a label position after the
		/// loop.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadText() {
			IntSize val = default(IntSize);

            DRAROVEL_Point3D pt = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,1); 
			val.Height = 0;
			val.Width = 0;
			// The value of the group that started the entity is captured before the first
			// ReadGroupValue replaces it, and is stored as a field.
			string name = CurrentValue; 
			ReadGroupValue();

			string lyr = null;
			if (IsGroupMatch(8, "") && !(TestAndMarkFlag(CurrentValue)))
				return;

			DRAROVEL_Point3D p1 = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0); 
			CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint,DRAROVEL_DimensionType.gisDimensionTypeZ);
			CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			
			CurrentShape.AddPart();
			CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349766), VariantHelper.op_Implicit(name));

			while (!(AtEnd) && !(IsGroupMatch(0, ""))) {
				if (IsGroupMatch(5, ""))
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349786), VariantHelper.op_Implicit(CurrentValue));
				else if (IsGroupMatch(8, "")) {
					lyr = CurrentValue;
					if (Borland.Delphi.Units.System.CompareStrings(lyr, Strings.ResourceStrings.ResolveString(349810)) == 0)
						lyr = this.DefaultLayerName;
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349816), VariantHelper.op_Implicit(lyr));
					CurrentShape.IsHidden = (IsHiddenLayer(lyr));
					ApplyColor(lyr,0);
				}
				else if (IsGroupMatch(62, "")) {
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349838), VariantHelper.op_Implicit(SysUtils.StrToInt(CurrentValue)));
					ApplyColor("",SysUtils.StrToInt(CurrentValue));
				}
				else if (IsGroupMatch(10, ""))
					p1.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(20, ""))
					p1.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(30, "")) {
					p1.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349860), VariantHelper.op_Implicit(p1.Z));
				}
				else if (IsGroupMatch(1, "")) {
					// Setting the text also sets marker size 1, centred alignment and field-based
					// labelling, so a text entity without group 1 keeps the default label
					// settings.
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349890), VariantHelper.op_Implicit(CleanLabelText(this)));
					CurrentShape.Params.Marker.Size = 1;
					CurrentShape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
					CurrentShape.Params.Labels.Field = Strings.ResourceStrings.ResolveString(349912);
				}
				else if (IsGroupMatch(50, "")) {
					DRAROVEL_ParamsLabel js = CurrentShape.Params.Labels;

                    // Group 50 is read as degrees. Multiplying by pi/180 gives radians, which are
                    // negated for the label rotation: 90 becomes -1.5708, while the field keeps
                    // the unconverted 90.
                    double anga = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
					double angr = anga * 0.017453292519943295;
					js.Rotate = -angr;
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349934), VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue)));
				}
				else if (IsGroupMatch(40, ""))
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349968), VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue)));
				else if (IsGroupMatch(72, ""))
					val.Width = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(73, ""))
					val.Height = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(74, ""))
					val.Height = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(1001,Strings.ResourceStrings.ResolveString(350004))) {
					ReadHeaderVariables();
					continue;
				}
				ReadGroupValue();
			}
			// Width comes from 72. Both 73 and 74 write Height, so whichever appears last wins,
			// and both values stay 0 when no 72–74 group is present.
			CurrentShape.Params.Labels.Position = ToLabelPosition(ref val);
			ApplyExtrusion(pt);
			CurrentShape.AddPoint3D(TransformPoint(p1));
			CurrentShape.Unlock();
			CurrentShape.Layer = FindSubLayer(lyr);
		}
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Reads a spline entity into an arc shape. Control points from 10/20/30 and fit points
		/// from 11/21/31 are stored in poly already transformed, and the counts from 73 and 74 size
		/// the array. BuildSpline then receives the array together with index shifted left by two.
		/// Groups 12–33 and 40–72 are read but not stored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadPolyline2() {
			// index holds the count from group 74, or the 73 value as a fallback. idx is the next
			// free slot in poly, j keeps the 73 value, and nfit counts the 11/21/31 points seen.
			int index = 0;
			int idx = 0;
			int j = 0;
			int nfit = 0;

			ReadGroupValue();

			DRAROVEL_Point3D vertex = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0);
			DRAROVEL_Point3D end = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0);
			DRAROVEL_Point3D third = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0);
			DRAROVEL_Point3D fourth = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0);
			DRAROVEL_Point3D pt = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,1);
			DRAROVEL_Point3D[] poly = null;

			string lyr = null;
			if (IsGroupMatch(8, "") && !(TestAndMarkFlag(CurrentValue)))
				return;

			CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc,DRAROVEL_DimensionType.gisDimensionTypeZ);
			CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			CurrentShape.AddPart();
			CurrentShape.SetField(Strings.ResourceStrings.ResolveString(350014), VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(350034)));
			// This method reads no 210–230 group, so the default (0,0,1) direction is applied once
			// before the loop.
			ApplyExtrusion(pt);

			while (!(AtEnd) && !(IsGroupMatch(0, ""))) {
				if (IsGroupMatch(5, ""))
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(350050), VariantHelper.op_Implicit(CurrentValue));
				else if (IsGroupMatch(8, "")) {
					lyr = CurrentValue;
					if (Borland.Delphi.Units.System.CompareStrings(lyr, Strings.ResourceStrings.ResolveString(350074)) == 0)
						lyr = this.DefaultLayerName;
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(350080), VariantHelper.op_Implicit(lyr));
					CurrentShape.IsHidden = (IsHiddenLayer(lyr));
					ApplyColor(lyr,0);            
				}
				else if (IsGroupMatch(62, "")) {
					CurrentShape.SetField(Strings.ResourceStrings.ResolveString(350102), VariantHelper.op_Implicit(SysUtils.StrToInt(CurrentValue)));
					ApplyColor("",SysUtils.StrToInt(CurrentValue));            
				}
				else if (IsGroupMatch(10, ""))
					vertex.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(20, ""))
					vertex.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(30, "")) {
					vertex.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
					// poly grows one slot at a time whenever idx passes its end; while poly is
					// still null, its length is taken as 0.
					if (idx >= (poly != null ? poly.Length : 0))
						System.Array.Resize(ref poly, idx + 1);
					poly[idx] = TransformPoint(vertex);
					idx++;
				}
				else if (IsGroupMatch(11, ""))
					end.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(21, ""))
					end.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(31, "")) {
					end.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
					// On the first fit point the array is cut back to index slots and idx restarts
					// at 0, so fit points overwrite control points from the start. For example,
					// with index 3 and five control points already read, the first fit point lands
					// in slot 0 of a three-slot array.
					if (nfit == 0) {
						idx = 0;
						System.Array.Resize(ref poly, Math.Max(index, 0));
					}
					nfit++;
					if (idx >= (poly != null ? poly.Length : 0))
						System.Array.Resize(ref poly, idx + 1);
					poly[idx] = TransformPoint(end);
					idx++;
				}
				else if (IsGroupMatch(12, ""))
					third.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(22, ""))
					third.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(32, ""))
					third.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(13, ""))
					fourth.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(23, ""))
					fourth.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(33, ""))
					fourth.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(40, ""))
					;
				else if (IsGroupMatch(70, ""))
					;
				else if (IsGroupMatch(71, ""))
					;
				else if (IsGroupMatch(72, ""))
					;
				else if (IsGroupMatch(73, ""))
					j = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(74, "")) {
					// A 74 value of 0 falls back to the last 73 value. Math.Max keeps the resize
					// from getting a negative length, and the resize truncates or zero-pads the
					// points already stored.
					index = SysUtils.StrToInt(CurrentValue);
					if (index == 0)
						index = j;
					System.Array.Resize(ref poly, Math.Max(index, 0));
				}

				ReadGroupValue();
			}
			// index << 2 is index times four, so 5 becomes 20. poly may still be null when no
			// point or count group was seen.
			BuildSpline(this,poly,index << 2);

			CurrentShape.Unlock();
			CurrentShape.Layer = FindSubLayer(lyr);
			poly = null;
		}
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Reads a polyline record and its vertex sub-records. Header groups fill the
		/// LabelPlacement2 value p, and each vertex group 0 is handed to ReadVertexData, which
		/// appends to PointBuffer and polygonIndices. After the loop, the flags in p.Index choose
		/// the geometry: a plain line with bulge arcs, a mesh grid, or polyface polygons.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadEntity() {
			LabelPlacement2 p = default(LabelPlacement2);
			p.Position = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,1);

			this.CurrentShape = null;
			p.Index = 0;
			p.Name = "";
			p.Text = "";
			p.Priority = 0;
			p.Angle = 0;

			int vertexcount = 0;
			int facescount = 0;
			int pfacecount = 0;
			int pfaceindexcount = 0;

			int i,j;

			// Both buffers are shared with ReadVertexData and are cleared here so that vertices
			// from a previous entity are not reused.
			PointBuffer = null;
			polygonIndices = null;

			bool isPoly = false;
			bool eoDo = false;

			// The loop also ends when the layer test fails (eoDo) or at a group 0 whose value
			// matches the ending resource string. Any other group 0 that is not a vertex is
			// skipped by the ReadGroupValue below.
			while (!(AtEnd) && !(IsGroupMatch(0, Strings.ResourceStrings.ResolveString(350156))) && !(eoDo)) {
				if (IsGroupMatch(5, ""))
					p.Name = CurrentValue;

				else if (IsGroupMatch(8, "")) {
					p.Text = CurrentValue;
					// A name equal to the resource string is replaced by DefaultLayerName, and the
					// stored Text is later passed to FindSubLayer.
					if (Borland.Delphi.Units.System.CompareStrings(p.Text, Strings.ResourceStrings.ResolveString(350124)) == 0)
						p.Text = this.DefaultLayerName;
					// A rejected layer ends the loop. If this happens before any vertex is read,
					// PointBuffer is empty and no shape is produced.
					if (!(TestAndMarkFlag(CurrentValue)))
						eoDo = true;        
				}
				else if (IsGroupMatch(62, ""))
					p.Priority = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(6, "")) {
					// The values of groups 6 and 370 are kept in p and also applied as line style
					// and line width.
					p.FontName = CurrentValue;
					ApplyLineStyle(CurrentValue);
				}
				else if (IsGroupMatch(370, "")) {
					p.FontStyle = CurrentValue;
					ApplyLineWidth(CurrentValue);
				}
				else if (IsGroupMatch(30, ""))
					p.Angle = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(210, ""))
					p.Position.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(220, ""))
					p.Position.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(230, ""))
					p.Position.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				else if (IsGroupMatch(70, ""))
					p.Index = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(71, ""))
					vertexcount = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(72, ""))
					facescount = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(73, ""))
					pfacecount = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(74, ""))
					pfaceindexcount = SysUtils.StrToInt(CurrentValue);
				else if (IsGroupMatch(0,Strings.ResourceStrings.ResolveString(350130))) {
					// The 210–230 extrusion is applied once, at the first vertex, so those groups
					// only take effect if they come before the vertices.
					if (!(isPoly)) {
						ApplyExtrusion(p.Position);
						isPoly = true; 
					}
					ReadVertexData();
					// ReadVertexData stops on the next group 0, so continue re-tests that group
					// here without reading past it.
					continue;
				}
				else if (IsGroupMatch(1001,Strings.ResourceStrings.ResolveString(350146))) {
					// Extended data creates the shape from p at this point, before
					// ReadHeaderVariables consumes it. There is no continue here, so the
					// ReadGroupValue below still runs.
					CreateLabelShape(ref p,this);
					ReadHeaderVariables();
				}
				ReadGroupValue();
			}
			if ((PointBuffer != null ? PointBuffer.Length : 0) > 0) {
				// 80 is 16 plus 64, so this branch runs only when neither bit is set; for example,
				// Index 1 gives 1 & 80 == 0.
				if (((p.Index & 80) == 0)) {
					CreateLabelShape(ref p,this);
					CurrentShape.AddPart();
					{
						i = 0;
						j = PointBuffer.Length;
						if (i < j) {
							do {
								// M holds the vertex bulge. A zero bulge adds the point as is, and
								// so does the last point whatever its bulge. Otherwise AddBulgeArc
								// draws from this point to the next one, which is handled on the
								// following pass.
								if ((PointBuffer[i].M == 0)) {
									CurrentShape.AddPoint3D(TransformPoint(PointBuffer[i]));
									i++;
								}
								else if ((i >= (j - 1))) {
									CurrentShape.AddPoint3D(TransformPoint(PointBuffer[i]));
									i++;
								}
								else {
									AddBulgeArc(PointBuffer[i],PointBuffer[(i + 1)]);
									i++;
								}
							} while (!(i >= j));
						}
					}
				}
				else if ((((p.Index & 16) != 0))) {
					// In a grid mesh, vertexcount is the row count and facescount the points per
					// row. Nonzero 73/74 values replace them, and both are then clamped so rows
					// times columns never exceeds PointBuffer; with 12 points, 71=3 and 72=20,
					// facescount becomes 12 and vertexcount 1.
					CreateLabelShape(ref p,this);
					if ((pfacecount != 0))
						vertexcount = pfacecount;
					if ((pfaceindexcount != 0))
						facescount = pfaceindexcount;
					if (facescount > PointBuffer.Length)
						facescount = PointBuffer.Length;
					if ((facescount > 0) && (vertexcount > (PointBuffer.Length / facescount)))
						vertexcount = PointBuffer.Length / facescount;

					// Each row becomes a part read from consecutive points: with 3 rows of 4, the
					// parts are points 0–3, 4–7 and 8–11.
					for (i = 0; i <= (vertexcount - 1); i++) {
						CurrentShape.AddPart();
						for (j = 0; j <= (facescount - 1); j++) {
							CurrentShape.AddPoint3D(TransformPoint(PointBuffer[(i * facescount) + j]));
						}
					}

					// Each column then becomes a part that steps by facescount; in that grid,
					// column 1 is points 1, 5 and 9.
					for (i = 0; i <= (facescount - 1); i++) {
						CurrentShape.AddPart();
						CurrentShape.AddPoint3D(TransformPoint(PointBuffer[i]));

						for (j = 1; j <= (vertexcount - 1); j++) {
							CurrentShape.AddPoint3D(TransformPoint(PointBuffer[(j * facescount) + i]));
						}
					}
				}
				else if (((p.Index & 64) == 64)) {
					// For a polyface, each face record in polygonIndices becomes a polygon. isPoly
					// ends true when any vertex Z differs from the first Z seen.
					bool first = true;
					isPoly = false;
					double h = 0f;

					System.Collections.ArrayList po = new System.Collections.ArrayList();
					try {
						int stop = ((polygonIndices != null ? polygonIndices.Length : 0) - 1);
						for (i = 0; i <= stop; i++) {
							DRAROVEL_Shape tmpShp = new DRAROVEL_ShapePolygon();
							po.Add(tmpShp);

							tmpShp.AddPart();
							{
								j = 0;
								do {
									// Up to four 1-based indices are read, stopping at the first
									// one IsVertexIndex rejects, and Math.Abs drops the sign. The
									// ring is then closed by repeating the first vertex.
									if (IsVertexIndex(polygonIndices[i][j])) {
										DRAROVEL_Point3D t = TransformPoint(PointBuffer[(Math.Abs(polygonIndices[i][j]) - 1)]);
										if (first) {
											first = false;
											h = t.Z;
										}
										else
											isPoly = (isPoly || !(h == t.Z));

										tmpShp.AddPoint3D(t);
									}
									else
										break;
									j++;
								} while (j != 4);
								if (IsVertexIndex(polygonIndices[i][0]))
									tmpShp.AddPoint3D(TransformPoint(PointBuffer[(Math.Abs(polygonIndices[i][0]) - 1)]));
							}
						}

						// Faces at different heights each get their own shape, copied from the
						// temporary polygon. Faces that all lie at one height are merged by
						// UnionOnList into a single shape.
						if (isPoly)
							for (i=0; i<=po.Count-1; i++) {
								CreateLabelShape(ref p,this);
								CurrentShape.CopyGeometry((DRAROVEL_Shape)po[i]);
								CurrentShape.Unlock();
								CurrentShape = null;
							}
						else {
							CreateLabelShape(ref p,this);
							DRAROVEL_Topology top = new DRAROVEL_Topology();
							try {
								DRAROVEL_Shape sp = top.UnionOnList(po);

								try {
									CurrentShape.CopyGeometry(sp);
								}
								finally {
									object obj;
									obj = sp;
									LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
									sp = obj as DRAROVEL_Shape;
								}
							}
							finally {
								object obj;
								obj = top;
								LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
								top = obj as DRAROVEL_Topology;
							}
						}

					}
					finally {
						// The temporary polygons and their list are freed in the finally block,
						// after the output shapes have taken their geometry.
						for (i = 0; i <= (po.Count - 1); i++) {
							LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(po[i]);
						}

						object obj;
						obj = po;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
						po = obj as System.Collections.ArrayList;
					}
				}
			}

			// CurrentShape is null here when the entity was skipped, had no vertices, or the
			// polyface loop cleared it after each face.
			if (CurrentShape != null) {
				CurrentShape.Unlock();
				CurrentShape.Layer = FindSubLayer(p.Text);
			}
		}
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Reads one vertex sub-record. Groups 10/20/30 and bulge 42 go into a point appended to
		/// PointBuffer. A 70 flag without bit 64 opens a new four-slot entry in polygonIndices,
		/// which groups 71–74 then fill.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadVertexData() {

			ReadGroupValue();
			DRAROVEL_Point3D p = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0,0,0,0);

			while (!(AtEnd) && !(IsGroupMatch(0, ""))) {
				 
				  if (IsGroupMatch(10, ""))
					p.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				  else if (IsGroupMatch(20, ""))
					p.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				  else if (IsGroupMatch(30, ""))
					p.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
				  else if (IsGroupMatch(42, ""))
						try {
					// A bulge that fails to parse is ignored and M stays 0, so this vertex is
					// joined to the next with a straight segment.
					p.M = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(CurrentValue);
						}
						catch {
						}
				else if (IsGroupMatch(70, "")) {
					int flag = SysUtils.StrToInt(CurrentValue);
					
					// For example, flag 128 has bit 64 clear and adds a record, while flag 192 has
					// it set and adds none.
					if ((flag & 64) == 0) { 
						int count = (polygonIndices != null ? polygonIndices.Length : 0) + 1;
						System.Array.Resize(ref polygonIndices, count);
						polygonIndices[count - 1] = new int[4];
					}
				}

				else if (IsGroupMatch(71, "")) {
					// Index groups that arrive before any face record are ignored. Otherwise they
					// fill slots 0–3 of the latest record, and slots left unset stay 0, which
					// IsVertexIndex treats as the end of the face.
					if (polygonIndices != null && polygonIndices.Length > 0)
						polygonIndices[(polygonIndices.Length - 1)][0]=SysUtils.StrToInt(CurrentValue);
				}

				else if (IsGroupMatch(72, "")) {
					if (polygonIndices != null && polygonIndices.Length > 0)
						polygonIndices[(polygonIndices.Length - 1)][1]= SysUtils.StrToInt(CurrentValue);
				}

				else if (IsGroupMatch(73, "")) {
					if (polygonIndices != null && polygonIndices.Length > 0)
						polygonIndices[(polygonIndices.Length - 1)][2]= SysUtils.StrToInt(CurrentValue);
				}

				else if (IsGroupMatch(74, "")) {
					if (polygonIndices != null && polygonIndices.Length > 0)
						polygonIndices[(polygonIndices.Length - 1)][3]= SysUtils.StrToInt(CurrentValue);
				}
				ReadGroupValue();
			}
			
			// A point is appended for every vertex record, including one that carried only face
			// indices, whose coordinates then stay 0.
			System.Array.Resize(ref PointBuffer, (PointBuffer != null ? PointBuffer.Length : 0) + 1);
			PointBuffer[(PointBuffer.Length - 1)] = p;
			PointBuffer[(PointBuffer.Length - 1)].M = p.M;
		}
		#pragma warning restore 1591

		/// <summary>
		/// Accepts a face index when it is nonzero and its absolute value is within PointBuffer;
		/// int.MinValue is excluded because Math.Abs throws on it. With 5 points, -3 is valid and
		/// maps to PointBuffer[2], while 6 is not.
		/// </summary>
		private bool IsVertexIndex(int index) {
			return (index != 0) && (index != int.MinValue) && (PointBuffer != null) && (Math.Abs(index) <= PointBuffer.Length);
		}
	}

//##/unit
}
