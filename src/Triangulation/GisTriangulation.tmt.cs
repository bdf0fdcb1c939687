/*
 * Builds a Voronoi diagram and, optionally, Delaunay triangles from the points of a layer, using a
 * sweep that advances in increasing y. Triangulate gathers one site per point or per shape
 * centroid inside an extent, sorts them, drops coincident ones and calls Sweep. Sweep consumes the
 * sites in array order, interleaved with circle events drawn from a binned priority queue. The
 * advancing front is a doubly linked list of HalfEdge objects between LeftBound and RightBound,
 * and the Buckets cache locates positions in it by x. Queued events are the same HalfEdge objects,
 * chained through Sibling in the Bins lists and ordered by SortKey. Created half-edges, bisectors
 * and vertices are recorded in TList fields so that ReleaseAll can free them once the results are
 * no longer needed.
 */
namespace Triangulation
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using system = Borland.Delphi.Units.System ;

   using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
	using Borland.Vcl;
	using Borland.Delphi;
   using Delaunay;
   using IndexHolderModels;
   using VoronoiEdges;

    /// <summary>
    /// Holds all state of one run as shared fields instead of arguments, so Triangulate, Sweep and
    /// the front and queue helpers must act on the same instance, with ReleaseAll last.
    /// </summary>
    internal class FortuneTriangulator {
            // list of created vertices
            internal TList Vertices                            ;

            // list of bisectors
            internal TList Bisectors                           ;

            /// <summary>
            /// Created empty by Triangulate and freed by ReleaseAll.
            /// </summary>
            internal TList Spares                              ;

            // temporary list of created half-edges
            internal TList HalfEdges                           ;

            // all triangulated triangles
            internal TList Triangles                           ;

            /// <summary>
            /// Sorted sites with coincident points removed. The array is sized to the number of
            /// collected candidates, but only the first SiteCount entries are filled and read.
            /// </summary>
            internal VoronoiSites.Site[]   Sites               ;

            /// <summary>
            /// Set by InitBuckets to 2 * SqrtCount.
            /// </summary>
            internal int                   BucketCount         ;
            /// <summary>
            /// These are the sentinel ends of the front. Their Edge is null, so GetLeftSite and
            /// GetRightSite report BottomSite for them.
            /// </summary>
            internal HalfEdge              LeftBound           ;
            internal HalfEdge              RightBound          ;
            /// <summary>
            /// Cache indexed by x slice of the extent; each entry is a front half-edge found near
            /// that slice, used by LocateArc as a starting point. InitBuckets sets the first and
            /// last entries to the bounds, and LocateArc never overwrites them. Other entries may
            /// go stale and are cleared lazily by GetBucket.
            /// </summary>
            internal HalfEdge[]            Buckets             ;

            /// <summary>
            /// Both are computed at the start of Sweep. Width scales x into a bucket index and
            /// Height scales SortKey into a bin index.
            /// </summary>
            internal double                Width               ;
            internal double                Height              ;

            /// <summary>
            /// Set by InitBins to 4 * SqrtCount.
            /// </summary>
            internal int                   BinCount            ;
            /// <summary>
            /// Head nodes of the event lists. Each head's Sibling chain holds queued half-edges in
            /// ascending SortKey, with ties broken by vertex x. A half-edge's bin depends only on
            /// its SortKey, which is how RemoveEvent finds it again.
            /// </summary>
            internal HalfEdge[]            Bins                ;
            /// <summary>
            /// Number of queued events. Sweep treats zero as an empty queue and calls PeekEvent
            /// only when this is non-zero.
            /// </summary>
            internal int                   EventCount          ;
            /// <summary>
            /// Lowest bin that may hold events. GetBinIndex lowers it on every lookup below it, and
            /// PeekEvent raises it only past empty bins, so no bin below MinBin ever holds an
            /// event.
            /// </summary>
            internal int                   MinBin              ;

            /// <summary>
            /// Truncated square root of SiteCount + 4. For example, 96 sites give sqrt(100) = 10,
            /// hence 40 bins and 20 buckets.
            /// </summary>
            internal int                   SqrtCount           ;

            /// <summary>
            /// The first site in Sites, taken before the front is built. It is reported as the site
            /// on both sides of the bounds.
            /// </summary>
            internal VoronoiSites.Site     BottomSite          ;

            /// <summary>
            /// Source layer that Triangulate reads shapes from.
            /// </summary>
            internal DRAROVEL_LayerVector      Layer               ;
            internal int                   SiteCount           ;
            /// <summary>
            /// Clipping window used to select shapes, to scale the bucket and bin indices and to
            /// cut bisectors in ClipBisector.
            /// </summary>
            internal DRAROVEL_Extent           Extent              ;
            internal DRAROVEL_DimensionType    Dimension           ;

            /// <summary>
            /// When true, each circle event also emits a DelaunayTriangle into Triangles.
            /// </summary>
            protected internal bool        CollectTriangles    ;

            /// <summary>
            /// Finds the front half-edge directly left of point p. The result is LeftBound or a
            /// half-edge whose IsPointInside(p) is true, and its Next is RightBound or one whose
            /// test is false. The bucket cache gives a starting point near p, and the list is then
            /// walked right or left to the exact place.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal HalfEdge LocateArc(
                [In] DRAROVEL_Point3D p
            ) {
                HalfEdge halfEdge ;
                int bucket      ;
                int step        ;

                // A zero-width extent cannot be scaled, so every lookup starts at the last bucket,
                // which holds RightBound.
                if( ( Width )  == 0 ) {
                    bucket  = BucketCount - 1 ;

                } else {
                    // Scales x into the bucket range. For example, XMin 0, Width 100, BucketCount
                    // 20 and p.X 37 give 7.4, truncated to bucket 7. Points outside the extent are
                    // clamped to the first or last bucket.
                    bucket  = (int)system.TruncToInt64( ( (double)( p.X                                         ) -
                              (double)( Extent.XMin                                ) ) / (double)(            Width) *
                            (double)(             BucketCount                         )                                          ) ;

                    if( bucket  < 0                  ) bucket  = 0              ;
                    if( bucket  >= BucketCount  ) bucket  = BucketCount - 1  ;
                }

                halfEdge  = GetBucket( bucket  ) ;

                // The bucket is empty or stale, so the search widens one step at a time, trying
                // the left neighbour before the right at each distance, until one of them yields a
                // live half-edge. GetBucket returns null for out-of-range indices, so the search
                // never reads past the array.
                if( halfEdge == null ) {
                    step = 1 ;

                    while(
                            ( ( halfEdge  = GetBucket( bucket  - step ) ) == null ) &&
                            ( ( halfEdge  = GetBucket( bucket  + step ) ) == null )
                    ) {
                        step++ ;
                    }
                }

                // If the start is LeftBound, or p already lies inside a start that is not
                // RightBound, walk right while p stays inside. Otherwise walk left until p is
                // inside or LeftBound is reached.
                if( object.Equals( halfEdge, LeftBound ) == true   ||   ( ( false == object.Equals( halfEdge, RightBound ) ) && ( true == halfEdge.IsPointInside( p ) ) ) ) {
                    do {
                        halfEdge  = halfEdge.Next ;
                    } while( ( object.Equals( halfEdge, RightBound ) == false ) && ( halfEdge.IsPointInside( p ) == true ) ) ;

                    // The walk stopped on the first half-edge that does not hold p, or on
                    // RightBound, so the answer is the one before it.
                    halfEdge  = halfEdge.Previous ;

                } else {
                    do {
                        halfEdge  = halfEdge.Previous ;
                    } while( ( object.Equals( halfEdge, LeftBound ) == false ) && ( halfEdge.IsPointInside( p ) == false ) ) ;
                }

                // Caches the result for later lookups near the same x. The first and last entries
                // are left untouched so that they keep pointing at the bounds.
                if( ( bucket  > 0 ) && ( bucket  < BucketCount - 1 ) ) {
                    Buckets[ bucket ] = halfEdge ;
                }

                return halfEdge  ;
            }

            /// <summary>
            /// Returns the cached half-edge for bucket i, or null when i is out of range or the
            /// entry is empty. An entry whose half-edge was taken off the front (IsOutside) is
            /// cleared and reported as null, so RemoveArc never has to search the cache.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal HalfEdge GetBucket(
                [In] int i
            ) {
                if( ( i < 0 ) || ( i >= BucketCount ) ) {
                    return null ;
                } else {
                    HalfEdge halfEdge ;
                    halfEdge  = Buckets[i] ;
                    if(
                            ( halfEdge != null ) &&
                            ( halfEdge.IsOutside == true )
                    ) {
                        // Clearing the entry saves later lookups from testing it again.
                        Buckets[i] = null ;
                        return null ;
                    }

                    return halfEdge ;
                }
            }

            /// <summary>
            /// Unlinks twli from the front and marks it IsOutside, so that bucket entries still
            /// pointing at it are dropped when next read. twli must have both a Previous and a
            /// Next.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void RemoveArc(
                [In] HalfEdge twli
            ) {
                twli.Previous.Next = twli.Next ; // Previous.Next  = Next;
                twli.Next.Previous = twli.Previous ; // Next.Previous  = Previous;
                twli.IsOutside   = true       ; // Removed := true;
            }

            /// <summary>
            /// Returns the site on the left of half-edge twli: Side 0 takes BoundSites[0] and Side
            /// 1 takes BoundSites[1]. GetRightSite uses the opposite pairing.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal VoronoiSites.Site GetLeftSite(
                [In]  HalfEdge twli
            ) {
                if( twli.Edge == null ) {
                    return BottomSite ;
                } else {
                    if( twli.Side == 0 ) {
                        return twli.Edge.BoundSites[0] ;
                    } else{
                        return twli.Edge.BoundSites[1] ;
                    }
                }
            }

            /// <summary>
            /// Sweep calls this on the half-edge returned by LocateArc to choose the site that the
            /// new site is paired with in a bisector, and on circle events to find the site being
            /// closed off.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal VoronoiSites.Site GetRightSite(
                [In]  HalfEdge twli
            ) {
                if( twli.Edge == null ) {
                    return BottomSite ;
                } else {
                    if( twli.Side == 0 ) {
                        return twli.Edge.BoundSites[1] ;
                    } else {
                        return twli.Edge.BoundSites[0] ;
                    }
                }
            }

            /// <summary>
            /// Queues twli as an event at vertex ExcludePointID. SortKey is the vertex y plus
            /// Distance, the radius to its sites; this is the largest y of that circle, where the
            /// sweep has passed all of it. For example, a vertex at y 5 with radius 3 gets key 8.
            /// twli must not already be queued, which is why Sweep calls RemoveEvent first wherever
            /// it reuses a half-edge.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void InsertEvent(
                [In]  HalfEdge                    twli           ,
                [In]  VoronoiSites.Site           ExcludePointID ,
                [In]  double                      Distance          // Distance
            ) {
                HalfEdge PreviousList      ;
                HalfEdge List              ;

                // Vertex doubles as the queued marker that RemoveEvent checks.
                twli.Vertex  = ExcludePointID                 ;
                twli.SortKey = ExcludePointID.Location.Y + Distance ;

                // The head node serves as the predecessor, so inserting at the front of a list
                // needs no special case.
                PreviousList      = Bins[ GetBinIndex( twli ) ] ;
                List              = PreviousList.Sibling  ;

                // Skips entries with a smaller key, or an equal key and a smaller vertex x, so
                // equal entries stay in x order.
                while(
                        ( List != null ) && (
                            ( twli.SortKey > List.SortKey              ) ||
                            (
                                ( twli.SortKey == List.SortKey          ) &&
                                ( ExcludePointID.Location.X >
                                   List.Vertex.Location.X )
                            )
                        )
                ) {
                    PreviousList      = List               ;
                    List              = PreviousList.Sibling  ;
                }

                // Splices twli in after PreviousList, which is either the head node or the last
                // entry ordered before twli.
                twli.Sibling         = PreviousList.Sibling   ;
                PreviousList.Sibling = twli                ;
                EventCount           = EventCount + 1               ;
            }

            /// <summary>
            /// Maps twli.SortKey to a bin. For example, YMin 0, Height 50, BinCount 40 and key 8
            /// give 6.4, so bin 6. Keys above the extent go to the last bin, and circle events can
            /// produce such keys because a key adds a radius to a vertex y. That bin can therefore
            /// hold keys of any size, and its list order still sorts them.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal int GetBinIndex(
                [In] HalfEdge twli
            ) {
                int index ;

                index = (int)system.TruncToInt64(
                    ( (double)( twli.SortKey                 ) -
                      (double)( Extent.YMin        ) ) / (double)(           Height) *
                    (double)(             BinCount )
                );

                // Keys below the bottom share the first bin.
                if( index < 0 ) {
                    index = 0 ;
                }

                // Lowering MinBin keeps every event at or above MinBin, so PeekEvent never misses
                // a new earliest event. RemoveEvent also passes through here; a lowered MinBin
                // only costs PeekEvent a walk over a few empty bins.
                if( index < MinBin ) {
                    MinBin = index ;
                } else if( index >= BinCount ) {
                    index = BinCount - 1 ;
                }

                return index ;
            }

            /// <summary>
            /// Takes twli out of the queue if its non-null Vertex marks it as queued, then resets
            /// Vertex to null. The bin is recomputed from the unchanged SortKey and that list is
            /// scanned for the predecessor, so a queued twli must really be in that bin's list.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void RemoveEvent(
                [In] HalfEdge twli
            ) {
                if( twli.Vertex != null ) {
                    HalfEdge Bucket  ;

                    Bucket = Bins[ GetBinIndex( twli ) ] ;

                    // Starting from the head node finds the predecessor even when twli is the
                    // first entry.
                    while( object.Equals( Bucket.Sibling,  twli )  == false ) {
                        Bucket = Bucket.Sibling ;
                    }

                    Bucket.Sibling = twli.Sibling ;
                    EventCount     = EventCount - 1          ;
                    twli.Vertex    = null              ;
                }
            }

            /// <summary>
            /// Cuts bisector T to the rectangle Extent, filling Endpoints[0] and Endpoints[1], or
            /// sets IsHidden when no part lies inside. An existing end vertex bounds the segment on
            /// its side, and a missing one lets the line run to the rectangle edge. An
            /// EndpointFlags entry is set for each end that had no vertex or was cut back. The line
            /// is taken as x = Offset - YWeight*y when XWeight is 1, otherwise as y = Offset -
            /// XWeight*x.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void ClipBisector(
                [In] VoronoiGeometry.Bisector T
            ) {
                bool Remove1     ;
                bool Remove2     ;
                VoronoiSites.Site WPointID2 ;
                VoronoiSites.Site WPointID1 ;
                bool Reversed    ;

                Remove1 = false ;
                Remove2 = false ;

                // When XWeight is 1 and YWeight is non-negative, the end vertices are taken in
                // swapped order, and the results are swapped back at the end. In both branches
                // WPointID2 bounds the low end and WPointID1 the high end.
                if( T.XWeight == 1   &&   T.YWeight >= 0 ) {
                    WPointID2 = T.EndVertices[1] ;
                    WPointID1 = T.EndVertices[0] ;
                    Reversed = true ;

                } else {
                    WPointID2 = T.EndVertices[0] ;
                    WPointID1 = T.EndVertices[1] ;
                    Reversed = false ;
                }

                // A missing vertex leaves that end open, so it ends on the rectangle edge and is
                // flagged.
                if( WPointID2 == null ) {
                    Remove1 = true ;
                }
                if( WPointID1 == null ) {
                    Remove2 = true ;
                }

                // Here y is the parameter: the segment runs from YMin or the low vertex up to YMax
                // or the high vertex, and x is derived from the line.
                if( T.XWeight == 1 ) {

                    //
                    // Vertical
                    //
                    T.Endpoints[ 0 ].Y = Extent.YMin;
                    if( WPointID2 != null ) {
                        if( WPointID2.Location.Y > Extent.YMin) {
                            // A low vertex inside the extent shortens the segment. One at or below
                            // YMin leaves the end at YMin and flags it.
                            T.Endpoints[ 0 ].Y = WPointID2.Location.Y;
                        } else {
                            Remove1 = true;
                        }
                    }
                    // A segment whose low end is already above the extent, or whose high end is
                    // below it, lies wholly outside and is hidden.
                    if( T.Endpoints[ 0 ].Y > Extent.YMax) {
                        T.IsHidden = true;
                        return;
                    }
                    T.Endpoints[ 0 ].X = T.Offset - T.YWeight * T.Endpoints[ 0 ].Y;

                    T.Endpoints[ 1 ].Y = Extent.YMax;
                    if( WPointID1 != null ) {
                        if( WPointID1.Location.Y < Extent.YMax ) {
                            T.Endpoints[ 1 ].Y = WPointID1.Location.Y ;
                        } else {
                            Remove2 = true ;
                        }
                    }
                    if( T.Endpoints[ 1 ].Y < Extent.YMin ) {
                        T.IsHidden = true ;
                        return             ;
                    }
                    T.Endpoints[ 1 ].X = T.Offset - T.YWeight * T.Endpoints[ 1 ].Y;

                    // Both ends beyond the same side in x means no part crosses the rectangle.
                    // When YWeight is 0 both x values equal Offset, so either this test hides the
                    // bisector or none of the clamps below run, and their division by YWeight
                    // never sees zero.
                    if(
                            ( T.Endpoints[ 0 ].X > Extent.XMax ) &&
                            ( T.Endpoints[ 1 ].X > Extent.XMax )
                    ) {
                        T.IsHidden = true ;
                        return             ;
                    }
                    if(
                            ( T.Endpoints[ 0 ].X < Extent.XMin ) &&
                            ( T.Endpoints[ 1 ].X < Extent.XMin )
                    ) {
                        T.IsHidden = true ;
                        return             ;
                    }

                    // Pulls each end back onto XMax or XMin and solves the line for y, flagging
                    // the end as cut. For example, Offset 10, YWeight 2 and XMax 6 give y = (10 -
                    // 6) / 2 = 2.
                    if( T.Endpoints[ 0 ].X > Extent.XMax ) {
                        T.Endpoints[ 0 ].X = Extent.XMax ;
                        T.Endpoints[ 0 ].Y =
                               ( T.Offset - T.Endpoints[ 0 ].X ) / T.YWeight ;
                        Remove1 = true ;
                    }
                    if( T.Endpoints[ 0 ].X < Extent.XMin ) {
                        T.Endpoints[ 0 ].X = (double)( Extent.XMin )        ;
                        T.Endpoints[ 0 ].Y =
                               (double)( T.Offset - T.Endpoints[ 0 ].X ) /
                               (double)(                   T.YWeight             ) ;
                        Remove1 = true ;
                    }

                    if( T.Endpoints[ 1 ].X >Extent.XMax ) {
                        T.Endpoints[ 1 ].X = Extent.XMax ;
                        T.Endpoints[ 1 ].Y =
                               (double)( T.Offset - T.Endpoints[ 1 ].X ) /
                               (double)(                   T.YWeight             ) ;
                        Remove2 = true ;
                    }
                    if( T.Endpoints[ 1 ].X < Extent.XMin ) {
                        T.Endpoints[ 1 ].X = (double)( Extent.XMin ) ;
                        T.Endpoints[ 1 ].Y =
                            (double)(               T.Offset - T.Endpoints[ 1 ].X ) /
                            (double)(                   T.YWeight ) ;
                        Remove2 = true ;
                    }

                } else {

                    //
                    // Horizontal
                    //
                    T.Endpoints[ 0 ].X = (double)( Extent.XMin );
                    // In this branch x is the parameter: the low end is XMin or the low vertex x,
                    // and a vertex at or left of XMin keeps XMin and flags the end.
                    if( WPointID2 != null ) {
                        if( WPointID2.Location.X > Extent.XMin) {
                            T.Endpoints[ 0 ].X = WPointID2.Location.X;
                        } else {
                            Remove1 = true;
                        }
                    }
                    if( T.Endpoints[ 0 ].X > Extent.XMax) {
                        T.IsHidden = true;
                        return;
                    }
                    T.Endpoints[ 0 ].Y = T.Offset - T.XWeight * T.Endpoints[ 0 ].X;

                    T.Endpoints[ 1 ].X = (double)( Extent.XMax );
                    if( WPointID1 != null ) {
                        if( WPointID1.Location.X < Extent.XMax ) {
                            T.Endpoints[ 1 ].X = WPointID1.Location.X ;
                        } else {
                            Remove2 = true ;
                        }
                    }
                    if( T.Endpoints[ 1 ].X < Extent.XMin ) {
                        T.IsHidden = true ;
                        return             ;
                    }
                    T.Endpoints[ 1 ].Y = T.Offset - T.XWeight * T.Endpoints[ 1 ].X ;

                    // Hides the bisector when both ends lie beyond the same y bound. As above, a
                    // zero XWeight makes both y values equal Offset, so the clamping divisions
                    // below are never reached with it.
                    if(
                            ( T.Endpoints[ 0 ].Y > Extent.YMax ) &&
                            ( T.Endpoints[ 1 ].Y > Extent.YMax )
                    ) {
                            T.IsHidden = true ;
                            return             ;
                    }
                    if(
                            ( T.Endpoints[ 0 ].Y < Extent.YMin ) &&
                            ( T.Endpoints[ 1 ].Y < Extent.YMin )
                    ) {
                        T.IsHidden = true ;
                        return             ;
                    }

                    // Pulls each end back onto YMax or YMin and solves for x, flagging it as cut.
                    // For example, Offset 8, XWeight 2 and YMax 4 give x = (8 - 4) / 2 = 2.
                    if( T.Endpoints[ 0 ].Y > Extent.YMax ) {
                        T.Endpoints[ 0 ].Y = Extent.YMax ;
                        T.Endpoints[ 0 ].X =
                               (double)( T.Offset - T.Endpoints[ 0 ].Y ) /
                               (double)(                   T.XWeight             ) ;
                        Remove1 = true ;
                    }
                    if( T.Endpoints[ 0 ].Y < Extent.YMin ) {
                        T.Endpoints[ 0 ].Y = Extent.YMin ;
                        T.Endpoints[ 0 ].X =
                               (double)( T.Offset - T.Endpoints[ 0 ].Y ) /
                               (double)(                   T.XWeight             ) ;
                        Remove1 = true ;
                    }

                    if( T.Endpoints[ 1 ].Y > Extent.YMax ) {
                        T.Endpoints[ 1 ].Y = Extent.YMax ;
                        T.Endpoints[ 1 ].X =
                               (double)( T.Offset - T.Endpoints[ 1 ].Y ) /
                               (double)(                   T.XWeight             ) ;
                        Remove2 = true ;
                    }
                    if( T.Endpoints[ 1 ].Y < Extent.YMin ) {
                        T.Endpoints[ 1 ].Y = Extent.YMin ;
                        T.Endpoints[ 1 ].X =
                               (double)( T.Offset - T.Endpoints[ 1 ].Y ) /
                               (double)(                   T.XWeight             ) ;
                        Remove2 = true ;
                    }
                }

                // Undoes the initial swap so that Endpoints and EndpointFlags line up with
                // EndVertices: a flag raised for the low end lands on index 1.
                if( Reversed == true ) {
                    DRAROVEL_Point3D tmpP ;

                    tmpP = T.Endpoints[ 0 ] ;
                    T.Endpoints[ 0 ] = T.Endpoints[ 1 ] ;
                    T.Endpoints[ 1 ] = tmpP ;

                    if( Remove1 == true ) {
                        T.EndpointFlags[ 1 ] = true ;
                    }

                    if( Remove2 == true ) {
                        T.EndpointFlags[ 0 ] = true ;
                    }

                } else {

                    if( Remove1 == true ) {
                        T.EndpointFlags[ 0 ] = true ;
                    }

                    if( Remove2 == true ) {
                        T.EndpointFlags[ 1 ] = true ;
                    }
                }
            }

            /// <summary>
            /// Returns the earliest queued event as a point, with the vertex x as X and SortKey as
            /// Y. It first advances MinBin past empty bins; with an empty queue that walk would run
            /// off the array, so callers check EventCount first, as Sweep does.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal DRAROVEL_Point3D PeekEvent() {
                DRAROVEL_Point3D Result ;


                while( Bins[MinBin].Sibling == null ) {
                    MinBin++ ;
                }
                Result   = new DRAROVEL_Point3D() ;
                Result.X = Bins[MinBin].Sibling.Vertex.Location.X ;
                Result.Y = Bins[MinBin].Sibling.SortKey ;

                return Result ;
            }

            /// <summary>
            /// Removes and returns the head of Bins[MinBin], which is the earliest event only after
            /// PeekEvent has advanced MinBin. Sweep always peeks earlier in the same pass. The
            /// result keeps its Vertex because Sweep reads it next, and Sweep then takes the
            /// half-edge off the front.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal HalfEdge PopEvent(
            ) {
                HalfEdge Result ;

                Result = Bins[MinBin].Sibling ;
                Bins[MinBin].Sibling = Result.Sibling ;
                EventCount = EventCount - 1 ;

                return Result ;
            }

            /// <summary>
            /// Resets the queue with BinCount empty head nodes, each registered in HalfEdges so
            /// that ReleaseAll frees it. SqrtCount and HalfEdges must be set first.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void InitBins()
            {
                EventCount = 0;
                MinBin = 0;
                BinCount = 4 * SqrtCount;
                Array.Resize<HalfEdge>(ref this.Bins, BinCount);
                for (int i = 0; i <= BinCount - 1; i++) {
                    Bins[i] = new HalfEdge();
                    HalfEdges.Add(Bins[i]);
                    Bins[i].Sibling = null;
                }
            }

            /// <summary>
            /// Creates the empty front as LeftBound followed by RightBound and places them in the
            /// first and last buckets, so LocateArc always has a live start at both ends.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void InitBuckets()
            {
                BucketCount = 2 * SqrtCount;
                Array.Resize<HalfEdge>(ref this.Buckets, BucketCount);

                LeftBound = new HalfEdge();
                HalfEdges.Add(LeftBound);
                RightBound = new HalfEdge();
                HalfEdges.Add(RightBound);
                LeftBound.Previous = null;
                // The null LeftBound.Previous and RightBound.Next mark the two ends of the front.
                LeftBound.Next = RightBound;
                RightBound.Previous = LeftBound;
                RightBound.Next = null;

                Buckets[ 0                     ] = LeftBound ;
                Buckets[ BucketCount - 1 ] = RightBound ;
            }

            /// <summary>
            /// Expects Sites in ascending y with ties broken by x, because sites are consumed
            /// strictly in array order and compared with events only by that key. Each pass handles
            /// whichever comes first, the next site or the earliest event, and the loop ends when
            /// both have run out. Afterwards Vertices, Bisectors and, if requested, Triangles hold
            /// the results.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void Sweep()
            {
                IndexHolder                siteIndex    ;
                DRAROVEL_Point3D               minEvent     ;
                VoronoiSites.Site          W0           ;
                HalfEdge                   WLink        ;
                HalfEdge                   WLinkL       ;
                HalfEdge                   WLinkR       ;
                HalfEdge                   WLinkRR      ;
                HalfEdge                   WNewLink     ;
                VoronoiGeometry.Bisector   Polygon      ;
                VoronoiSites.Site          WPointL      ;
                VoronoiSites.Site          WPointR      ;
                VoronoiSites.Site          WPointA      ;
                VoronoiSites.Site          WPointB      ;
                VoronoiSites.Site          WPointC      ;
                VoronoiSites.Site          WPointTmp    ;
                VoronoiSites.Site          WPoint       ;
                VoronoiSites.Site          WVertex      ;
                DelaunayTriangle           triangle     ;
                int                        side         ;
                bool                       noEvents     ;

                minEvent = new DRAROVEL_Point3D() ;
                siteIndex = new IndexHolder() ;
                siteIndex.Index = 0 ;

                // Bins and buckets scale with the square root of the site count. Width and Height
                // must be set before the first bucket or bin lookup.
                SqrtCount    = (int)system.TruncToInt64( system.Sqrt( SiteCount + 4 ) ) ;
                Height       = Extent.YMax  - Extent.YMin  ;
                Width        = Extent.XMax - Extent.XMin ;

                InitBins() ;
                // The first site seeds the front as BottomSite rather than being inserted, so the
                // next site is paired with it.
                BottomSite = NextSite(
                                   this       ,
                                   ref siteIndex
                               ) ;

                // The front is built only after BottomSite is taken, and W0 below is the first
                // site actually inserted.
                InitBuckets() ;

                W0            = NextSite(
                                    this       ,
                                    ref siteIndex
                                ) ;
                while( true ) {
                    if( EventCount != 0 ) {
                        minEvent = PeekEvent() ;
                    }
                    noEvents = EventCount == 0 ;

                    // Takes the next site when no event is queued, or when the site lies strictly
                    // before the earliest event in y, or at equal y to its left. minEvent is read
                    // only when noEvents is false.
                    if(
                            ( W0 != null ) && (
                                    ( noEvents == true ) || (
                                        ( W0.Location.Y < minEvent.Y                      ) || (
                                            ( W0.Location.Y == minEvent.Y )  &&
                                            ( W0.Location.X < minEvent.X  )
                                        )
                                    )
                                )
                    ) {

                        // Insert the new site into the triangulation
                        WLink       = LocateArc( W0.Location       ) ;
                        // WLink is the half-edge directly left of the new site W0 and WLinkR the
                        // one after it. WPointR, the site on WLink's right, is paired with W0 in a
                        // new bisector.
                        WLinkR      = WLink.Next        ;
                        WPointR     = GetRightSite( WLink ) ;
                        Polygon     = new VoronoiGeometry.Bisector( WPointR, W0 ) ;
                        Bisectors   .Add( Polygon ) ;

                        // L Part
                        WNewLink   = Polygon.CreateHalfEdge( 0 ) ;
                        // The bisector's two half-edges, sides 0 and 1, are inserted in turn after
                        // WLink, so the front reads WLink, side 0, side 1, WLinkR.
                        HalfEdges  .Add( WNewLink  ) ;
                        WLink      .InsertAfter( WNewLink ) ;

                        if( WLink != null ) {
                            // A crossing of WLink with the new left half-edge is a vertex at a
                            // known distance from W0. Any event already on WLink is dropped first
                            // so that the half-edge is queued only once.
                            WPoint = WLink.IntersectWith( WNewLink ) ;
                            if( WPoint != null ) {
                                Vertices.Add( WPoint ) ;
                                RemoveEvent( WLink ) ;
                                InsertEvent(
                                        WLink            ,
                                        WPoint           ,
                                        Distance(
                                                WPoint           ,
                                                W0
                                            )
                                    );
                            }
                        }

                        // R Part
                        WLink      = WNewLink ;
                        // The right half-edge is tested against WLinkR, which was captured before
                        // the inserts, and gets its own event when they meet.
                        WNewLink   = Polygon.CreateHalfEdge( 1 ) ;
                        HalfEdges  .Add( WNewLink  ) ;
                        WLink      .InsertAfter( WNewLink ) ;

                        if( WNewLink != null ) {
                            WPoint = WNewLink.IntersectWith(                      WLinkR   ) ;

                            if( WPoint != null ) {
                                InsertEvent(
                                       WNewLink        ,
                                       WPoint          ,
                                       Distance(
                                               WPoint                   ,
                                               W0
                                           )
                                );
                            }
                            Vertices.Add( WPoint ) ;
                        }

                        // Returns null once all SiteCount sites are used, after which only events
                        // remain to drain the queue.
                        W0                     = NextSite(
                                                          this       ,
                                                          ref siteIndex
                                                      );
                    } else if( noEvents == false ) {

                        // Process the nearest circle event
                        WLink    = PopEvent() ;
                        // On a circle event the arc between WLink and WLinkR closes. WLinkL and
                        // WLinkRR are read now because the two removals below change the neighbour
                        // links.
                        WLinkL   = WLink.Previous ;
                        WLinkR   = WLink.Next ;
                        WLinkRR  = WLinkR.Next ;
                        // GetLeftSite on WLink and GetRightSite on WLinkR give the outer sites on
                        // each side. GetRightSite on WLink, used below, gives the site between
                        // them.
                        WPointL  = GetLeftSite( WLink ) ;
                        WPointR  = GetRightSite( WLinkR ) ;

                        if( CollectTriangles == true ) {
                            // Three compare-swaps order the sites: A ends with the largest y (ties
                            // smaller x), B with the smallest y, and C with the middle one.
                            triangle = new DelaunayTriangle() ;
                            WPointA  = WPointR ;
                            WPointB  = WPointL ;
                            WPointC  = GetRightSite( WLink ) ;

                            if( WPointA.Location.Y < WPointB.Location.Y ) {
                                WPointTmp = WPointA ;
                                WPointA   = WPointB ;
                                WPointB   = WPointTmp ;
                            } else if(
                                    ( WPointA.Location.Y == WPointB.Location.Y ) &&
                                    ( WPointA.Location.X >  WPointB.Location.X )
                            ) {
                                WPointTmp = WPointA ;
                                WPointA   = WPointB ;
                                WPointB   = WPointTmp ;
                            }

                            if( WPointA.Location.Y < WPointC.Location.Y ) {
                                WPointTmp = WPointA ;
                                WPointA   = WPointC ;
                                WPointC   = WPointTmp ;
                            } else if(
                                    ( WPointA.Location.Y == WPointC.Location.Y ) &&
                                    ( WPointA.Location.X >  WPointC.Location.X )
                            ) {
                                WPointTmp = WPointA ;
                                WPointA   = WPointC ;
                                WPointC   = WPointTmp ;
                            }

                            if( WPointB.Location.Y > WPointC.Location.Y ) {
                                WPointTmp = WPointB ;
                                WPointB   = WPointC ;
                                WPointC   = WPointTmp ;
                            } else if(
                                    ( WPointB.Location.Y == WPointC.Location.Y ) &&
                                    ( WPointB.Location.X >  WPointC.Location.X )
                            ) {
                                WPointTmp = WPointB ;
                                WPointB   = WPointC ;
                                WPointC   = WPointTmp ;
                            }

                            // The cross product (A-B)x(C-B) is twice the signed area of the order
                            // A, C, B. A positive value swaps B and C, so Vertex1, Vertex2,
                            // Vertex3 run clockwise in y-up axes or are collinear. For example, A
                            // (0,2), B (0,0), C (1,1) give 0*1 - 1*2 = -2, so no swap, and the
                            // triangle is (0,2), (1,1), (0,0).
                            if( ( WPointA.Location.X - WPointB.Location.X ) *
                                ( WPointC.Location.Y - WPointB.Location.Y ) -
                                ( WPointC.Location.X - WPointB.Location.X ) *
                                ( WPointA.Location.Y - WPointB.Location.Y ) > 0
                            ) {
                                WPointTmp = WPointB ;
                                WPointB   = WPointC ;
                                WPointC   = WPointTmp ;
                            }

                            // Vertex3 takes B and Vertex2 takes C, so the stored order is A, C, B.
                            // Each Attribute is the shape Uid that Triangulate stored in
                            // SiteIndex.
                            triangle.Vertex1    = WPointA.Location  ;
                            triangle.Attribute1 = WPointA.SiteIndex ;
                            triangle.Vertex3    = WPointB.Location  ;
                            triangle.Attribute3 = WPointB.SiteIndex ;
                            triangle.Vertex2    = WPointC.Location  ;
                            triangle.Attribute2 = WPointC.SiteIndex ;
                            Triangles.Add( triangle ) ;
                        }

                        // The event vertex ends both edges that meet there, and then both
                        // half-edges leave the front. WLinkR may still hold its own event, which
                        // must go with it, while WLink's event was already popped. After the two
                        // removals WLinkL is followed directly by WLinkRR.
                        WVertex = WLink.Vertex ;
                        WLink .Edge.AttachEndpoint( WLink .Side, WVertex, this ) ;
                        WLinkR.Edge.AttachEndpoint( WLinkR.Side, WVertex, this ) ;
                        RemoveArc( WLink ) ;
                        RemoveEvent( WLinkR ) ;
                        RemoveArc( WLinkR ) ;

                        // Makes WPointL the lower of the outer sites before the new bisector is
                        // built. side records a swap, so the new half-edge takes side 1 in that
                        // case, and its other end, 1 - side, starts at the event vertex.
                        side = 0 ;
                        if( WPointL.Location.Y > WPointR.Location.Y ) {
                            WPointTmp = WPointL ;
                            WPointL   = WPointR ;
                            WPointR   = WPointTmp ;
                            side      = 1 ;
                        }

                        Polygon    = new VoronoiGeometry.Bisector( WPointL, WPointR ) ;
                        Bisectors  .Add( Polygon ) ;
                        WNewLink   = Polygon.CreateHalfEdge( side ) ;
                        HalfEdges  .Add( WNewLink ) ;
                        WLinkL     .InsertAfter( WNewLink ) ;
                        Polygon    .AttachEndpoint( 1 - side, WVertex, this ) ;

                        // As in the site case, crossings with the neighbours produce new events
                        // keyed by the distance from the vertex to WPointL. WLinkL's old event is
                        // dropped first.
                        if( WLinkL != null ) {
                            WPoint = WLinkL.IntersectWith( WNewLink ) ;
                            if( WPoint != null ) {
                                Vertices.Add( WPoint ) ;
                                RemoveEvent( WLinkL ) ;
                                InsertEvent(
                                        WLinkL           ,
                                        WPoint           ,
                                        Distance(
                                                WPoint           ,
                                                WPointL
                                            )
                                    );
                            }
                        }

                        if( WNewLink != null ) {
                            // The new half-edge is tested against WLinkRR, its right neighbour
                            // after the removals.
                            WPoint = WNewLink.IntersectWith( WLinkRR ) ;
                            if( WPoint != null ) {
                                InsertEvent(
                                       WNewLink        ,
                                       WPoint          ,
                                       Distance(
                                               WPoint                   ,
                                               WPointL
                                           )
                                );
                            }
                            Vertices.Add( WPoint ) ;
                        }
                    } else {
                        // Ends the sweep when no site is left and no event is queued.
                        break ;
                    }
                }

                // The lookup arrays are dropped, but the half-edges they pointed to stay in
                // HalfEdges until ReleaseAll.
                Buckets       = null ;
                Bins          = null ;
            }

            /// <summary>
            /// Frees what a run created: each half-edge, bisector and vertex, their lists, the
            /// Spares list and each of the SiteCount sites. Each TList field is passed through an
            /// object local because a ref argument must match the parameter type exactly, and the
            /// result is cast back. It expects the lists that Triangulate creates only when at
            /// least one site was found.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void ReleaseAll()
            {
                int i                ;

                for(
                   i = HalfEdges.Count  - 1  ;
                   i >= 0                    ;
                   i--
                ) {
                    GisDefs.FreeObjectNotNil( HalfEdges[i] as HalfEdge );
                }

                object halfEdgesObj	=	HalfEdges;
                GisDefs.FreeObject( ref halfEdgesObj );
                HalfEdges	=	halfEdgesObj as TList;

                object sparesObj	=	Spares;
                GisDefs.FreeObject( ref sparesObj );
                Spares	=	sparesObj as TList;

                for(
                   i = Bisectors.Count - 1  ;
                   i >= 0                   ;
                   i--
                   ) {
                    GisDefs.FreeObjectNotNil( Bisectors[i] as VoronoiGeometry.Bisector );
                }

                object bisectorsObj	=	Bisectors;
                GisDefs.FreeObject( ref bisectorsObj );
                Bisectors	=	bisectorsObj as TList;

                for(
                   i = Vertices.Count - 1  ;
                   i >= 0                    ;
                   i--
                ) {
                    GisDefs.FreeObjectNotNil( Vertices[i] as VoronoiSites.Site );
                }

                object verticesObj	=	Vertices;
                GisDefs.FreeObject( ref verticesObj );
                Vertices	=	verticesObj as TList;

                // Only the first SiteCount entries were filled; the rest of Sites holds no sites.
                for(
                   i = 0                   ;
                   i <= SiteCount - 1  ;
                   i++
                   ) {
                    object siteObj;
                    siteObj	=	this.Sites[i];
                    GisDefs.FreeObject(ref siteObj);
                    this.Sites[i]	=	siteObj as VoronoiSites.Site;
                }

                Sites = null;
            }

            /// <summary>
            /// Collects sites from the shapes that FindFirst and FindNext return for the extent and
            /// restrict filter, then runs Sweep on them. Extent is from itself when aWholeLayer is
            /// set or the layer has no viewer; otherwise it is the common part of from and the
            /// viewer's visible extent.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            internal void Triangulate(
                [In]  DRAROVEL_LayerVector      layer        ,
                [In]  DRAROVEL_Extent    from    ,
                [In]  DRAROVEL_ShapeType         type          ,
                [In]  string      restrict             ,
                [In]  bool                   aWholeLayer
            )
            {
                DRAROVEL_Shape Shape   ;
                VoronoiSites.Site PointID ;
                DRAROVEL_Point3D P     ;
                TList L     ;
                DRAROVEL_Extent LayerExtent ;
                int i         ;
                int j        ;
                double     dx      ;
                double     dy      ;
                double     Dist    ;


                Layer = layer  ;

                if( ( aWholeLayer == true ) || (layer.Viewer == null)  ) {

                    Extent = from ;

                } else {
                    LayerExtent = layer.Viewer.VisibleExtent ;
                    Extent = GisDefs.GisCommonExtent(
                                                          LayerExtent  ,
                                                          from
                                                      );
                }

                L = new TList() ;

                Shape = Layer.FindFirst(
                                       Extent       ,
                                       restrict
                                   );
                // Dimension is copied from the first shape found.
                if( Shape != null ) {
                    Dimension = Shape.Dimension;
                }

                while( Shape != null ) {

                    // A multipoint shape gives one site per point in every part, a point shape its
                    // first point, and any other shape its centroid. Each site carries the shape
                    // Uid as SiteIndex.
                    switch( Shape.ShapeType ) {
                        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                            for(
                               i = 0                               ;
                               i <= Shape.GetNumParts() - 1  ;
                               i++
                               ) {
                                for(
                                   j = 0                             ;
                                   j <= Shape.GetPartSize(i) - 1  ;
                                   j++
                                   ) {
                                    PointID = new VoronoiSites.Site() ;
                                    PointID.Location  = Shape.GetPoint3D( i, j ) ;
                                    PointID.SiteIndex = Shape.Uid        ;
                                    L.Add( PointID )        ;
                                }
                            }
                            break ;
                        case DRAROVEL_ShapeType.gisShapeTypePoint    :

                            PointID = new VoronoiSites.Site() ;
                            PointID.Location = Shape.GetPoint3D(0,0) ;
                            L.Add( PointID );
                            PointID.SiteIndex = Shape.Uid     ;
                            break ;
                        default                  :
                            PointID = new VoronoiSites.Site() ;
                            PointID.Location = GisDefs.GisPoint3DFrom2D( Shape.Centroid() ) ;
                            L.Add( PointID );
                            PointID.SiteIndex = Shape.Uid      ;
                            break ;
                    }
                    Shape = Layer.FindNext() ;
                }


            // With no sites only the list is freed; Sweep does not run and the working lists stay
            // unassigned.
            if(
                  L.Count > 0
            ) {
                    // Sites are sorted with GisTriangulation.CompareKeyPoints. Each is then
                    // compared only with the last kept site and freed when close to it, so only
                    // coincident points that end up next to each other in sorted order are
                    // dropped.
                    L.Sort( new TListSortCompare( GisTriangulation.CompareKeyPoints ) );

                    PointID = L[ 0 ] as VoronoiSites.Site ;

                    // Sites is sized for all candidates, and SiteCount counts those kept.
                    Array.Resize<VoronoiSites.Site>(ref this.Sites, L.Count);
                    this.Sites[ 0 ] = PointID  ;
                    SiteCount       = 1       ;

                    for(
                       i = 1                   ;
                       i <= L.Count - 1    ;
                       i++
                       ) {
                        P    = ( L[ i ] as VoronoiSites.Site ).Location ;
                        dx   = P.X - PointID.Location.X ;
                        dy   = P.Y - PointID.Location.Y ;
                        Dist = dx * dx + dy * dy ;

                        // 1E-32 is compared with a squared distance, so points less than 1E-16
                        // apart count as the same.
                        if( Dist < (1E-32) ) {
                            GisDefs.FreeObjectNotNil( L[ i ] as VoronoiSites.Site );
                        } else {
                            PointID = L[i] as VoronoiSites.Site ;
                            this.Sites[ SiteCount ] = PointID  ;
                            SiteCount++ ;
                        }
                    }

                    object listObj	=	L;
                    GisDefs.FreeObject( ref listObj );
                    L	=	listObj as TList;

                    // The working lists are created fresh for each run, right before Sweep fills
                    // them.
                    Vertices   = new TList();
                    Spares     = new TList();
                    Bisectors  = new TList();
                    HalfEdges  = new TList();

                    Sweep() ;

                } else {

                    object listObj;
                    listObj	=	L;
                    GisDefs.FreeObject(ref listObj);
                    L	=	listObj as TList;
                }
            }

            /// <summary>
            /// Frees this instance through TObjectHelper.Free.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            public void Destroy() {
                TObjectHelper.Free( this );
            }

            /// <summary>
            /// This and the following members provide TObject-style services by passing this
            /// instance, or a FortuneTriangulatorClass reference, to the matching TObjectHelper
            /// method.
            /// </summary>
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [return: TAliasTypeAttribute( typeof( ComponentClassType ) )]
            public ComponentClassType GetClassType() {
                return TObjectHelper.ClassType( this );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            public static string GetClassName(
                FortuneTriangulatorClass cls
            ) {
                // Returns the class name for the given class reference.
                return TObjectHelper.ClassName( cls );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            public static bool IsClassNamed(
                FortuneTriangulatorClass cls       ,
                [In] string   ClassName
            ) {
                // Compares the class name of cls with ClassName.
                return TObjectHelper.ClassNameIs( cls, ClassName );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            [return: TAliasTypeAttribute( typeof( ComponentClassType ) )]
            public static ComponentClassType GetClassParent(
                FortuneTriangulatorClass cls
            ) {
                // Returns the parent class reference of cls.
                return TObjectHelper.ClassParent( cls );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            public static global::System.Type GetClassInfo(
                FortuneTriangulatorClass cls
            ) {
                // Returns the runtime type information for cls.
                return TObjectHelper.ClassInfo( cls );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            public static bool InheritsFrom(
                FortuneTriangulatorClass cls   ,
                ComponentClassType cls2
            ) {
                // Tells whether cls derives from cls2.
                return TObjectHelper.InheritsFrom( cls, cls2 );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            public static global::System.Reflection.MemberInfo FindMethodAddress(
                FortuneTriangulatorClass cls   ,
                [In] string   MethodName
            ) {
                // Looks up a method of cls by name.
                return TObjectHelper.MethodAddress( cls, MethodName );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            [TMethodAttribute( Borland.Delphi.TMethodKind.ClassMethod )]
            public static string GetMethodName(
                FortuneTriangulatorClass cls   ,
                global::System.Reflection.MemberInfo Method
            ) {
                // Returns the name of Method as known to cls.
                return TObjectHelper.MethodName( cls, Method );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            public object GetFieldAddress(
                [In] string   fieldName
            ) {
                // Looks up a field of this instance by name.
                return TObjectHelper.FieldAddress( this, fieldName );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            public void Dispatch(
                ref  object      Msg
            ) {
                // Hands Msg to this instance's message dispatch.
                TObjectHelper.Dispatch( this, ref Msg );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            static FortuneTriangulator()
            {
                // Runs GisTriangulation's class constructor before FortuneTriangulator is used.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( GisTriangulation ).TypeHandle );
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            public FortuneTriangulator(
            )
            {
            }

            // Private
            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            private static VoronoiSites.Site NextSite(
                [In] FortuneTriangulator triangulator   ,
                [In] ref IndexHolder index
            ) {
                // Returns Sites[index.Index] and advances the holder, or returns null once
                // SiteCount sites have been handed out. Sweep passes the same holder on every
                // call, so the array is walked once, in order.
                VoronoiSites.Site site;
                if( index.Index < triangulator.SiteCount ) {
                    site = triangulator.Sites[ index.Index ];
                    index.Index = index.Index + 1 ;

                } else {
                    site = null;
                }

                return site ;
            }

            [MethodImplAttribute( MethodImplOptions.NoInlining )]
            private static double Distance(
                VoronoiSites.Site first  ,
                VoronoiSites.Site last
            )
            {
                // Euclidean distance between two site locations, from x and y only. Sweep adds it
                // to a vertex y to form an event key.
                double dx   ;
                double dy   ;
                double dist ;

                dx   = first.Location.X - last.Location.X ;
                dy   = first.Location.Y - last.Location.Y ;

                dist = system.Sqrt( dx * dx + dy * dy );

                return dist ;
            }

            /// <summary>
            /// Class reference type for FortuneTriangulator. Its single Instance is created by the
            /// static constructor, and CreateInstance returns a new triangulator.
            /// </summary>
            [global::System.Runtime.InteropServices.ComVisible(false)]
            [global::System.CLSCompliant(false)]
            public class FortuneTriangulatorClass : ComponentClassType
            {
                public static new FortuneTriangulatorClass Instance ;

                [MethodImplAttribute( MethodImplOptions.NoInlining )]
                public FortuneTriangulatorClass()
                {
                    // Records the type handle of the instances this class reference stands for.
                    this.FInstanceTypeHandle = typeof( FortuneTriangulator ).TypeHandle ;
                }

                [MethodImplAttribute( MethodImplOptions.NoInlining )]
                static FortuneTriangulatorClass()
                {
                    // Creates Instance first and then runs FortuneTriangulator's class
                    // constructor, so both are initialised in a fixed order.
                    Instance = new FortuneTriangulatorClass();
                    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( FortuneTriangulator ).TypeHandle );
                }

                [MethodImplAttribute( MethodImplOptions.NoInlining )]
                public virtual object CreateInstance(
                )
                {
                    object Result             ;
                    // Each call builds a separate triangulator with its own state.
                    Result = new FortuneTriangulator(
                        );

                    return Result ;
                }
            }
        }
}
