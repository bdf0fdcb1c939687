/*
 * Places a text label along a polyline arc on screen and draws it rotated to follow the line.
 * DrawAlongLine is the entry point: it fills the viewer's DrawBuf and VertexCount for the arc,
 * then works along the vertices, looking for a span whose straight chord is at least the text
 * width and whose vertices stay within half the text height of that chord. The span is moved off
 * the line, centred and converted to map points for the label register, and then the text is drawn
 * at the span's angle. The geometry helpers read the shared DrawBuf, so they are only valid after
 * DrawAlongLine has filled it.
 */
using System;
using System.Drawing;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace LabelPlacement
{
	#pragma warning disable 0105
	using System;



	using System.ComponentModel;

	using System.Drawing;

	using System.Runtime.CompilerServices;

	using System.Runtime.InteropServices;

	using Borland.Delphi;

	using Borland.Vcl;

	using LorlaRel.NDK;

	using LorlaRel.NDK.Units;


	using Math = global::System.Math;

	#pragma warning restore 0105
	internal class ArcLabelDrawer
	{
		/// <summary>
		/// Drawing state taken from the constructor's shape argument; Layer and Viewer are derived
		/// from it.
		/// </summary>
		internal DRAROVEL_ShapeArc ArcShape ;
		internal DRAROVEL_Viewer MapViewer ;
		internal DRAROVEL_LayerVector VectorLayer ;
		internal int LabelIndex ;
		/// <summary>
		/// Number of valid points in Viewer.DrawBuf. PrepareDrawBufLabel sets it in DrawAlongLine,
		/// and every helper that walks DrawBuf reads it.
		/// </summary>
		internal int VertexCount ;
		internal string LabelText ;
		/// <summary>
		/// Half the rendered line width in pixels, outline included on both sides. Labels not
		/// centred on the line are moved by this much plus the span deviation, so they sit clear of
		/// the stroke.
		/// </summary>
		internal int HalfLineWidthPx ;
		internal int TextHeightPx ;
		internal DRAROVEL_ParamsSectionVector SectionParams ;
		
		/// <summary>
		/// Euclidean distance rounded to the nearest integer, e.g. (0,0) to (3,4) gives 5;
		/// identical points short-circuit to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int PointDistance(
			[In] TPoint first ,
			[In] TPoint second 
		)
		{
			int result = default(int);
			int dx = default(int);
			if (((first.X == second.X) && (first.Y == second.Y)))
			{
				result = 0 ;
			}
			else
			{
				{
					dx = first .X - second .X ;
					int dxSquared = dx * dx ;
					int dy = first .Y - second .Y ;
					result = (int)(long)Math.Round(Borland.Delphi.Units.System.Sqrt(dxSquared + dy * dy));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Walks distance pixels from origin toward target, using the absolute direction ratios and
		/// choosing each sign from which side target lies on. Example: origin (0,0), target (6,-8),
		/// distance 5 gives length 10, ratios 0.6 and 0.8, offset (3,4), result (3,-4). The result
		/// is not clamped, so a distance longer than the segment goes past target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TPoint PointAlongSegment(
			[In] TPoint origin ,
			[In] TPoint target ,
			[In] int distance 
		)
		{
			double length = default(double);
			double ratioX = default(double);
			double ratioY = default(double);
			TPoint result = default(TPoint);
			TPoint offset = default(TPoint);
			if (((origin.X == target.X) && (origin.Y == target.Y)))
			{
				result = origin;
			}
			else
			{
				{
					int dx = origin.X - target.X;
					int dxSquared = dx * dx;
					int dy = origin.Y - target.Y;
					length = Borland.Delphi.Units.System.Sqrt(dxSquared + dy * dy);
					ratioX = System.Math.Abs(origin .X - target .X )/ length ;
					ratioY = System.Math.Abs(origin .Y - target .Y )/ length ;
					offset.X = (int)(long)Math.Round(ratioX * distance);
					offset.Y = (int)(long)Math.Round(ratioY * distance);
					if (target .X < origin .X )
					{
						result.X = origin .X - offset .X ;
					}
					else
					{
						result.X = origin .X + offset .X ;
					}
					if (target .Y < origin .Y )
					{
						result.Y = origin .Y - offset .Y ;
					}
					else
					{
						result.Y = origin .Y + offset .Y ;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Perpendicular distance from point to the segment, signed by side. projection is the dot
		/// product of (point - lineStart) with the segment over its squared length, i.e. the 0..1
		/// parameter of the foot of the perpendicular. Example: segment (0,0)-(10,0), point (5,3):
		/// projection 0.5, cross -0.3, result 3. A degenerate segment falls back to the plain point
		/// distance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int SignedDistanceToLine(
			[In] TPoint lineStart ,
			[In] TPoint lineEnd ,
			[In] TPoint point 
		)
		{
			int result = default(int);
			int dx = default(int);
			double lengthSquared = default(double);
			double projection = default(double);
			double cross = default(double);
			if (((lineStart.X == lineEnd.X) && (lineStart.Y == lineEnd.Y)))
			{
				result = (int)(long)Math.Round((double)PointDistance(lineStart, point));
			}
			else
			{
				{
					dx = lineEnd.X - lineStart.X;
					int dxSquared = dx * dx;
					int dy = lineEnd.Y - lineStart.Y;
					lengthSquared = dxSquared + dy * dy;
					double length = Borland.Delphi.Units.System.Sqrt(lengthSquared);
					projection = (((lineStart .Y - point .Y ) * (lineStart .Y - lineEnd .Y )) - ((lineStart .X - point .X ) * (lineEnd .X - lineStart .X ))) / lengthSquared;
					cross = (((lineStart .Y - point .Y ) * (lineEnd .X - lineStart .X )) - ((lineStart .X - point .X ) * (lineEnd .Y - lineStart .Y ))) / lengthSquared;
					if ((projection >= 0f) 
								&& (projection <= 1f)
								)
					{
						result = (int)(-(long)Math.Round(cross * length));
					}
					else
					{
						// The foot of the perpendicular lies outside the segment, so a large fixed
						// value is returned. Through Math.Abs in FindFittingSpan it becomes the
						// span deviation and makes the span fail the half-text-height test.
						result = 16777215;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Sums the lengths of the DrawBuf segments 0..VertexCount-1; fewer than two vertices give
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int TotalLength()
		{
			int index=default(int), lastIndex=default(int);
			int total = 0;
			int first = 0 ;
			lastIndex = (VertexCount - 2);
			index = first;
			if (lastIndex >= index)
			{
				lastIndex++;
				do
				{
					{
						total += PointDistance(Viewer.DrawBuf[index], Viewer.DrawBuf[index + 1]);
					}
					index++;
				}
				while (index != lastIndex);
			}
			return total;
		}
		
		/// <summary>
		/// Returns the index of the segment that contains the point at distance along the path,
		/// that is, the first segment whose end lies beyond distance. Example: segment lengths 10
		/// and 20 with distance 15 give 1. Returns -1 when distance is at or past the total length
		/// or there is no segment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int SegmentIndexAtDistance( [In] int distance )
		{
			int result = default(int);
			int index=default(int),
				segmentLength=default(int),
				lastIndex=default(int),
				covered=default(int);
			result = -1;
			covered = 0;
			int first = 0 ;
			lastIndex = VertexCount - 2 ;
			index = first ;
			if (lastIndex >= index)
			{
				lastIndex++;
				do
				{
					{
						TPoint segmentStart = Viewer.DrawBuf[index];
						TPoint segmentEnd = Viewer.DrawBuf[index + 1];
						segmentLength = PointDistance(segmentStart, segmentEnd);
						if ((covered + segmentLength) > distance)
						{
							result = index;
							break;
						}
						covered += segmentLength;
					}
					index++;
				}
				while (index != lastIndex);
			}
			return result;
		}
		
		/// <summary>
		/// Starting at vertex startIndex, advances until the straight chord from that vertex
		/// reaches minLength. It gives up with -1 if the accumulated path length first exceeds
		/// maxLength or the vertices run out. On success it returns the largest absolute distance
		/// of the vertices startIndex..endIndex from that chord and writes the chord ends to
		/// spanStart and spanEnd; a straight run returns 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int FindFittingSpan(
			[In] int startIndex ,
			[In] int minLength ,
			[In] int maxLength ,
			ref TPoint spanStart ,
			ref TPoint spanEnd 
		)
		{
			TPoint point=default(TPoint);
			int index=default(int),
				chord=default(int),
				deviation=default(int),
				lastIndex=default(int);
			int result;
			result = -1;
			TPoint first=default(TPoint),
				previous=default(TPoint);
			int endIndex;
			int pathLength = 0 ;
			endIndex = -1;
			first = Viewer.DrawBuf[startIndex];
			previous = first;
			int nextIndex = startIndex + 1;
			lastIndex = VertexCount - 1;
			index = nextIndex;
			if (lastIndex >= index)
			{
				lastIndex++;
				do
				{
					{
						point = Viewer.DrawBuf[index];
						chord = PointDistance(first, point);
						// The path length of the final step is not added before this test, so only
						// the path before the fitting vertex counts toward maxLength.
						if (chord >= minLength)
						{
							endIndex = index;
							result = 0;
							break;
						}
						pathLength += PointDistance(previous, point);
						if (pathLength > maxLength)
						{
							return result;
						}
						previous = point;
					}
					index++;
				}
				while (index != lastIndex);
			}
			if (result >= 0)
			{
				// chord is reused here as the running maximum deviation, not as a length.
				chord = 0;
				int rangeStart = startIndex ;
				int rangeEnd = endIndex ;
				index = rangeStart ;
				if (rangeEnd >= index)
				{
					rangeEnd++;
					do
					{
						{
							previous = Viewer.DrawBuf[index];
							deviation = Math.Abs(SignedDistanceToLine(first, point, previous));
							if (deviation > chord)
							{
								chord = deviation;
							}
						}
						index++;
					}
					while (index != rangeEnd);
				}
				result = chord;
				spanStart = first;
				spanEnd = point;
			}
			return result;
		}
		
		/// <summary>
		/// Moves both points by the same perpendicular vector, so the segment keeps its direction
		/// and, apart from rounding, its length. Example: first (0,0), second (10,0) give angle
		/// -pi/2, shift (0, offset), so a positive offset moves a left-to-right segment toward
		/// smaller Y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShiftSegmentEnds(
			ref TPoint first ,
			ref TPoint second ,
			[In] int offset 
		)
		{
			double angle = default(double);
			double dx = first.X - second.X;
			double dy = first.Y - second.Y;
			double direction = Math.Atan2(dx, dy);
			angle = direction;
			TPoint shift=default(TPoint);
			shift.X = (int)(long)Math.Round(Borland.Delphi.Units.System.Cos(angle) * offset);
			shift.Y = (int)(long)Math.Round(-Borland.Delphi.Units.System.Sin(angle) * offset);
			first.Y = first.Y - shift.Y;
			second.Y = second.Y - shift.Y;
			first.X = first.X - shift.X;
			second.X = second.X - shift.X;
		}
		
		/// <summary>
		/// paramsShape supplies the style parameters and the viewer used for pixel sizes, while
		/// shape is the arc that is labelled and drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArcLabelDrawer(
			[In] DRAROVEL_ShapeArc paramsShape ,
			[In] DRAROVEL_ShapeArc shape ,
			[In] int labelIndex ,
			[In] string labelText 
		)
		{
			ArcShape = shape;
			VectorLayer = Shape.Layer;
			MapViewer = VectorLayer.Viewer;
			LabelIndex = labelIndex;
			LabelText = labelText;
			SectionParams = paramsShape.Params;
			DRAROVEL_ParamsLine lineParams = SectionParams.Line;
			HalfLineWidthPx = paramsShape.Viewer.TwipsToPixels(lineParams.Width + (2 * lineParams.OutlineWidth)) / 2;
			TextHeightPx = paramsShape.Viewer.Canvas.TextHeight(LabelText);
		}
		
		/// <summary>
		/// Returns true only when a label was drawn. It returns false for an empty shape or text,
		/// an empty measured extent, or when no span fits or is accepted by the label register.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DrawAlongLine()
		{
			PointBounds bounds=default(PointBounds);
			DRAROVEL_ParamsLabel labelParams=default(DRAROVEL_ParamsLabel);
			double angle;
			DRAROVEL_GDI canvas;
			bool drawn = false;
			if (((!Shape.IsEmpty) 
						&& (Borland.Delphi.Units.System.CompareStrings(LabelText, "") != 0)
						))
			{
				// Must run before the geometry helpers: it loads the label's screen points into
				// Viewer.DrawBuf and sets VertexCount.
				Shape.PrepareDrawBufLabel(LabelIndex, ref VertexCount);
				canvas = Viewer.Canvas;
				labelParams = SectionParams.Labels;
				canvas.Font.Assign(labelParams.Font);
				canvas.Font.GdiCharset = Layer.GdiCharset;
				canvas.Font.Color = labelParams.FontColor;
				canvas.SetFillBrush(labelParams.Color, labelParams.Bitmap, labelParams.Pattern);
				canvas.SetOutlinePen(labelParams.OutlineColor, labelParams.OutlineStyle, labelParams.OutlineBitmap, labelParams.OutlinePattern, Viewer.TwipsToPixels(labelParams.OutlineWidth));
				int distance;
				bool flipped;
				int textWidth=default(int),
					textHeight=default(int),
					startOffset,
					maxLength=default(int),
					segmentIndex=default(int);
				int deviation=default(int);
				TPoint upperStart=default(TPoint),
					upperEnd=default(TPoint),
					swap=default(TPoint);
				// A 1000 by 1000 box serves only as the largest extent passed to TextExtent.
				TRect textRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(0, 0, 1000, 1000);
				TRect frameRect=default(TRect);
				int outlinePad=default(int);
				DRAROVEL_Point mapStart=default(DRAROVEL_Point),
					mapEnd=default(DRAROVEL_Point),
					mapUpperStart=default(DRAROVEL_Point),
					mapUpperEnd=default(DRAROVEL_Point);
				TPoint extent=default(TPoint),
					maxExtent=default(TPoint);
				maxExtent.X = textRect .Right ;
				maxExtent.Y = textRect .Bottom ;
				extent = Viewer.LabelsReg.TextExtent(Viewer.Canvas, LabelText, maxExtent, DRAROVEL_LabelAlignment.gisLabelAlignmentSingle);
				if (((extent.X - textRect .Left <= 0) 
							|| (extent.Y - textRect .Top <= 0)
							))
				{
					textRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(0, 0, extent .X , extent .Y );
				}
				else
				{
					{
						textRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(0, 0, extent .X , extent .Y );
						textWidth = textRect .Right ;
						textHeight = textRect .Bottom ;
						distance = TotalLength();
						// Start offset for the search. Example: path 200 and text 80 give
						// (120/2)*2/4 = 30, so the search begins in the segment containing
						// distance 30. Text wider than the path gives a negative value, clamped to
						// 0.
						startOffset = (((distance - textWidth) / 2) * 2) / 4;
						if (startOffset < 0)
						{
							startOffset = 0;
						}
						maxLength = distance - startOffset;
						if (maxLength > distance)
						{
							maxLength = distance;
						}
						segmentIndex = SegmentIndexAtDistance(startOffset);
						if (segmentIndex >= 0)
						{
							// Each pass tries spans starting one vertex further on. It stops when
							// FindFittingSpan reports that nothing from this vertex fits, or once
							// a label is drawn.
							while (true)
							{
								deviation = FindFittingSpan(segmentIndex, textWidth, maxLength, ref bounds.TopLeft, ref bounds.BottomRight);
								if (deviation < 0)
								{
									break;
								}
								segmentIndex++;
								// A span is used only if no vertex strays more than half the text
								// height from its chord.
								if (deviation <= (textHeight / 2))
								{
									// Middle-centre labels are moved back by half the text height
									// so they straddle the line. Other positions are moved by the
									// span's deviation plus half the line width.
									if (LorlaRel.NDK.Units.GisDefs.GisLabelPosition(Shape.Params.Labels.Position, DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter))
									{
										ShiftSegmentEnds(ref bounds.TopLeft, ref bounds.BottomRight, -textHeight / 2);
									}
									else
									{
										ShiftSegmentEnds(ref bounds.TopLeft, ref bounds.BottomRight, deviation + HalfLineWidthPx);
									}
									double dx = bounds.TopLeft.X - bounds.BottomRight.X;
									double dy = bounds.TopLeft.Y - bounds.BottomRight.Y;
									double direction = Math.Atan2(dx, dy);
									angle = direction;
									// sin(atan2(dx,dy)) has the sign of TopLeft.X - BottomRight.X,
									// so a span running right to left (or vertically) is swapped
									// and the text always reads in the left-to-right direction.
									flipped = Borland.Delphi.Units.System.Sin(angle) >= 0f;
									if (flipped)
									{
										swap = bounds.TopLeft;
										bounds.TopLeft = bounds.BottomRight;
										bounds.BottomRight = swap;
									}
									// Half of the unused chord length, so the text is centred
									// within the span.
									distance = (PointDistance(bounds.TopLeft, bounds.BottomRight) - textWidth) / 2;
									bounds.TopLeft = PointAlongSegment(bounds.TopLeft, bounds.BottomRight, distance);
									bounds.BottomRight = PointAlongSegment(bounds.TopLeft, bounds.BottomRight, textWidth);
									upperStart = bounds.TopLeft;
									upperEnd = bounds.BottomRight;
									// The second edge lies one text height away on the side that
									// depends on the swap. Together with the anchor choice below,
									// the rectangle's top-left corner comes from the same side in
									// both cases.
									if (flipped)
									{
										ShiftSegmentEnds(ref upperStart, ref upperEnd, -textHeight);
									}
									else
									{
										ShiftSegmentEnds(ref upperStart, ref upperEnd, textHeight);
									}
									// All four corners of the label box are converted to map
									// coordinates for the label register.
									mapStart = Viewer.ScreenToMap(LorlaRel.NDK.Units.GisDefs.GisTPoint2Point(bounds.TopLeft));
									mapEnd = Viewer.ScreenToMap(LorlaRel.NDK.Units.GisDefs.GisTPoint2Point(bounds.BottomRight));
									mapUpperStart = Viewer.ScreenToMap(LorlaRel.NDK.Units.GisDefs.GisTPoint2Point(upperStart));
									mapUpperEnd = Viewer.ScreenToMap(LorlaRel.NDK.Units.GisDefs.GisTPoint2Point(upperEnd));
									// With the layer's allocator off, the label is drawn without
									// registering. Otherwise AllocateEx must return true, or the
									// next start vertex is tried.
									if ((!Layer.Params.Labels.Allocator
										|| Viewer.LabelsReg.AllocateEx(mapStart, mapEnd, mapUpperStart, mapUpperEnd))
										)
									{
										if (!flipped)
										{
											extent.X = upperStart .X ;
											extent.Y = upperStart .Y ;
										}
										else
										{
											extent.X = bounds .TopLeft .X ;
											extent.Y = bounds .TopLeft .Y ;
										}
										textRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(extent .X , extent .Y , extent .X + textWidth, extent .Y + textHeight);
										angle = LabelAngle(ref bounds);
										// Under a rotation the text extent is measured again, and
										// the rectangle keeps its anchor but takes the new size.
										if (angle != 0f)
										{
											canvas.SetTransformation(angle, textRect.Left, textRect.Top);
											extent = Viewer.LabelsReg.TextExtent(Viewer.Canvas, LabelText, maxExtent, DRAROVEL_LabelAlignment.gisLabelAlignmentSingle);
											textRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(textRect.Left, textRect.Top, textRect.Left + extent.X , textRect.Top + extent.Y );
										}
										// A solid label pattern draws a background box padded 3 px
										// horizontally and 1 px vertically, plus half the outline
										// width. When rotated, the box is built in the transformed
										// frame starting at (0,0).
										if (labelParams.Pattern == DRAROVEL_BrushStyle.gisBsSolid)
										{
											outlinePad = Viewer.TwipsToPixels(labelParams.OutlineWidth) / 2;
											if (angle != 0f)
											{
												frameRect = Borland.Vcl.Units.Types.Rect(0, 0, textRect.Right - textRect.Left, textRect.Bottom - textRect.Top);
											}
											else
											{
												frameRect = textRect;
											}
											canvas.Polygon(
												new TPoint[]
												{Borland.Vcl.Units.Types.Point(frameRect.Left - 3 - outlinePad, frameRect.Top - 1 - outlinePad),
												Borland.Vcl.Units.Types.Point(frameRect.Right + 3 + outlinePad, frameRect.Top - 1 - outlinePad),
												Borland.Vcl.Units.Types.Point(frameRect.Right + 3 + outlinePad, frameRect.Bottom + 1 + outlinePad),
												Borland.Vcl.Units.Types.Point(frameRect.Left - 3 - outlinePad, frameRect.Bottom + 1 + outlinePad)}
												);
										}
										if (angle != 0f)
										{
											canvas.ResetTransformation();
										}
										// The brush is cleared after the background so that the
										// text call does not fill its rectangle again.
										canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
										canvas.Pen.Color = labelParams.Color;
										// The first boolean passed to DrawText is true only for a
										// clear pattern with no bitmap and a label colour that
										// differs from the font colour.
										if (((labelParams.Pattern == DRAROVEL_BrushStyle.gisBsClear) 
													&& ((labelParams.Bitmap == null) 
													&& (Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(labelParams.Color)) != Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(labelParams.FontColor))))
													))
										{
											canvas.Pen.Color = labelParams.Color;
											canvas.DrawText(LabelText, ref textRect, 4, angle, true, true);
										}
										else
										{
											canvas.DrawText(LabelText, ref textRect, 4, angle, false, true);
										}
										drawn = true;
										break;
									}
								}
							}
						}
					}
				}
			}
			return drawn;
		}
		
		[Browsable(false)]
		public DRAROVEL_ShapeArc Shape
		{[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ArcShape;
			}
		}
		
		[Browsable(false)]
		public DRAROVEL_Viewer Viewer
		{[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MapViewer;
			}
		}
		
		[Browsable(false)]
		public DRAROVEL_LayerVector Layer
		{[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return VectorLayer;
			}
		}
		
		/// <summary>
		/// Frees this instance through the Delphi object helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseInstance(
			 )
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType(
			 )
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// This and the following static members forward class-reference queries to TObjectHelper,
		/// with AlongLineLabelClass as the class reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string GetClassName(
			[In] AlongLineLabelClass classType 
		)
		{
			return Borland.Delphi.TObjectHelper.ClassName(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool ClassNameIs(
			[In] AlongLineLabelClass classType ,
			[In] string name 
		)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(classType, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(
			[In] AlongLineLabelClass classType 
		)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Type GetClassInfo(
			[In] AlongLineLabelClass classType 
		)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool InheritsFromClass(
			[In] AlongLineLabelClass classType ,
			[In] ComponentClassType parentType 
		)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(classType, parentType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static MemberInfo GetMethodAddress(
			[In] AlongLineLabelClass classType ,
			[In] string name 
		)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(classType, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string GetMethodName(
			[In] AlongLineLabelClass classType ,
			[In] MemberInfo method 
		)
		{
			return Borland.Delphi.TObjectHelper.MethodName(classType, method);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress(
			[In] string name 
		)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(
			ref object message 
		)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}
		
		/// <summary>
		/// Forces the class constructor of GisArcLabel to run before this type is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ArcLabelDrawer(
			 )
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisArcLabel).TypeHandle);
		}
		
		/// <summary>
		/// Rotation of the label in radians. The screen Y difference is inverted before Math.Atan2,
		/// then the result is negated. Example: TopLeft (0,10), BottomRight (10,0) give
		/// atan2(10,10) = pi/4 and a result of -pi/4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double LabelAngle(
			[In] ref PointBounds bounds 
		)
		{
			double result = default(double);
			double dy = bounds.TopLeft.Y - bounds.BottomRight.Y;
			double dx = bounds.BottomRight.X - bounds.TopLeft.X;
			double direction = Math.Atan2(dy, dx);
			result = -direction;
			return result;
		}
		/// <summary>
		/// Class-reference type for ArcLabelDrawer: it holds the type handle, keeps one static
		/// Instance and creates drawers through CreateInstance.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class AlongLineLabelClass : ComponentClassType
		{
			public static AlongLineLabelClass Instance ;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AlongLineLabelClass(
			)
			{
				FInstanceTypeHandle = typeof(ArcLabelDrawer).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static AlongLineLabelClass(
				 )
			{
				// Instance is created first, then ArcLabelDrawer's own class constructor is run.
				Instance = new AlongLineLabelClass();
				RuntimeHelpers.RunClassConstructor(typeof(ArcLabelDrawer).TypeHandle);
			}
			/// <summary>
			/// Virtual factory that passes its arguments unchanged to the ArcLabelDrawer
			/// constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
				[In] DRAROVEL_ShapeArc paramsShape ,
				[In] DRAROVEL_ShapeArc shape ,
				[In] int labelIndex ,
				[In] string labelText 
			)
			{
				object result = new ArcLabelDrawer(paramsShape, shape, labelIndex, labelText);
				return result;
			}
		}
	}
}
