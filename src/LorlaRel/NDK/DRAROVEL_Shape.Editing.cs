using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public abstract partial class DRAROVEL_Shape
	{
		/// <summary>
		/// The points of part _part in screen coordinates; points marked as gaps (a coordinate
		/// above 1e+30) are left out.
		/// </summary>
		protected internal TPoint[] partToScreen(int _part)
		{
			int n = GetPartSize(_part);
			TPoint[] result = new TPoint[n];
			int count = 0;
			for (int i = 0; i < n; i++)
			{
				DRAROVEL_Point ptg = GetPoint(_part, i);
				if ((ptg.X > 1e+30) || (ptg.Y > 1e+30))
					continue;
				System.Drawing.Point pt = Viewer.MapToScreen(ptg);
				result[count++] = TPoint.Create(pt.X, pt.Y);
			}
			if (count != n)
				Array.Resize(ref result, count);
			return result;
		}

		/// <summary>
		/// Draws every part as a line with the canvas's current pen.
		/// </summary>
		protected internal void drawParts()
		{
			for (int part = 0; part < GetNumParts(); part++)
			{
				TPoint[] points = partToScreen(part);
				if (points.Length > 1)
					Viewer.Canvas.Polyline(points, points.Length);
			}
		}

		/// <summary>
		/// Draws the shape's lines in the editing-lines style, then its editing points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void drawEditingPointsWithLines()
		{
			if (IsHidden || IsDeleted || IsEmpty || (Viewer == null))
				return;
			prepareEditingLines();
			drawParts();
			drawEditingPointsWithoutLines();
		}

		/// <summary>
		/// As drawEditingPointsWithLines; the extended drawing shows the same lines and points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void drawEditingPointsWithLinesEx()
		{
			drawEditingPointsWithLines();
		}
	}
}
