/*
 * Draws a buffered screen path with a symbol, either as a dash-and-gap line pattern or as a symbol
 * stamped repeatedly along the path, and keeps a lazily created shared symbol list. DrawLine picks
 * the route. Line symbols go through DrawLineSymbol, which walks the path one pattern piece at a
 * time with AdvanceAlongPath. Other symbols go through DrawSymbolAlongPath, which resamples the
 * path with BuildOutline and IntersectSegmentCircle and then stamps along each resampled segment.
 * Both routes read points from the viewer's DrawBuf and write intermediate points into the one
 * static vertices array, tracking progress in fields of a SymbolState or ViewState record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using App.SymbolStates;
using ViewportModels;

namespace LorlaRel.NDK.Units
{
	/// <summary>
	/// Miscellaneous symbology routines.
	/// </summary>
	public sealed class GisSymbol
	{

		/// <summary>
		/// Returns the shared symbol list, creating it on the first call or after
		/// ResetSymbolListInstance has cleared the field; later calls return that same instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static DRAROVEL_SymbolList SymbolList()
		{
			DRAROVEL_SymbolList result = default;
			if (symbolListInstance == null)
				symbolListInstance = new DRAROVEL_SymbolList();
			result = symbolListInstance;
			return result;
		}

		/// <summary>
		/// Intersects the infinite line through segmentStart and segmentEnd with the circle of the
		/// given radius around center, rounds the hits to whole pixels, then keeps only hits lying
		/// on the segment itself. The result counts the kept hits, first holds the first kept one,
		/// and a first hit equal to center makes the result zero.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IntersectSegmentCircle([In()] TPoint segmentStart, [In()] TPoint segmentEnd, [In()] TPoint center, [In()] double radius, ref TPoint first, ref TPoint second)
		{
			int result = default;
			double discriminant = default, quadA = default, quadB = default, slope = default, intercept = default, quadC = default, lengthSquared = default, root = default, ratio = default;
			// A vertical segment has no slope, so x is fixed at segmentStart.X and the circle
			// equation becomes a quadratic in y alone: y² − 2·cy·y + cy² + (x − cx)² − r² = 0.
			if (segmentEnd.X - segmentStart.X == 0)
			{
				quadA = 1;
				quadB = -2 * center.Y;
				quadC = System.Math.Pow(center.Y, 2) + System.Math.Pow(segmentStart.X - center.X, 2) - radius * radius;
				discriminant = System.Math.Pow(quadB, 2) - 4 * quadA * quadC;
				// With a negative discriminant this branch leaves first and second as the caller
				// passed them.
				result = 0;
				if (discriminant == 0)
				{
					result = 1;
					first.X = segmentStart.X;
					first.Y = (int)(long)System.Math.Round(-quadB / (2 * quadA));
				}

				if (discriminant > 0)
				{
					result = 2;
					first.X = segmentStart.X;
					first.Y = (int)(long)System.Math.Round((-quadB - Borland.Delphi.Units.System.Sqrt(discriminant)) / (2 * quadA));
					second.X = segmentStart.X;
					second.Y = (int)(long)System.Math.Round((-quadB + Borland.Delphi.Units.System.Sqrt(discriminant)) / (2 * quadA));
				}
			}
			else
			{
				// Otherwise y = slope·x + intercept is substituted into (x − cx)² + (y − cy)² =
				// r², giving (slope² + 1)x² + 2(slope·intercept − cx − slope·cy)x + (intercept² −
				// 2·intercept·cy + cy² + cx² − r²) = 0, solved for x, with y taken from the line.
				slope = 1d * (segmentEnd.Y - segmentStart.Y) / (segmentEnd.X - segmentStart.X);
				intercept = segmentStart.Y - slope * segmentStart.X;
				quadA = System.Math.Pow(slope, 2) + 1;
				quadB = 2 * (slope * intercept - center.X - slope * center.Y);
				quadC = System.Math.Pow(intercept, 2) - 2 * intercept * center.Y + System.Math.Pow(center.Y, 2) + System.Math.Pow(center.X, 2) - radius * radius;
				discriminant = System.Math.Pow(quadB, 2) - 4 * quadA * quadC;
				result = 0;
				if (discriminant == 0)
				{
					result = 1;
					root = -quadB / (2 * quadA);
					first.Y = (int)(long)System.Math.Round(slope * root + intercept);
					first.X = (int)(long)System.Math.Round(root);
				}
				else if (discriminant > 0)
				{
					result = 2;
					// quadA is at least 1, so first always gets the smaller x root and second the
					// larger.
					root = (-quadB - Borland.Delphi.Units.System.Sqrt(discriminant)) / (2 * quadA);
					first.Y = (int)(long)System.Math.Round(slope * root + intercept);
					first.X = (int)(long)System.Math.Round(root);
					root = (-quadB + Borland.Delphi.Units.System.Sqrt(discriminant)) / (2 * quadA);
					second.Y = (int)(long)System.Math.Round(slope * root + intercept);
					second.X = (int)(long)System.Math.Round(root);
				}
				else
				{
					// No real root: both outputs are set to center and the result stays 0.
					first = center;
					second = center;
				}
			}

			// ratio is the projection parameter t = ((hit − start)·(end − start)) / |end −
			// start|², with each difference passed through Int so the products are formed in
			// floating point; a hit with t outside 0..1 lies on the line but beyond the segment's
			// ends.
			if (result > 0)
			{
				lengthSquared = System.Math.Pow(1 * Borland.Delphi.Units.System.Int(segmentEnd.X - segmentStart.X), 2) + System.Math.Pow(1 * Borland.Delphi.Units.System.Int(segmentEnd.Y - segmentStart.Y), 2);
				// A zero-length segment has no direction, so no hit is kept.
				if (lengthSquared > 0)
				{
					ratio = 1 * (Borland.Delphi.Units.System.Int(segmentStart.Y - first.Y) * Borland.Delphi.Units.System.Int(segmentStart.Y - segmentEnd.Y) - Borland.Delphi.Units.System.Int(segmentStart.X - first.X) * Borland.Delphi.Units.System.Int(segmentEnd.X - segmentStart.X)) / lengthSquared;
					// When first is off the segment, second moves up into first and is tested in
					// its place. Example: start (0,0), end (10,0), center (0,0), radius 5 gives
					// hits (−5,0) and (5,0); (−5,0) has t = −0.5 and is dropped, (5,0) has t =
					// 0.5, so the method returns 1 with first = (5,0).
					if (ratio < 0 | ratio > 1)
					{
						result = result - 1;
						first = second;
						ratio = 1 * (Borland.Delphi.Units.System.Int(segmentStart.Y - first.Y) * Borland.Delphi.Units.System.Int(segmentStart.Y - segmentEnd.Y) - Borland.Delphi.Units.System.Int(segmentStart.X - first.X) * Borland.Delphi.Units.System.Int(segmentEnd.X - segmentStart.X)) / lengthSquared;
						if (ratio < 0 | ratio > 1)
							result = result - 1;
					}

					// Second is checked on its own only when both hits are still counted; dropping
					// it lowers the result but leaves its coordinates in place.
					if (result == 2)
					{
						ratio = 1 * (Borland.Delphi.Units.System.Int(segmentStart.Y - second.Y) * Borland.Delphi.Units.System.Int(segmentStart.Y - segmentEnd.Y) - Borland.Delphi.Units.System.Int(segmentStart.X - second.X) * Borland.Delphi.Units.System.Int(segmentEnd.X - segmentStart.X)) / lengthSquared;
						if (ratio < 0 | ratio > 1)
							result = result - 1;
					}
				}
				else
					result = 0;

				// A kept hit that did not move away from center is reported as no intersection.
				if (center.X == first.X && center.Y == first.Y)
					result = 0;
			}

			return result;
		}

		/// <summary>
		/// Tests whether the stamp point, state.Priority as x and state.Width as y, lies within
		/// state.Bounds widened by the symbol's Size on every side, so symbols straddling the clip
		/// edge are still drawn.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsInsideClipRect([In()] ref SymbolState state)
		{
			bool result = default;
			result = false;
			if (state.Priority >= state.Bounds.Left - state.Symbol.Size && state.Priority <= state.Bounds.Right + state.Symbol.Size && state.Width >= state.Bounds.Top - state.Symbol.Size && state.Width <= state.Bounds.Bottom + state.Symbol.Size)
				result = true;
			return result;
		}

		/// <summary>
		/// Stores point at index in the shared vertices array, where state.Height is the last valid
		/// index. The array grows by one slot only when index passes Height, so callers must write
		/// indexes in order without skipping.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddVertex([In()] ref SymbolState state, [In()] int index, [In()] TPoint point)
		{
			if (index > state.Height)
			{
				state.Height = state.Height + 1;
				System.Array.Resize(ref GisSymbol.vertices, state.Height + 1);
			}

			GisSymbol.vertices[index] = point;
		}

		/// <summary>
		/// Resamples the viewer's DrawBuf path of state.Order points into vertices placed one
		/// spacing (state.Angle) or a whole multiple of it from the previous vertex, leaving the
		/// vertex count in state.Index. state.Location is the last placed vertex and state.State
		/// the DrawBuf index being approached; the first and last DrawBuf points are always placed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BuildOutline([In()] ref SymbolState state)
		{
			int found;
			double distance;
			TPoint current;

			// Height starts at the array's current last index, so AddVertex reuses space left by
			// earlier draws and grows only when needed.
			state.Height = (GisSymbol.vertices != null ? GisSymbol.vertices.Length : 0) - 1;
			state.Index = 0;
			TPoint previous = (state.Tag as DRAROVEL_Viewer).DrawBuf[0];
			AddVertex(ref state, state.Index, previous);
			state.Index = state.Index + 1;
			state.State = 1;
			state.Location = previous;
			TPoint first = default, second = default;
			if (state.State < state.Order)
			{
				do
				{
					current = (state.Tag as DRAROVEL_Viewer).DrawBuf[state.State];
					// Looks for where the segment from previous to current crosses the circle of
					// one spacing around the last vertex.
					found = IntersectSegmentCircle(previous, current, state.Location, state.Angle, ref first, ref second);
					// With no crossing and current still inside that circle, the path has not yet
					// reached the next spacing, so the walk moves to the next DrawBuf point
					// without placing a vertex; continue jumps to the loop condition.
					if (found <= 0)
					{
						double deltaX = 1d * Borland.Delphi.Units.System.Int(current.X - state.Location.X);
						double deltaY = 1d * Borland.Delphi.Units.System.Int(current.Y - state.Location.Y);
						if (Borland.Delphi.Units.System.Sqrt(deltaX * deltaX + deltaY * deltaY) <= state.Angle)
						{
							previous = current;
							state.State = state.State + 1;
							continue;
						}
					}

					// The crossing becomes the new vertex, one spacing from the previous one up to
					// rounding.
					state.Location = first;
					AddVertex(ref state, state.Index, state.Location);
					state.Index = state.Index + 1;
					double offsetX = 1d * Borland.Delphi.Units.System.Int(current.X - state.Location.X);
					double offsetY = 1d * Borland.Delphi.Units.System.Int(current.Y - state.Location.Y);
					distance = Borland.Delphi.Units.System.Sqrt(offsetX * offsetX + offsetY * offsetY);
					// If current is still more than one spacing away, a second vertex goes at the
					// largest whole multiple of the spacing that fits toward current. Example:
					// spacing 10 and distance 35 give radius TruncToInt64(3.5)·10 = 30.
					if (state.Angle < distance)
					{
						found = IntersectSegmentCircle(state.Location, current, state.Location, Borland.Delphi.Units.System.TruncToInt64(distance / state.Angle) * state.Angle, ref first, ref second);
						// No crossing at that radius ends the walk early; the last DrawBuf point
						// is still appended below.
						if (found == 0)
							break;
						state.Location = first;
						AddVertex(ref state, state.Index, state.Location);
						state.Index = state.Index + 1;
					}

					previous = current;
					state.State = state.State + 1;
				}
				while (state.State < state.Order);
			}

			// Appending the last DrawBuf point makes the outline end where the path does.
			AddVertex(ref state, state.Index, (state.Tag as DRAROVEL_Viewer).DrawBuf[state.Order - 1]);
			state.Index = state.Index + 1;
		}

		/// <summary>
		/// Stamps a non-line symbol repeatedly along the viewer's path of count points, turning it
		/// to follow each segment of the outline built by BuildOutline.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DrawSymbolAlongPath([In()] object viewer, [In()] DRAROVEL_SymbolAbstract symbol, [In()] int count)
		{
			SymbolState state = default;

			state.Order = count;
			state.Symbol = symbol;
			state.Tag = viewer;
			state.Bounds = (state.Tag as DRAROVEL_Viewer).Canvas.ClipRect;
			// The spacing, kept in state.Angle, is the larger of the symbol's width and height
			// projected on its own angle, plus GapInPixels. Example: angle 0, real width 8 and gap
			// 2 give max(8, 0) + 2 = 10.
			double spanX = System.Math.Cos(state.Symbol.Angle) * state.Symbol.getRealWidth();
			double spanY = System.Math.Sin(state.Symbol.Angle) * state.Symbol.getRealHeight();
			double absoluteX = System.Math.Abs(spanX);
			double absoluteY = System.Math.Abs(spanY);
			double maxSpan = System.Math.Max(absoluteX, absoluteY);
			state.Angle = maxSpan + state.Symbol.GapInPixels;
			// A floor of 2 pixels keeps the spacing positive, which the subtraction loop below and
			// BuildOutline's division by state.Angle depend on.
			if (state.Angle < 2)
				state.Angle = 2;
			BuildOutline(ref state);
			double rotation = (state.Tag as DRAROVEL_Viewer).RotationAngle;
			// BuildOutline left state.Index vertices, so segments run from index 0 to Index − 2.
			int lastSegment = state.Index - 2;
			for (int segment = 0; segment <= lastSegment; segment++)
			{
				double deltaY = GisSymbol.vertices[segment + 1].Y - GisSymbol.vertices[segment].Y;
				double deltaX = GisSymbol.vertices[segment + 1].X - GisSymbol.vertices[segment].X;
				double heading = System.Math.Atan2(deltaY, deltaX);
				state.Symbol.prepareRotate(heading - rotation, false);
				double squaredY = System.Math.Pow(GisSymbol.vertices[segment + 1].Y - GisSymbol.vertices[segment].Y, 2);
				double squaredX = System.Math.Pow(GisSymbol.vertices[segment + 1].X - GisSymbol.vertices[segment].X, 2);
				double length = Borland.Delphi.Units.System.Sqrt(squaredY + squaredX);
				// stepX and stepY advance one spacing along the heading; state.State counts the
				// stamps made within the current segment.
				double stepX = System.Math.Cos(heading) * state.Angle;
				double stepY = System.Math.Sin(heading) * state.Angle;
				state.State = 0;
				// The minus one tolerates vertices rounded to whole pixels, so a segment one
				// spacing long still gets its stamp. Example: length 29.4 with spacing 10 stamps
				// at offsets 0, 10 and 20, while offset 30 is the next segment's start.
				while (length >= state.Angle - 1)
				{
					state.Priority = (int)(Borland.Delphi.Units.System.TruncToInt64(state.State * stepX) + GisSymbol.vertices[segment].X);
					state.Width = (int)(Borland.Delphi.Units.System.TruncToInt64(state.State * stepY) + GisSymbol.vertices[segment].Y);
					if (IsInsideClipRect(ref state))
					{
						// Each stamp adds the symbol's own Angle to the segment heading and
						// subtracts the viewer's RotationAngle.
						state.Symbol.prepareRotate(heading + state.Symbol.Angle - rotation, false);
						state.Symbol.Draw(state.Priority, state.Width);
					}

					length = length - state.Angle;
					state.State = state.State + 1;
				}
			}
		}


		/// <summary>
		/// Appends ViewOrigin, rounded to whole pixels, to the shared vertices array at ViewLeft
		/// and advances ViewLeft; ViewTop is the array's last valid index and the array grows by
		/// one slot when ViewLeft passes it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCurrentVertex([In()] ref ViewState view)
		{
			if (view.ViewLeft > view.ViewTop)
			{
				view.ViewTop = view.ViewTop + 1;
				System.Array.Resize(ref GisSymbol.vertices, view.ViewTop + 1);
			}

			GisSymbol.vertices[view.ViewLeft] = Types.Point((int)(long)System.Math.Round(view.ViewOrigin.X), (int)(long)System.Math.Round(view.ViewOrigin.Y));
			view.ViewLeft = view.ViewLeft + 1;
		}

		/// <summary>
		/// Collects into vertices, from index 0, the stretch of the DrawBuf path that starts at
		/// ViewOrigin and runs distance pixels on, leaving ViewOrigin at its end. ViewWidth is the
		/// DrawBuf index last passed and ViewHeight the point count. Returns true when the stretch
		/// ends inside a segment, false when the path's last point is reached first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AdvanceAlongPath([In()] ref ViewState view, int distance)
		{
			bool result = default;
			double segmentLength;
			double remaining = distance;
			// ViewLeft restarts at zero so each stretch overwrites the previous one in the shared
			// array.
			view.ViewLeft = 0;
			AddCurrentVertex(ref view);
			while (true)
			{
				if (view.ViewWidth >= view.ViewHeight - 1)
				{
					result = false;
					break;
				}

				view.ViewCenter.X = view.ParentViewer.DrawBuf[view.ViewWidth + 1].X;
				view.ViewCenter.Y = view.ParentViewer.DrawBuf[view.ViewWidth + 1].Y;
				double squaredX = System.Math.Pow(view.ViewOrigin.X - view.ViewCenter.X, 2);
				double squaredY = System.Math.Pow(view.ViewOrigin.Y - view.ViewCenter.Y, 2);
				segmentLength = Borland.Delphi.Units.System.Sqrt(squaredX + squaredY);
				// Example: origin (0,0), next point (10,0), distance 4: 4 is less than 10, so the
				// origin moves 4/10 of the way to (4,0), the stretch is [(0,0), (4,0)] and the
				// method returns true.
				if (remaining < segmentLength)
				{
					view.ViewOrigin.X = remaining / segmentLength * (view.ViewCenter.X - view.ViewOrigin.X) + view.ViewOrigin.X;
					view.ViewOrigin.Y = remaining / segmentLength * (view.ViewCenter.Y - view.ViewOrigin.Y) + view.ViewOrigin.Y;
					AddCurrentVertex(ref view);
					result = true;
					break;
				}

				// A segment no longer than what is left is consumed whole: its end point is added,
				// ViewWidth advances and its length is subtracted before the next segment is
				// tried.
				view.ViewOrigin = view.ViewCenter;
				AddCurrentVertex(ref view);
				view.ViewWidth = view.ViewWidth + 1;
				remaining = remaining - segmentLength;
			}

			return result;
		}

		/// <summary>
		/// Draws a dashed line by alternating dash and gap pieces along the path, each piece
		/// collected by AdvanceAlongPath and drawn as a polyline. With fewer than two pattern
		/// entries in Values, the path is drawn as one plain polyline.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DrawLineSymbol([In()] object viewer, [In()] DRAROVEL_SymbolAbstract symbol, [In()] int count)
		{
			ViewState view = default;

			view.ViewHeight = count;
			view.ParentViewer = viewer as DRAROVEL_Viewer;
			DRAROVEL_GDI canvas = view.ParentViewer.Canvas;
			view.ViewTop = (GisSymbol.vertices != null ? GisSymbol.vertices.Length : 0) - 1;
			view.ViewWidth = 0;
			int step = 0;
			view.ViewOrigin = GisDefs.GisPoint(view.ParentViewer.DrawBuf[0].X, view.ParentViewer.DrawBuf[0].Y);
			bool more = default;
			int patternIndex = default;
			int dashLength = default;
			System.Drawing.Color dashColor = GisDefs.ConvertColor(symbol.Color1);
			System.Drawing.Color gapColor = view.ParentViewer.BackColor;
			System.Drawing.Color penColor = default;
			int[] pattern = (symbol as DRAROVEL_SymbolLine).Values;
			if ((pattern != null ? pattern.Length : 0) >= 2)
			{
				while (true)
				{
					int[] values = (symbol as DRAROVEL_SymbolLine).Values;
					// The pattern cycles: step modulo the entry count picks the entry, so with two
					// entries steps 0, 1, 2 use entries 0, 1, 0.
					patternIndex = step % ((values != null ? values.Length : 0) - 1 + 1);
					dashLength = (symbol as DRAROVEL_SymbolLine).Values[patternIndex];
					// Positive entries are lengths in twips converted to pixels; zero or negative
					// entries are multiples of the symbol's Size. Example: entry −2 with Size 3
					// gives a 6-pixel piece.
					if (dashLength > 0)
						dashLength = view.ParentViewer.TwipsToPixels(dashLength);
					else
						dashLength = System.Math.Abs(dashLength) * symbol.Size;
					more = AdvanceAlongPath(ref view, dashLength);
					// Even entries are dashes in Color1; odd entries are gaps, painted over in the
					// viewer's BackColor.
					if (patternIndex % 2 == 0)
						penColor = dashColor;
					else
						penColor = gapColor;
					canvas.SetSymbolLinePen(penColor, symbol.Size, view.ViewTop);
					canvas.Polyline(GisSymbol.vertices, view.ViewLeft);
					// The piece that reached the path's end is drawn before the loop stops, so the
					// last dash or gap can be shorter than its entry.
					if (!more)
						break;
					step = step + 1;
				}
			}
			else
				canvas.Polyline(view.ParentViewer.DrawBuf, view.ViewHeight);
		}

		/// <summary>
		/// Frees the shared symbol list; the static constructor registers this method as a finalize
		/// handler.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			symbolListInstance.Free();
		}

		/// <summary>
		/// Draws the viewer's buffered path of _cnt points with a symbol: nothing is drawn for a
		/// count of zero or less, DRAROVEL_SymbolLine symbols are drawn as dash patterns, and other
		/// symbols are stamped along the path.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void DrawLine([In()] object _viewer, [In()] DRAROVEL_SymbolAbstract _sym, [In()] int _cnt)
		{
			if (_cnt <= 0)
				return;

			if (_sym is DRAROVEL_SymbolLine)
				DrawLineSymbol(_viewer, _sym, _cnt);
			else
				DrawSymbolAlongPath(_viewer, _sym, _cnt);
		}

		/// <summary>
		/// Clears the cached list without freeing it, so the next SymbolList call creates a new
		/// one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ResetSymbolListInstance()
		{
			symbolListInstance = null;
		}

		/// <summary>
		/// Instance cached by SymbolList; null until first requested or after a reset.
		/// </summary>
		internal static DRAROVEL_SymbolList symbolListInstance;

		/// <summary>
		/// Scratch point buffer shared by both drawing routes, rebuilt on each use and grown as
		/// needed, so one draw must finish before another starts.
		/// </summary>
		internal static TPoint[] vertices;

		/// <summary>
		/// Runs the class constructors of the units this code depends on, registers Finalization
		/// with the runtime's finalize handlers, and starts with no cached symbol list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisSymbol()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisGDI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			Borland.Delphi.Units.System.AddFinalizeHandler(new _FinalizeHandler(GisSymbol.Finalization));
			ResetSymbolListInstance();
		}
	}
}
