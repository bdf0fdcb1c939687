using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ArcPolygonModels;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_Topology : IDisposable
	{
		/// <summary>
		/// The DE-9IM pattern with the roles of the two shapes swapped: the 3x3 matrix read by
		/// columns instead of rows. A pattern shorter than nine characters is taken as padded
		/// with '*'. Example: "T*F**FFF*" gives "T*F**FFF*" back, "FF*FF****" gives "FF*FF****".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TransposeDe9im([In] string _de9im)
		{
			char[] cells = new char[9];
			char[] result = new char[9];
			for (int i = 0; i < 9; i++)
				cells[i] = (_de9im != null && i < _de9im.Length) ? _de9im[i] : '*';
			for (int row = 0; row < 3; row++)
				for (int col = 0; col < 3; col++)
					result[row * 3 + col] = cells[col * 3 + row];
			return new string(result);
		}

		/// <summary>
		/// Tests an arc (A) against a polygon (B) with a nine-character DE-9IM pattern. Cells for
		/// the arc's interior use the classes of its edges (inside, on the boundary, outside),
		/// cells for its boundary the ends of its open parts, and the exterior row holds the
		/// polygon's interior (always met, dimension 2) and boundary (met unless the arc runs
		/// along all of it). Characters other than T, F, 0, 1 and 2 leave their cell unchecked.
		/// It returns false if the operands cannot be prepared. Operands not held in the cache
		/// are released before returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool EvaluateArcPolygonRelation([In] DRAROVEL_ShapeArc arc, [In] DRAROVEL_ShapePolygon polygon, [In] string pattern)
		{
			ArcPolygonState state = default(ArcPolygonState);
			state.Arc = arc;
			state.Polygon = polygon;
			state.Label = pattern;
			bool result = TryPrepareIntersection(this, ref state);
			if (result)
			{
				Collections.Shape line = OperandA as Collections.Shape;
				Collections.Shape area = OperandB as Collections.Shape;
				bool endInside = false;
				bool endOutside = false;
				bool interiorTouch = false;
				for (int ringIndex = 0; ringIndex < line.RingCount; ringIndex++)
				{
					Geometry.ElementMode ring = line.rings[ringIndex] as Geometry.ElementMode;
					Points.ColumnInfo first = ring.Nodes[0] as Points.ColumnInfo;
					Points.ColumnInfo last = ring.Nodes[ring.Nodes.Count - 1] as Points.ColumnInfo;
					bool open = Units.GisDefs.GisPoint2Point(first.StartPoint, last.StartPoint) > FTolerance;
					for (int nodeIndex = 0; nodeIndex < ring.Nodes.Count; nodeIndex++)
					{
						Points.ColumnInfo node = ring.Nodes[nodeIndex] as Points.ColumnInfo;
						bool isEnd = open && (object.Equals(node, first) || object.Equals(node, last));
						if (!isEnd)
						{
							// A vertex of the arc's interior linked to the polygon lies on its
							// boundary.
							if (node.IsModified)
								interiorTouch = true;
						}
						else if (!node.IsModified)
						{
							if (area.ContainsPoint(node.StartPoint))
								endInside = true;
							else
								endOutside = true;
						}
					}
				}
				bool boundaryLeft = area.CountEdges() > line.OverlapCount;
				int firstIndex = Units.GisDefs.StringFirst();
				int lastIndex = Units.GisDefs.StringLast(state.Label);
				for (int index = firstIndex; index <= lastIndex; index++)
				{
					char code = state.Label[index - 1];
					int position = index + 1 - firstIndex;
					bool matches = true;
					// The dimension each cell can reach: -1 empty, 0 points, 1 lines, 2 areas.
					int dim;
					switch (position)
					{
						case 1: dim = line.HasInside ? 1 : -1; break;
						case 2: dim = line.HasOverlap ? 1 : (interiorTouch ? 0 : -1); break;
						case 3: dim = line.HasOutside ? 1 : -1; break;
						case 4: dim = endInside ? 0 : -1; break;
						case 5: dim = state.Kind > 0 ? 0 : -1; break;
						case 6: dim = endOutside ? 0 : -1; break;
						case 7: dim = 2; break;
						case 8: dim = boundaryLeft ? 1 : -1; break;
						case 9: dim = 2; break;
						default: dim = -2; break;
					}
					if (dim != -2)
					{
						switch (code)
						{
							case 'T':
							case 't':
								matches = dim >= 0;
								break;
							case 'F':
							case 'f':
								matches = dim < 0;
								break;
							case '0':
								matches = dim == 0;
								break;
							case '1':
								matches = dim == 1;
								break;
							case '2':
								matches = dim == 2;
								break;
						}
					}
					if (!matches)
					{
						result = false;
						break;
					}
				}
			}
			if ((OperandA != null) && !(OperandA as Collections.Shape).IsClosed)
			{
				object freedA = OperandA;
				Units.GisDefs.FreeObject(ref freedA);
				OperandA = freedA;
			}
			if ((OperandB != null) && !(OperandB as Collections.Shape).IsClosed)
			{
				object freedB = OperandB;
				Units.GisDefs.FreeObject(ref freedB);
				OperandB = freedB;
			}
			return result;
		}
	}
}
