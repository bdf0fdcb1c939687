using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security;
using System.Security.Permissions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Collections
{
   internal class Shape : System.IDisposable 
   {

      /// <summary>
      /// Backs the IsClosed property only; no method here reads or sets it otherwise, and
      /// ReverseRing toggles the flag of a ring, not this one.
      /// </summary>
      internal Boolean                                 isClosed ;
      /// <summary>
      /// Count of rings, updated by hand at every Add and Delete on rings; most loops run to
      /// ringCount - 1 rather than rings.Count, so both must change together.
      /// </summary>
      internal Int32                                   ringCount ;
      /// <summary>
      /// Index of currentRing, changed by SelectRing (and so by the CurrentIndex setter) and reset
      /// to 0 by the loaders once rings exist.
      /// </summary>
      internal Int32                                   currentIndex ;  
      /// <summary>
      /// Union of all ring Bounds, rebuilt at the end of each load; RayCastContains and
      /// TouchesBoundary return false at once for points outside it. A Shape built empty keeps the
      /// default value unless it is set directly, as OrientRings does for its helper shapes.
      /// </summary>
      internal LorlaRel.NDK.DRAROVEL_Extent                extent ;
      /// <summary>
      /// Selected ring, but also the ring under construction: AddPolygonVertex, AddLineVertex and
      /// CloseRing extend whatever this points to, and Dispose, ResetPointFlags and OrientRings
      /// overwrite it while looping.
      /// </summary>
      internal Geometry.ElementMode                    currentRing ; 
      /// <summary>
      /// Set by ClassifyEdges when at least one edge is labelled SharedSame or SharedOpposite; the
      /// loaders only clear it.
      /// </summary>
      internal Boolean                                 hasOverlap ;
      /// <summary>
      /// Set by ClassifyEdges when an edge tests inside the other Shape, and cleared by each load.
      /// </summary>
      internal Boolean                                 hasInside ;
      internal Boolean                                 hasOutside ;
      /// <summary>
      /// Edges visited by the last ClassifyEdges, and also the cache of CountEdges, which only
      /// recounts when this is zero.
      /// </summary>
      internal Int32                                   edgeCount ;
      /// <summary>
      /// Per-kind totals from ClassifyEdges; SharedSame and SharedOpposite both add to
      /// overlapCount.
      /// </summary>
      internal Int32                                   overlapCount ; 
      internal Int32                                   insideCount;
      internal Int32                                   outsideCount ; 
      /// <summary>
      /// Raster made by shape.PrepareContour when useContour is set, 8-bit and 512 by 512. The
      /// point tests read single bytes from it, and each load, Clear and Dispose free it first.
      /// </summary>
      internal Borland.Vcl.TBitmap                     contourBitmap ; 
      /// <summary>
      /// Lower-left corner (XMin, YMin) of the source shape's extent; PointToPixel and
      /// BorderPointToPixel subtract it before scaling.
      /// </summary>
      internal LorlaRel.NDK.DRAROVEL_Point                 origin ;
      /// <summary>
      /// Factors returned by PrepareContour, or (0, 0) when no contour is used; scale.X equal to
      /// zero is what turns the bitmap shortcut off in both point tests.
      /// </summary>
      internal LorlaRel.NDK.DRAROVEL_Point                 scale ;   
      /// <summary>
      /// True after LoadPolygons, false after LoadLines. It decides whether SplitRing closes the
      /// cut-off loop, whether ResolveSelfIntersections drops zero-area pieces, and whether
      /// CountEdges counts n or n - 1 edges per ring.
      /// </summary>
      internal Boolean                                 isClipping ;
      /// <summary>
      /// Set when a degenerate part is padded with extra points or when SplitRing cuts a ring;
      /// nothing here clears it.
      /// </summary>
      internal Boolean                                 hadRepairs ;
      /// <summary>
      /// The topology's OffsetScale. Used as the zero-area threshold and as the distance for
      /// snapping a crossing onto an existing vertex.
      /// </summary>
      internal Double                                  tolerance ;
      /// <summary>
      /// Five percent of OffsetScale, so OffsetScale 0.2 gives 0.01. It widens ring bounds tests
      /// and is the distance within which TouchesBoundary reports a hit.
      /// </summary>
      internal Double                                  snapTolerance ;
      /// <summary>
      /// List of Geometry.ElementMode rings. Dispose calls DestroyInstance on each; Clear and Merge
      /// do not, and AddRing stores the given ring itself, so one ring can sit in more than one
      /// Shape.
      /// </summary>
      internal Borland.Vcl.TList                       rings ;
       /// <summary>
       /// Guards Dispose so a second call does nothing.
       /// </summary>
       protected internal Boolean disposed;
      /// <summary>
      /// Selects a ring for CurrentRing. An index at or beyond ringCount leaves both the ring and
      /// the index unchanged, with no error.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void SelectRing( [In] Int32 index )
      {
         if ( index < ringCount ) {
             currentRing = rings[index] as Geometry.ElementMode ;
             currentIndex     = index ;
         }
      }
      /// <summary>
      /// Totals the nodes of all rings and, as a side effect, deletes every ring whose Nodes list
      /// is null. It walks from the last ring down so a deletion never shifts a ring not yet
      /// visited. For rings holding 4, null and 5 nodes it returns 9 and leaves ringCount at 2.
      /// PointCount and SaveToShape both call it, so reading a count can shrink the ring list.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Int32 CountPoints(  )
      {
         Int32 i, count ;
         Int32 total = ringCount ;
         count = 0 ;
         for( i = total - 1; i >= 0; --i )
         {
            if ( (rings[i] as Geometry.ElementMode).Nodes == null ) {
                rings.Delete( i );
                ringCount = ringCount - 1 ;
            }
            else count = count + (rings[i] as Geometry.ElementMode).Nodes.Count ;
         }
         return count;
      }
      /// <summary>
      /// Splits self-crossing rings into pieces and reports whether anything changed. Each
      /// FindSelfIntersection call marks one crossing with a pair of Parent-linked nodes, and
      /// SplitRing cuts the loop between them into a new ring appended to rings. Because the
      /// do-while rereads ringCount, appended pieces are scanned later too. The body runs at least
      /// once with index 0, and both loaders call it only after checking that rings holds
      /// something.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Boolean ResolveSelfIntersections(  )
      {
         // Slot through which FindSelfIntersection hands back each node it inserts; it is reused
         // across all rings.
         Gis.ProjectionHolders.ProjectionHolder holder = default(Gis.ProjectionHolders.ProjectionHolder);
         Int32   index;
         Boolean changed = false;
         index = 0 ;
         do 
         {
             // Rings of three nodes or fewer are skipped.
             if ( (rings[index] as Geometry.ElementMode).Nodes.Count > 3 ) {
                 // FindSelfIntersection reads NodeBounds, so they are built here by Inflate when
                 // missing, for example after ResetRingLinks or ReverseRing cleared them.
                 if ( (rings[index] as Geometry.ElementMode).NodeBounds == null ) {
                     (rings[index] as Geometry.ElementMode).Inflate( tolerance ) ;
                 }
                 // Repeats until the ring at this index has no crossing left; each pass removes
                 // one loop.
                 while( FindSelfIntersection(ref holder, this, index) ) {
                     Geometry.ElementMode part = SplitRing(this, index) ;
                     // In polygon mode the remaining ring is checked after the cut: if its
                     // recomputed area is within tolerance of zero, it is freed and deleted, and
                     // ringCount drops by one.
                     if ( isClipping ) {
                         (rings[index] as Geometry.ElementMode).ComputeArea();
                         if ( Math.Abs( (rings[index] as Geometry.ElementMode).SignedArea ) <= tolerance ) {
                             // cancel adding topologically invalid ring
                             Geometry.ElementMode invalidRing = rings[index] as Geometry.ElementMode;
                             object invalidObject = invalidRing;
                             LorlaRel.NDK.Units.GisDefs.FreeObject(ref invalidObject);
                             invalidRing = invalidObject as Geometry.ElementMode;
                             rings.Delete( index );
                             ringCount = ringCount - 1 ;
                         }
                     }
                     // Line mode keeps every piece; polygon mode keeps a piece only when its area
                     // exceeds tolerance. Kept pieces get node bounds at once so they can be
                     // scanned when the outer loop reaches them.
                     if ( !isClipping||
                             ( isClipping &&
                                 Math.Abs( part.SignedArea ) > tolerance ) )
                     {       // ring with non-zero area
                         part.Inflate( tolerance ) ;
                         rings.Add( part ) ;
                         ringCount = ringCount + 1 ;
                     }
                     else
                     {       // ring with zero area - free it
                         object partObject = part;
                         LorlaRel.NDK.Units.GisDefs.FreeObject(ref partObject);
                         part = partObject as Geometry.ElementMode;
                     }
                     // Set even when the cut piece was discarded, since the source ring was still
                     // changed.
                     changed = true;
                 }
             }
             index = index + 1 ;
         }        while( index < ringCount ) ;
         return changed;
      }
      /// <summary>
      /// Intersects segment first to first.Next with second to second.Next using StartPoint
      /// coordinates. The denominator is the cross product of the two directions; zero (parallel or
      /// collinear) yields false. Both ratios must lie in [0, 1], so crossings at endpoints count.
      /// For (0,0)-(2,2) against (0,2)-(2,0): denominator -8, both ratios -4 / -8 = 0.5, crossing
      /// (1,1). crossing is written only when true is returned.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Boolean IntersectSegments([In] Points.ColumnInfo first, [In] Points.ColumnInfo second, ref LorlaRel.NDK.DRAROVEL_Point crossing)
      {
        Points.ColumnInfo secondNext;
        Points.ColumnInfo firstNext      = first.Next;
        secondNext = second.Next;
        Double  denominator  = (firstNext.StartPoint.X - first.StartPoint.X)*(secondNext.StartPoint.Y - second.StartPoint.Y) - (firstNext.StartPoint.Y - first.StartPoint.Y)*(secondNext.StartPoint.X - second.StartPoint.X);
        if ( denominator != 0 ) {
          Double firstRatio   = ((first.StartPoint.Y - second.StartPoint.Y)*(secondNext.StartPoint.X - second.StartPoint.X) - (first.StartPoint.X - second.StartPoint.X)*(secondNext.StartPoint.Y - second.StartPoint.Y))/denominator;
          if ( firstRatio >= 0 && firstRatio <= 1 ) {
            Double secondRatio = ((first.StartPoint.Y - second.StartPoint.Y)*(firstNext.StartPoint.X - first.StartPoint.X) - (first.StartPoint.X - second.StartPoint.X)*(firstNext.StartPoint.Y - first.StartPoint.Y))/denominator;
            if ( secondRatio >= 0 && secondRatio <= 1 ) {
              crossing.X = first.StartPoint.X + firstRatio * (firstNext.StartPoint.X - first.StartPoint.X);
              crossing.Y = first.StartPoint.Y + firstRatio * (firstNext.StartPoint.Y - first.StartPoint.Y);
              return true ;
            }
            else
              return false ;
          }
          else
            return false ;
        }
        else
          return false;
      }
      #region .ctors

      /// <summary>
      /// Creates an empty topology: an empty ring list, no current ring, zero counts; every other
      /// field keeps its default, so scale.X is zero and the bitmap shortcut is off.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Shape()
      {
         rings   = new Borland.Vcl.TList();
         currentRing = null ;
         ringCount   = 0 ;
         currentIndex   = 0 ;
      }
      #endregion

      /// <summary>
      /// Loads the shape with no contour bitmap and no repair.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Shape( [In] Boolean lines, [In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology )
        : this(lines, shape, topology, false, false)
      {
      }
      /// <summary>
      /// Loads the shape with the given contour choice and no repair.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Shape( [In] Boolean lines, [In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology, [In] Boolean useContour )
        : this(lines, shape, topology, useContour, false)
      {
      }
      /// <summary>
      /// Runs the empty constructor first so rings exists, then loads line or polygon parts
      /// depending on lines.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Shape( [In] Boolean lines, [In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology, [In] Boolean useContour, [In] Boolean repair )
		 : this()
      {
         if ( lines )
           LoadLines(shape, topology, useContour, repair);
         else
           LoadPolygons(shape, topology, useContour, repair);
      }

                                                    // Create topology from polygon parts of a shape.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void LoadPolygons([In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology, [In] Boolean useContour, [In] Boolean repair)
	  {
        // Working cursor shared by reference with AddPolygonVertex and CloseRing: EndLink is the
        // newest node, StartLink the previous tail, Neighbor the first node of the ring, Center
        // the last accepted point, Midpoint the one before it, and Length the running sum of cross
        // products that becomes SignedArea.
        Gis.TopologyData.TopologyState  state = default(Gis.TopologyData.TopologyState);

        // The repair flag travels in state.IsClosed; it later decides whether crossings are
        // resolved, whether OrientRings nests rings without a built cache, and whether the shape
        // is marked fixed.
        state.IsClosed = repair;
        state.Topology  = topology;
        Int32 index, part, lastIndex, partSize, partCount;
        LorlaRel.NDK.DRAROVEL_Point  firstPoint;

        {
          // Frees any bitmap left from an earlier load before a new one is made, so reloading the
          // same Shape does not keep a stale raster.
          object bitmapObject = contourBitmap;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
          contourBitmap = bitmapObject as Borland.Vcl.TBitmap;
        }
        if ( useContour )
        {
          contourBitmap = new Borland.Vcl.TBitmap();
          Borland.Vcl.TBitmap bitmap;
          bitmap = contourBitmap;
          // Format and size are set before PrepareContour draws into the bitmap; the scale it
          // returns is what PointToPixel uses to map coordinates onto these pixels.
          bitmap.Dormant();
          bitmap.PixelFormat = Borland.Vcl.TPixelFormat.pf8bit ;
          bitmap.Width       = 512 ;
          bitmap.Height      = 512 ;
          scale = shape.PrepareContour( contourBitmap, 2 ) ;
        }
        else
          scale = LorlaRel.NDK.Units.GisDefs.GisPoint(0, 0);
        LorlaRel.NDK.DRAROVEL_Extent shapeExtentX;
        LorlaRel.NDK.DRAROVEL_Extent shapeExtentY;
        LorlaRel.NDK.DRAROVEL_Extent projectedExtentX;
        LorlaRel.NDK.DRAROVEL_Extent projectedExtentY;

        // With the lock level at or above gisLockExtent the origin comes from Extent, otherwise
        // from ProjectedExtent; it is the point subtracted in PointToPixel.
        if ( shape.LockLevel >= LorlaRel.NDK.DRAROVEL_Lock.gisLockExtent ) {
            shapeExtentX = shape.Extent;origin.X = shapeExtentX.XMin;
            shapeExtentY = shape.Extent;origin.Y = shapeExtentY.YMin;
        } else {
            projectedExtentX = shape.ProjectedExtent;origin.X = projectedExtentX.XMin;
            projectedExtentY = shape.ProjectedExtent;origin.Y = projectedExtentY.YMin;
        }
        isClipping = true;
        // For OffsetScale 0.2 this gives snapTolerance 0.01 and tolerance 0.2.
        snapTolerance = state.Topology.OffsetScale * 0.05;
        tolerance = state.Topology.OffsetScale;

        hasInside  = false;
        hasOutside  = false;
        hasOverlap  = false;
        // Old ring references are dropped without DestroyInstance; Capacity is then sized to the
        // part count.
        rings.Clear();
        ringCount    = 0 ;
        partCount           = shape.GetNumParts() ;
        rings.Capacity = partCount;
        for( part = 0; part <= partCount - 1; ++part )
        {
         // Parts of three points or fewer are skipped unless the topology is locked, in which case
         // the padding below may still turn them into rings.
         partSize = shape.GetPartSize( part ) ;
         // parts with fewer than four points are kept only for a locked topology
         if(partSize>3 || state.Topology.IsLocked)
         {
            // Length restarts for each ring, so each ring's SignedArea comes only from its own
            // vertices.
            state.Length      = 0 ;
            currentRing    = new Geometry.ElementMode() ;
            currentRing.Nodes.Capacity = partSize ;

            // Vertex 0 starts the ring: its start and end points are the same, Neighbor keeps it
            // for closing the circle, and the ring bounds are seeded with it so the later min/max
            // updates have a starting value.
            state.EndLink           = new Points.ColumnInfo() ;
            state.EndLink.EndPoint3D  = shape.GetPoint3D( part, 0 ) ;
            state.EndLink.EndPoint.X  = state.EndLink.EndPoint3D.X ;
            state.EndLink.EndPoint.Y  = state.EndLink.EndPoint3D.Y ;
            state.EndLink.StartPoint   = state.EndLink.EndPoint ;
            state.EndLink.StartPoint3D   = state.EndLink.EndPoint3D ;
            state.EndLink.Canvas = this ;
            state.Center      = state.EndLink.StartPoint ;
            firstPoint            = state.EndLink.StartPoint ;
            state.Tail3D      = state.EndLink.StartPoint3D ;
            state.Neighbor      = state.EndLink ;
            currentRing.Nodes.Add( state.EndLink ) ;
            state.StartLink     = state.EndLink ;
            currentRing.Bounds.XMin = firstPoint.X ;
            currentRing.Bounds.XMax = firstPoint.X ;
            currentRing.Bounds.YMin = firstPoint.Y ;
            currentRing.Bounds.YMax = firstPoint.Y ;
            // state.Angle holds SnapDistance, the minimum spacing a new vertex must keep from the
            // last accepted one in AddPolygonVertex.
            state.Angle = state.Topology.SnapDistance ;

            lastIndex = 0;
            // Offers vertices 1 to partSize - 2 one by one. From the second offer on, the loop
            // first measures the previous offered point (Anchor) against Midpoint and skips this
            // vertex when they are closer than Angle; a skipped vertex leaves lastIndex unchanged,
            // so lastIndex names the last vertex actually offered.
            for( index = 1; index <= partSize - 2; ++index ) {
               if ( index > 1 )
               {
                  state.Radius = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( state.Anchor, state.Midpoint ) ;
                  if ( state.Radius < state.Angle )
                    continue ;
               }
               lastIndex = index;
               state.Origin3D = shape.GetPoint3D( part, index ) ;

               AddPolygonVertex(this, ref state);
            }

            // The vertex right after the last offered one is read but not added as a node; only
            // its cross product with the current tail goes into Length. With partSize 5 and
            // nothing skipped, vertices 1 to 3 are offered and vertex 4 is read here.
            state.Origin3D = shape.GetPoint3D( part, lastIndex + 1 ) ;
            state.Origin.X  = state.Origin3D.X ;
            state.Origin.Y  = state.Origin3D.Y ;
            state.Length += state.StartLink.EndPoint.X * state.Origin.Y - state.StartLink.EndPoint.Y * state.Origin.X ;
            // Trailing nodes lying within OffsetScale of the first point are removed one by one,
            // freeing each and stepping EndLink back, as long as the ring holds three or more
            // nodes before each removal, so it can end with two.
            while( LorlaRel.NDK.Units.GisDefs.GisPoint2Point( firstPoint, (currentRing.Nodes[currentRing.Nodes.Count - 1] as Points.ColumnInfo).StartPoint ) < state.Topology.OffsetScale && currentRing.Nodes.Count >= 3)
            {
               currentRing.Nodes.Delete( currentRing.Nodes.Count - 1 ) ;
               state.StartLink   = state.EndLink.Previous ;
               {
                 object linkObject = state.EndLink;
                 LorlaRel.NDK.Units.GisDefs.FreeObject(ref linkObject);
                 state.EndLink = linkObject as Points.ColumnInfo;
               }
               state.EndLink    = state.StartLink ;
            }
            // Three or more nodes make a ring, which CloseRing links into a circle and appends.
            if ( currentRing.Nodes.Count >= 3 )
            {
                CloseRing(this, ref state);
            }
            else
            if ( state.Topology.IsLocked && currentRing.Nodes.Count >=1 )
            {
               state.Origin3D.X+= state.Topology.Tolerance;
               state.Origin3D.Y+= state.Topology.Tolerance;

                AddPolygonVertex(this, ref state);
               if (currentRing.Nodes.Count ==2)
               {
                  state.Origin3D.Y-= state.Topology.Tolerance;
                  AddPolygonVertex(this, ref state);
               }
               CloseRing(this, ref state);
               this.hadRepairs = true;
            }
            else
                {
                    // Otherwise the unfinished ring object is freed and never enters rings.
                    object ringObject = currentRing;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref ringObject);
                    currentRing = ringObject as Geometry.ElementMode;
                }
         }
        }
        // Starts the extent from ring 0's bounds and widens it by each further ring, then selects
        // ring 0. Without rings, extent keeps its previous value.
        if ( rings.Count > 0 )
        {
          currentRing = rings[0] as Geometry.ElementMode;
          currentIndex   = 0 ;
          extent = (rings[0] as Geometry.ElementMode).Bounds ;
          for( index = 1; index <= rings.Count - 1; ++index ) {
            if ( extent.XMin > (rings[index] as Geometry.ElementMode).Bounds.XMin )
              extent.XMin = (rings[index] as Geometry.ElementMode).Bounds.XMin ;
            if ( extent.XMax < (rings[index] as Geometry.ElementMode).Bounds.XMax )
              extent.XMax = (rings[index] as Geometry.ElementMode).Bounds.XMax ;
            if ( extent.YMin > (rings[index] as Geometry.ElementMode).Bounds.YMin )
              extent.YMin = (rings[index] as Geometry.ElementMode).Bounds.YMin ;
            if ( extent.YMax < (rings[index] as Geometry.ElementMode).Bounds.YMax )
              extent.YMax = (rings[index] as Geometry.ElementMode).Bounds.YMax ;
          }
            // create final Ring.
          if ( !shape.IsFixed||state.IsClosed )
          {
            if ( state.IsClosed ) ResolveSelfIntersections();
            OrientRings(ref state, this);
            rings.Sort(new Borland.Vcl.TListSortCompare( LorlaRel.NDK.Units.GisTopology.CompareByRank )); 
            if ( state.IsClosed ) shape.IsFixed = true;
          }
        }                            
     }

                                            // Create topology from line parts of a shape.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void LoadLines([In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology, [In] Boolean useContour, [In] Boolean repair)
	   {
         // Working cursor shared by reference with AddLineVertex: Unit is the newest node,
         // SecondaryUnit the previous tail, Offset the last accepted point, Center the one before
         // it, and Rotation the minimum spacing taken from SnapDistance.
         App.TopologyLoading.ProjectionState state = default(App.TopologyLoading.ProjectionState);
         Int32          index, part, partSize, partCount ;
         LorlaRel.NDK.DRAROVEL_Point       firstPoint;
        {
          object bitmapObject = contourBitmap;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
          contourBitmap = bitmapObject as Borland.Vcl.TBitmap;
        }

        if ( useContour )
        {
          contourBitmap = new Borland.Vcl.TBitmap();
          Borland.Vcl.TBitmap bitmap;
          bitmap = contourBitmap;
          bitmap.Dormant();
          bitmap.PixelFormat = Borland.Vcl.TPixelFormat.pf8bit ;
          bitmap.Width       = 512 ;
          bitmap.Height      = 512 ;
          scale = shape.PrepareContour( contourBitmap, 2 ) ;
        }
        else
          scale = LorlaRel.NDK.Units.GisDefs.GisPoint(0, 0);
        LorlaRel.NDK.DRAROVEL_Extent shapeExtentX;
        LorlaRel.NDK.DRAROVEL_Extent shapeExtentY;
        LorlaRel.NDK.DRAROVEL_Extent projectedExtentX;
        LorlaRel.NDK.DRAROVEL_Extent projectedExtentY;

        if ( shape.LockLevel >= LorlaRel.NDK.DRAROVEL_Lock.gisLockExtent ) {
            shapeExtentX = shape.Extent;origin.X = shapeExtentX.XMin;
            shapeExtentY = shape.Extent;origin.Y = shapeExtentY.YMin;
        } else {
            projectedExtentX = shape.ProjectedExtent;origin.X = projectedExtentX.XMin;
            projectedExtentY = shape.ProjectedExtent;origin.Y = projectedExtentY.YMin;
        }
        // Line topology: SplitRing keeps cut pieces as open chains and CountEdges counts n - 1
        // edges per ring.
        isClipping  = false;
        snapTolerance = topology.OffsetScale * 0.05;

        hasInside  = false;
        hasOutside  = false;
        hasOverlap  = false;
        rings.Clear();
        ringCount    = 0 ;
        partCount           = shape.GetNumParts() ;
        rings.Capacity = partCount ;
        for( part = 0; part <= partCount - 1; ++part ) {
         partSize = shape.GetPartSize( part ) ;
         // A part needs at least two points to become a line.
         if ( partSize > 1 ) {
            currentRing    = new Geometry.ElementMode() ;
            currentRing.Nodes.Capacity = partSize ;

            state.Unit           = new Points.ColumnInfo() ;
            state.Unit.EndPoint3D  = shape.GetPoint3D( part, 0 ) ;
            state.Unit.EndPoint.X  = state.Unit.EndPoint3D.X ;
            state.Unit.EndPoint.Y  = state.Unit.EndPoint3D.Y ;
            state.Unit.StartPoint   = state.Unit.EndPoint ;
            state.Unit.StartPoint3D   = state.Unit.EndPoint3D ;
            state.Unit.Canvas = this ;
            // The first node's Previous points to itself and, after the vertex loop, the last
            // node's Next does too; SnapToNearestEdge, TouchesBoundary and ClassifyEdges stop when
            // a node's Next is the node itself, and FindSelfIntersection tells an open chain by
            // head.Previous being head.
            state.Unit.Previous  = state.Unit ;
            state.Offset      = state.Unit.StartPoint ;
            firstPoint            = state.Unit.StartPoint ;
            state.Target3D      = state.Unit.StartPoint3D ;
            currentRing.Nodes.Add( state.Unit ) ;
            state.SecondaryUnit     = state.Unit ;
            currentRing.Bounds.XMin = firstPoint.X ;
            currentRing.Bounds.XMax = firstPoint.X ;
            currentRing.Bounds.YMin = firstPoint.Y ;
            currentRing.Bounds.YMax = firstPoint.Y ;
            // Set from OffsetScale inside the loop; every part writes the same value.
            tolerance  = topology.OffsetScale;
            state.Rotation  = topology.SnapDistance ;

            // Unlike the polygon loader, every vertex after the first is offered, the last
            // included.
            for( index = 1; index <= partSize - 1; ++index ) {
               state.MaxPoint3D = shape.GetPoint3D( part, index ) ;

               AddLineVertex(this, ref state);
            }
            state.Unit.Next = state.Unit ;
            // Two or more nodes make a line. With a locked topology a single-node line gets the
            // last read point shifted by +Tolerance in X and Y, so with Tolerance 1 and last point
            // (3,4) the offer is (4,5), still subject to the spacing check.
            if ( currentRing.Nodes.Count >= 2 ) {
                rings.Add(currentRing);
                ringCount++;
            }
            else
            if ( topology.IsLocked && currentRing.Nodes.Count == 1 )
            {
               state.MaxPoint3D.X+= topology.Tolerance;
               state.MaxPoint3D.Y+= topology.Tolerance;

               AddLineVertex(this, ref state);

               state.Unit.Next = state.Unit ;
               rings.Add( currentRing ) ;
               ringCount = ringCount + 1 ;
               hadRepairs = true ;
            }
            else
            {
                // Otherwise the ring object is freed and never enters rings.
                object ringObject = currentRing;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref ringObject);
                currentRing = ringObject as Geometry.ElementMode;
            }
         }
        }
        // Extent and selection are set as in LoadPolygons.
        if ( rings.Count > 0 )
        {
          currentRing = rings[ 0 ] as Geometry.ElementMode;
          currentIndex   = 0 ;
          extent = ( rings[ 0 ] as Geometry.ElementMode ).Bounds ;
          for( index = 1; index <= rings.Count - 1; ++index ) {
            if ( extent.XMin > ( rings[index] as Geometry.ElementMode ).Bounds.XMin )
              extent.XMin = ( rings[index] as Geometry.ElementMode ).Bounds.XMin ;
            if ( extent.XMax < ( rings[index] as Geometry.ElementMode ).Bounds.XMax )
              extent.XMax = ( rings[index] as Geometry.ElementMode ).Bounds.XMax ;
            if ( extent.YMin > ( rings[index] as Geometry.ElementMode ).Bounds.YMin )
              extent.YMin = ( rings[index] as Geometry.ElementMode ).Bounds.YMin ;
            if ( extent.YMax < ( rings[index] as Geometry.ElementMode ).Bounds.YMax )
              extent.YMax = ( rings[index] as Geometry.ElementMode ).Bounds.YMax ;
          }
            // create final Ring.
          if ( repair ) {
            ResolveSelfIntersections();
            shape.IsFixed = true ;
          }
        }
     }

                                                    // Free rings.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void Dispose()
     {
         // Destroys every ring from the last down, frees the list and the bitmap, then sets
         // disposed so a repeat call returns at once. currentRing serves as the loop variable and
         // ends on ring 0.
         if (disposed == false)
         {
             if (rings != null)
             {
                 for (int i = ringCount - 1; i >= 0; i--)
                 {
                     currentRing = rings[i] as Geometry.ElementMode;
                     if (currentRing != null) currentRing.DestroyInstance();
                 }
                 {
                     object ringsObject = rings;
                     LorlaRel.NDK.Units.GisDefs.FreeObject(ref ringsObject);
                     rings = ringsObject as Borland.Vcl.TList;
                 }
             }

             {
                 object bitmapObject = contourBitmap;
                 LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
                 contourBitmap = bitmapObject as Borland.Vcl.TBitmap;
             }
             disposed = true;
         }
     }
      
      
                                                    // Clear topology.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Clear(  )
     {
        // Drops all ring references and the bitmap without calling DestroyInstance on the rings,
        // unlike Dispose; extent, currentRing and the edge counts keep their values.
        if ( rings != null )
           rings.Clear();
        ringCount = 0 ;
        {
          object bitmapObject = contourBitmap;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
          contourBitmap = bitmapObject as Borland.Vcl.TBitmap;
        }
      }

      #region Other methods

                                                    // Drop node bounds of all rings.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ResetRingLinks(  )
     {
        // Clears the per-node bounds of every ring, so the next ResolveSelfIntersections rebuilds
        // them with Inflate before scanning.
        Int32 index ;
         for( index = ringCount - 1; index >= 0; --index )
         {
            Geometry.ElementMode ring = rings[index] as Geometry.ElementMode;
            ring.NodeBounds = null ;
         }
      }
                                                    // Export topology rings to a shape.
                                                    // Shape      - shape, where to add results
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void SaveToShape( ref LorlaRel.NDK.DRAROVEL_Shape shape )
     {
         // A null target or a topology without nodes leaves the target untouched; CountPoints also
         // prunes rings with null node lists before the export.
         if ( shape == null || CountPoints() == 0 )
            return ;

         // The target's previous parts are discarded, then each ring becomes one part, in rings
         // order.
         shape.Reset() ;
         Int32 index;
         Int32   node ;
         Geometry.ElementMode ring;
         for( index = 0; index <= ringCount - 1; ++index ) {
             ring = rings[index] as Geometry.ElementMode;
             shape.AddPart();

             // Polygon rings are written as their EndPoint3D values followed by the first one
             // again, so a ring of n nodes gives a part of n + 1 points; line rings are written
             // node for node.
             if ( shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon ) {
                for( node = 0; node <= ring.Nodes.Count - 1; ++node )
                  (shape as LorlaRel.NDK.DRAROVEL_ShapePolygon).AddPointUnconditional3D( (ring.Nodes[node] as Points.ColumnInfo).EndPoint3D ) ;

                (shape as LorlaRel.NDK.DRAROVEL_ShapePolygon).AddPointUnconditional3D( (ring.Nodes[0] as Points.ColumnInfo).EndPoint3D ) ;
             }
             else
             {
                for( node = 0; node <= ring.Nodes.Count - 1; ++node )
                  shape.AddPoint3D( (ring.Nodes[node] as Points.ColumnInfo).EndPoint3D ) ;
             }
         }
         // Marked fixed, so LoadPolygons without repair will not reorient this shape again.
         shape.IsFixed = true ;
      }
                                                    // Remove topology info from vertices.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ResetPointFlags(  )
     {
        // Clears the flags and links set by intersection and classification on every node of every
        // ring, so the rings can enter another combine or classification fresh; OrientRings calls
        // this after each CombineRings. currentRing ends on the last ring.
        Int32 ringIndex;
        Int32 nodeIndex;
        if ( rings != null ) 
         {
            for( ringIndex = 0; ringIndex <= ringCount - 1; ++ringIndex )
            {
               currentRing = rings[ ringIndex ] as Geometry.ElementMode;
               if ( currentRing != null )
                  for( nodeIndex = 0; nodeIndex <= currentRing.Nodes.Count - 1; ++nodeIndex )
                  {
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).IsModified= false;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).IsReadOnly = false;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).Outline  = Marks.EdgeKind.None ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).Fill  = Marks.EdgeKind.None ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).Parent    = null ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).Items   = null ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).StartNode    = null ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).EndNode   = null ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).FirstEdge = null ;
                     (currentRing.Nodes[nodeIndex] as Points.ColumnInfo).LastEdge      = null ;
                  }
            }
         }
      }
                                                    // Add ring to topology. Used by Merge method.

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void AddRing( [In] Geometry.ElementMode ring )
     {
        // Appends the ring itself, not a copy, and bumps ringCount; only the first ring added
        // becomes currentRing. extent is not touched, so callers building a shape this way set it
        // themselves, as OrientRings does.
        rings.Add( ring );
        ringCount = ringCount + 1 ;
        if ( rings.Count == 1 ) // first ring
           currentRing = ring ;
     }
                                                    // Snap point to the nearest topology edge.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Boolean SnapToNearestEdge( [In] Points.ColumnInfo point, [In] Double distance )
     {
      // Moves point.StartPoint onto the nearest edge within distance of point.EndPoint and returns
      // whether any edge was that close. point.StartPoint doubles as the best result so far: its
      // distance to EndPoint is the bar a new edge must beat, and a zero distance there lets any
      // edge replace it.
      LorlaRel.NDK.DRAROVEL_Line  segment;
      Double    lineDistance;
      Points.ColumnInfo current, next ;
      Boolean    found         = false;
      Int32     l, n ;
      LorlaRel.NDK.DRAROVEL_Extent window ;

      // Square window of half-width distance around the point; segments lying wholly to one side
      // of it are skipped before any distance is computed.
      window.XMin = point.EndPoint.X - distance ;
      window.YMin = point.EndPoint.Y - distance ;
      window.XMax = point.EndPoint.X + distance ;
      window.YMax = point.EndPoint.Y + distance ;

      Double      distanceA, distanceB, offset, length ;
      Geometry.ElementMode       ring ;
      Double      currentDistance ;
      for( n = 0; n <= rings.Count - 1; ++n ) {
         ring = rings[ n ] as Geometry.ElementMode;
         current    = ring.Nodes[ 0 ] as Points.ColumnInfo ;
         next    = current.Next ;
         // Edges run from each node's EndPoint to its Next's EndPoint; the walk stops at a node
         // linked to itself, the end of an open line.
         for( l = 0; l <= ring.Nodes.Count - 1; ++l ) {
            if ( l > 0 ) {
               current    = next ;
               next = current.Next ;
               if ( object.Equals( current, next ) )
                 break ;
            }
            segment.A = current.EndPoint;
            segment.B = next.EndPoint;

            if ( segment.A.X < window.XMin&&segment.B.X < window.XMin )
               continue ;

            if ( segment.A.X > window.XMax&&segment.B.X > window.XMax )
               continue ;

            if ( segment.A.Y < window.YMin&&segment.B.Y < window.YMin )
               continue ;

            if ( segment.A.Y > window.YMax&&segment.B.Y > window.YMax )
               continue ;
            distanceA      = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( segment.A, point.EndPoint ) ;
            // A point that sits exactly on a vertex snaps to it and returns at once, ending the
            // whole search.
            if ( distanceA == 0 ) {
               point.StartPoint = segment.A ;
               point.StartPoint3D = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( point.StartPoint ) ;
               return true ;
            }
            distanceB      = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( segment.B, point.EndPoint );
            if ( distanceB == 0 )
            {
              point.StartPoint = segment.B;
              point.StartPoint3D = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(point.StartPoint);
              return true;
            }
            // Within range, the foot on the edge is used when the edge distance h is below both
            // endpoint distances: offset = sqrt(dA² - h²) along the edge from A. For A (0,0), B
            // (4,0), point (1,1) and h 1: dA = √2, dB = √10, offset 1, length 4, result (1,0).
            // Otherwise the endpoint whose distance is closer to h is taken.
            lineDistance = LorlaRel.NDK.Units.GisDefs.GisLine2Point( segment.A, segment.B, point.EndPoint );
            if ( lineDistance <= distance )
            {
               // found turns true for any edge in range, even one that does not improve on the
               // snap already held.
               found     = true ;
               currentDistance       = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( point.StartPoint, point.EndPoint );
               if ( currentDistance == 0 || lineDistance < currentDistance ) {
                  if ( lineDistance < distanceA && lineDistance < distanceB ) {
                    offset = Borland.Delphi.Units.System.Sqrt( distanceA * distanceA - lineDistance * lineDistance ) ;
                    length      = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( segment.A, segment.B ) ;
                    point.StartPoint.X         = segment.A.X + ( segment.B.X - segment.A.X ) * offset / length ;
                    point.StartPoint.Y         = segment.A.Y + ( segment.B.Y - segment.A.Y ) * offset / length ;
                    point.StartPoint3D       = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( point.StartPoint ) ;
                  }
                  else {
                     if ( Math.Abs( lineDistance - distanceA ) < Math.Abs( lineDistance - distanceB ) )
                       point.StartPoint = segment.A ;
                     else
                       point.StartPoint = segment.B ;

                     point.StartPoint3D = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( point.StartPoint ) ;
                  }
               }
            }
         }
      }
      return found ;
     }

                                                    // return new  Topology
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Shape Merge( [In] Shape other )
        {
            // Builds a new Shape from this topology's rings followed by the other's, sharing the
            // ring objects rather than copying them. Reading the other's rings goes through its
            // CurrentIndex setter, so its selection ends on its last ring. Only rings, ringCount
            // and currentRing are filled in; extent, tolerances and the bitmap of the result stay
            // at their defaults.
            Int32 index;
            Int32 first, last;

            Shape result = new Shape();
            first = 0;

            last = ringCount - 1;
            for (index = first; index <= last; index = index + 1)
                result.AddRing(rings[index] as Geometry.ElementMode);

           
            first = 0;
            last = other.RingCount - 1;
            for (index = first; index <= last; index = index + 1)
            {
                other.CurrentIndex = index;
                result.AddRing(other.CurrentRing);
            }
            return result;
        }
                                                    // Check if point is in topology area by using
                                                    // Ray Casting Method. Slower but better
                                                    // Point - checking
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Boolean ContainsPoint( [In] LorlaRel.NDK.DRAROVEL_Point point )
     {
      // Tests all rings at once.
      return RayCastContains( point, -1 );
     }
                                                    // Check if point is in topology area by using
                                                    // Ray Casting Method. Slower but better
                                                    // Point - checking
                                                    // id       - ring id. Value -1 will check all
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Boolean RayCastContains( [In] LorlaRel.NDK.DRAROVEL_Point point, [In] Int32 ringId )
     {
      // Even-odd test. A point outside the extent is outside; with a contour bitmap, a byte of 0
      // at its pixel means inside and 255 means outside, and any other byte falls through to
      // counting ray crossings toward +X across the rings.
      Double      startX, startY, endX, endY;
      Points.ColumnInfo current, next ;
      Boolean    inside     = false ;

      if ( point.Y > (double)extent.YMax ||
           point.X > (double)extent.XMax ||
           point.Y < (double)extent.YMin ||
           point.X < (double)extent.XMin )
         return inside ;
      if ( scale.X != 0 )
      {
         Borland.Vcl.TPoint   pixel   = PointToPixel( this, point ) ;
         Int32     bytesPerPixel;
         // A 32-bit bitmap is read at the first of four bytes per pixel; any other format is read
         // as one byte per pixel.
         switch( contourBitmap.PixelFormat )
         {
            case Borland.Vcl.TPixelFormat.pf32bit   : bytesPerPixel = 4;break;
            default                                 : bytesPerPixel = 1;break;
         }
         Byte value = System.Runtime.InteropServices.Marshal.ReadByte( contourBitmap[ pixel.Y], pixel.X * bytesPerPixel ) ;
         if ( value == 0 )
         {
            inside = true ;
            return inside ;
         }
         else
         if ( value == 255 )
            return inside ;
      }

      Int32 i, l, n ;
      Int32 first, last;
         
         // ringId -1 tests every ring; any other value tests only that ring.
         if ( ringId == -1 ) {
            first = 0;
            last = ringCount - 1;
        } else {
            first = ringId;
            last = ringId;
        }
         LorlaRel.NDK.DRAROVEL_Extent boundsXMin;
         LorlaRel.NDK.DRAROVEL_Extent boundsXMax;
         LorlaRel.NDK.DRAROVEL_Extent boundsYMin;
      for( l = first; l <= last; ++l ) {
         boundsXMin = (rings[ l ] as Geometry.ElementMode).Bounds;
		  // Rings whose XMin lies right of the point, whose XMax lies left of it, or whose YMin
		  // lies above it, each with a snapTolerance margin, are skipped, since the point cannot
		  // be inside them.
		  if(boundsXMin.XMin > point.X + snapTolerance )
			 continue;
         boundsXMax = ( rings[ l ] as Geometry.ElementMode ).Bounds ;
		if(boundsXMax.XMax < point.X - snapTolerance )
			continue;
         boundsYMin = ( rings[ l ] as Geometry.ElementMode ).Bounds ;
		if( boundsYMin.YMin > point.Y + snapTolerance )
			continue;
        n = ( rings[ l ] as Geometry.ElementMode ).Nodes.Count ;
        Int32 crossings     = 0 ;
        current           = ( rings[ l ] as Geometry.ElementMode ).Nodes[ 0 ] as Points.ColumnInfo ;
        next         = current.Next ;
        // Walks all n edges, including the closing one from the last node back to the first, using
        // StartPoint coordinates.
        for( i = 0; i <= n - 1; ++i ) {
            if ( i > 0 ) {
               current    = next ;
               next = current.Next ;
            }
            startX = current.StartPoint.X ;
            startY = current.StartPoint.Y ;
            endX  = next.StartPoint.X ;
            endY  = next.StartPoint.Y ;
            try
            {
              // An edge counts when it straddles the horizontal line through the point under the
              // half-open rule startY <= y < endY (or the reverse), so a vertex shared by two
              // edges counts once, and the crossing x lies right of the point. For the square
              // (0,0),(4,0),(4,4),(0,4) and point (1,2), only the edge at x = 4 counts: one
              // crossing, inside.
              if ( startY <= point.Y && point.Y < endY || endY <= point.Y && point.Y < startY )
                if ( point.X < ( endX - startX ) *
                            ( point.Y - startY ) /
                            ( endY - startY ) +
                            startX
                   ) ++crossings ;
            }
            catch( System.Exception exception )
            {
              // An exception from one edge test is assigned to
              // Borland.Delphi.Units.System.ExceptionObject and then cleared, and the loop moves
              // on to the next edge.
              Object exceptionObject = exception;
              Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
              Borland.Delphi.Units.System.ExceptionObject = null ;
            }
         }
         // Each ring with an odd count flips the result, so a point inside an outer ring and
         // inside one of its holes ends up outside.
         if ( crossings % 2 == 1 )
            inside = !inside ;
      }
      return inside ;
     }
                                                  // Check if point is in topology border.
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Boolean OnBoundary( [In] LorlaRel.NDK.DRAROVEL_Point point )
     {
      // Checks every ring.
      return TouchesBoundary( point, -1 );
     }
                                                    // Check if point is in topology border.
                                                    // Point - checking
                                                    // id       - ring id. Value -1 will check all
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Boolean TouchesBoundary( [In] LorlaRel.NDK.DRAROVEL_Point point, [In] Int32 ringId )
     {
      // Returns true when some ring edge passes within snapTolerance of the point. Points outside
      // the extent, or whose contour pixel is 0 or 255, return false without any edge test.
      Points.ColumnInfo current, next ;

      Int32  count, i, l, first, last ;
      Boolean     touches   = false ;

      if ( point.Y > (double)extent.YMax ||
           point.X > (double)extent.XMax ||
           point.Y < (double)extent.YMin ||
           point.X < (double)extent.XMin )
         return touches ;
      if ( scale.X != 0 )
      {
         Borland.Vcl.TPoint   pixel   = BorderPointToPixel( this, point ) ;
         // Reads the byte at column pixel.X of row pixel.Y.
         Byte value = System.Runtime.InteropServices.Marshal.ReadByte( contourBitmap[ pixel.Y ], pixel.X ) ;
         if ( value == 0 || value == 255 )
            return touches ;
      }

      if ( ringId == -1 ) {
         first = 0 ;
         last = ringCount - 1 ;
      }
      else {
         first = ringId ;
         last = ringId ;
      }
         LorlaRel.NDK.DRAROVEL_Extent boundsXMin;
         LorlaRel.NDK.DRAROVEL_Extent boundsXMax;
         LorlaRel.NDK.DRAROVEL_Extent boundsYMin;
         LorlaRel.NDK.DRAROVEL_Extent boundsYMax;

      // Rings whose bounds, widened by snapTolerance on all four sides, miss the point are
      // skipped; the first edge close enough ends the whole search.
      for( l = first; l <= last; ++l ) {
         boundsXMin = (rings[ l ] as Geometry.ElementMode).Bounds;
         if ( boundsXMin.XMin > point.X + snapTolerance ) continue ;
         boundsXMax = (rings[ l ] as Geometry.ElementMode).Bounds;
         if ( boundsXMax.XMax < point.X - snapTolerance ) continue ;
         boundsYMin = (rings[ l ] as Geometry.ElementMode).Bounds;
         if ( boundsYMin.YMin > point.Y + snapTolerance ) continue ;
         boundsYMax = (rings[ l ] as Geometry.ElementMode).Bounds;
         if ( boundsYMax.YMax < point.Y - snapTolerance ) continue ;
        count = ( rings[ l ] as Geometry.ElementMode ).Nodes.Count ;
        current           = ( rings[ l ] as Geometry.ElementMode ).Nodes[ 0 ] as Points.ColumnInfo ;
        next         = current.Next ;
        // Edges use StartPoint coordinates; the walk stops at a node linked to itself, the end of
        // an open line.
        for( i = 0; i <= count - 1; ++i ) {
            if ( i > 0 ) {
               current    = next ;
               next = current.Next ;
               if ( object.Equals( current, next ) ) break ;
            }
            if ( LorlaRel.NDK.Units.GisDefs.GisLine2Point( current.StartPoint,
                                       next.StartPoint,
                                       point
                                     ) <= snapTolerance
               ) {
               touches = true ;
               return touches ;
            }
         }
      }
      return touches ;
     }
                                                  // Classify edges against another topology.
                                                  // Object     - topology

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ClassifyEdges( [In] Object other )
     {
        // Labels each edge node-to-next by its relation to other and tallies the labels. An edge
        // whose ends are both crossing nodes (IsModified) is shared when the other topology links
        // the same two nodes in the same order (SharedSame) or reversed (SharedOpposite), and the
        // label is written on both sides. Other edges reuse the incoming label when their start is
        // no crossing, or else test a sample point with other's ContainsPoint. A null other leaves
        // unshared edges unlabelled, yet every edge still counts in edgeCount.
        edgeCount = 0 ;
        overlapCount = 0 ;
        insideCount= 0;
        outsideCount = 0 ;
        hasInside  = false;
        hasOutside  = false;
        hasOverlap  = false;
        Int32                               ringIndex;
        Int32                               nodeIndex;
        Points.ColumnInfo node, next;
        Marks.EdgeKind kind;
        Points.ColumnInfo following;
        LorlaRel.NDK.DRAROVEL_Point           testPoint;
        Boolean                             shared;
        // Walks rings through CurrentIndex and CurrentRing, so the selection ends on the last
        // ring.
        for( ringIndex = 0; ringIndex <= RingCount - 1; ++ringIndex )
        {
           CurrentIndex    = ringIndex ;
           node      = CurrentRing.Nodes[ 0 ] as Points.ColumnInfo ;
           next   = node.Next ;
           for( nodeIndex = 0; nodeIndex <= CurrentRing.Nodes.Count - 1; ++nodeIndex ) {
              if ( nodeIndex > 0 ) {
                 node    = next ;
                 next = node.Next ;
                 if ( object.Equals( next, node ) ) break ;
              }
              // Edges already labelled, for instance as the far side of a shared edge, keep their
              // label and are only counted.
              if ( node.Fill == Marks.EdgeKind.None ) {
                 shared = false ;
                 if(node.IsModified && next.IsModified)
                 {
                    // next.Parent is the partner node in the other topology; if the node before
                    // that partner has node as its partner, both topologies run along this edge in
                    // the same direction.
                    if(object.Equals(next.Parent.Previous.Parent,node))
                    {
                       node.Fill = Marks.EdgeKind.SharedSame ;
                       next.Outline = Marks.EdgeKind.SharedSame ;
                       node.Parent.Fill = Marks.EdgeKind.SharedSame ;
                       next.Parent.Outline = Marks.EdgeKind.SharedSame ;
                       shared = true ;
                    }
                    else
                    if(object.Equals(next.Parent.Next.Parent,node))
                    {
                       node.Fill = Marks.EdgeKind.SharedOpposite ;
                       next.Outline = Marks.EdgeKind.SharedOpposite ;
                       node.Parent.Outline = Marks.EdgeKind.SharedOpposite ;
                       next.Parent.Fill = Marks.EdgeKind.SharedOpposite ;
                       shared = true ;
                    }
                 }
                 // With no other topology there is nothing to test against, so unshared edges are
                 // left unlabelled.
                 if ( other == null ) shared = true ;
                 if ( !shared )
                 {
                     // A start node that is not a crossing and already carries the label of the
                     // incoming edge passes that label on, avoiding a ContainsPoint call for this
                     // edge.
                     if (!node.IsModified && node.Outline != Marks.EdgeKind.None)
                         kind = node.Outline;
                     else
                     {
                         // The sample point is the midpoint of the edge when next is a crossing
                         // node. When next is no crossing, the start of the node after next is
                         // used if that node is no crossing either, else next's own start.
                         if (next.Parent == null)
                         {
                             following = next.Next;
                             if (following.Parent == null)
                             {
                                 testPoint.X = following.StartPoint.X;
                                 testPoint.Y = following.StartPoint.Y;
                             }
                             else
                             {
                                 testPoint.X = next.StartPoint.X;
                                 testPoint.Y = next.StartPoint.Y;
                             }
                         }
                         else
                         {
                             testPoint.X = (node.StartPoint.X + next.StartPoint.X) / 2;
                             testPoint.Y = (node.StartPoint.Y + next.StartPoint.Y) / 2;
                         }
                         if ((other as Shape).ContainsPoint(testPoint))
                             kind = Marks.EdgeKind.Inside;
                         else
                             kind = Marks.EdgeKind.Outside;
                     }
                    // The label is stored as this node's Fill and next's Outline, so the following
                    // edge can reuse it through next.Outline.
                    node.Fill = kind ;
                    next.Outline = kind ;
                 }
              }
              // Every visited edge adds to edgeCount; only Inside, Outside and the two shared
              // kinds add to a category.
              Marks.EdgeKind fill = node.Fill;
              switch(fill)
              {
                 case Marks.EdgeKind.Inside: hasInside = true ; ++insideCount; break ;
                 case Marks.EdgeKind.Outside: hasOutside  = true ; ++outsideCount ; break ;
                 case Marks.EdgeKind.SharedSame: 
                 case Marks.EdgeKind.SharedOpposite: hasOverlap  = true ; ++overlapCount; break ;
              }
              ++edgeCount;
           }
        }
     }
                                                  // Return total vertices count of the topology
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Int32 CountEdges(  )
     {
         // Returns the edge total, reusing edgeCount when it is above zero. Otherwise polygon
         // rings count one edge per node and line rings one fewer, so lines of 3 and 5 nodes give
         // 2 + 4 = 6; the result is cached in edgeCount.
         Int32   count      = 0;
         if ( edgeCount > 0 )
            count = edgeCount ;
         else
         {
           Int32 index, skip;
           if ( isClipping )
              skip = 0 ;
           else
              skip = 1 ;
           for( index = 0; index <= ringCount - 1; ++index )
            count = count + (rings[index] as Geometry.ElementMode).Nodes.Count - skip ;
           edgeCount = count;
         }
        return count ;
     }
      [Browsable (false)]
      public Boolean IsClosed
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
         return isClosed;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { isClosed=value; }
     }
                                                    // Rings count in topology
      [Browsable (false)]
      public Int32 RingCount
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return ringCount;
         }
     }

                                                    // Vertices count in topology
      [Browsable (false)]
      public Int32 PointCount
     {
         // Calls CountPoints, so reading this deletes rings whose node list is null.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return CountPoints();
         }
     }
                                                    // Current ring contour
      [Browsable (false)]
      public Geometry.ElementMode CurrentRing
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return currentRing;
         }
     }

                                                    // Current ring contour ID
      [Browsable (false)]
      public Int32 CurrentIndex
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return currentIndex;
         }
         // Goes through SelectRing, so an index at or past RingCount is ignored.
         [MethodImpl(MethodImplOptions.NoInlining)]
         [param: In]
         set => SelectRing( value );
     }

                                                    // Topology extent
      [Browsable (false)]
      public LorlaRel.NDK.DRAROVEL_Extent Extent
     {
         // Filled by the loaders from ring bounds; an empty Shape returns the default value.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return extent;
         }
     }
                                                    // Return if topology has shared edges
      [Browsable (false)]
      public Boolean HasOverlap
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return hasOverlap;
         }
     }


                                                    // Return if topology has edges inside
      [Browsable (false)]
      public Boolean HasInside
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return hasInside;
         }
     }

                                                    // Return if topology has edges outside
      [Browsable (false)]
      public Boolean HasOutside
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return hasOutside;
         }
     }

                                                    // Number of classified edges
      [Browsable (false)]
      public Int32 EdgeCount
     {
         // Also holds a cached CountEdges result, not only the ClassifyEdges count.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return edgeCount;
         }
     }

      /// <summary>
      /// Edges labelled SharedSame or SharedOpposite by the last ClassifyEdges.
      /// </summary>
      [Browsable (false)]
      public Int32 OverlapCount
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return overlapCount;
         }
     }

      /// <summary>
      /// Edges labelled Inside by the last ClassifyEdges.
      /// </summary>
      [Browsable (false)]
      public Int32 InsideCount
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return insideCount;
         }
     }

      /// <summary>
      /// Edges labelled Outside by the last ClassifyEdges.
      /// </summary>
      [Browsable (false)]
      public Int32 OutsideCount
     {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
        return outsideCount;
         }
     }


      #region Emulation methods

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void FreeInstance(  )
     {
        // Releases this instance through TObjectHelper.Free.
        Borland.Delphi.TObjectHelper.Free( this ) ;
     }
                                                    // instance of metaclass

      [return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) )]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Borland.Delphi.ComponentClassType GetClassType(  )
     {
        // Returns the class type of this instance through TObjectHelper.
        return Borland.Delphi.TObjectHelper.ClassType( this ) ;
     }

      /// <summary>
      /// This and the static helpers below pass the given BuilderClass to the matching
      /// TObjectHelper call and return its result unchanged.
      /// </summary>
      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static String GetClassName( BuilderClass classType )
     {
        return Borland.Delphi.TObjectHelper.ClassName( classType ) ;
     }

      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean IsClassNamed( BuilderClass classType, [In] String name )
     {
        return Borland.Delphi.TObjectHelper.ClassNameIs( classType, name ) ;
     }

      [return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) )]
      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static Borland.Delphi.ComponentClassType GetClassParent( BuilderClass classType )
     {
        return Borland.Delphi.TObjectHelper.ClassParent( classType ) ;
     }

      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static Type GetClassInfo( BuilderClass classType )
     {
        return Borland.Delphi.TObjectHelper.ClassInfo( classType ) ;
     }
                                                    // check if class type or instance derived from the class

      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean InheritsFromClass( BuilderClass classType, Borland.Delphi.ComponentClassType parent )
     {
        return Borland.Delphi.TObjectHelper.InheritsFrom( classType, parent ) ;
     }

      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static MemberInfo GetMethodAddress( BuilderClass classType,
                           [In] String name )
     {
        return Borland.Delphi.TObjectHelper.MethodAddress( classType, name ) ;
     }

      [Borland.Delphi.TMethodAttribute( 4u )]
      [MethodImpl(MethodImplOptions.NoInlining)] public static String GetMethodName( BuilderClass classType, MemberInfo method )
     {
        return Borland.Delphi.TObjectHelper.MethodName( classType, method ) ;
     }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public Object GetFieldAddress( [In] String name )
     {
        // Looks up a field of this instance by name through TObjectHelper.
        return Borland.Delphi.TObjectHelper.FieldAddress( this, name ) ;
     }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void DispatchMessage( ref Object message )
     {
        // Hands the message to TObjectHelper.Dispatch for this instance.
        Borland.Delphi.TObjectHelper.Dispatch( this, ref message ) ;
     }
      #endregion

      /// <summary>
      /// Runs the static initialization of LorlaRel.NDK.Units.GisTopology before Shape is first
      /// used; the CompareByRank and CompareByAbsoluteValue sort callbacks used here belong to that
      /// class.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static Shape()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
      }

      /// <summary>
      /// Offers the vertex in state.Origin3D. It is accepted only when at least Angle away from
      /// Center, the last accepted point: with Angle 0.5 and Center (0,0), (0.3,0.4) at distance
      /// 0.5 is taken but (0.3,0.3) at about 0.42 is not. Anchor is updated either way, which the
      /// caller's skip test reads.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void AddPolygonVertex([In] Shape owner, [In] ref Gis.TopologyData.TopologyState state)
     {
        state.Origin.X   = state.Origin3D.X ;
        state.Origin.Y   = state.Origin3D.Y ;
        state.Anchor  = state.Origin ;
        state.Anchor3D  = state.Origin3D ;
        state.Radius  = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( state.Anchor, state.Center ) ;
        if ( state.Radius >= state.Angle )
        {
           // The shoelace term uses the previous tail's point and the new point, and is added
           // before the new node is linked.
           state.Length += state.StartLink.EndPoint.X * state.Origin.Y - state.StartLink.EndPoint.Y * state.Origin.X ;
           state.EndLink             = new Points.ColumnInfo() ;
           state.EndLink.EndPoint      = state.Origin ;
           state.EndLink.EndPoint3D     = state.Origin3D ;
           state.EndLink.StartPoint     = state.Anchor ;
           state.EndLink.StartPoint3D     = state.Anchor3D ;
           state.EndLink.Canvas   = owner ;
           // else-if is enough because XMin and XMax start equal at the first vertex, so a new
           // coordinate can fall below the minimum or above the maximum but not both.
           if ( owner.currentRing.Bounds.XMin > state.Anchor.X )
             owner.currentRing.Bounds.XMin = state.Anchor.X ;
           else
           if ( owner.currentRing.Bounds.XMax < state.Anchor.X )
             owner.currentRing.Bounds.XMax = state.Anchor.X ;
           if ( owner.currentRing.Bounds.YMin > state.Anchor.Y )
             owner.currentRing.Bounds.YMin = state.Anchor.Y ;
           else
           if ( owner.currentRing.Bounds.YMax < state.Anchor.Y )
             owner.currentRing.Bounds.YMax = state.Anchor.Y ;
           owner.currentRing.Nodes.Add( state.EndLink ) ;
           // Center and Midpoint shift along, then the new node is linked after the tail and
           // becomes the tail.
           state.Midpoint      = state.Center ;
           state.Center      = state.Anchor ;
           state.Midpoint3D    = state.Tail3D ;
           state.Tail3D      = state.Anchor3D ;
           state.StartLink.Next  = state.EndLink ;
           state.EndLink.Previous   = state.StartLink ;
           state.StartLink = state.EndLink;
        }
     }

      /// <summary>
      /// Closes the circular list by linking the tail to the first node, stores Length as
      /// SignedArea, and appends the ring with Depth equal to its index at insertion.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void CloseRing([In] Shape owner, [In] ref Gis.TopologyData.TopologyState state)
     {
        state.Neighbor.Previous   = state.EndLink ;
        state.EndLink.Next   = state.Neighbor ;
        owner.currentRing.SignedArea    = state.Length ;
        owner.currentRing.Parent  = null ;
        owner.rings.Add( owner.currentRing ) ;
        owner.currentRing.Depth   = owner.ringCount ;
        owner.ringCount = owner.ringCount+1 ;
     }

      /// <summary>
      /// Reverses a ring in place: NodeBounds are cleared because they no longer match the node
      /// order, SignedArea and IsClosed are flipped, each node swaps its Previous and Next, and the
      /// Nodes list is reversed by swapping pairs from both ends. With 5 nodes the pairs (0,4) and
      /// (1,3) are swapped and node 2 only swaps its links; with 4 nodes no middle remains.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void ReverseRing([In] ref Gis.TopologyData.TopologyState state, [In] Geometry.ElementMode ring)
     {
            if (ring.NodeBounds != null) ring.NodeBounds = null;
            ring.SignedArea = -ring.SignedArea;
            ring.IsClosed = !ring.IsClosed;
            Int32 low;
            low = 0;
            Int32 high = ring.Nodes.Count - 1;
          do
         {
            state.EndLink           = ring.Nodes[ low ] as Points.ColumnInfo ;
            state.StartLink   = state.EndLink.Previous ;
            state.EndLink.Previous    = state.EndLink.Next ;
            state.EndLink.Next    = state.StartLink ;
            state.Neighbor       = ring.Nodes[ high ] as Points.ColumnInfo ;
            state.StartLink   = state.Neighbor.Previous ;
            state.Neighbor.Previous    = state.Neighbor.Next ;
            state.Neighbor.Next    = state.StartLink ;
            ring.Nodes[ low ] = state.Neighbor ;
            ring.Nodes[ high ] = state.EndLink ;
            low = low + 1 ;
            high = high - 1 ;
         }        while( low < high ) ;
         if ( low == high )
         {
            state.EndLink           = ring.Nodes[ low ] as Points.ColumnInfo ;
            state.StartLink   = state.EndLink.Previous ;
            state.EndLink.Previous    = state.EndLink.Next ;
            state.EndLink.Next    = state.StartLink ;
        }
     }

      /// <summary>
      /// Nests and orients the rings again, as LoadPolygons does for a repaired shape: every ring
      /// without a parent ends with a SignedArea at or below zero, a ring inside another gets it
      /// as Parent and the opposite direction, and the rings are then sorted by rank. The
      /// working topology gets the tolerance whose OffsetScale equals this shape's tolerance.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Reorient(  )
     {
         Gis.TopologyData.TopologyState state = default(Gis.TopologyData.TopologyState);
         // Temporary topology that only carries the tolerance into OrientRings; the finally block
         // frees it even when orientation throws.
         LorlaRel.NDK.DRAROVEL_Topology topology = new LorlaRel.NDK.DRAROVEL_Topology() ;
         try
         {
            // OffsetScale is Tolerance * sqrt(2) / 4.
            topology.Tolerance = tolerance * 2.0 / 0.7071067811865476 ;
            state.Topology = topology ;
            // As with a repair, the rings are nested even without a built cache.
            state.IsClosed = true ;
            // OrientRings reads rings[0] unconditionally, so it is skipped when there are no
            // rings.
            if ( rings.Count > 0 )
            {
               OrientRings( ref state, this ) ;
               rings.Sort(new Borland.Vcl.TListSortCompare( LorlaRel.NDK.Units.GisTopology.CompareByRank )) ;
            }
         }
         finally
         {
            object freed = topology;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
            topology = freed as LorlaRel.NDK.DRAROVEL_Topology;
         }
     }

      /// <summary>
      /// Nests and orients polygon rings. Each pass sorts rings with CompareByAbsoluteValue and
      /// forces rings[0] to a SignedArea at or below zero. Every later ring is compared with each
      /// earlier ring whose bounds overlap: both go into one-ring temporary shapes intersected by
      /// CombineRings. No intersection restores the previous parent; an intersection matching the
      /// ring's area makes the earlier ring its parent; a partial overlap replaces the ring by
      /// difference and intersection pieces and starts another pass. startIndex and innerStart
      /// carry the position into that pass.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void OrientRings([In] ref Gis.TopologyData.TopologyState state, [In] Shape owner)
     {
            Int32 index;
            // Parents from an earlier orientation are cleared so nesting is worked out from
            // scratch.
            for (index = 0; index <= owner.rings.Count - 1; ++index)
                (owner.rings[index] as Geometry.ElementMode).Parent = null;
            
            Int32 inner;
            Int32 item;
            Int32 startIndex;
            Int32 innerStart;
            Geometry.ElementMode ring, other, previousParent;
            LorlaRel.NDK.DRAROVEL_Extent ringBounds, otherBounds;
            LorlaRel.NDK.DRAROVEL_Topology topology;
            Shape outerShape, innerShape, intersection, difference;
            Boolean reversed;
            Boolean restart;
            object freed;
            startIndex = 1;
            innerStart = 0;
         do
         {
            restart = false ;
            owner.rings.Sort(new Borland.Vcl.TListSortCompare( LorlaRel.NDK.Units.GisTopology.CompareByAbsoluteValue )) ;
            owner.currentRing = owner.rings[ 0 ] as Geometry.ElementMode ;
            if ( owner.currentRing.SignedArea > 0 )
            {
               ReverseRing( ref state, owner.currentRing ) ;
               reversed = true ;
            }
            else
               reversed = false ;
            // Without a built cache and without repair, rings are not nested: the others are only
            // reversed along with rings[0] so all keep their relative direction, and the method
            // ends.
            if ( !state.Topology.CacheBuilt && !state.IsClosed )
            {
               if ( reversed )
               {
                  for( index = 1; index <= owner.rings.Count - 1; ++index )
                    ReverseRing( ref state, owner.rings[ index ] as Geometry.ElementMode ) ;
               }
               break ;
            }

            for( index = startIndex; index <= owner.rings.Count - 1; ++index )
            {
               startIndex = index ;
               ring     = owner.rings[ index ] as Geometry.ElementMode;
               ringBounds   = ring.Bounds ;
               for( inner = innerStart; inner <= index - 1; ++inner )
               {
                  innerStart   = inner ;
                  other = owner.rings[ inner ] as Geometry.ElementMode;
                  otherBounds  = other.Bounds ;
                  // Rings whose bounds do not overlap are not combined.
                  if ( ringBounds.XMin> otherBounds.XMax ||
                      ringBounds.YMin> otherBounds.YMax ||
                      ringBounds.XMax< otherBounds.XMin ||
                      ringBounds.YMax< otherBounds.YMin  ) continue;

                  // The current parent is saved so it can be restored if the tentative one does
                  // not hold.
                  previousParent     = ring.Parent ;
                  ring.Parent     = owner.rings[ inner ] as Geometry.ElementMode;
                  topology     = new LorlaRel.NDK.DRAROVEL_Topology() ;
                  topology.Tolerance = state.Topology.Tolerance ;
                  // Each ring is put alone into a temporary clipping Shape with this topology's
                  // tolerances, reversed first if its SignedArea is positive, and switched to that
                  // shape with SetSide for the combine.
                  outerShape     = new Shape() ;
                  outerShape.tolerance  = state.Topology.OffsetScale ;
                  outerShape.snapTolerance = outerShape.tolerance * 0.05 ;
                  innerShape     = new Shape() ;
                  outerShape.isClipping  = true ;
                  innerShape.isClipping  = true  ;
                  innerShape.tolerance  = outerShape.tolerance  ;
                  innerShape.snapTolerance = outerShape.snapTolerance ;
                  if (ring.Parent.SignedArea > 0) ReverseRing( ref state, ring.Parent ) ;
                  outerShape.AddRing( ring.Parent );
                  ring.Parent.SetSide( outerShape );
                  outerShape.extent  = ring.Parent.Bounds ;
                  if (ring.SignedArea  > 0)
                  ReverseRing( ref state, ring ) ;
                  innerShape.AddRing( ring );
                  ring.SetSide( innerShape );
                  innerShape.extent   = ring.Bounds          ;
                  intersection = topology.CombineRings( outerShape, innerShape, LorlaRel.NDK.DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection ) as Shape ;

                  // Crossing flags and links left by CombineRings are cleared from both inputs
                  // right away.
                  outerShape.ResetPointFlags(  );
                  innerShape.ResetPointFlags(  );

                  // No intersection: both rings are switched back to owner, the earlier ring is
                  // reversed if its own parent is negative, and the ring returns to its previous
                  // parent, reversed when that parent is negative, or to none. The temporary
                  // shapes, their ring lists and the topology are freed; the rings themselves stay
                  // in owner.
                  if ( intersection == null ) {
                     ring.SetSide( owner ) ;
                     ring.Parent.SetSide( owner ) ;
                     if ( ring.Parent.Parent != null )
                      if ( ring.Parent.Parent.SignedArea < 0 )
                        ReverseRing( ref state, ring.Parent ) ;
                     if ( previousParent != null ) {
                        ring.Parent     = previousParent ;
                        if ( previousParent.SignedArea < 0 )
                           ReverseRing( ref state, ring ) ;
                     }
                     else ring.Parent = null ;
                     freed = outerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape.rings = freed as Borland.Vcl.TList;
                     freed = outerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape = freed as Shape;
                     freed = innerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape.rings = freed as Borland.Vcl.TList;
                     freed = innerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape = freed as Shape;
                     freed = topology; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); topology = freed as LorlaRel.NDK.DRAROVEL_Topology;
                  }
                  else {
                     if ( intersection.ringCount == 1 ) {
                        ring.ComputeArea();
                        // A single-ring intersection whose area matches the ring's within
                        // snapTolerance means the ring lies wholly inside: areas -12.000 and
                        // -12.004 with snapTolerance 0.01 differ by 0.004 and pass. The ring keeps
                        // its new parent, and either it or the earlier ring is reversed depending
                        // on the parents' signs.
                        if ( Math.Abs( ring.SignedArea - intersection.currentRing.SignedArea ) < owner.snapTolerance )
                        {
                           freed = intersection; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); intersection = freed as Shape;
                           ring.SetSide( owner ) ;
                           ring.Parent.SetSide( owner ) ;
                           if ( other.Parent != null ) {
                              if ( other.Parent.SignedArea < 0 )
                                 ReverseRing( ref state, other ) ;
                              else
                                 ReverseRing( ref state, ring ) ;
                           }
                           else
                           if ( ring.Parent.SignedArea < 0 )
                              ReverseRing( ref state, ring ) ;
                           freed = outerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape.rings = freed as Borland.Vcl.TList;
                           freed = outerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape = freed as Shape;
                           freed = innerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape.rings = freed as Borland.Vcl.TList;
                           freed = innerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape = freed as Shape;
                           freed = topology; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); topology = freed as LorlaRel.NDK.DRAROVEL_Topology;
                           continue ;
                        }
                     }
                     // Otherwise the part of the ring outside the earlier ring is computed.
                     difference     = topology.CombineRings( innerShape, intersection, LorlaRel.NDK.DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference ) as Shape ;
                     // No difference: the ring loses any parent and otherwise stays as it is.
                     if ( difference == null ) {
                        innerShape.ResetPointFlags(  );
                        ring.SetSide( owner ) ;
                        ring.Parent.SetSide( owner ) ;
                        if ( ring.Parent.Parent != null )
                           if ( ring.Parent.Parent.SignedArea < 0 )
                              ReverseRing( ref state, ring.Parent ) ;
                        ring.Parent = null ;
                        freed = intersection; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); intersection = freed as Shape;
                        freed = outerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape.rings = freed as Borland.Vcl.TList;
                        freed = outerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape = freed as Shape;
                        freed = innerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape.rings = freed as Borland.Vcl.TList;
                        freed = innerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape = freed as Shape;
                        freed = topology; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); topology = freed as LorlaRel.NDK.DRAROVEL_Topology;
                     }
                     else {
                        // Partial overlap: the ring is freed and deleted, the difference pieces
                        // are appended as they are, and the intersection pieces are appended
                        // reversed with the earlier ring as parent. startIndex never resumes at 0,
                        // since ring 0 has no earlier ring to compare with. restart forces a new
                        // sort and pass.
                        intersection.ResetPointFlags(  );
                        freed = ring; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); ring = freed as Geometry.ElementMode;
                        owner.rings.Delete( index ) ;
                        startIndex = index ;
                        if ( startIndex == 0 )
                           ++startIndex ;
                        owner.ringCount = owner.ringCount-1 ;
                        for( item = 0; item <= difference.rings.Count - 1; ++item )
                        {
                           (difference.rings[ item ] as Geometry.ElementMode).SetSide( owner ) ;
                           owner.rings.Add( difference.rings[ item ] ) ;
                        }
                        // ringCount follows the list: minus one for the deleted ring, plus the
                        // pieces added.
                        owner.ringCount = owner.ringCount+difference.rings.Count ;
                        freed = difference.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); difference.rings = freed as Borland.Vcl.TList;
                        freed = difference; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); difference = freed as Shape;
                        for( item = 0; item <= intersection.rings.Count - 1; ++item )
                        {
                           (intersection.rings[ item ] as Geometry.ElementMode).SetSide( owner ) ;
                           ReverseRing( ref state, intersection.rings[ item ] as Geometry.ElementMode ) ;
                           owner.rings.Add( intersection.rings[ item ] ) ;
                           (intersection.rings[ item ] as Geometry.ElementMode).Parent = other ;
                        }
                        owner.ringCount = owner.ringCount+intersection.rings.Count ;
                        freed = intersection.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); intersection.rings = freed as Borland.Vcl.TList;
                        freed = intersection; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); intersection = freed as Shape;
                        freed = outerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape.rings = freed as Borland.Vcl.TList;
                        freed = outerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); outerShape = freed as Shape;
                        freed = innerShape.rings; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape.rings = freed as Borland.Vcl.TList;
                        freed = innerShape; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); innerShape = freed as Shape;
                        freed = topology; LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed); topology = freed as LorlaRel.NDK.DRAROVEL_Topology;
                        restart = true ;
                        break ;
                     }
                  }
               }
               if ( restart ) break ;
               // After a ring has been compared with all earlier rings, the inner start resets and
               // a ring still without parent is reversed when its area is positive.
               innerStart = 0 ;
               if ( ring.Parent == null && ring.SignedArea > 0 )
                  ReverseRing( ref state, ring ) ;
            }
         }        while( restart ) ;
     }

      /// <summary>
      /// Offers the vertex in state.MaxPoint3D to the open line. Once two nodes exist it is
      /// rejected when closer than Rotation to Center, the point before the last accepted one; it
      /// must also be at least Rotation from Offset, the last accepted point. With Rotation 1 and
      /// Offset (0,0), (0.6,0.8) at distance 1 is accepted. Accepted nodes are linked after
      /// SecondaryUnit, and the bounds widen as in AddPolygonVertex.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void AddLineVertex([In] Shape owner, [In] ref App.TopologyLoading.ProjectionState state)
     {
        state.MinPoint3D                = state.MaxPoint3D ;
        state.MinPoint.X                  = state.MaxPoint3D.X ;
        state.MinPoint.Y                  = state.MaxPoint3D.Y ;
        state.MaxPoint                    = state.MinPoint ;
        if ( owner.currentRing.Nodes.Count > 1 )
        {
           state.Scale      = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( state.MaxPoint, state.Center ) ;
           if ( state.Scale < state.Rotation )
              return ;
        }
        state.Scale      = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( state.MaxPoint, state.Offset ) ;
        if ( state.Scale >= state.Rotation )
        {
           state.Unit            = new Points.ColumnInfo() ;
           state.Unit.EndPoint     = state.MinPoint ;
           state.Unit.EndPoint3D    = state.MaxPoint3D ;
           state.Unit.StartPoint    = state.MaxPoint ;
           state.Unit.StartPoint3D    = state.MinPoint3D ;
           state.Unit.Canvas  = owner ;
           if ( owner.currentRing.Bounds.XMin > state.MaxPoint.X )
             owner.currentRing.Bounds.XMin = state.MaxPoint.X ;
           else
           if ( owner.currentRing.Bounds.XMax < state.MaxPoint.X )
             owner.currentRing.Bounds.XMax = state.MaxPoint.X ;
           if ( owner.currentRing.Bounds.YMin > state.MaxPoint.Y )
             owner.currentRing.Bounds.YMin = state.MaxPoint.Y ;
           else
           if ( owner.currentRing.Bounds.YMax < state.MaxPoint.Y )
             owner.currentRing.Bounds.YMax = state.MaxPoint.Y ;
           owner.currentRing.Nodes.Add( state.Unit ) ;
           state.Center  = state.Offset ;
           state.Offset    = state.MaxPoint ;
           state.Origin3D  = state.Target3D ;
           state.Target3D  = state.MinPoint3D ;
           state.SecondaryUnit.Next    = state.Unit ;
           state.Unit.Previous   = state.SecondaryUnit ;
           state.SecondaryUnit = state.Unit;
        }
     }

      /// <summary>
      /// Cuts the loop between a pair of crossing nodes out of ring ringIndex and returns it as a
      /// new ring. The walk starts at the first node with a Parent, moves nodes into the result
      /// until it reaches that node's partner, and deletes each from the source at one list
      /// position, so the list closes up behind it. The partner stays in the source, linked after
      /// the node that preceded the start. Source A, X1, B, C, X2, D with X1 and X2 paired leaves
      /// A, X2, D and returns X1, B, C.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static Geometry.ElementMode SplitRing([In] Shape owner, [In] Int32 ringIndex)
     {
        owner.hadRepairs = true ;  // topology polluted

        Points.ColumnInfo cursor, node;
        Geometry.ElementMode source;
        Geometry.ElementMode result;
        result      = new Geometry.ElementMode();
        source = owner.rings[ ringIndex ] as Geometry.ElementMode;
        node = source.Nodes[ 0 ] as Points.ColumnInfo;
        Points.ColumnInfo start, beforeEnd, copy;
        Int32  position      = 0 ;
        cursor = node ;
        // position is used as the list index to delete from, so the Next order and the Nodes order
        // must agree up to the start.
        while( cursor.Parent == null )
        {
           cursor    = cursor.Next ;
           ++position ;
        }
        start                    = cursor ;
        result.Bounds.XMin     = cursor.StartPoint.X ;
        result.Bounds.YMin     = cursor.StartPoint.Y ;
        result.Bounds.XMax     = cursor.StartPoint.X ;
        result.Bounds.YMax     = cursor.StartPoint.Y ;
        Int32     index ;
        Double      area = 0 ;
        do
        {
           result.Nodes.Add( cursor ) ;
           if ( result.Bounds.XMin > cursor.StartPoint.X )
             result.Bounds.XMin = cursor.StartPoint.X ;
           else
           if ( result.Bounds.XMax < cursor.StartPoint.X )
             result.Bounds.XMax = cursor.StartPoint.X ;
           if ( result.Bounds.YMin > cursor.StartPoint.Y )
             result.Bounds.YMin = cursor.StartPoint.Y ;
           else
           if ( result.Bounds.YMax < cursor.StartPoint.Y )
             result.Bounds.YMax = cursor.StartPoint.Y ;
           source.Nodes.Delete( position );
           cursor        = cursor.Next ;
           // Shoelace terms over the moved edges, the last one from the final moved node to the
           // partner.
           area = area + cursor.Previous.StartPoint.X * cursor.StartPoint.Y - cursor.Previous.StartPoint.Y *  cursor.StartPoint.X ;
        }        while( !object.Equals( cursor, start.Parent ) ) ;
        // Both crossing marks are cleared so FindSelfIntersection does not pair these nodes again.
        start.Parent       = null ;
        start.IsModified = false ;
        cursor.Parent      = null ;
        cursor.IsModified    = false ;
        beforeEnd      = cursor.Previous ;
        cursor.Previous    = start.Previous ;
        start.Previous.Next = cursor ;
        // Polygon mode closes the result into a circle and moves its area out of the source's
        // SignedArea; line mode instead ends the result with a copy of the start node whose Next
        // is itself, leaving an open chain and the areas untouched.
        if ( owner.isClipping )
        {
           result.SignedArea     = area ;
           source.SignedArea = source.SignedArea - area ;
           start.Previous = beforeEnd ;
           beforeEnd.Next = start ;
        }
        else
        {
           copy         = new Points.ColumnInfo() ;
           copy.EndPoint     = start.EndPoint ;
           copy.EndPoint3D    = start.EndPoint3D ;
           copy.StartPoint    = start.StartPoint ;
           copy.StartPoint3D    = start.StartPoint3D ;
           copy.Canvas  = start.Canvas ;
           copy.Next    = copy ;
           copy.Previous   = beforeEnd ;
           beforeEnd.Next  = copy ;
           result.Nodes.Add( copy ) ;
        }

        // Source bounds are rebuilt by walking Next from Nodes[0], since the removed nodes may
        // have held the old extremes.
        node       = source.Nodes[ 0 ] as Points.ColumnInfo ;
        source.Bounds.XMin = node.StartPoint.X ;
        source.Bounds.YMin = node.StartPoint.Y ;
        source.Bounds.XMax = node.StartPoint.X ;
        source.Bounds.YMax = node.StartPoint.Y ;
        for( index = 1; index <= source.Nodes.Count - 1; ++index )
        {
           node = node.Next ;
           if ( source.Bounds.XMin > node.StartPoint.X )
             source.Bounds.XMin = node.StartPoint.X ;
           else
           if ( source.Bounds.XMax < node.StartPoint.X )
             source.Bounds.XMax = node.StartPoint.X ;
           if ( source.Bounds.YMin > node.StartPoint.Y )
             source.Bounds.YMin = node.StartPoint.Y ;
           else
           if ( source.Bounds.YMax < node.StartPoint.Y )
             source.Bounds.YMax = node.StartPoint.Y ;
        }
        return result ;
     }

      /// <summary>
      /// Finds the first crossing between two non-adjacent edges of ring ringIndex, marks it with a
      /// pair of nodes whose Parent fields point at each other, and returns true; false when none
      /// exists. The ring needs more than three nodes and filled NodeBounds. tail is the last node
      /// for an open line (head.Previous is head) and head for a closed ring, and ends the outer
      /// scan.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static Boolean FindSelfIntersection([In] ref Gis.ProjectionHolders.ProjectionHolder holder, [In] Shape owner, [In] Int32 ringIndex)
     {
      LorlaRel.NDK.DRAROVEL_Point  crossing = default(LorlaRel.NDK.DRAROVEL_Point);
      Points.ColumnInfo   segment;
      Geometry.ElementMode ring;
      Int32       boundsIndex;
      Points.ColumnInfo other;

      Boolean     found = false;

      ring  = owner.rings[ ringIndex ] as Geometry.ElementMode;
      if ( ring.Nodes.Count > 3 )
      {
         Points.ColumnInfo first, second;
         Points.ColumnInfo head = ring.Nodes[ 0 ] as Points.ColumnInfo;
         segment = head;
         other      = head.Next ;
         Points.ColumnInfo tail ;
         if ( object.Equals( head.Previous, head ) )
            tail = ring.Nodes[ ring.Nodes.Count - 1 ] as Points.ColumnInfo ;
         else
            tail = head ;

         Int32 position = 1;
         do
         {
            other = other.Next ;

            // insertAt is the list index just after other, kept in step so a node inserted on
            // other lands in place; boundsIndex selects the NodeBounds entry for the current
            // other.
            Int32 insertAt = position + 2;
            boundsIndex = position + 1;
            do
            {
               // When the edge lies wholly to one side of NodeBounds[boundsIndex], the scan of
               // later edges for this edge stops.
               if (
                    ( segment.StartPoint.X  < ring.NodeBounds[ boundsIndex ].XMin && segment.Next.StartPoint.X  < ring.NodeBounds[ boundsIndex ].XMin )
                    ||
                    ( segment.StartPoint.X  > ring.NodeBounds[ boundsIndex ].XMax && segment.Next.StartPoint.X  > ring.NodeBounds[ boundsIndex ].XMax )
                    ||
                    ( segment.StartPoint.Y < ring.NodeBounds[ boundsIndex ].YMin && segment.Next.StartPoint.Y < ring.NodeBounds[ boundsIndex ].YMin )
                    ||
                    ( segment.StartPoint.Y > ring.NodeBounds[ boundsIndex ].YMax && segment.Next.StartPoint.Y > ring.NodeBounds[ boundsIndex ].YMax )
                    )
                  break ;

               // An edge whose start equals the far end of other shares that point with it and is
               // not tested.
               if ( segment.StartPoint.X != other.Next.StartPoint.X || segment.StartPoint.Y != other.Next.StartPoint.Y )
               {
                  if ( owner.IntersectSegments( segment, other, ref crossing ) )
                  {
                     found = true ;

                     Double
                     toStart,
                     toEnd;
                     // A crossing closer than tolerance to the nearer end of the edge is moved
                     // onto that end: for edge (0,0)-(10,0), tolerance 0.05 and crossing (0.02,0),
                     // it becomes (0,0) and no node is inserted on this edge.
                     toStart = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( crossing, segment.StartPoint );
                     toEnd = LorlaRel.NDK.Units.GisDefs.GisPoint2Point( crossing, segment.Next.StartPoint );
                     if ( toStart <= toEnd )
                     {
                        if ( toStart < owner.tolerance )
                          crossing = segment.StartPoint ;
                     }
                     else
                     if ( toEnd < owner.tolerance )
                        crossing = segment.Next.StartPoint ;

                     // On each edge the crossing either marks an existing end node or becomes a
                     // new node linked in after the edge's start; a new node on the first edge
                     // shifts later list positions, hence insertAt + 1.
                     if ( segment.StartPoint.X == crossing.X && segment.StartPoint.Y == crossing.Y )
                     {
                        segment.IsModified = true ;
                        first = segment;
                     }
                     else
                     if ( segment.Next.StartPoint.X == crossing.X && segment.Next.StartPoint.Y == crossing.Y )
                     {
                        segment.Next.IsModified = true ;
                        first = segment.Next ;
                     }
                     else
                     {
                        holder.Projection                = new Points.ColumnInfo() ;
                        holder.Projection.IsModified     = true ;
                        first           = holder.Projection ;
                        holder.Projection.EndPoint   = crossing ;
                        holder.Projection.StartPoint   = crossing ;
                        holder.Projection.EndPoint3D  = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( crossing ) ;
                        holder.Projection.StartPoint3D  = holder.Projection.EndPoint3D ;
                        holder.Projection.Canvas = owner ;
                        holder.Projection.Previous  = segment ;
                        holder.Projection.Next  = segment.Next ;
                        segment.Next.Previous = holder.Projection ;
                        segment.Next = holder.Projection ;
                        ring.Nodes.Insert( position, holder.Projection ) ;
                        insertAt = insertAt + 1 ;
                     }

                     if ( other.StartPoint.X == crossing.X && other.StartPoint.Y == crossing.Y )
                     {
                        other.IsModified = true ;
                        second = other;
                     }
                     else
                     if ( other.Next.StartPoint.X == crossing.X && other.Next.StartPoint.Y  == crossing.Y )
                     {
                        other.Next.IsModified   = true ;
                        second = other.Next ;
                     }
                     else
                     {
                        holder.Projection                 = new Points.ColumnInfo() ;
                        holder.Projection.IsModified      = true ;
                        second           = holder.Projection ;
                        holder.Projection.EndPoint    = crossing ;
                        holder.Projection.StartPoint    = crossing ;
                        holder.Projection.EndPoint3D   = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( crossing ) ;
                        holder.Projection.StartPoint3D   = holder.Projection.EndPoint3D ;
                        holder.Projection.Canvas  = owner ;
                        holder.Projection.Previous   = other ;
                        holder.Projection.Next   = other.Next ;
                        other.Next.Previous = holder.Projection ;
                        other.Next = holder.Projection ;
                        // A node inserted after the last node of a closed ring goes to the end of
                        // Nodes rather than at insertAt.
                        if ( object.Equals( holder.Projection.Next, head ) )
                           ring.Nodes.Add( holder.Projection ) ;
                        else
                           ring.Nodes.Insert( insertAt, holder.Projection ) ;
                     }
                     // The two nodes name each other as partner, which SplitRing follows. Only the
                     // first crossing is handled per call, so the caller loops.
                     first.Parent = second ;
                     second.Parent = first ;
                     return found ;
                  }
               }
               other = other.Next ;
               insertAt = insertAt + 1 ;
               boundsIndex = boundsIndex + 1 ;
            } while ( insertAt <= ring.Nodes.Count ) ;
            position = position + 1 ;
            segment = segment.Next ;
            other = segment.Next ;
         } while ( !object.Equals( other.Next, tail ) && position <= ring.Nodes.Count - 1 ) ;
      }
      return found ;
    }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static Borland.Vcl.TPoint PointToPixel([In] Shape owner, [In] LorlaRel.NDK.DRAROVEL_Point point)
     {
      Borland.Vcl.TPoint pixel;

      // Maps a coordinate to a bitmap pixel: subtract origin, multiply by scale, round, add 2. For
      // x 10, origin.X 4 and scale.X 3 the column is 18 + 2 = 20.
      pixel.X = (int)(long)Math.Round( ( point.X - owner.origin.X )*owner.scale.X ) + 2 ;
      pixel.Y = (int)(long)Math.Round( ( point.Y - owner.origin.Y )*owner.scale.Y ) + 2 ;
      return pixel ;
     }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static Borland.Vcl.TPoint BorderPointToPixel([In] Shape owner, [In] LorlaRel.NDK.DRAROVEL_Point point)
     {
      Borland.Vcl.TPoint pixel;

      // Same mapping as PointToPixel, used by TouchesBoundary.
      pixel.X = (int)(long)Math.Round( ( point.X - owner.origin.X )*owner.scale.X ) + 2 ;
      pixel.Y = (int)(long)Math.Round( ( point.Y - owner.origin.Y )*owner.scale.Y ) + 2 ;
      return pixel ;
     }
      #endregion

      /// <summary>
      /// Factory type for Shape: it records Shape's type handle, keeps one shared Prototype, and
      /// offers Create overloads matching Shape's constructors that return the new Shape as Object.
      /// </summary>
      [ComVisible(false)]
      [System.CLSCompliant(false)]
      public class BuilderClass : Borland.Delphi.ComponentClassType
      {
         public static BuilderClass Prototype ;

         [MethodImpl(MethodImplOptions.NoInlining)]
         public BuilderClass(  )
         {
            FInstanceTypeHandle = typeof(Shape).TypeHandle;
         }
         
         #region Constructors

         [MethodImpl(MethodImplOptions.NoInlining)]
         static BuilderClass()
         {
            // Prototype is made once when the class is first used, and Shape's static
            // initialization is run as well.
            Prototype = new BuilderClass() ;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Shape).TypeHandle);
         }

         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual  Object Create()
        {
           Object result = new Shape() ;
           return result;
        }

         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual  Object Create([In] Boolean lines, [In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology)
        {
           Object result = new Shape( lines, shape, topology ) ;
           return result;
        }

         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual  Object Create([In] Boolean lines, [In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology, [In] Boolean useContour)
        {
           Object result = new Shape( lines, shape, topology, useContour ) ;
           return result;
        }

         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual  Object Create([In] Boolean lines, [In] LorlaRel.NDK.DRAROVEL_Shape shape, [In] LorlaRel.NDK.DRAROVEL_Topology topology, [In] Boolean useContour, [In] Boolean repair)
        {
           Object result = new Shape( lines, shape, topology, useContour, repair ) ;
           return result;
        }
        #endregion
      }
   }
}
