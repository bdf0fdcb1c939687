/*
 * Geometry and styling helpers used privately by DRAROVEL_Shape, plus its nested class-reference
 * type. Small 2D and 3D vector functions (dot product, squared length, length, distance, scaling)
 * feed a Douglas–Peucker line simplifier. SimplifyPart2D/3D copy one part of a shape into the
 * scratch arrays of a SimplifyState and drop near-duplicate vertices. They then mark the part's
 * ends in Keep, run the recursive SimplifyRange on the remaining range, and append the marked
 * points to state.Output. Other helpers test a shape against a rectangular extent, evaluate a
 * cubic spline segment through four points, overwrite a shape holder's drawing parameters and
 * transform a 3D point.
 */
namespace LorlaRel.NDK
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;

   using Borland.Vcl;
   using LorlaRel.NDK.Units;

   public abstract partial class DRAROVEL_Shape : DRAROVEL_ShapeAbstract
   {
   #region Private

     /// <summary>
     /// Builds a four-vertex polygon from holder.Extent, with corners in the order (XMin,YMin),
     /// (XMin,YMax), (XMax,YMax), (XMax,YMin). It returns what the topology object's Relate reports
     /// for that polygon against shape, using the relation text loaded from resource 34864. Both
     /// temporary objects are released in finally blocks, so an exception from Relate still frees
     /// them and then propagates with no result.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static bool RelatesToExtent(/*const*/ DRAROVEL_Shape shape,/*const*/ ref App.Extents.ExtentHolder/*const*/ holder)
     {
         bool result;
         DRAROVEL_Topology topology;
         DRAROVEL_Shape polygon = new DRAROVEL_ShapePolygon();
         try
         { polygon.AddPart();
         polygon.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(holder.Extent.XMin, holder.Extent.YMin));
         polygon.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(holder.Extent.XMin, holder.Extent.YMax));
         polygon.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(holder.Extent.XMax, holder.Extent.YMax));
         polygon.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(holder.Extent.XMax, holder.Extent.YMin));
         // The topology object is created inside the outer try, so the polygon is still freed if
         // this construction throws.
         topology = new DRAROVEL_Topology();
         // The nested try releases the topology object before the polygon, in reverse order of
         // creation.
         try
         { result = topology.Relate(polygon, shape, Strings.ResourceStrings.ResolveString(34864)); }
         finally { object oo=topology; LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo); topology = oo as DRAROVEL_Topology; }
         }
         finally { object oo=polygon; LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo); polygon = oo as DRAROVEL_Shape; }
         return result;
     }

     /// <summary>
     /// Plain 2D dot product, for example (1,2)·(3,4) = 3 + 8 = 11. SimplifyRange2D uses it both
     /// for a point's projection onto a segment and for the segment's squared length.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double DotProduct2D(/*const*/ DRAROVEL_Point first,/*const*/ DRAROVEL_Point second)
     {
         double result;
         result = first.X * second.X + first.Y * second.Y;
         return result;
     }

     /// <summary>
     /// 3D dot product, for example (1,2,3)·(4,5,6) = 4 + 10 + 18 = 32.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double DotProduct3D(/*const*/ DRAROVEL_Point3D first,/*const*/ DRAROVEL_Point3D second)
     {
         double result;
         result = first.X * second.X + first.Y * second.Y + first.Z * second.Z;
         return result;
     }

     /// <summary>
     /// Squared length is the vector dotted with itself, for example (3,4) gives 25. The simplifier
     /// compares these values against a squared tolerance, so it needs no square root.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double SquaredLength2D(/*const*/ DRAROVEL_Point point)
     {
         double result;
         result = DotProduct2D(point, point);
         return result;
     }

     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double SquaredLength3D(/*const*/ DRAROVEL_Point3D point)
     {
         double result;
         result = DotProduct3D(point, point);
         return result;
     }

     /// <summary>
     /// Takes the square root of the squared length, so (3,4) gives 5.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double Length2D(/*const*/ DRAROVEL_Point point)
     {
         double result;
         result = Borland.Delphi.Units.System.Sqrt(SquaredLength2D(point));
         return result;
     }

     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double Length3D(/*const*/ DRAROVEL_Point3D point)
     {
         double result;
         result = Borland.Delphi.Units.System.Sqrt(SquaredLength3D(point));
         return result;
     }

     /// <summary>
     /// Squared length of the difference vector. Swapping the arguments only flips the sign of the
     /// delta, so the result is the same either way.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double SquaredDistance2D(/*const*/ DRAROVEL_Point first,/*const*/ DRAROVEL_Point second)
     {
         double result;
         result = SquaredLength2D(LorlaRel.NDK.Units.GisDefs.GisPointsDelta(first, second));
         return result;
     }

     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double SquaredDistance3D(/*const*/ DRAROVEL_Point3D first,/*const*/ DRAROVEL_Point3D second)
     {
         double result;
         result = SquaredLength3D(LorlaRel.NDK.Units.GisDefs.GisPointsDelta3D(first, second));
         return result;
     }

     /// <summary>
     /// Euclidean distance through the delta vector, for example (1,1) and (4,5) differ by (3,4)
     /// and give 5.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double Distance2D(/*const*/ DRAROVEL_Point first,/*const*/ DRAROVEL_Point second)
     {
         double result;
         result = Length2D(LorlaRel.NDK.Units.GisDefs.GisPointsDelta(first, second));
         return result;
     }

     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double Distance3D(/*const*/ DRAROVEL_Point3D first,/*const*/ DRAROVEL_Point3D second)
     {
         double result;
         result = Length3D(LorlaRel.NDK.Units.GisDefs.GisPointsDelta3D(first, second));
         return result;
     }

     /// <summary>
     /// Multiplies each coordinate by factor, so (4,2) with factor 0.5 gives (2,1).
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static DRAROVEL_Point ScalePoint2D(/*const*/ DRAROVEL_Point point, double/*const*/ factor)
     {
         DRAROVEL_Point result;
         result.X = (point.X * factor);
         result.Y = (point.Y * factor);
         return result;
     }

     /// <summary>
     /// Only X, Y and Z are set from the input. Any other member of the result keeps the value
     /// given by new.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static DRAROVEL_Point3D ScalePoint3D(/*const*/ DRAROVEL_Point3D point, double/*const*/ factor)
     {
         DRAROVEL_Point3D result = new DRAROVEL_Point3D();
         result.X = (point.X * factor);
         result.Y = (point.Y * factor);
         result.Z = (point.Z * factor);
         return result;
     }

     /// <summary>
     /// One Douglas–Peucker step over Points2D[first..last]. It finds the interior point farthest
     /// from the segment joining the two ends, measured as squared distance. If that distance
     /// exceeds SquaredTolerance, the point is marked in Keep and both halves are processed, with
     /// the farthest point shared as an endpoint. Interior points that are never marked keep
     /// whatever Keep value the caller left.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void SimplifyRange2D(/*const*/ ref SimplifyState state,int/*const*/ first,
                                       int/*const*/ last)
     {
         int index;
         double distance, projection, maxDistance;
         int farthest;
         DRAROVEL_Line segment;
         DRAROVEL_Point direction, offset, foot;
         double lengthSq;
         // Adjacent indices have no interior point, and this ends the recursion.
         if (last > first + 1)
         { farthest = first;
         maxDistance = 0;
         segment.A = state.Points2D[first];
         segment.B = state.Points2D[last];
         direction = LorlaRel.NDK.Units.GisDefs.GisPointsDelta(segment.B, segment.A);
         // lengthSq is zero when both ends coincide. Then every projection is 0, so the first
         // branch measures the distance to A and no division by zero occurs.
         lengthSq = DotProduct2D(direction, direction);
         for (index = first + 1; index <= last - 1; index++)
         { offset = LorlaRel.NDK.Units.GisDefs.GisPointsDelta(state.Points2D[index], segment.A);
         projection = DotProduct2D(offset, direction);
         // The projection sorts each point into three cases. Points before A or beyond B are
         // measured to the nearer endpoint, and only points between them are measured to their
         // perpendicular foot on the segment.
         if (projection <= 0)
         { distance = SquaredDistance2D(state.Points2D[index], segment.A); }
         else if (lengthSq <= projection)
         { distance = SquaredDistance2D(state.Points2D[index], segment.B); }
         else
         { foot = LorlaRel.NDK.Units.GisDefs.GisMovePoint(segment.A, LorlaRel.NDK.Units.GisDefs.GisScalePoint(LorlaRel.NDK.Units.GisDefs.GisPoint(0, 0), direction, projection / lengthSq));
         // projection / lengthSq is the fraction along the segment. For example, with A=(0,0),
         // B=(4,0) and the point (2,1): projection 8, lengthSq 16, fraction 0.5, foot (2,0),
         // squared distance 1.
         distance = SquaredDistance2D(state.Points2D[index], foot); }
         // The comparison is strict, so on ties the earliest index wins. If every distance is 0,
         // farthest stays first, maxDistance stays 0 and nothing is marked.
         if (distance > maxDistance)
         { farthest = index;
         maxDistance = distance; }
         }
         if (maxDistance > state.SquaredTolerance)
         { state.Keep[farthest] = 1;
         SimplifyRange2D(ref state, first, farthest);
         SimplifyRange2D(ref state, farthest, last); }
         }
     }

     /// <summary>
     /// Same Douglas–Peucker step as SimplifyRange2D, working on Points3D with 3D distances against
     /// state.SquaredTolerance.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void SimplifyRange3D(/*const*/ ref SimplifyState state,int/*const*/ first,
                                         int/*const*/ last)
     {
         int index;
         double distance, projection, maxDistance;
         int farthest;
         DRAROVEL_Line3D segment;
         DRAROVEL_Point3D direction, offset, foot;
         double lengthSq;
         if (last > first + 1)
         { farthest = first;
         maxDistance = 0;
         segment.A = state.Points3D[first];
         segment.B = state.Points3D[last];
         direction = LorlaRel.NDK.Units.GisDefs.GisPointsDelta3D(segment.B, segment.A);
         // A zero lengthSq makes every projection 0, so the endpoint branch avoids dividing by it,
         // as in 2D.
         lengthSq = DotProduct3D(direction, direction);
         for (index = first + 1; index <= last - 1; index++)
         { offset = LorlaRel.NDK.Units.GisDefs.GisPointsDelta3D(state.Points3D[index], segment.A);
         projection = DotProduct3D(offset, direction);
         if (projection <= 0)
         { distance = SquaredDistance3D(state.Points3D[index], segment.A); }
         else if (lengthSq <= projection)
         { distance = SquaredDistance3D(state.Points3D[index], segment.B); }
         else
         { foot = LorlaRel.NDK.Units.GisDefs.GisMovePoint3D(segment.A, LorlaRel.NDK.Units.GisDefs.GisScalePoint3D(LorlaRel.NDK.Units.GisDefs.GisPoint3D(0, 0, 0), direction, projection / lengthSq));
         distance = SquaredDistance3D(state.Points3D[index], foot); }
         if (distance > maxDistance)
         { farthest = index;
         maxDistance = distance; }
         }
         if (maxDistance > state.SquaredTolerance)
         { state.Keep[farthest] = 1;
         SimplifyRange3D(ref state, first, farthest);
         SimplifyRange3D(ref state, farthest, last); }
         }
     }

     /// <summary>
     /// Simplifies one part of shape in three stages: filter out near-duplicate vertices into
     /// Points2D, mark both ends, then run SimplifyRange2D over the filtered range. Surviving
     /// points are added to state.Output in their original order. A part of size 0 adds nothing,
     /// and a part of size 1 adds its single point.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void SimplifyPart2D(/*const*/ ref SimplifyState state,
                                         DRAROVEL_Shape/*const*/   shape,
                                         int/*const*/ part)
     {
         int index, count, last;
         int size;
         DRAROVEL_Point point;
         size = shape.GetPartSize(part);

         if (size > 0)
         { System.Array.Resize(ref state.Points2D, System.Math.Max(state.Points2D != null ? state.Points2D.Length : 0, size));
         System.Array.Resize(ref state.Keep, System.Math.Max(state.Keep != null ? state.Keep.Length : 0, size));
         state.Points2D[0] = shape.GetPoint(part, 0);
         count = 1;
         last = 0;
         for (index = 1; index <= size - 1; index++)
         { point = shape.GetPoint(part, index);
         // Each point is compared with the last accepted vertex, not its immediate predecessor, so
         // slow drift still yields a vertex. With a squared tolerance of 1 and points (0,0),
         // (0.6,0), (1.2,0): the second is dropped (0.36) and the third is kept (1.44).
         if (SquaredDistance2D(point, shape.GetPoint(part, last)) >= state.SquaredTolerance)
         { state.Points2D[count] = point;
         last = index;
         count++; }
         }
         // The part's final point is always kept, even when it lies within tolerance of the last
         // accepted vertex, so the part's end is never lost.
         if (last < size - 1)
         { state.Points2D[count] = shape.GetPoint(part, size - 1);
         count++; }
         // Both ends are marked here because SimplifyRange2D only marks interior points.
         state.Keep[0] = 1;
         state.Keep[count - 1] = 1;
         SimplifyRange2D(ref state, 0, count - 1);
         for (index = 0; index <= count - 1; index++)
         { if (state.Keep[index] != 0)
         { state.Output.AddPoint(state.Points2D[index]); } }
         }
     }

     /// <summary>
     /// 3D version of SimplifyPart2D. The duplicate filter squares state.Tolerance itself, while
     /// SimplifyRange3D compares against state.SquaredTolerance.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void SimplifyPart3D(/*const*/ ref SimplifyState state,
                                         DRAROVEL_Shape/*const*/   shape,
                                         int/*const*/ part)
     {
         int index, count, last;
         int size;
         DRAROVEL_Point3D point;
         double toleranceSq;
         size = shape.GetPartSize(part);

         if (size > 0)
         { toleranceSq = state.Tolerance * state.Tolerance;
         System.Array.Resize(ref state.Points3D, System.Math.Max(state.Points2D != null ? state.Points2D.Length : 0, size));
         System.Array.Resize(ref state.Keep, System.Math.Max(state.Keep != null ? state.Keep.Length : 0, size));
         state.Points3D[0] = shape.GetPoint3D(part, 0);
         count = 1;
         last = 0;
         for (index = 1; index <= size - 1; index++)
         { point = shape.GetPoint3D(part, index);
         if (SquaredDistance3D(point, shape.GetPoint3D(part, last)) >= toleranceSq)
         { state.Points3D[count] = point;
         last = index;
         count++; }
         }
         // As in 2D, the last original vertex is appended if the filter skipped it.
         if (last < size - 1)
         { state.Points3D[count] = shape.GetPoint3D(part, size - 1);
         count++; }
         state.Keep[0] = 1;
         state.Keep[count - 1] = 1;
         SimplifyRange3D(ref state, 0, count - 1);
         for (index = 0; index <= count - 1; index++)
         { if (state.Keep[index] != 0)
         { state.Output.AddPoint3D(state.Points3D[index]); } }
         }
     }

     /// <summary>
     /// Evaluates the cubic (Start·t³ + Control1·t² + Control2·t + End) / 2, using coefficients
     /// from ComputeSplineCoefficients. At t=0 it gives End/2, which is Points[index]. At t=1 the
     /// coefficients sum to 2·Points[index+1], so the curve runs from Points[index] to
     /// Points[index+1] as t goes from 0 to 1.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static DRAROVEL_Point EvaluateSpline(/*const*/ ref BezierPoints spline, double/*const*/ t)
     {
         double t2,t3;
         t2 = t * t;
         t3 = t2 * t;
         DRAROVEL_Point result;
         result.X = (spline.Start.X * t3 + spline.Control1.X * t2 + spline.Control2.X * t + spline.End.X) / 2;
         result.Y = (spline.Start.Y * t3 + spline.Control1.Y * t2 + spline.Control2.Y * t + spline.End.Y) / 2;
         return result;
     }

     /// <summary>
     /// Fills in the doubled coefficients of the uniform Catmull-Rom segment from Points[index-1]
     /// to Points[index+2], in X and Y only. index must be at least 1, and index+2 must be inside
     /// Points. For X values 0,1,2,3 the coefficients are 0, 0, 2 and 2, so X(t) = 1 + t.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void ComputeSplineCoefficients(/*const*/ ref BezierPoints spline, int/*const*/ index)
     {
         spline.Start.X = -spline.Points[index - 1].X + 3 * spline.Points[index].X - 3 * spline.Points[index + 1].X + spline.Points[index + 2].X;
         spline.Control1.X = 2 * spline.Points[index - 1].X - 5 * spline.Points[index].X + 4 * spline.Points[index + 1].X - spline.Points[index + 2].X;
         spline.Control2.X = -spline.Points[index - 1].X + spline.Points[index + 1].X;
         spline.End.X = 2 * spline.Points[index].X;
         spline.Start.Y = -spline.Points[index - 1].Y + 3 * spline.Points[index].Y - 3 * spline.Points[index + 1].Y + spline.Points[index + 2].Y;
         spline.Control1.Y = 2 * spline.Points[index - 1].Y - 5 * spline.Points[index].Y + 4 * spline.Points[index + 1].Y - spline.Points[index + 2].Y;
         spline.Control2.Y = -spline.Points[index - 1].Y + spline.Points[index + 1].Y;
         spline.End.Y = 2 * spline.Points[index].Y;
     }

     /// <summary>
     /// Overwrites the holder's line, area and marker parameters: red solid fill, yellow outline,
     /// no bitmap or symbol. Line width becomes -3 and marker size becomes -5 when their pixel size
     /// on the shape's viewer is below 3 or 5, or when they equal -268435455. Otherwise they keep
     /// their values.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void ApplyDefaultStyle(/*const*/ ref App.Shapes.ShapeHolder holder,
                                         DRAROVEL_Shape/*const*/   shape)
     {
         // The pixel test depends on the viewer's current scale, so the same width can be kept at
         // one zoom and replaced at another.
         if (shape.Viewer.TwipsToPixels(holder.Shape.Params.Line.Width) < 3 || holder.Shape.Params.Line.Width == -268435455)
         {holder.Shape.Params.Line.Width = -3; }
         holder.Shape.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clRed));
         holder.Shape.Params.Line.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
         holder.Shape.Params.Line.Bitmap = null;
         holder.Shape.Params.Line.Symbol = null;
         holder.Shape.Params.Line.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clYellow));
         holder.Shape.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clRed));
         holder.Shape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
         holder.Shape.Params.Area.Bitmap = null;
         holder.Shape.Params.Area.Symbol = null;
         holder.Shape.Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clYellow));
         if (shape.Viewer.TwipsToPixels(holder.Shape.Params.Marker.Size) < 5 || holder.Shape.Params.Marker.Size == -268435455)
         {holder.Shape.Params.Marker.Size = -5; }
         holder.Shape.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clRed));
         holder.Shape.Params.Marker.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
         holder.Shape.Params.Marker.Bitmap = null;
         holder.Shape.Params.Marker.Symbol = null;
         holder.Shape.Params.Marker.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clYellow));
     }

     /// <summary>
     /// Same fields as ApplyDefaultStyle with the colours swapped: yellow fill and red outline.
     /// Marker size is always set to -8, and line width is left unchanged.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static void ApplyInvertedStyle(/*const*/ ref App.Shapes.ShapeHolder holder)
     {
         holder.Shape.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clYellow));
         holder.Shape.Params.Line.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
         holder.Shape.Params.Line.Bitmap = null;
         holder.Shape.Params.Line.Symbol = null;
         holder.Shape.Params.Line.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clRed));
         holder.Shape.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clYellow));
         holder.Shape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
         holder.Shape.Params.Area.Bitmap = null;
         holder.Shape.Params.Area.Symbol = null;
         holder.Shape.Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clRed));
         holder.Shape.Params.Marker.Size = -8;
         holder.Shape.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clYellow));
         holder.Shape.Params.Marker.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
         holder.Shape.Params.Marker.Bitmap = null;
         holder.Shape.Params.Marker.Symbol = null;
         holder.Shape.Params.Marker.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(TColor.clRed));
     }

     /// <summary>
     /// Moves the point so Center is the origin, then forms each output axis as a weighted sum of
     /// the three deltas plus one additive field, using the fields as named. It then moves the
     /// result back by Center and copies M unchanged. With MinX, MaxZ and Scale set to 1 and every
     /// other field 0, the point comes back unchanged.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static DRAROVEL_Point3D TransformPoint3D(/*const*/ ref ViewTransform transform,/*const*/ DRAROVEL_Point3D point)
     {
         DRAROVEL_Point3D delta = new DRAROVEL_Point3D(), result = new DRAROVEL_Point3D();
         delta.X = point.X - transform.Center.X;
         delta.Y = point.Y - transform.Center.Y;
         delta.Z = point.Z - transform.Center.Z;
         result.X = (delta.X * transform.MinX + delta.Y * transform.MinY + delta.Z * transform.MinZ + transform.MaxX);
         result.Y = (delta.X * transform.MaxY + delta.Y * transform.MaxZ + delta.Z * transform.Pitch + transform.Yaw);
         result.Z = (delta.X * transform.Roll + delta.Y * transform.Zoom + delta.Z * transform.Scale + transform.Opacity);
         result.X += transform.Center.X;
         result.Y += transform.Center.Y;
         result.Z += transform.Center.Z;
         result.M = point.M;
         return result;
     }

     /// <summary>
     /// Remainder after truncating the quotient toward zero, so the result takes the sign of the
     /// dividend. Modulo(7.5, 2) = 7.5 - 2·3 = 1.5, and Modulo(-7.5, 2) = -7.5 - 2·(-3) = -1.5.
     /// </summary>
     [MethodImpl(MethodImplOptions.NoInlining)]
     private static double Modulo(double dividend,
                                  double divisor)
     {
         int quotient;
         double result;
         quotient = (int)Borland.Delphi.Units.System.TruncToInt64(dividend / divisor);
         result = dividend - divisor * quotient;
         return result;
     }

     #endregion Private

   #region .NET

     /// <summary>
     /// Class-reference object for DRAROVEL_Shape. It records the type handle and links to the
     /// parent class reference of DRAROVEL_ShapeAbstract.
     /// </summary>
     [ComVisible(false)]
     [CLSCompliant(false)]
     public class ShapeClassRef : DRAROVEL_ShapeAbstract.ShapeAbstractClass
     {
       public static DRAROVEL_Shape.ShapeClassRef Instance;
       [MethodImpl(MethodImplOptions.NoInlining)]
       public ShapeClassRef()
       {
           // The runtime initializer is called before the fields are set, so the parent's
           // ClassInstance is read only after initialization.
           Bootstrap.RuntimeInitializer.Initialize();
           this.FInstanceTypeHandle = typeof(DRAROVEL_Shape).TypeHandle;
           this.FClassParent        = DRAROVEL_ShapeAbstract.ShapeAbstractClass.ClassInstance;
       }

       /// <summary>
       /// The singleton Instance is created first, and only then is DRAROVEL_Shape's static
       /// constructor forced to run, so Instance already exists when it does.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       static ShapeClassRef(){
         Bootstrap.RuntimeInitializer.Initialize();
         Instance = new DRAROVEL_Shape.ShapeClassRef();
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
            typeof(DRAROVEL_Shape).TypeHandle);}

       /// <summary>
       /// Every CreateInstance overload here returns null; DRAROVEL_Shape is abstract, so there is
       /// no instance of it to create.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public virtual Object CreateInstance(){
         return null;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]         
       public virtual Object CreateInstance (
         DRAROVEL_Shape/*const*/        _source,
         DRAROVEL_Bytes/*const*/        _ptr,
         bool/*const*/              _mapped,
         int/*const*/              _uid,
         DRAROVEL_LayerVector/*const*/  _layer
       )
       {
         return null;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public virtual Object CreateInstance (
         DRAROVEL_Shape/*const*/        _source,
         DRAROVEL_Bytes/*const*/        _ptr,
         bool/*const*/              _mapped,
         int/*const*/              _uid,
         DRAROVEL_LayerVector/*const*/  _layer,
         DRAROVEL_DimensionType/*const*/ _dim
       )
       {
         return null;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public virtual Object CreateInstance([System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim)
       {
         return null;
       }
     }
   #endregion .NET
   }
}
