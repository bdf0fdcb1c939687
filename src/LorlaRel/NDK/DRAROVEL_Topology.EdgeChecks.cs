/*
 * Builds a pair of shapes on a topology and answers end-point questions about their rings.
 * TryPrepareIntersection and TryPrepareBoundary fill OperandA and OperandB. They reuse
 * CachedTopology when an input equals CachedShape and build new shapes otherwise, then node the
 * lines, classify edges and let a counting step write into the caller's state. The dangling checks
 * and CountFreeEndpoints read rings of OperandA, OperandB or a passed shape, and rest on
 * IsFreeVertex, which calls a chain end free when the chain's other end lies beyond FTolerance.
 * MeasureLongEdges and IsNearEndpoint compare ring end nodes against FTolerance directly.
 */
using System;
using LorlaRel.NDK.Units;
using ArcPolygonModels;
using Points;
using Geometry;
using Collections;
namespace LorlaRel.NDK
{
	public partial class DRAROVEL_Topology : System.IDisposable
	{
		/// <summary>
		/// Builds OperandA from state.Arc and OperandB from state.Polygon, nodes the lines,
		/// classifies A's edges against B and hands the topology to CountCrossings. Returns true on
		/// success. Returns false when a mask call rejects state.Label after an empty shape, or
		/// when any step throws. Whenever a shape is stored in CachedTopology here it is also
		/// flagged IsClosed, and the catch frees only unflagged operands, so the cached instance
		/// survives a failure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool TryPrepareIntersection([System.Runtime.InteropServices.In] DRAROVEL_Topology topology,[System.Runtime.InteropServices.In] ref ArcPolygonState state)
		{
			// Serves as the result: it starts true and becomes false only through a rejecting mask
			// call or the catch.
			bool disposeSourceMesh = true;
			try
			{
				// Reuse path: the arc is the cached shape and a built topology exists, so only its
				// point flags are reset instead of rebuilding it.
				if ((object.Equals(state.Arc,topology.CachedShape)) && (topology.CachedTopology != null))
				{
					(topology.CachedTopology as Shape).ResetPointFlags();
					topology.OperandA = topology.CachedTopology;
					if ((topology.CachedTopology as Shape).PointCount == 0)
					{
						// An empty cached shape is not rebuilt; Abort raises an exception that the
						// catch below turns into a false result.
						Borland.Vcl.Units.SysUtils.Abort();
					}
				}
				else
				{
					// Tolerance is recomputed only when neither operand will come from the cache.
					// Reaching this branch already means the arc does not, and the test skips the
					// update when the polygon will.
					if ((!(object.Equals(state.Polygon,topology.CachedShape))) || (topology.CachedTopology == null))
					{
						topology.UpdateTolerance();
					}
					// The arc is the cached shape but no topology was stored yet, so the new shape
					// is built with the last argument true, flagged IsClosed and kept as
					// CachedTopology for later calls.
					if (object.Equals(state.Arc,topology.CachedShape))
					{
						topology.OperandA = (new Shape(true,state.Arc,topology,true));
						(topology.OperandA as Shape).IsClosed = true;
						topology.CachedTopology = topology.OperandA;
					}
					else
					{
						topology.OperandA = (new Shape(true,state.Arc,topology,false));
					}
					// An empty shape gets one retry. Its IsClosed flag is saved in state.IsFilled
					// to remember whether it was the cached instance, the shape is freed, and
					// MaskLeadingWildcards on state.Label decides whether to go on.
					if ((topology.OperandA as Shape).PointCount == 0)
					{
						state.IsFilled = (topology.OperandA as Shape).IsClosed;
						// FreeObject takes a ref object, so the field goes through a local and the
						// local is written back afterwards.
						object obj_REF_0 = topology.OperandA;
						GisDefs.FreeObject(ref obj_REF_0);
						topology.OperandA = obj_REF_0;
						disposeSourceMesh = topology.MaskLeadingWildcards(ref state.Label);
						if (!disposeSourceMesh)
						{
							// CachedTopology still points at the shape just freed, so the cache is
							// dropped to keep later calls from reusing it.
							if (state.IsFilled)
							{
								topology.CachedShape = null;
								topology.CachedTopology = null;
							}
							Borland.Delphi.Units.System.ExceptionObject = null;
							return disposeSourceMesh;
						}
						// The retry builds the shape from a node arc made by CreateNodeArc. The
						// temporary arc is freed once the shape exists, and if the first attempt
						// was the cached one the new shape replaces it in the cache.
						state.BackArc = topology.CreateNodeArc(state.Arc);
						topology.OperandA = (new Shape(true,state.BackArc,topology,false));
						object obj_REF_1 = state.BackArc;
						GisDefs.FreeObject(ref obj_REF_1);
						state.BackArc = obj_REF_1 as DRAROVEL_ShapeArc;
						if (state.IsFilled)
						{
							topology.CachedTopology = topology.OperandA;
							(topology.OperandA as Shape).IsClosed = state.IsFilled;
						}
					}
				}
				// The polygon side mirrors the arc side, using MaskSpacedWildcards and
				// CreateNodePolygon, but it never calls UpdateTolerance itself.
				if ((object.Equals(state.Polygon,topology.CachedShape)) && (topology.CachedTopology != null))
				{
					(topology.CachedTopology as Shape).ResetPointFlags();
					topology.OperandB = topology.CachedTopology;
					if ((topology.CachedTopology as Shape).PointCount == 0)
					{
						Borland.Vcl.Units.SysUtils.Abort();
					}
				}
				else
				{
					if (object.Equals(state.Polygon,topology.CachedShape))
					{
						topology.OperandB = (new Shape(false,state.Polygon,topology,true));
						(topology.OperandB as Shape).IsClosed = true;
						topology.CachedTopology = topology.OperandB;
					}
					else
					{
						topology.OperandB = (new Shape(false,state.Polygon,topology,false));
					}
					if ((topology.OperandB as Shape).PointCount == 0)
					{
						state.IsFilled = (topology.OperandB as Shape).IsClosed;
						object obj_REF_2 = topology.OperandB;
						GisDefs.FreeObject(ref obj_REF_2);
						topology.OperandB = obj_REF_2;
						disposeSourceMesh = topology.MaskSpacedWildcards(ref state.Label);
						if (!disposeSourceMesh)
						{
							if (state.IsFilled)
							{
								topology.CachedShape = null;
								topology.CachedTopology = null;
							}
							Borland.Delphi.Units.System.ExceptionObject = null;
							return disposeSourceMesh;
						}
						state.BackPolygon = topology.CreateNodePolygon(state.Polygon);
						topology.OperandB = (new Shape(false,state.BackPolygon,topology,false));
						object obj_REF_3 = state.BackPolygon;
						GisDefs.FreeObject(ref obj_REF_3);
						state.BackPolygon = obj_REF_3 as DRAROVEL_ShapePolygon;
						if (state.IsFilled)
						{
							topology.CachedTopology = topology.OperandB;
							(topology.OperandB as Shape).IsClosed = state.IsFilled;
						}
					}
				}
				// These steps run only after both operands are in place; a throw from any of them
				// lands in the catch.
				topology.NodeIntersectingLines();
				(topology.OperandA as Shape).ClassifyEdges(topology.OperandB);
				CountCrossings(topology,ref state);
			}
			catch (System.Exception e)
			{
				// The exception is published in ExceptionObject while operands are freed, then
				// cleared before the false result is returned.
				object exceptionObject = e;
				Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
				if ((topology.OperandA != null) && (!(topology.OperandA as Shape).IsClosed))
				{
					object obj_REF_4 = topology.OperandA;
					GisDefs.FreeObject(ref obj_REF_4);
					topology.OperandA = obj_REF_4;
				}
				if ((topology.OperandB != null) && (!(topology.OperandB as Shape).IsClosed))
				{
					object obj_REF_5 = topology.OperandB;
					GisDefs.FreeObject(ref obj_REF_5);
					topology.OperandB = obj_REF_5;
				}
				disposeSourceMesh = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return disposeSourceMesh;
		}
		/// <summary>
		/// A node whose Previous is itself is a chain head, and one whose Next is itself is a tail.
		/// A head walks Next to the tail and a tail walks Previous to the head, then the two
		/// positions are compared. A node linked to others on both sides is never free.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsFreeVertex([System.Runtime.InteropServices.In] DRAROVEL_Topology topology,[System.Runtime.InteropServices.In] ColumnInfo _pt1)
		{
			ColumnInfo t;
			bool result;
			if (object.Equals(_pt1.Previous,_pt1))
			{
				t = (_pt1.Next);
				for (; !object.Equals(t,t.Next); t = (t.Next))
				{
				}
				// An end is free only when the chain's other end lies farther away than
				// FTolerance. With a tolerance of 0.5, ends 0.3 apart are joined (false) and ends
				// 2.0 apart are free. A lone node is its own tail, at distance 0.
				if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(_pt1.StartPoint,t.StartPoint) <= topology.FTolerance)
				{
					result = (false);
				}
				else
				{
					result = (true);
				}
			}
			else if (object.Equals(_pt1.Next,_pt1))
			{
				t = (_pt1.Previous);
				for (; !object.Equals(t,t.Previous); t = (t.Previous))
				{
				}
				if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(_pt1.StartPoint,t.StartPoint) <= topology.FTolerance)
				{
					result = (false);
				}
				else
				{
					result = (true);
				}
			}
			else
			{
				result = (false);
			}
			return result;
		}
		/// <summary>
		/// Scans every node of every OperandA ring and returns true at the first modified, non-free
		/// node whose partner is also not free. The partner is found by stepping from Start.Parent
		/// along Parent links while its Canvas equals Start's.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool HasDanglingEdge([System.Runtime.InteropServices.In] ref ArcSegment test,[System.Runtime.InteropServices.In] DRAROVEL_Topology topology)
		{
			int ringCount = (topology.OperandA as Shape).RingCount;
			for (int i = 0; i < ringCount; i++)
			{
				test.Mode = (topology.OperandA as Shape).rings[i] as ElementMode;
				int nodeCount = test.Mode.Nodes.Count;
				for (int i4 = 0; i4 < nodeCount; i4++)
				{
					test.Start = test.Mode.Nodes[i4] as ColumnInfo;
					if ((test.Start.IsModified) && (!IsFreeVertex(topology,test.Start)))
					{
						test.End = (test.Start.Parent);
						// i2 counts extra steps and breaks when it reaches 3, so End ends up at
						// most four Parent links from Start even if the Canvas still matches.
						int i2 = 0;
						while (object.Equals(test.End.Canvas,test.Start.Canvas))
						{
							test.End = (test.End.Parent);
							i2 = (i2 + 1);
							if (i2 > 2)
							{
								break;
							}
						}
						if (!IsFreeVertex(topology,test.End))
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Looks only at the first and last node of each ring of Shp_Src_Poly. A modified first
		/// node that is not free skips the whole ring, last node included. A modified free first
		/// node returns true when its partner is not free. A modified last node is judged by its
		/// partner alone, with no freeness test of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool HasDanglingEnds([System.Runtime.InteropServices.In] DRAROVEL_Topology topology,[System.Runtime.InteropServices.In] ref ArcSegment test,object Shp_Src_Poly,object Shp_Src_Line)
		{
			bool result = false;
			int ringCount = (Shp_Src_Poly as Shape).RingCount;
			for (int i = 0; i < ringCount; i++)
			{
				test.Mode = (Shp_Src_Poly as Shape).rings[i] as ElementMode;
				test.Start = test.Mode.Nodes[0] as ColumnInfo;
				if (test.Start.IsModified)
				{
					if (!IsFreeVertex(topology,test.Start))
					{
						continue;
					}
					test.End = (test.Start.Parent);
					int i2 = 0;
					while (object.Equals(test.End.Canvas,test.Start.Canvas))
					{
						test.End = (test.End.Parent);
						i2 = (i2 + 1);
						if (i2 > 2)
						{
							break;
						}
					}
					if (!IsFreeVertex(topology,test.End))
					{
						result = (true);
						break;
					}
				}
				test.Start = test.Mode.Nodes[test.Mode.Nodes.Count - 1] as ColumnInfo;
				if (test.Start.IsModified)
				{
					test.End = (test.Start.Parent);
					int i2 = 0;
					while (object.Equals(test.End.Canvas,test.Start.Canvas))
					{
						test.End = (test.End.Parent);
						i2 = (i2 + 1);
						if (i2 > 2)
						{
							break;
						}
					}
					if (!IsFreeVertex(topology,test.End))
					{
						result = (true);
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Like HasDanglingEnds but over OperandA, and true means a modified, free end node whose
		/// partner is free as well. A modified non-free first node again skips its ring's last
		/// node; the last node must itself be free to be checked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool HasDanglingPair([System.Runtime.InteropServices.In] ref ArcSegment test,[System.Runtime.InteropServices.In] DRAROVEL_Topology topology)
		{
			bool result = false;
			int ringCount = (topology.OperandA as Shape).RingCount;
			for (int i = 0; i < ringCount; i++)
			{
				test.Mode = (topology.OperandA as Shape).rings[i] as ElementMode;
				test.Start = test.Mode.Nodes[0] as ColumnInfo;
				if (test.Start.IsModified)
				{
					if (!IsFreeVertex(topology,test.Start))
					{
						continue;
					}
					test.End = (test.Start.Parent);
					int i2 = 0;
					while (object.Equals(test.End.Canvas,test.Start.Canvas))
					{
						test.End = (test.End.Parent);
						i2 = (i2 + 1);
						if (i2 > 2)
						{
							break;
						}
					}
					if (IsFreeVertex(topology,test.End))
					{
						result = (true);
						break;
					}
				}
				test.Start = test.Mode.Nodes[test.Mode.Nodes.Count - 1] as ColumnInfo;
				if ((test.Start.IsModified) && (IsFreeVertex(topology,test.Start)))
				{
					test.End = (test.Start.Parent);
					int i2 = 0;
					while (object.Equals(test.End.Canvas,test.Start.Canvas))
					{
						test.End = (test.End.Parent);
						i2 = (i2 + 1);
						if (i2 > 2)
						{
							break;
						}
					}
					if (IsFreeVertex(topology,test.End))
					{
						result = (true);
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// StartIndex counts unmodified end nodes in OperandA and EndIndex in OperandB, taking only
		/// rings whose first node is free. The last node then counts when unmodified, whatever its
		/// own freeness. Example: a free, unmodified first node plus an unmodified last node adds
		/// 2; a non-free first node adds 0 for that ring.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void CountFreeEndpoints([System.Runtime.InteropServices.In] DRAROVEL_Topology topology,[System.Runtime.InteropServices.In] ref ArcSegment test)
		{
			test.StartIndex = 0;
			ColumnInfo t;
			ElementMode t2;
			int ringCount = (topology.OperandA as Shape).RingCount;
			for (int i = 0; i < ringCount; i++)
			{
				t2 = (topology.OperandA as Shape).rings[i] as ElementMode;
				t = t2.Nodes[0] as ColumnInfo;
				if (IsFreeVertex(topology,t))
				{
					if (!t.IsModified)
					{
						test.StartIndex = (test.StartIndex + 1);
					}
					t = t2.Nodes[t2.Nodes.Count - 1] as ColumnInfo;
					if (!t.IsModified)
					{
						test.StartIndex = (test.StartIndex + 1);
					}
				}
			}
			test.EndIndex = 0;
			ringCount = (topology.OperandB as Shape).RingCount;
			for (int i = 0; i < ringCount; i++)
			{
				t2 = (topology.OperandB as Shape).rings[i] as ElementMode;
				t = t2.Nodes[0] as ColumnInfo;
				if (IsFreeVertex(topology,t))
				{
					if (!t.IsModified)
					{
						test.EndIndex = (test.EndIndex + 1);
					}
					t = t2.Nodes[t2.Nodes.Count - 1] as ColumnInfo;
					if (!t.IsModified)
					{
						test.EndIndex = (test.EndIndex + 1);
					}
				}
			}
		}
		/// <summary>
		/// Same preparation pattern as TryPrepareIntersection, but both operands are arcs: StartArc
		/// goes to OperandA and EndArc to OperandB. Each is classified on its own with
		/// ClassifyEdges(null), and CountFreeEndpoints fills state. MidArc is the temporary node
		/// arc for either retry and IsReversed holds the was-cached flag, so the OperandB retry
		/// overwrites what the OperandA retry stored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool TryPrepareBoundary([System.Runtime.InteropServices.In] DRAROVEL_Topology topology,[System.Runtime.InteropServices.In] ref ArcSegment state)
		{
			bool disposeSourceMesh = true;
			try
			{
				if ((object.Equals(state.StartArc,topology.CachedShape)) && (topology.CachedTopology != null))
				{
					(topology.CachedTopology as Shape).ResetPointFlags();
					topology.OperandA = topology.CachedTopology;
					if ((topology.CachedTopology as Shape).PointCount == 0)
					{
						Borland.Vcl.Units.SysUtils.Abort();
					}
				}
				else
				{
					if ((!(object.Equals(state.EndArc,topology.CachedShape))) || (topology.CachedTopology == null))
					{
						topology.UpdateTolerance();
					}
					if (object.Equals(state.StartArc,topology.CachedShape))
					{
						topology.OperandA = (new Shape(true,state.StartArc,topology,true));
						(topology.OperandA as Shape).IsClosed = true;
						topology.CachedTopology = topology.OperandA;
					}
					else
					{
						topology.OperandA = (new Shape(true,state.StartArc,topology,false));
					}
					if ((topology.OperandA as Shape).PointCount == 0)
					{
						state.IsReversed = (topology.OperandA as Shape).IsClosed;
						object obj_REF_6 = topology.OperandA;
						GisDefs.FreeObject(ref obj_REF_6);
						topology.OperandA = obj_REF_6;
						disposeSourceMesh = topology.MaskLeadingWildcards(ref state.Name);
						if (!disposeSourceMesh)
						{
							if (state.IsReversed)
							{
								topology.CachedShape = null;
								topology.CachedTopology = null;
							}
							Borland.Delphi.Units.System.ExceptionObject = null;
							return disposeSourceMesh;
						}
						state.MidArc = topology.CreateNodeArc(state.StartArc);
						topology.OperandA = (new Shape(true,state.MidArc,topology,false));
						object obj_REF_7 = state.MidArc;
						GisDefs.FreeObject(ref obj_REF_7);
						state.MidArc = obj_REF_7 as DRAROVEL_ShapeArc;
						if (state.IsReversed)
						{
							topology.CachedTopology = topology.OperandA;
							(topology.OperandA as Shape).IsClosed = state.IsReversed;
						}
					}
				}
				if ((object.Equals(state.EndArc,topology.CachedShape)) && (topology.CachedTopology != null))
				{
					(topology.CachedTopology as Shape).ResetPointFlags();
					topology.OperandB = topology.CachedTopology;
					if ((topology.CachedTopology as Shape).PointCount == 0)
					{
						Borland.Vcl.Units.SysUtils.Abort();
					}
				}
				else
				{
					if (object.Equals(state.EndArc,topology.CachedShape))
					{
						topology.OperandB = (new Shape(true,state.EndArc,topology,true));
						(topology.OperandB as Shape).IsClosed = true;
						topology.CachedTopology = topology.OperandB;
					}
					else
					{
						topology.OperandB = (new Shape(true,state.EndArc,topology,false));
					}
					if ((topology.OperandB as Shape).PointCount == 0)
					{
						state.IsReversed = (topology.OperandB as Shape).IsClosed;
						object obj_REF_8 = topology.OperandB;
						GisDefs.FreeObject(ref obj_REF_8);
						topology.OperandB = obj_REF_8;
						disposeSourceMesh = topology.MaskSpacedWildcards(ref state.Name);
						if (!disposeSourceMesh)
						{
							if (state.IsReversed)
							{
								topology.CachedShape = null;
								topology.CachedTopology = null;
							}
							Borland.Delphi.Units.System.ExceptionObject = null;
							return disposeSourceMesh;
						}
						state.MidArc = topology.CreateNodeArc(state.EndArc);
						topology.OperandB = (new Shape(true,state.MidArc,topology,false));
						object obj_REF_9 = state.MidArc;
						GisDefs.FreeObject(ref obj_REF_9);
						state.MidArc = obj_REF_9 as DRAROVEL_ShapeArc;
						if (state.IsReversed)
						{
							topology.CachedTopology = topology.OperandB;
							(topology.OperandB as Shape).IsClosed = state.IsReversed;
						}
					}
				}
				// Both operands pass null to ClassifyEdges, so neither is classified against the
				// other, unlike the intersection path.
				topology.NodeIntersectingLines();
				(topology.OperandA as Shape).ClassifyEdges(null);
				(topology.OperandB as Shape).ClassifyEdges(null);
				CountFreeEndpoints(topology,ref state);
			}
			catch (System.Exception e)
			{
				object exceptionObject = e;
				Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
				if ((topology.OperandA != null) && (!(topology.OperandA as Shape).IsClosed))
				{
					object obj_REF_10 = topology.OperandA;
					GisDefs.FreeObject(ref obj_REF_10);
					topology.OperandA = obj_REF_10;
				}
				if ((topology.OperandB != null) && (!(topology.OperandB as Shape).IsClosed))
				{
					object obj_REF_11 = topology.OperandB;
					GisDefs.FreeObject(ref obj_REF_11);
					topology.OperandB = obj_REF_11;
				}
				disposeSourceMesh = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return disposeSourceMesh;
		}
		/// <summary>
		/// Adds 2 to Kind for each OperandA ring whose first and last nodes lie more than
		/// FTolerance apart. Example: three rings of which two have ends 1.0 apart under a
		/// tolerance of 0.5 give Kind 4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void MeasureLongEdges([System.Runtime.InteropServices.In] DRAROVEL_Topology topology,[System.Runtime.InteropServices.In] ref DrawState InsWhat)
		{
			InsWhat.Kind = 0;
			InsWhat.IsClosed = true;
			int i = 0;
			// i2 is raised to RingCount so the do-while stops after the last ring; with no rings
			// the guard skips the loop and Kind stays 0.
			int i2 = (topology.OperandA as Shape).RingCount - 1;
			if (i2 >= i)
			{
				i2 = (i2 + 1);
				do
				{
					InsWhat.Mode = (topology.OperandA as Shape).rings[i] as ElementMode;
					ColumnInfo _ptsrt = InsWhat.Mode.Nodes[0] as ColumnInfo;
					ColumnInfo _ptend = InsWhat.Mode.Nodes[InsWhat.Mode.Nodes.Count - 1] as ColumnInfo;
					if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(_ptsrt.StartPoint,_ptend.StartPoint) > topology.FTolerance)
					{
						InsWhat.Kind = (InsWhat.Kind + 2);
					}
					i = (i + 1);
				}
				while (i != i2);
			}
		}
		/// <summary>
		/// Returns true at the first OperandA ring where exactly one end lies within FTolerance of
		/// InsWhat.Origin. With tolerance 0.5 and origin (0,0), ends at (0.2,0) and (10,0) give
		/// true, while a ring whose ends both sit at (0.1,0) is passed over. Mode and Vertex are
		/// left on the last node examined.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsNearEndpoint([System.Runtime.InteropServices.In] ref DrawState InsWhat,[System.Runtime.InteropServices.In] DRAROVEL_Topology topology)
		{
			bool result = false;
			int ringCount = (topology.OperandA as Shape).RingCount;
			for (int i = 0; i < ringCount; i++)
			{
				InsWhat.Mode = (topology.OperandA as Shape).rings[i] as ElementMode;
				InsWhat.Vertex = InsWhat.Mode.Nodes[0] as ColumnInfo;
				if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(InsWhat.Origin,InsWhat.Vertex.StartPoint) <= topology.FTolerance)
				{
					result = (true);
				}
				InsWhat.Vertex = InsWhat.Mode.Nodes[InsWhat.Mode.Nodes.Count - 1] as ColumnInfo;
				if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(InsWhat.Origin,InsWhat.Vertex.StartPoint) <= topology.FTolerance)
				{
					// Both ends are near, so result is reset and the scan moves to the next ring
					// instead of reporting this one.
					if (result)
					{
						result = (false);
						continue;
					}
					return true;
				}
				if (result)
				{
					return true;
				}
			}
			return false;
		}
	}
}
