/*
 * Static helpers for the read-only DXF layer that turn parsed entity records into shapes and read
 * raw values from the layer's input. The shape builders create a shape in layer.CurrentShape, lock
 * its projection, store attribute fields and apply color, line style and width. AddEntityPoints
 * and BuildSpline then write geometry into that same CurrentShape, so a shape must exist (and, for
 * AddEntityPoints with newPart false, a part too) before they run. The reader helpers consume
 * layer.DataStream and each one advances layer.LineNumber and refreshes layer.AtEnd.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using Borland.Vcl;
    using LorlaRel.NDK;
	using LorlaRel.NDK;
	/// <summary>
	///   Class implementing support for DXF layers (read only)
	/// </summary>
	public partial class DRAROVEL_LayerDXF : LorlaRel.NDK.DRAROVEL_LayerVector
	{
		 /// <summary>
		 /// Samples a uniform cubic B-spline through the given control points into the current
		 /// shape, one point per segment at t = 0, 1/segments, … (segments-1)/segments, so t = 1
		 /// itself is never emitted. Example: 4 points and segments 4 give t = 0, 0.25, 0.5, 0.75.
		 /// Zero or negative segments add nothing.
		 /// </summary>
		 private static void BuildSpline( in DRAROVEL_LayerDXF layer, in DRAROVEL_Point3D[] points, in int segments )
		{
			 PolygonData.PolygonData2 spline = default(PolygonData.PolygonData2);
			DRAROVEL_Point3D[] previous;
			int target, sourceEnd, lastSegment, source, 
			  size;
			previous = spline.Points;
			// The array gets two extra slots: input points go to 1..n, and slots 0 and n+1 hold
			// the mirrored end points written by ExtrapolateEnds.
			size = ((((points != null)) ? (points.Length) : (0))) + 2;
			{
				Array.Resize(ref spline.Points, (Math.Max(size, 0)));
				if ((size > 0) && (previous != null))
				{
					Array.Copy(previous, spline.Points, Math.Min((previous.Length), size));
				}
			}
			// Flags and Count both hold the input point count n; EvaluateSpline reads Flags to
			// decide whether there is enough data and Count to scale the parameter.
			spline.Flags = ((points != null)) ? (points.Length) : (0);
			target = 0;
			{
				source = 0;
				sourceEnd = spline.Flags - 1;
				// With null or empty input sourceEnd is -1, so the copy loop is skipped and Count
				// stays 0.
				if (sourceEnd >= source)
				{
					sourceEnd++;
					do
					{
						spline.Points[target + 1] =  points[source];
						++target;
						++source;
					} while (!(source == sourceEnd));
				}
			}
			spline.Count = spline.Flags;
			ExtrapolateEnds(ref spline);
			{
				lastSegment = segments - 1;
				for (target = 0; target <= lastSegment; target++)
				{
					layer.CurrentShape.AddPoint3D( EvaluateSpline(ref spline, 1.0 * target / segments));
				}
			}
			spline.Points = null;
		} // method end
		 /// <summary>
		 /// Mirrors the second point through the first (P0 = 2·P1 − P2) and the second-to-last
		 /// through the last (P[n+1] = 2·P[n] − P[n−1]). With these phantom points the spline
		 /// starts exactly at P1: at t = 0 EvaluateSpline gives (P0 + 4·P1 + P2)/6 = P1. Needs
		 /// Count of at least 2 and an array of Count+2 slots.
		 /// </summary>
		 private static void ExtrapolateEnds( ref PolygonData.PolygonData2 spline )
		{
			if (spline.Count > 1)
			{
				spline.Points[0].X = 2 * spline.Points[1].X - spline.Points[2].X;
				spline.Points[0].Y = 2 * spline.Points[1].Y - spline.Points[2].Y;
				spline.Points[0].Z = 2 * spline.Points[1].Z - spline.Points[2].Z;
				spline.Points[spline.Count + 1].X = 2 * spline.Points[spline.Count].X - spline.Points[spline.Count - 1].X;
				spline.Points[spline.Count + 1].Y = 2 * spline.Points[spline.Count].Y - spline.Points[spline.Count - 1].Y;
				spline.Points[spline.Count + 1].Z = 2 * spline.Points[spline.Count].Z - spline.Points[spline.Count - 1].Z;
			}
		} // method end
		 /// <summary>
		 /// Evaluates the spline at position in [0,1) by summing control points weighted with the
		 /// cubic B-spline kernel. Fewer than two input points give (0,0,0), so a one-point spline
		 /// yields origin points.
		 /// </summary>
		 private static DRAROVEL_Point3D EvaluateSpline( ref PolygonData.PolygonData2 spline, double position )
		{
			double distance, weight;
			int index, first, last;
			float knot;
			DRAROVEL_Point3D result = default(DRAROVEL_Point3D);
			result.X = 0;
			result.Y = 0;
			result.Z = 0;
			if (spline.Flags >= 2)
			{
				// Maps position onto the knot range 1..Count. Example: Count 4, position 0.5 gives
				// knot 2.5, first 1, last 4, and distances 1.5, 0.5, 0.5, 1.5 give weights 1/48,
				// 23/48, 23/48, 1/48, which sum to 1.
				knot = (float)((spline.Count - 1) * position + 1);
				first = (int)Borland.Delphi.Units.System.TruncToInt64(knot - 1);
				if (first < 0)
				{
					first = 0;
				}
				// At most four indices can lie within distance 2 of the knot; indices at distance
				// 2 or more are skipped before any array read, so last may pass the array end
				// without being accessed.
				last = first + 3;
				if (first > spline.Flags + 1)
				{
					first = spline.Flags + 1;
				}
				for (index = first; index <= last; index++)
				{
					distance = Math.Abs(index - (double)knot);
					if (distance < 2)
					{
						if (distance < 1)
						{
							// Inner kernel piece for distance below 1: 2/3 − d² + d³/2 (2/3 at d =
							// 0).
							weight = 0.66666666666666663 - distance * distance + 0.5 * distance * distance * distance;
						}
						else
						{
							// Outer kernel piece for distance 1 to 2: (2 − d)³/6, which is 1/6 at
							// d = 1 and 0 at d = 2.
							weight = (2 - distance) * (2 - distance) * (2 - distance) / 6;
						}
						result.X += spline.Points[index].X * weight;
						result.Y += spline.Points[index].Y * weight;
						result.Z += spline.Points[index].Z * weight;
					}
				}
			}
			return result;
		} // method end
		 /// <summary>
		 /// Starts a new Z-dimension polygon shape for a line entity, opens its first part and
		 /// stores the entity's attributes as fields before any vertices are added.
		 /// </summary>
		 private static void CreateLineShape( ref PolylineReading.EntityData entity, in DRAROVEL_LayerDXF layer )
		{
			layer.CurrentShape = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
			layer.CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			layer.CurrentShape.AddPart();
			{
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(352904), Borland.Vcl.VariantHelper.op_Implicit(entity.Name));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(352928), Borland.Vcl.VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(352948)));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(352968), Borland.Vcl.VariantHelper.op_Implicit(entity.LayerName));
				layer.CurrentShape.IsHidden = layer.IsHiddenLayer(layer.CurrentValue);
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(352990), Borland.Vcl.VariantHelper.op_Implicit(entity.Distance));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353020), Borland.Vcl.VariantHelper.op_Implicit(entity.Color));
				// A nonzero entity color is applied directly; color 0 makes ApplyColor work from
				// the layer name instead.
				if (entity.Color != 0)
				{
					layer.ApplyColor( "", entity.Color);
				}
				else
				{
					layer.ApplyColor( entity.LayerName, 0);
				}
				if (Borland.Delphi.Units.System.CompareStrings(entity.LineType, "") != 0)
				{
					layer.ApplyLineStyle( entity.LineType);
				}
				// The code text is passed to ApplyLineWidth and also stored as an integer field;
				// StrToInt raises on non-numeric text, after the width has been applied.
				if (Borland.Delphi.Units.System.CompareStrings(entity.Code, "") != 0)
				{
					layer.ApplyLineWidth( entity.Code);
					layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353042), Borland.Vcl.VariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.StrToInt(entity.Code)));
				}
			}
		} // method end
		 /// <summary>
		 /// Same field, color and style pattern as CreateLineShape, but the caller picks the shape
		 /// type and no part is opened here; AddEntityPoints opens it by default.
		 /// </summary>
		 private static void CreateTypedShape( ref App.Profiles.ProfileRecord profile, in DRAROVEL_LayerDXF layer, in DRAROVEL_ShapeType shapeType )
		{
			layer.CurrentShape = layer.CreateShape(shapeType, DRAROVEL_DimensionType.gisDimensionTypeZ);
			layer.CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353066), Borland.Vcl.VariantHelper.op_Implicit(profile.Name));
			layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353090), Borland.Vcl.VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(353110)));
			layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353124), Borland.Vcl.VariantHelper.op_Implicit(profile.Path));
			layer.CurrentShape.IsHidden = layer.IsHiddenLayer(layer.CurrentValue);
			layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353146), Borland.Vcl.VariantHelper.op_Implicit(profile.Distance));
			layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353176), Borland.Vcl.VariantHelper.op_Implicit(profile.Count));
			if (profile.Count != 0)
			{
				layer.ApplyColor( "", profile.Count);
			}
			else
			{
				layer.ApplyColor( profile.Path, 0);
			}
			if (Borland.Delphi.Units.System.CompareStrings(profile.Description, "") != 0)
			{
				layer.ApplyLineStyle( profile.Description);
			}
			if (Borland.Delphi.Units.System.CompareStrings(profile.Code, "") != 0)
			{
				layer.ApplyLineWidth( profile.Code);
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353198), Borland.Vcl.VariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.StrToInt(profile.Code)));
			}
		} // method end
		 /// <summary>
		 /// Adds one part's geometry to the current shape, chosen by the profile: closed vertex
		 /// lists with bulge arcs, paired point lists, a degree-based circular arc (Index 2) or a
		 /// radian-based elliptical arc (Index 3). Any other combination adds nothing but the
		 /// optional part.
		 /// </summary>
		 private static void AddEntityPoints( ref App.Profiles.ProfileRecord profile, in DRAROVEL_LayerDXF layer, [global::System.Runtime.InteropServices.DefaultParameterValue(true)] in bool newPart )
		{
			if (newPart)
			{
				layer.CurrentShape.AddPart();
			}
			int index, count;
			double sweep, startAngle, majorRadius, minorRadius, startRadians;
			if (profile.IsClosed)
			{
				if ((((profile.Points != null) ? (profile.Points.Length) : (0))) > 0)
				{
					index = 0;
					count = ((profile.Points != null) ? (profile.Points.Length) : (0));
					if (index < count)
					{
						do
						{
							// A vertex with M = 0, or the final vertex, is added as a plain
							// transformed point; any other vertex starts a bulge arc toward the
							// next vertex, which AddBulgeArc handles.
							if (profile.Points[index].M == 0)
							{
								layer.CurrentShape.AddPoint3D( layer.TransformPoint( profile.Points[index]));
								++index;
							}
							else if (index >= count - 1)
							{
								layer.CurrentShape.AddPoint3D( layer.TransformPoint( profile.Points[index]));
								++index;
							}
							else
							{
								layer.AddBulgeArc( profile.Points[index], profile.Points[index + 1]);
								++index;
							}
						}
						while (!(index >= count));
					}
				}
			}
			else if (profile.Index == 1)
			{
				if ((((profile.Points != null) ? (profile.Points.Length) : (0))) > 0)
				{
					index = 0;
					count = ((profile.Points != null) ? (profile.Points.Length) : (0));
					if (index < count)
					{
						// Emits Points[i] then Vertices[i] for each index, so Vertices must be at
						// least as long as Points.
						do
						{
							layer.CurrentShape.AddPoint3D( layer.TransformPoint( profile.Points[index]));
							layer.CurrentShape.AddPoint3D( layer.TransformPoint( profile.Vertices[index]));
							++index;
						}
						while (!(index >= count));
					}
				}
			}
			else if (profile.Index == 2)
			{
				// Start (Tolerance) and end (Scale) are in degrees; when the start is past the end
				// the sweep wraps through 360. Example: start 350, end 10 gives sweep 20.
				if (profile.Tolerance > profile.Scale)
				{
					sweep = profile.Scale - profile.Tolerance + 360;
				}
				else
				{
					sweep = profile.Scale - profile.Tolerance;
				}
				startAngle = profile.Tolerance;
				startRadians = startAngle * 0.017453292519943295;
				// Rotation is passed as both radii, so this arc is circular; both angles are
				// converted to radians.
				layer.AddArcSegments( profile.Origin, profile.Rotation, profile.Rotation, startRadians, sweep * 0.017453292519943295);
			}
			else if (profile.Index == 3)
			{
				// Minimum is shifted by Maximum in place, and since profile is passed by ref the
				// caller's record changes too; calling this twice on the same record shifts it
				// twice.
				profile.Minimum.X = profile.Minimum.X + profile.Maximum.X;
				profile.Minimum.Y = profile.Minimum.Y + profile.Maximum.Y;
				majorRadius = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( LorlaRel.NDK.Units.GisDefs.GisPoint( profile.Maximum.X, profile.Maximum.Y), LorlaRel.NDK.Units.GisDefs.GisPoint( profile.Minimum.X, profile.Minimum.Y));
				// Rotation here acts as the minor-to-major radius ratio.
				minorRadius = majorRadius * profile.Rotation;
				// Angles in this branch are already radians, so the wrap adds 2π. Example: start
				// 6.0, end 0.5 gives sweep about 0.783.
				if (profile.Tolerance > profile.Scale)
				{
					sweep = profile.Scale - profile.Tolerance + 6.2831853071795862;
				}
				else
				{
					sweep = profile.Scale - profile.Tolerance;
				}
				layer.AddArcSegments( profile.Maximum, majorRadius, minorRadius, profile.Tolerance, sweep);
			}
		} // method end
		 /// <summary>
		 /// Returns the layer's CurrentValue, cleaned only when a marker string is present: one
		 /// substring is replaced everywhere, another is removed, and if a third is found only the
		 /// text after it is kept.
		 /// </summary>
		 private static string CleanLabelText( in DRAROVEL_LayerDXF layer )
		{
			int position;
			string text;
			if (Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString(353222), layer.CurrentValue) > 0)
			{
				text = Borland.Vcl.Units.SysUtils.StringReplace(  layer.CurrentValue,  Strings.ResourceStrings.ResolveString(353228),  Strings.ResourceStrings.ResolveString(353236), TReplaceFlags.rfReplaceAll );
				text = Borland.Vcl.Units.SysUtils.StringReplace(  text,  Strings.ResourceStrings.ResolveString(353242),  "", TReplaceFlags.rfReplaceAll );
				position = Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString(353248), text);
				if (position > 0)
				{
					// Copy is 1-based: with the marker at position 4 in a 10-character text,
					// characters 5 through 10 (six characters) remain.
					text = Borland.Delphi.Units.System.CopyStringPart(text,  position + 1, ((text != null)?((text.Length)):((0))) - position);
				}
			}
			else
			{
				text = layer.CurrentValue;
			}
			return text;
		} // method end
		 /// <summary>
		 /// Maps an attachment pair to a label position: Width 0, 3 or 5 selects the right column,
		 /// 1 or 4 the center, 2 the left; Height 0 or 2 selects middle, 1 up, 3 down. Example:
		 /// Width 4, Height 3 gives DownCenter. Any unlisted value leaves the UpLeft default.
		 /// </summary>
		 private static DRAROVEL_LabelPositions ToLabelPosition( ref IntSize attachment )
		{
			DRAROVEL_LabelPositions result = DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
			switch (attachment.Width )
			{
				case 0 :
				case 3 :
				case 5 :
					switch (attachment.Height )
					{
						case 0 :
						case 2 :
							result = DRAROVEL_LabelPositions.gisLabelPositionMiddleRight;
							break;
						case 1 :
							result = DRAROVEL_LabelPositions.gisLabelPositionUpRight;
							break;
						case 3 :
							result = DRAROVEL_LabelPositions.gisLabelPositionDownRight;
							break;
						default :
							break;
					}
					break;
				case 1 :
				case 4 :
					switch (attachment.Height )
					{
						case 0 :
						case 2 :
							result = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
							break;
						case 1 :
							result = DRAROVEL_LabelPositions.gisLabelPositionUpCenter;
							break;
						case 3 :
							result = DRAROVEL_LabelPositions.gisLabelPositionDownCenter;
							break;
						default :
							break;
					}
					break;
				case 2 :
					switch (attachment.Height )
					{
						case 0 :
						case 2 :
							result = DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft;
							break;
						case 1 :
							result = DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
							break;
						case 3 :
							result = DRAROVEL_LabelPositions.gisLabelPositionDownLeft;
							break;
						default :
							break;
					}
					break;
				default :
					break;
			}
			return result;
		} // method end
		 /// <summary>
		 /// Creates a label shape only when none is current, so repeated calls keep the first shape
		 /// until CurrentShape is cleared elsewhere. Extrusion is applied before the shape exists.
		 /// </summary>
		 private static void CreateLabelShape( ref App.LabelPlacement.LabelPlacement2 placement, in DRAROVEL_LayerDXF layer )
		{
			if (layer.CurrentShape == null)
			{
				layer.ApplyExtrusion( placement.Position);
				// Either bit 64 or bit 1 selects a polygon with a clear brush, which draws outline
				// only. Example: Index 65 or 1 gives a polygon, Index 2 an arc.
				if (((( placement.Index & 64 ) != 0)) || ((( placement.Index & 1 ) != 0)))
				{
					layer.CurrentShape = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
					{
						layer.CurrentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
					}
				}
				else
				{
					layer.CurrentShape = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
				}
				layer.CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353254), Borland.Vcl.VariantHelper.op_Implicit(placement.Name));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353278), Borland.Vcl.VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(353298)));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353318), Borland.Vcl.VariantHelper.op_Implicit(placement.Text));
				layer.CurrentShape.IsHidden = layer.IsHiddenLayer(layer.CurrentValue);
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353340), Borland.Vcl.VariantHelper.op_Implicit(placement.Angle));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353370), Borland.Vcl.VariantHelper.op_Implicit(placement.Priority));
				if (placement.Priority != 0)
				{
					layer.ApplyColor( "", placement.Priority);
				}
				else
				{
					layer.ApplyColor( placement.Text, 0);
				}
				// Unlike the line builders, font name and font style drive line style and line
				// width here; the style text must parse as an integer.
				if (Borland.Delphi.Units.System.CompareStrings(placement.FontName, "") != 0)
				{
					layer.ApplyLineStyle( placement.FontName);
				}
				if (Borland.Delphi.Units.System.CompareStrings(placement.FontStyle, "") != 0)
				{
					layer.ApplyLineWidth( placement.FontStyle);
					layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353392), Borland.Vcl.VariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.StrToInt(placement.FontStyle)));
				}
			}
		} // method end
		 /// <summary>
		 /// Like CreateLabelShape, but a polygon needs both bit 128 and bit 1: Start 129 gives a
		 /// polygon, Start 128 an arc. It also opens a part.
		 /// </summary>
		 private static void CreateTextLabelShape( ref SearchRecords.SearchRecord entry, in DRAROVEL_LayerDXF layer )
		{
			if (layer.CurrentShape == null)
			{
				if (((( entry.Start & 128 ) != 0)) && ((( entry.Start & 1 ) != 0)))
				{
					layer.CurrentShape = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
					{
						layer.CurrentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
					}
				}
				else
				{
					layer.CurrentShape = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
				}
				// Resets End on the caller's record because entry is passed by ref.
				entry.End = 0;
				layer.CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
				layer.CurrentShape.AddPart();
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353416), Borland.Vcl.VariantHelper.op_Implicit(entry.Pattern));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353440), Borland.Vcl.VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(353460)));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353484), Borland.Vcl.VariantHelper.op_Implicit(entry.Replacement));
				layer.CurrentShape.IsHidden = layer.IsHiddenLayer(layer.CurrentValue);
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353506), Borland.Vcl.VariantHelper.op_Implicit(entry.Weight));
				layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353536), Borland.Vcl.VariantHelper.op_Implicit(entry.Count));
				if (entry.Count != 0)
				{
					layer.ApplyColor( "", entry.Count);
				}
				else
				{
					layer.ApplyColor( entry.Replacement, 0);
				}
				if (Borland.Delphi.Units.System.CompareStrings(entry.Prefix, "") != 0)
				{
					layer.ApplyLineStyle( entry.Prefix);
				}
				if (Borland.Delphi.Units.System.CompareStrings(entry.Suffix, "") != 0)
				{
					layer.ApplyLineWidth( entry.Suffix);
					layer.CurrentShape.SetField( Strings.ResourceStrings.ResolveString(353558), Borland.Vcl.VariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.StrToInt(entry.Suffix)));
				}
			}
		} // method end
		 /// <summary>
		 /// Remainder with the quotient truncated toward zero, so the result takes the sign of
		 /// value. Example: (7.5, 2) gives 1.5 and (−7.5, 2) gives −1.5.
		 /// </summary>
		 private static double FloatModulo( in double value, in double divisor )
		{
			int quotient = (int)Borland.Delphi.Units.System.TruncToInt64(value / divisor);
			return value - divisor * quotient;
		} // method end
		 /// <summary>
		 /// Reads one text line, drops trailing whitespace, counts it in LineNumber and sets AtEnd
		 /// once the stream position reaches its size.
		 /// </summary>
		 private static string ReadTrimmedLine( in DRAROVEL_LayerDXF layer )
		{
			string line = Borland.Vcl.Units.SysUtils.TrimRight(layer.DataStream.ReadLine());
			++layer.LineNumber;
			layer.AtEnd = layer.DataStream.Position >= layer.DataStream.Size;
			return line;
		} // method end
		 /// <summary>
		 /// Any exception, including non-numeric text, yields 0, so a real code 0 and a failed
		 /// parse look the same. If ReadLine itself throws, LineNumber is not advanced.
		 /// </summary>
		 private static int ReadIntCode( in DRAROVEL_LayerDXF layer )
		{
			int code;
			try
			{
					code = Borland.Vcl.Units.SysUtils.StrToInt(ReadTrimmedLine(  layer));
			}
			catch (Exception)
			{
				code = 0;
			}
			return code;
		} // method end
		 /// <summary>
		 /// Converts text by holder.Id as left by the readers below: empty text or Id above 8 gives
		 /// 0, Id below 5 parses an integer, and 5 to 8 parses a float. Parse errors are not caught
		 /// here.
		 /// </summary>
		 private static double ParseTypedValue( ref App.IdValues.IdHolder holder, in string text )
		{
			double result = 0;
			if (Borland.Delphi.Units.System.CompareStrings(text, "") == 0)
			{
				return result;
			}
			if (holder.Id > 8)
			{
				return result;
			}
			if (holder.Id < 5)
			{
				result = Borland.Vcl.Units.SysUtils.StrToInt(text);
			}
			else
			{
				result = Borland.Vcl.Units.SysUtils.StrToFloat(text);
			}
			return result;
		} // method end
		 /// <summary>
		 /// Reads a zero-terminated byte string from the stream, growing the buffer by doubling
		 /// (256, 512, …), and converts it between the layer's code pages.
		 /// </summary>
		 private static string ReadStringValue( ref App.IdValues.IdHolder holder, in DRAROVEL_LayerDXF layer )
		{
			int count, readCount;
			byte current = default(Byte);
			string text;
			byte[] buffer = default(byte[]);
			buffer = new byte[256];
			readCount = 0;
			count = 0;
			buffer[0] = 0;
			do
			{
				layer.DataStream.Read(ref current, 1);
				++readCount;
				if (current != 0)
				{
					if (count >= buffer.Length)
					{
						Array.Resize(ref buffer, buffer.Length * 2);
					}
					buffer[count] = current;
					++count;
				}
			}
			while ((current != 0) || ((readCount <= 1) && (count <= 1)));
			text = LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(buffer, count, layer.CodePage, layer.OutCodePage);
			// In format version 1 an empty result triggers reading the next string; that nested
			// call counts its own line and sets Id, and this call then overwrites Id with its own
			// byte count.
			if ((layer.FormatVersion == 1) && (Borland.Delphi.Units.System.CompareStrings(text, "") == 0))
			{
				text = ReadStringValue( ref holder,  layer);
			}
			holder.Id = count;
			++layer.LineNumber;
			layer.AtEnd = layer.DataStream.Position >= layer.DataStream.Size;
			return text;
		} // method end
		 /// <summary>
		 /// Reads exactly eight bytes into a string and sets Id to 8, which makes ParseTypedValue
		 /// parse a float.
		 /// </summary>
		 private static string ReadFixedString( ref App.IdValues.IdHolder holder, in DRAROVEL_LayerDXF layer )
		{
			string text;
			byte[] buffer = new byte[ 0 + 8];
			layer.DataStream.Read(ref buffer, 8);
			text = Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.CopyBytesPart(Borland.Delphi.Units.System.SubBytes(buffer, 0, 8), LorlaRel.NDK.Units.GisDefs.StringFirst(), 8));
			holder.Id = 8;
			++layer.LineNumber;
			layer.AtEnd = layer.DataStream.Position >= layer.DataStream.Size;
			return text;
		} // method end
		 /// <summary>
		 /// Reads a little-endian signed 16-bit value and returns it as decimal text in a variant;
		 /// bytes 0xFE, 0xFF give "-2".
		 /// </summary>
		 private static object ReadShortValue( in DRAROVEL_LayerDXF layer )
		{
			object value;
			byte[] buffer = new byte[ 0 + 2];
			layer.DataStream.Read(ref buffer, 2);
			// In format version 90 a second two-byte read overwrites the first, so the later pair
			// is the one converted.
			if (layer.FormatVersion == 90)
			{
				layer.DataStream.Read(ref buffer, 2);
			}
			value = Borland.Vcl.VariantHelper.op_Implicit(System.Convert.ToString( (short)(buffer[0] | (buffer[1] << 8))));
			layer.LineNumber = layer.LineNumber + 1;
			layer.AtEnd = layer.DataStream.Position >= layer.DataStream.Size;
			return value;
		} // method end
		 /// <summary>
		 /// Tests the flags in a fixed order and returns the name for the first position whose bits
		 /// are all set in the value; the order decides the result when a value carries bits of
		 /// several positions, and a value matching none gets the last name.
		 /// </summary>
		 private static string LabelPositionToName( in DRAROVEL_LabelPositions position )
		{
			string name;
			if ((position & DRAROVEL_LabelPositions.gisLabelPositionUpCenter) == (DRAROVEL_LabelPositions.gisLabelPositionUpCenter))
			{
				name = Strings.ResourceStrings.ResolveString(353582);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionUpRight) == (DRAROVEL_LabelPositions.gisLabelPositionUpRight))
			{
				name = Strings.ResourceStrings.ResolveString(353588);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionUpLeft) == (DRAROVEL_LabelPositions.gisLabelPositionUpLeft))
			{
				name = Strings.ResourceStrings.ResolveString(353594);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft) == (DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft))
			{
				name = Strings.ResourceStrings.ResolveString(353600);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter) == (DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter))
			{
				name = Strings.ResourceStrings.ResolveString(353606);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionMiddleRight) == (DRAROVEL_LabelPositions.gisLabelPositionMiddleRight))
			{
				name = Strings.ResourceStrings.ResolveString(353612);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionDownLeft) == (DRAROVEL_LabelPositions.gisLabelPositionDownLeft))
			{
				name = Strings.ResourceStrings.ResolveString(353618);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionDownRight) == (DRAROVEL_LabelPositions.gisLabelPositionDownRight))
			{
				name = Strings.ResourceStrings.ResolveString(353624);
			}
			else if ((position & DRAROVEL_LabelPositions.gisLabelPositionDownCenter) == (DRAROVEL_LabelPositions.gisLabelPositionDownCenter))
			{
				name = Strings.ResourceStrings.ResolveString(353630);
			}
			else
			{
				name = Strings.ResourceStrings.ResolveString(353636);
			}
			return name;
		} // method end
	} // DRAROVEL_LayerDXF
} // namespace
