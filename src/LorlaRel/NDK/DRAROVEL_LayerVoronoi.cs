/*
 * Builds a layer of Voronoi cell polygons from the sites of a vector layer. ImportLayer runs the
 * triangulator held in State, clips its bisectors, links those with no vertex, and gathers them in
 * Spares; it then calls BuildDiagram and releases the triangulator's data. BuildDiagram takes each
 * bisector side in turn from FindStartBisector and walks round one site's cell with NextBisector
 * and AdvanceVertex. AddPolygonPoints and AddCornerPoint turn that chain into points, and cells
 * that reach the border are closed along the extent. While cells are built, a bisector's Marker
 * counts how many of its two sides have been used, and IsBounded records which side comes next.
 */
namespace LorlaRel.NDK {
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	using App.Selections;
	using App.Geometry3D;
	using Triangulation;

	/// <summary>
	///A class that represents the class DRAROVEL_LayerVoronoi declared in unit LorlaRel.NDK.GisTriangulation.pas.
	///</summary>
	public class DRAROVEL_LayerVoronoi : DRAROVEL_LayerVector {
		/// <summary>
		/// Holds the FortuneTriangulator created in the constructor and freed in doDestroy; every
		/// method casts it back before use.
		/// </summary>
		internal object State;
		/// <summary>
		/// Resume cursor into the triangulator's Spares list, reset by BuildDiagram and advanced by
		/// FindStartBisector, so entries already used on both sides are not scanned again.
		/// </summary>
		internal int SiteIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BuildDiagram() {
			bool active = true;
			FortuneTriangulator triangulator = State as FortuneTriangulator;
			// The output polygons take the source layer's attribute structure, and CopyFields
			// later fills those attributes from each cell's site shape.
			ImportStructure(triangulator.Layer);
			// Each of the three extra fields is added only if a field of that name is not already
			// present, so importing into a layer that has them does not add duplicates.
			if (FieldInfo(FindField(Strings.ResourceStrings.ResolveString(647002))) == null) {
				AddField(Strings.ResourceStrings.ResolveString(647024), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
			}
			
			if (FieldInfo(FindField(Strings.ResourceStrings.ResolveString(647046))) == null) {
				AddField(Strings.ResourceStrings.ResolveString(647068), DRAROVEL_FieldType.gisFieldTypeFloat, 0, 0);
			}
			
			if (FieldInfo(FindField(Strings.ResourceStrings.ResolveString(647090))) == null) {
				AddField(Strings.ResourceStrings.ResolveString(647112), DRAROVEL_FieldType.gisFieldTypeFloat, 0, 0);
			}
			
			SelectionState state = default(SelectionState);
			int index;
			int last;
			VoronoiSites.Site endVertex;
			VoronoiGeometry.Bisector firstBisector;
			VoronoiSites.Site startVertex;
			int siteIndex;
			bool firstSide;
			bool lastSide;
			Borland.Vcl.TList forward = new Borland.Vcl.TList();
			Borland.Vcl.TList backward = new Borland.Vcl.TList();
			Borland.Vcl.TList combined = new Borland.Vcl.TList();
			state.Polygon = null;
			SiteIndex = 0;
			bool reachedBorder;
			for(; ; ) {
				// One polygon object is reused for every cell: after each cell is stored it is
				// Reset, and it is only null on the first pass.
				if (object.Equals(state.Polygon, null)) {
					state.Polygon = new DRAROVEL_ShapePolygon(null, null, false, -1, this, triangulator.Dimension);
					state.Polygon.Lock(DRAROVEL_Lock.gisLockExtent);
					state.Polygon.AddPart();
					// With no bisectors at all there is a single site, so its cell is the whole
					// extent. state.Min first holds the site's first point for the attribute
					// values, then serves as scratch for the four corners (XMax,YMax),
					// (XMax,YMin), (XMin,YMin), (XMin,YMax), which keep that point's Z and M.
					if (triangulator.Spares.Count == 0) {
						siteIndex = triangulator.Sites[0].SiteIndex;
						state.Min = triangulator.Layer.GetShape(siteIndex).GetPoint3D(0, 0);
						state.Polygon.CopyFields(triangulator.Layer.GetShape(siteIndex));
						state.Polygon.SetField(Strings.ResourceStrings.ResolveString(647134), Borland.Vcl.VariantHelper.op_Implicit(siteIndex));
						state.Polygon.SetField(Strings.ResourceStrings.ResolveString(647156), Borland.Vcl.VariantHelper.op_Implicit(state.Min.X));
						state.Polygon.SetField(Strings.ResourceStrings.ResolveString(647178), Borland.Vcl.VariantHelper.op_Implicit(state.Min.Y));
						state.Min.X = triangulator.Extent.XMax;
						state.Min.Y = triangulator.Extent.YMax;
						state.Polygon.AddPoint3D(state.Min);
						state.Min.Y = triangulator.Extent.YMin;
						state.Polygon.AddPoint3D(state.Min);
						state.Min.X = triangulator.Extent.XMin;
						state.Polygon.AddPoint3D(state.Min);
						state.Min.Y = triangulator.Extent.YMax;
						state.Polygon.AddPoint3D(state.Min);
						state.Polygon.AddToLayer();
						break;
					}
					
				}
				
				// The loop ends when no bisector side is left to start a cell from.
				state.Mode = FindStartBisector(this);
				if (object.Equals(state.Mode, null)) {
					break;
				}
				
				firstBisector = state.Mode;
				// On a bisector's first use, its side is chosen by testing which side site 0 lies
				// on. IsBounded then records which site's cell is built now, so the second use
				// (the else branch) takes the other site.
				if (state.Mode.Marker == 1) {
					state.IsActive = false;
					if (state.Mode.IsLeftOf(state.Mode.BoundSites[0].Location)) {
						state.End = state.Mode.BoundSites[1];
						state.Mode.IsBounded = true;
					}
					else {
						state.End = state.Mode.BoundSites[0];
						state.Mode.IsBounded = false;
					}
					
				}
				else {
					if (state.Mode.IsBounded) {
						state.End = state.Mode.BoundSites[0];
					}
					else {
						state.End = state.Mode.BoundSites[1];
					}
					
					if (state.Mode.IsLeftOf(state.End.Location)) {
						state.IsActive = true;
					}
					else {
						state.IsActive = false;
					}
					
				}
				
				// The direction flag decides which end vertex the walk leaves from and which it
				// must come back to. reachedBorder starts from the flag of the end the walk heads
				// for.
				if (object.Equals(state.IsActive, active)) {
					endVertex = state.Mode.EndVertices[1];
					reachedBorder = state.Mode.EndpointFlags[1];
					startVertex = state.Mode.EndVertices[0];
				}
				else {
					endVertex = state.Mode.EndVertices[0];
					reachedBorder = state.Mode.EndpointFlags[0];
					startVertex = state.Mode.EndVertices[1];
				}
				
				forward.Add(state.Mode);
				firstSide = state.IsActive;
				lastSide = state.IsActive;
				state.Start = startVertex;
				if (!object.Equals(state.Start, null)) {
					// Forward walk: each step takes the next edge of the same cell at the current
					// vertex and moves to that edge's far vertex. It stops when the walk is back
					// at endVertex (a closed cell), when no edge is found, or when the vertex is
					// null (the border).
					do {
						state.Mode = NextBisector(ref state);
						if (object.Equals(state.Mode, null)) {
							break;
						}
						
						forward.Add(state.Mode);
						AdvanceVertex(ref state);
						if (object.Equals(state.Start, null)) {
							reachedBorder = true;
							break;
						}
						
					}
					while (!object.Equals(state.Start, endVertex));
				}
				
				// A walk that returns to endVertex is a closed interior cell, so the forward chain
				// alone gives the ring.
				if (object.Equals(state.Start, endVertex)) {
					AddPolygonPoints(this, ref state, forward, firstSide);
				}
				else {
					// The cell is open, so the walk restarts from the first bisector's other end
					// in the opposite direction to reach the border on that side.
					state.Start = endVertex;
					state.Mode = firstBisector;
					state.IsActive = !firstSide;
					do {
						state.Mode = NextBisector(ref state);
						if (object.Equals(state.Mode, null)) {
							break;
						}
						
						lastSide = state.IsActive;
						backward.Add(state.Mode);
						AdvanceVertex(ref state);
					}
					while (!object.Equals(state.Start, null));
					// combined is the reversed backward chain followed by the forward chain, e.g.
					// backward [b1,b2] and forward [f0,f1] give [b2,b1,f0,f1], one run from one
					// border end to the other.
					index = backward.Count - 1;
					if (index >= 0) {
						do {
							combined.Add(backward[index]);
							index = index - 1;
						}
						while (!(index == -1));
						
					}
					
					last = forward.Count - 1;
					index = 0;
					if (last >= index) {
						last = last + 1;
						do {
							combined.Add(forward[index]);
							index = index + 1;
						}
						while (!(index == last));
						
					}
					
					// The backward walk ran against the forward direction, so its last side flag
					// is flipped; with no backward edges the first bisector's own side applies.
					if (backward.Count > 0) {
						state.IsActive = !lastSide;
					}
					else {
						state.IsActive = firstSide;
					}
					
					AddPolygonPoints(this, ref state, combined, state.IsActive);
					reachedBorder = true;
					backward.Clear();
					combined.Clear();
				}
				
				// Closes an open cell along the extent from the last point (state.Max) back to the
				// first (state.Min), chosen by the edge Min lies on. If Max is on the same edge
				// nothing is added; on an adjacent edge one corner is added; on the opposite edge
				// two. For example, Min on XMax and Max on XMin adds (XMin,YMax) then (XMax,YMax).
				if (reachedBorder) {
					if (state.Min.X == triangulator.Extent.XMax) {
						if (state.Max.X != triangulator.Extent.XMax) {
							if (state.Max.X != triangulator.Extent.XMin) {
								if (state.Max.Y != triangulator.Extent.YMax) {
									state.Max.X = triangulator.Extent.XMax;
								}
								else {
									state.Max.X = triangulator.Extent.XMax;
								}
								
							}
							else {
								state.Max.Y = triangulator.Extent.YMax;
								state.Polygon.AddPoint3D(state.Max);
								state.Max.X = triangulator.Extent.XMax;
							}
							
							state.Polygon.AddPoint3D(state.Max);
						}
						
					}
					else if (state.Min.X == triangulator.Extent.XMin) {
						if (state.Max.X != triangulator.Extent.XMin) {
							if (state.Max.X != triangulator.Extent.XMax) {
								state.Max.X = triangulator.Extent.XMin;
							}
							else {
								state.Max.Y = triangulator.Extent.YMin;
								state.Polygon.AddPoint3D(state.Max);
								state.Max.X = triangulator.Extent.XMin;
							}
							
							state.Polygon.AddPoint3D(state.Max);
						}
						
					}
					else if (state.Min.Y == triangulator.Extent.YMax) {
						if (state.Max.Y != triangulator.Extent.YMax) {
							if (state.Max.Y != triangulator.Extent.YMin) {
								state.Max.Y = triangulator.Extent.YMax;
							}
							else {
								state.Max.X = triangulator.Extent.XMin;
								state.Polygon.AddPoint3D(state.Max);
								state.Max.Y = triangulator.Extent.YMax;
							}
							
							state.Polygon.AddPoint3D(state.Max);
						}
						
					}
					else if (state.Max.Y != triangulator.Extent.YMin) {
						if (state.Max.Y != triangulator.Extent.YMax) {
							state.Max.Y = triangulator.Extent.YMin;
						}
						else {
							state.Max.X = triangulator.Extent.XMax;
							state.Polygon.AddPoint3D(state.Max);
							state.Max.Y = triangulator.Extent.YMin;
						}
						
						state.Polygon.AddPoint3D(state.Max);
					}
					
				}
				
				// The cell's attributes come from the site on the side being traced (state.End):
				// its source shape's fields, its index and its location.
				forward.Clear();
				state.Polygon.CopyFields(triangulator.Layer.GetShape(state.End.SiteIndex));
				state.Polygon.SetField(Strings.ResourceStrings.ResolveString(647200), Borland.Vcl.VariantHelper.op_Implicit(state.End.SiteIndex));
				state.Polygon.SetField(Strings.ResourceStrings.ResolveString(647222), Borland.Vcl.VariantHelper.op_Implicit(state.End.Location.X));
				state.Polygon.SetField(Strings.ResourceStrings.ResolveString(647244), Borland.Vcl.VariantHelper.op_Implicit(state.End.Location.Y));
				state.Polygon.Unlock();
				state.Polygon.AddToLayer();
				// After the shape is stored it is cleared, relocked and given a new part, so the
				// next cell starts empty.
				state.Polygon.Reset();
				state.Polygon.Lock(DRAROVEL_Lock.gisLockExtent);
				state.Polygon.AddPart();
			}
			
			// Each object goes through FreeObject by reference and the result is cast back, so the
			// local is updated with what FreeObject leaves in it.
			object freed = state.Polygon;
			GisDefs.FreeObject(ref freed);
			state.Polygon = freed as DRAROVEL_ShapePolygon;
			freed = combined;
			GisDefs.FreeObject(ref freed);
			combined = freed as Borland.Vcl.TList;
			freed = backward;
			GisDefs.FreeObject(ref freed);
			backward = freed as Borland.Vcl.TList;
			freed = forward;
			GisDefs.FreeObject(ref freed);
			forward = freed as Borland.Vcl.TList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy() {
			// The triangulator is owned by this layer and is freed before the base teardown.
			GisDefs.FreeObjectNotNil(State as FortuneTriangulator);
			base.doDestroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerVoronoi() {
			State = new FortuneTriangulator();
			(State as FortuneTriangulator).Dimension = DRAROVEL_DimensionType.gisDimensionTypeUnknown;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ImportLayer([System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer,
		                                 [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
		                                 [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
		                                 [System.Runtime.InteropServices.In] string _scope,
		                                 [System.Runtime.InteropServices.In] bool _truncated) {
			FortuneTriangulator triangulator = State as FortuneTriangulator;
			// Only the bisector structure is needed here, so triangle collection is turned off.
			triangulator.CollectTriangles = false;
			triangulator.Triangulate(_layer, _extent, _type, _scope, _truncated);
			VoronoiGeometry.Bisector bisector;
			// Walks the half-edge list from the one after LeftBound up to RightBound, stopping
			// early at a half-edge with no bisector.
			var halfEdge = triangulator.LeftBound.Next;
			VoronoiGeometry.Bisector previous = null;
			for(; ; ) {
				bisector = halfEdge.Edge;
				if (object.Equals(bisector, null)) {
					break;
				}
				
				// IsBounded serves here as a visited flag, so a bisector reached twice is clipped
				// and collected once. BuildDiagram later reuses the same flag as its side marker.
				if (!bisector.IsBounded) {
					bisector.IsBounded = true;
					if (!(object.Equals(bisector.BoundSites[0], null)) || !(object.Equals(bisector.BoundSites[1], null)) || triangulator.Spares.Count == 0) {
						triangulator.ClipBisector(bisector);
						// A visible bisector with no end vertex meets no other edge. Each such
						// bisector is joined to the one before it through a new vertex at matching
						// end slots, so the cell walk can step from one to the next.
						if (!(bisector.IsHidden) && object.Equals(bisector.EndVertices[0], null) && object.Equals(bisector.EndVertices[1], null)) {
							if (!object.Equals(previous, null)) {
								VoronoiSites.Site vertex = new VoronoiSites.Site();
								triangulator.Vertices.Add(vertex);
								vertex.Bisectors[0] = previous;
								vertex.Bisectors[1] = bisector;
								if (object.Equals(previous.EndVertices[0], null)) {
									bisector.EndVertices[0] = vertex;
									previous.EndVertices[0] = vertex;
								}
								else {
									previous.EndVertices[1] = vertex;
									bisector.EndVertices[1] = vertex;
								}
								
							}
							
							previous = bisector;
						}
						
						triangulator.Spares.Add(bisector);
					}
					
				}
				
				if (object.Equals(halfEdge, triangulator.RightBound)) {
					break;
				}
				
				halfEdge = halfEdge.Next;
			}
			
			// The Spares list and vertices must be complete before BuildDiagram runs, and
			// ReleaseAll comes only after it.
			BuildDiagram();
			triangulator.ReleaseAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static VoronoiGeometry.Bisector NextBisector(ref SelectionState state) {
			// A null Start means the walk is already at the border, so there is no next edge.
			if (object.Equals(state.Start, null)) {
				return null;
			}
			
			VoronoiSites.Site vertex = state.Start;
			// Looks through the four edge slots of the current vertex for one bordering the cell's
			// site that has not been used on both sides. Marking it here uses up that side, and
			// IsBounded records whether BoundSites[0] (false) or BoundSites[1] (true) was taken.
			for (int slot = 0; slot < 4; slot++) {
				VoronoiGeometry.Bisector candidate = vertex.Bisectors[slot];
				if (object.Equals(candidate, null) || object.Equals(candidate, state.Mode) || candidate.Marker >= 2) {
					continue;
				}
				
				if (object.Equals(candidate.BoundSites[0], state.End)) {
					candidate.Marker++;
					candidate.IsBounded = false;
					// The direction is true when the walk entered the edge at end 1, so
					// AdvanceVertex then moves to end 0.
					state.IsActive = !object.Equals(candidate.EndVertices[0], vertex);
					return candidate;
				}
				
				if (object.Equals(candidate.BoundSites[1], state.End)) {
					candidate.Marker++;
					candidate.IsBounded = true;
					state.IsActive = !object.Equals(candidate.EndVertices[0], vertex);
					return candidate;
				}
				
			}
			
			// No edge continues the cell. If the current edge's end in the walking direction is
			// flagged, Start is cleared to report the border. Otherwise Start is kept, which leads
			// the caller into the backward walk.
			if (state.IsActive) {
				if (state.Mode.EndpointFlags[0]) {
					state.Start = null;
				}
				
			}
			else if (state.Mode.EndpointFlags[1]) {
				state.Start = null;
			}
			
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AdvanceVertex(ref SelectionState state) {
			// Moves to the far end of the current edge, matching how NextBisector set the
			// direction.
			if (state.IsActive) {
				state.Start = state.Mode.EndVertices[0];
			}
			else {
				state.Start = state.Mode.EndVertices[1];
			}
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddPolygonPoints(DRAROVEL_LayerVoronoi layer, ref SelectionState state, Borland.Vcl.TList bisectors, bool reversed) {
			PointPair corner = default(PointPair);
			VoronoiSites.Site vertex;
			// The first bisector gives the first two points, ordered by the direction flag.
			// state.Min keeps the ring's first point and state.Max its latest, which BuildDiagram
			// uses to close open cells.
			VoronoiGeometry.Bisector first = bisectors[0] as VoronoiGeometry.Bisector;
			if (reversed) {
				vertex = first.EndVertices[0];
				state.Min = first.Endpoints[1];
				state.Max = first.Endpoints[0];
			}
			else {
				vertex = first.EndVertices[1];
				state.Min = first.Endpoints[0];
				state.Max = first.Endpoints[1];
			}
			
			// Every point takes the Z and M of the cell's site.
			state.Min.Z = state.End.Location.Z;
			state.Min.M = state.End.Location.M;
			state.Max.Z = state.End.Location.Z;
			state.Max.M = state.End.Location.M;
			bool started;
			if (!first.IsHidden) {
				state.Polygon.AddPoint3D(state.Min);
				state.Polygon.AddPoint3D(state.Max);
				corner.Start = state.Max;
				started = true;
			}
			else {
				started = false;
			}
			
			if (bisectors.Count == 1) {
				return;
			}
			
			int last = bisectors.Count - 1;
			// Hidden bisectors at the end of the chain are skipped, so the ring ends at the last
			// visible edge.
			while (last >= 1 && (bisectors[last] as VoronoiGeometry.Bisector).IsHidden) {
				last--;
			}
			
			for (int index = 1; index <= last; index++) {
				VoronoiGeometry.Bisector bisector = bisectors[index] as VoronoiGeometry.Bisector;
				// The edge is entered at the end shared with the previous edge (vertex) and left
				// through its other end. If the entry end is flagged, the run between the previous
				// exit (corner.Start) and this entry (corner.End) may turn a corner of the extent.
				if (object.Equals(vertex, bisector.EndVertices[1])) {
					if (!bisector.IsHidden) {
						state.IsLocked = bisector.EndpointFlags[1];
						if (state.IsLocked) {
							corner.End = bisector.Endpoints[1];
							corner.End.Z = state.End.Location.Z;
							corner.End.M = state.End.Location.M;
							if (started) {
								AddCornerPoint(layer, ref corner, ref state);
							}
							
						}
						
					}
					
					state.Max = bisector.Endpoints[0];
					state.Max.Z = state.End.Location.Z;
					state.Max.M = state.End.Location.M;
					vertex = bisector.EndVertices[0];
				}
				else {
					if (!bisector.IsHidden) {
						state.IsLocked = bisector.EndpointFlags[0];
						if (state.IsLocked) {
							corner.End = bisector.Endpoints[0];
							corner.End.Z = state.End.Location.Z;
							corner.End.M = state.End.Location.M;
							if (started) {
								AddCornerPoint(layer, ref corner, ref state);
							}
							
						}
						
					}
					
					state.Max = bisector.Endpoints[1];
					state.Max.Z = state.End.Location.Z;
					state.Max.M = state.End.Location.M;
					vertex = bisector.EndVertices[1];
				}
				
				// For a visible edge, a flagged entry point is added before its exit point. If no
				// point was added yet, that entry becomes the ring's first point in state.Min.
				if (!bisector.IsHidden) {
					if (state.IsLocked) {
						if (!started) {
							state.Min = corner.End;
						}
						
						state.Polygon.AddPoint3D(corner.End);
					}
					
					corner.Start = state.Max;
					state.Polygon.AddPoint3D(state.Max);
					started = true;
				}
				
			}
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddCornerPoint(DRAROVEL_LayerVoronoi layer, ref PointPair pair, ref SelectionState state) {
			DRAROVEL_Point3D corner = default(DRAROVEL_Point3D);
			corner.Z = state.End.Location.Z;
			corner.M = state.End.Location.M;
			// Two points sharing an X or a Y lie on the same border edge, so no corner is needed.
			if (pair.Start.X == pair.End.X || pair.Start.Y == pair.End.Y) {
				return;
			}
			
			// Otherwise they lie on different edges. X comes from whichever point lies on a
			// vertical edge and Y from whichever lies on a horizontal edge, checking Start first.
			// For example, Start (XMax, 5) and End (3, YMin) give the corner (XMax, YMin).
			DRAROVEL_Extent extent = (layer.State as FortuneTriangulator).Extent;
			if (pair.Start.X == extent.XMin) {
				corner.X = extent.XMin;
			}
			else if (pair.Start.X == extent.XMax) {
				corner.X = extent.XMax;
			}
			else if (pair.End.X == extent.XMin) {
				corner.X = extent.XMin;
			}
			else {
				corner.X = extent.XMax;
			}
			
			if (pair.Start.Y == extent.YMin) {
				corner.Y = extent.YMin;
			}
			else if (pair.Start.Y == extent.YMax) {
				corner.Y = extent.YMax;
			}
			else if (pair.End.Y == extent.YMin) {
				corner.Y = extent.YMin;
			}
			else {
				corner.Y = extent.YMax;
			}
			
			state.Polygon.AddPoint3D(corner);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static VoronoiGeometry.Bisector FindStartBisector(DRAROVEL_LayerVoronoi layer) {
			FortuneTriangulator triangulator = layer.State as FortuneTriangulator;
			int count = triangulator.Spares.Count;
			// Scanning starts at the cursor. The cursor is left on the bisector found, so after
			// its first side is used the same bisector is offered again for its second side.
			for (int index = layer.SiteIndex; index < count; index++) {
				VoronoiGeometry.Bisector bisector = triangulator.Spares[index] as VoronoiGeometry.Bisector;
				if (bisector.Marker < 2 && !bisector.IsHidden) {
					bisector.Marker++;
					layer.SiteIndex = index;
					return bisector;
				}
				
			}
			
			return null;
		}
	}
}
