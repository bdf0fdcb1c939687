/*
 * Topology helpers that relate, copy, compare, snap and split arcs against a list of other shapes.
 * MatchesRelation tests a nine-symbol pattern by comparing the vertices of part 0 of two shapes
 * within FTolerance, and CloneShape builds a same-type copy point by point. ArcFind,
 * ArcMakeConnected and ArcSplitOnCross share one flow: they filter the list by deletion, identity
 * and extent into a temporary candidate list, walk every candidate segment, and free their
 * temporary lists before returning. ArcMakeConnected moves each part's two ends onto nearby
 * vertices or crossings. ArcSplitOnCross inserts frozen nodes where other segments meet the arc.
 * Both return a new arc only when something changed and null otherwise.
 */
namespace LorlaRel.NDK
{
	using GisDefs = LorlaRel.NDK.Units.GisDefs;
	using GisLayerVector = LorlaRel.NDK.Units.GisLayerVector;
	using GisTopologyUnit = LorlaRel.NDK.Units.GisTopology;
	using DelphiSystem = Borland.Delphi.Units.System;

	/// <summary>
	///   Class implementing topology control.
	/// </summary>
	public partial class DRAROVEL_Topology : System.IDisposable
	{
		#region "Private undocumented implementation"

		/// <summary>
		///   Check type of relation.
		/// </summary>
		/// <param name="_shp"> 
		///   internal arc or outline to be tested
		/// </param>
		/// <param name="_source"> 
		///   internal source of relation check
		/// </param>
		/// <param name="_pattern"> 
		///   relation pattern
		/// </param>
  [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
  internal bool MatchesRelation( [System.Runtime.InteropServices.InAttribute] DRAROVEL_Shape _shp , [System.Runtime.InteropServices.InAttribute] DRAROVEL_Shape _source , [System.Runtime.InteropServices.InAttribute] string _pattern )
  {
    // result carries over between positions: a passing test leaves it true, so with no failing
    // position the method returns true, while a failing position returns false at once.
    bool result = true;
    int first = GisDefs.StringFirst();
    int last = GisDefs.StringLast( _pattern );
    int shpIdx, sourceIdx, shpSize, sourceSize;
    DRAROVEL_Point ptShp, ptSource;

    // Each character is one of nine positions; position counts from 1 whatever StringFirst
    // returns. Symbols other than F, T, 0, 1 and 2 are ignored, and an empty pattern matches. Only
    // vertices of part 0 of each shape are compared, within FTolerance.
    for (int index = first; index <= last; index++)
    {
      char symbol = _pattern[index - 1];
      int position = index + 1 - first;

      // The digits 1 and 2 reject the pattern, except a 2 when index is 9, which is accepted
      // without any test.
      if ( ( symbol == '1' ) || ( symbol == '2' ) )
      {
        if ( ( index != 9 ) || ( symbol != '2' ) )
        {
          result = false;
          break;
        }
        continue;
      }

      if ( ( symbol == 'F' ) || ( symbol == 'f' ) )
      {
        switch (position)
        {
          // F in position 1: no _shp vertex may lie within FTolerance of any _source vertex.
          case 1:
            shpSize = _shp.GetPartSize( 0 );
            sourceSize = _source.GetPartSize( 0 );
            for (shpIdx = 0; shpIdx < shpSize; shpIdx++)
            {
              ptShp = _shp.GetPoint( 0, shpIdx );
              for (sourceIdx = 0; sourceIdx < sourceSize; sourceIdx++)
              {
                ptSource = _source.GetPoint( 0, sourceIdx );
                if ( GisDefs.GisPoint2Point( ptShp, ptSource ) <= FTolerance )
                {
                  result = false;
                  break;
                }
              }

              if ( !result )
                break;
            }

            if ( !result )
              return result;
            break;

          // F in position 3 requires every _shp vertex to have some _source vertex within
          // FTolerance; the first _shp vertex without one makes the method return false.
          case 3:
            shpSize = _shp.GetPartSize( 0 );
            sourceSize = _source.GetPartSize( 0 );
            for (shpIdx = 0; shpIdx < shpSize; shpIdx++)
            {
              ptShp = _shp.GetPoint( 0, shpIdx );
              result = false;
              for (sourceIdx = 0; sourceIdx < sourceSize; sourceIdx++)
              {
                ptSource = _source.GetPoint( 0, sourceIdx );
                if ( GisDefs.GisPoint2Point( ptShp, ptSource ) <= FTolerance )
                {
                  result = true;
                  break;
                }
              }

              if ( !result )
                break;
            }

            if ( !result )
              return result;
            break;

          // F in position 7 mirrors position 3: every _source vertex needs a _shp vertex within
          // FTolerance.
          case 7:
            sourceSize = _source.GetPartSize( 0 );
            shpSize = _shp.GetPartSize( 0 );
            for (sourceIdx = 0; sourceIdx < sourceSize; sourceIdx++)
            {
              ptSource = _source.GetPoint( 0, sourceIdx );
              result = false;
              for (shpIdx = 0; shpIdx < shpSize; shpIdx++)
              {
                ptShp = _shp.GetPoint( 0, shpIdx );
                if ( GisDefs.GisPoint2Point( ptShp, ptSource ) <= FTolerance )
                {
                  result = true;
                  break;
                }
              }

              if ( !result )
                break;
            }

            if ( !result )
              return result;
            break;

          // F in position 9 always fails; F in positions 2, 4, 5, 6 and 8 has no case and places
          // no condition.
          case 9:
            return false;
        }
      }
      else if ( ( symbol == 'T' ) || ( symbol == 't' ) || ( symbol == '0' ) )
      {
        switch (position)
        {
          // T, t or 0 in position 1 needs at least one pair of vertices within FTolerance; the
          // search stops at the first pair found.
          case 1:
            result = false;
            shpSize = _shp.GetPartSize( 0 );
            sourceSize = _source.GetPartSize( 0 );
            for (shpIdx = 0; shpIdx < shpSize; shpIdx++)
            {
              ptShp = _shp.GetPoint( 0, shpIdx );
              for (sourceIdx = 0; sourceIdx < sourceSize; sourceIdx++)
              {
                ptSource = _source.GetPoint( 0, sourceIdx );
                if ( GisDefs.GisPoint2Point( ptShp, ptSource ) <= FTolerance )
                {
                  result = true;
                  break;
                }
              }

              if ( result )
                break;
            }

            if ( !result )
              return result;
            break;

          // These positions fail for T, t and 0 alike.
          case 2:
          case 4:
          case 5:
          case 6:
          case 8:
            return false;

          // Passes as soon as one _shp vertex has no _source vertex within FTolerance; if every
          // _shp vertex has a near _source vertex, result ends false and the method returns false.
          // An empty part 0 of _shp leaves result as it was.
          case 3:
            shpSize = _shp.GetPartSize( 0 );
            sourceSize = _source.GetPartSize( 0 );
            for (shpIdx = 0; shpIdx < shpSize; shpIdx++)
            {
              ptShp = _shp.GetPoint( 0, shpIdx );
              result = true;
              for (sourceIdx = 0; sourceIdx < sourceSize; sourceIdx++)
              {
                ptSource = _source.GetPoint( 0, sourceIdx );
                if ( GisDefs.GisPoint2Point( ptShp, ptSource ) <= FTolerance )
                {
                  result = false;
                  break;
                }
              }

              if ( result )
                break;
            }

            if ( !result )
              return result;
            break;

          // Mirrors position 3 for _source: at least one _source vertex must lie farther than
          // FTolerance from every _shp vertex.
          case 7:
            sourceSize = _source.GetPartSize( 0 );
            shpSize = _shp.GetPartSize( 0 );
            for (sourceIdx = 0; sourceIdx < sourceSize; sourceIdx++)
            {
              ptSource = _source.GetPoint( 0, sourceIdx );
              result = true;
              for (shpIdx = 0; shpIdx < shpSize; shpIdx++)
              {
                ptShp = _shp.GetPoint( 0, shpIdx );
                if ( GisDefs.GisPoint2Point( ptShp, ptSource ) <= FTolerance )
                {
                  result = false;
                  break;
                }
              }

              if ( result )
                break;
            }

            if ( !result )
              return result;
            break;

          // In position 9 a 0 fails, while T or t passes with no test.
          case 9:
            if ( symbol == '0' )
              return false;
            break;
        }
      }
    }

    return result;
  }

  /// <summary>
  ///   Clear arc or area.
  /// </summary>
  /// <param name="_shp"> 
  ///   internal source
  /// </param>
  /// <returns>
  ///   new clone
  /// </returns>
  [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
  internal DRAROVEL_Shape CloneShape( [System.Runtime.InteropServices.InAttribute] DRAROVEL_Shape _shp )
  {
    int lastPoint, pointIdx, partIdx;
    DRAROVEL_Shape result = null;
    // A null input returns null, as does any shape type other than arc, polygon, multipoint and
    // point.
    if (_shp != null)
    {
        switch (_shp.ShapeType) {
        	case DRAROVEL_ShapeType.gisShapeTypeArc:
        		// Each new shape is created empty with the source's Dimension; the other
        		// constructor arguments are left null, false or 0.
        		result = new DRAROVEL_ShapeArc( null, null, false, 0, null, _shp.Dimension );
        		break;
        	case DRAROVEL_ShapeType.gisShapeTypePolygon:
        		result = new DRAROVEL_ShapePolygon( null, null, false, 0, null, _shp.Dimension );
        		break;
        	case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
        		result = new DRAROVEL_ShapeMultiPoint( null, null, false, 0, null, _shp.Dimension );
        		break;
        	case DRAROVEL_ShapeType.gisShapeTypePoint:
        		result = new DRAROVEL_ShapePoint( null, null, false, 0, null, _shp.Dimension );
        		break;
        	default:
        		return null;
        }

      // The extent is locked while points are added and is unlocked by the Unlock call after the
      // last part.
      result.Lock (DRAROVEL_Lock.gisLockExtent);
      int lastPart = _shp.GetNumParts () - 1;
      // Every part and every 3D point is copied in order, so part and vertex indices match the
      // source.
      for (partIdx = 0; partIdx <= lastPart; partIdx++) {
          result.AddPart ();
          lastPoint = _shp.GetPartSize ( partIdx ) - 1;
          for (pointIdx = 0; pointIdx <= lastPoint; pointIdx++)
            result.AddPoint3D (_shp.GetPoint3D ( partIdx, pointIdx ));
      }

        result.Unlock ();
    }

    return result;
  }

		#endregion // Private undocumented implementation

		#region "System.Object"

    /// <summary>
    ///   Constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public DRAROVEL_Topology(
		) {
  // CacheBuilt starts from the unit-level forceShapeFixing value; the instance starts neither
  // dirty nor locked.
  this.CacheBuilt = GisTopologyUnit.forceShapeFixing;
  this.IsDirty = false;
  this.IsLocked = false;
}

  /// <inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] 
  public virtual void Dispose(
  ) {
    // Disposed_ makes a second call do nothing.
    if (!Disposed_) {
        // When both operands are the same object, OperandB is cleared first so that object is
        // freed only once, through OperandA.
        if ( object.Equals( OperandA, OperandB ) )
          OperandB = null;

      //free everything else
      object operand = OperandA;
      // FreeObject takes a ref variable, so each operand passes through a local and the value left
      // in it is written back.
      GisDefs.FreeObject( ref operand );
      OperandA = operand;
      operand = OperandB;
      GisDefs.FreeObject( ref operand );
      OperandB = operand;

      Disposed_ = true ;
    }
  }

		#endregion // "System.Object"

		#region "public"

    /// <summary>
    ///   Find arc coincident in topology Not very fast <br />
    ///   Not that if _arc is in shplist it will be found as coincident
    ///   (excluded internally).
    /// </summary>
    /// <param name="_arc"> 
    ///   arc to be checked
    /// </param>
    /// <param name="_shplist"> 
    ///   topology arc list (where to search)
    /// </param>
    /// <param name="_idx"> 
    ///   id or arc
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public bool ArcFind( [System.Runtime.InteropServices.InAttribute] DRAROVEL_ShapeArc _arc , [System.Runtime.InteropServices.InAttribute] System.Collections.ArrayList _shplist , ref int _idx )
    {
      int pointIdx , partIdx;
      DRAROVEL_ShapeArc candidate, found;
      bool result = false;
	  _idx = -1;
	  Borland.Vcl.TList     candidates ;
	  DRAROVEL_Point ptArc, ptCandidate;
	  int idx, candidateSize, arcSize, candidateParts, arcParts;
      DRAROVEL_Extent extent;
      object freed;

      // Arcs locked at projection level or above use Extent; others use ProjectedExtent.
      // ArcMakeConnected and ArcSplitOnCross choose the same way.
      if ( _arc.LockLevel >= DRAROVEL_Lock.gisLockProjection )
        extent = _arc.Extent;
      else
        extent = _arc.ProjectedExtent;

      candidates = new Borland.Vcl.TList (  );

      // The first pass keeps undeleted arcs that are not _arc itself (same Uid and same Layer) and
      // that touch the extent at least partly; non-arc entries drop out through the as cast.
      for (idx = 0; idx <= ( _shplist.Count - 1 ); idx++)
	  {
		candidate = ( _shplist[idx] as DRAROVEL_ShapeArc );
		if ( ( candidate != null ) && ( !candidate.IsDeleted ) ) 
        {
          if ( ( candidate.Uid != _arc.Uid ) || ( !object.Equals( candidate.Layer , _arc.Layer ) ) )
          {
            if ( candidate.IsInsideExtent( extent, DRAROVEL_InsideType.gisInsideTypePartial ) )
                    candidates.Add ( candidate );
          }
		}
      }

      arcParts = _arc.GetNumParts(  );

      // An arc matches only if it has the same part count, the same size for each part, and
      // exactly equal X and Y at every vertex in the same order; Z and FTolerance play no part, so
      // a reversed copy does not match.
      for (idx = 0; idx <= ( candidates.Count - 1 ); idx++)
	  {
          candidate = ( candidates[idx] as DRAROVEL_ShapeArc );
          candidateParts = candidate.GetNumParts(  );
          result = true ;
          // _idx is first an index into candidates. If nothing matches, it stays -1 when
          // candidates is empty, and otherwise holds the index of the last candidate tried.
          _idx = idx;
          if ( candidateParts != arcParts )
          {
            result = false ;
          } else {
			for (partIdx = 0; partIdx <= ( candidateParts - 1 ); partIdx++ )
		    {
              candidateSize = candidate.GetPartSize( partIdx );
              arcSize = _arc.GetPartSize( partIdx );

              if ( candidateSize != arcSize )
              {
                result = false ;
                break;
              }

			  for (pointIdx = 0; pointIdx <= ( candidateSize - 1 ); pointIdx++)
			  {
                ptCandidate = candidate.GetPoint( partIdx, pointIdx );
                ptArc = _arc.GetPoint( partIdx, pointIdx );

                if ( ( ptCandidate.X != ptArc.X ) || ( ptCandidate.Y != ptArc.Y ) )
                {
                  result = false ;
                  break;
                }
              }
              if ( !result )
                 break;
			}

            if ( result )
                 break;
          }
      }

      if ( result )
      {
        // The match is mapped back to its position in _shplist by Layer and Uid; the first entry
        // with both equal wins.
        found = ( candidates[_idx] as DRAROVEL_ShapeArc );
        for (idx = 0; idx <= ( _shplist.Count - 1 ); idx++)
		{
          candidate = ( _shplist[idx] as DRAROVEL_ShapeArc );
          if ( ( candidate != null ) && object.Equals( candidate.Layer , found.Layer ) && ( found.Uid == candidate.Uid ) )
          {
              _idx = idx;
              break;
          }
        }
      }

      // The temporary candidate list is freed before the single return.
      freed = candidates;
      GisDefs.FreeObject( ref freed );
      return result;
    }

    /// <summary>
    ///   Make arc break the lines where needed.
    /// </summary>
    /// <param name="_arc"> 
    ///   arc to be broken
    /// </param>
    /// <param name="_shplist"> 
    ///   toppology shapes list
    /// </param>
    /// <returns>
    ///   new arc if broken, null if not
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public DRAROVEL_ShapeArc ArcMakeConnected( [System.Runtime.InteropServices.InAttribute] DRAROVEL_ShapeArc _arc , [System.Runtime.InteropServices.InAttribute] System.Collections.ArrayList _shplist )
    {
      // Each two-element array is indexed by side: 0 for the start of the current part, 1 for its
      // end.
      DRAROVEL_Point[]   snaps = new DRAROVEL_Point[2] ;
      DRAROVEL_Point[]   ends = new DRAROVEL_Point[2] ;
      double[]       bestDist = new double[2] ;
	  double         dist;
	  int pointIdx, side, lastPoint;
	  DRAROVEL_ShapeArc result;
	  DRAROVEL_Point crossing = default(DRAROVEL_Point);
	  DRAROVEL_Line probe, endSeg;
	  DRAROVEL_Line segment = default(DRAROVEL_Line);
	  DRAROVEL_ShapeArc candidate, work;
	  int partIdx, otherPart, shpIdx, otherSize, partSize, otherParts, numParts;
	  Borland.Vcl.TList   candidates;
	  Borland.Vcl.TList[] nodes = new Borland.Vcl.TList[2] ;
	  PackedRecords.PointRecord node = default(PackedRecords.PointRecord);
      DRAROVEL_Extent candidateExtent, arcExtent;
	  bool changed;
      bool[]        hasCrossing = new bool[2] ;
      double len, stepX, stepY;
      int steps;
      object freed;

      result = null;
      if ( _arc.LockLevel >= DRAROVEL_Lock.gisLockProjection )
        arcExtent = _arc.Extent;
      else
        arcExtent = _arc.ProjectedExtent;

      // work is a copy of _arc that is reset and then refilled part by part below, with the ends
      // possibly moved.
      work = _arc.CreateCopy(  ) as DRAROVEL_ShapeArc;
      work.Reset(  );

      changed = false;
      numParts = _arc.GetNumParts(   );
      candidates = new Borland.Vcl.TList (  );
      // nodes[0] collects candidate vertices near the start of the current part and nodes[1] those
      // near its end; both are cleared after each part.
      nodes[0] = new Borland.Vcl.TList (  );
      nodes[1] = new Borland.Vcl.TList (  );

      for (shpIdx = 0; shpIdx <= ( _shplist.Count - 1 ); shpIdx++)
	  {
        candidate = ( _shplist[shpIdx] as DRAROVEL_ShapeArc );
		if ( ( candidate != null ) && ( !candidate.IsDeleted ) ) 
        {
          // Same self-exclusion as in ArcFind: only an entry sharing both Uid and Layer with _arc
          // is skipped.
          if ( ( candidate.Uid != _arc.Uid ) || ( !object.Equals( candidate.Layer , _arc.Layer ) ) )
          {
            if ( candidate.LockLevel >= DRAROVEL_Lock.gisLockProjection )
               candidateExtent = candidate.Extent;
            else
               candidateExtent = candidate.ProjectedExtent;

            // Boxes farther apart than FTolerance are skipped, so a line just short of the arc
            // stays a candidate.
            if ( (candidateExtent.XMax + FTolerance < arcExtent.XMin) || (candidateExtent.XMin - FTolerance > arcExtent.XMax) || (candidateExtent.YMax + FTolerance < arcExtent.YMin) ||
                (candidateExtent.YMin - FTolerance > arcExtent.YMax) )
            {
              continue ;
            }
            candidates.Add ( candidate );
          }
		}
      }

      for (partIdx = 0; partIdx <= ( numParts - 1 ); partIdx++ )
	  {
        partSize = _arc.GetPartSize( partIdx );

        // endSeg runs from the end being handled to its inner neighbour, at index 1 for side 0 or
        // partSize - 2 for side 1.
        for (side = 0; side <= 1; side++)
        {
          // One more than FTolerance, so any crossing accepted within FTolerance beats
          // the start value.
          bestDist[side] = FTolerance + 1 ;
          hasCrossing[side] = false ;
          if ( side == 0 )
          {
            endSeg.A = _arc.GetPoint( partIdx, 0 );
            endSeg.B = _arc.GetPoint( partIdx, 1 );
          } else {
            endSeg.A = _arc.GetPoint( partIdx, ( partSize - 1 ) );
            endSeg.B = _arc.GetPoint( partIdx, ( partSize - 2 ) );
          }

          ends[side] = endSeg.A;
          
          for (shpIdx = 0; shpIdx <= ( candidates.Count - 1 ); shpIdx++)
		  {
            candidate = ( candidates[shpIdx] as DRAROVEL_ShapeArc );

            otherParts = candidate.GetNumParts(  );

			for (otherPart = 0; otherPart <= ( otherParts - 1 ); otherPart++ )
            {
              otherSize = candidate.GetPartSize( otherPart );

			  // Segments are walked by carrying the previous B forward as the next A, so each
			  // vertex is read once; only a part's first vertex is fetched separately and tested
			  // as a node here.
			  for (pointIdx = 0; pointIdx <= ( otherSize - 2 ); pointIdx++)
              {
                if ( pointIdx > 0 )
                {
                  segment.A = segment.B;
                } else {
                  segment.A = candidate.GetPoint( otherPart, 0 );

                  dist = GisDefs.GisPoint2Point(endSeg.A, segment.A);
                  // Candidate vertices within FTolerance become node records when
                  // BumpMatchingNode returns false. A vertex within Tolerance skips the segment
                  // tests, because the end already sits on it.
                  if ( ( dist <= FTolerance ) && ( !BumpMatchingNode ( nodes[side], segment.A ) ) )
                  {
                    node.Ordinal = 1 ;
                    node.Anchor = segment.A ;
                    node.Scale = dist ;
                    nodes[side].Add ( node );
                    if ( dist <= Tolerance )
                       continue ;
                  }
                }

                segment.B = candidate.GetPoint( otherPart, ( pointIdx + 1 ) );

                dist = GisDefs.GisPoint2Point(segment.B, endSeg.A);
                if ( ( dist <= FTolerance ) && ( !BumpMatchingNode ( nodes[side], segment.B ) ) )
                {
                  node.Ordinal = 1 ;
                  node.Anchor = segment.B ;
                  node.Scale = dist ;
                  nodes[side].Add ( node );
                  if ( dist <= Tolerance )
                     continue ;
                }

                dist = GisDefs.GisLine2Point(segment.A, segment.B, endSeg.A);
                // Only segments farther than SnapDistance but within FTolerance, and closer
                // than the best so far, are tried for crossings.
                if ( ( dist <= FTolerance ) && ( dist > SnapDistance ) && ( dist < bestDist[side] ) )
                {
                  // A true crossing of the end segment is tried first. One within Tolerance of the
                  // end is dropped and ends the test for this segment. One equal to the end, or no
                  // closer than bestDist, falls through to the extended test.
                  if ( GisLayerVector.GisGetLinesCrossing( endSeg, segment, ref crossing ) )
                  {
                    dist = GisDefs.GisPoint2Point(crossing, endSeg.A);

                    if ( dist < bestDist[side] )
                    {
                      if ( ( crossing.X != ends[side].X ) || ( crossing.Y != ends[side].Y ) )
                      {
                        if ( dist <= Tolerance )
                           continue;

                        bestDist[side] = dist;
                        hasCrossing[side] = true ;
                        snaps[side] = crossing;
                        continue;
                      }
                    }
                  }
                  
                  // Reflects A across B so endSeg reaches one segment length past the end, letting
                  // a line that stops short still be crossed. Example: A at (10,0) and B at (8,0)
                  // gives A at (12,0).
                  endSeg.A.X = endSeg.A.X + endSeg.A.X - endSeg.B.X ;
                  endSeg.A.Y = endSeg.A.Y + endSeg.A.Y - endSeg.B.Y ;

                  if ( GisLayerVector.GisGetLinesCrossing( endSeg, segment, ref crossing ) )
                  {
                    // Distance is measured from the real end in ends[side], since endSeg.A now
                    // holds the extended point.
                    dist = GisDefs.GisPoint2Point(crossing, ends[side]);

                    if ( dist < bestDist[side] )
                    {
                      probe.B  = endSeg.B ;

                      probe.A = crossing;

                      bestDist[side] = dist;
                      hasCrossing[side] = true ;
                      // The probe walks from the crossing away from B in steps of length Tolerance
                      // / 4, for at most 10 steps. Example: an offset of (3,4) has length 5; with
                      // Tolerance 1, len is 20 and each step is (0.15, 0.2), a length of 0.25.
                      // When neither offset component is positive, the crossing itself is used.
                      stepX = crossing.X - endSeg.B.X;
                      stepY = crossing.Y - endSeg.B.Y;
                      if ( ( stepX > 0 ) || ( stepY > 0 ) )
                      {
                        len = DelphiSystem.Sqrt( stepX * stepX + stepY * stepY );
                        len = len / Tolerance * 4;
                        if ( len > 0 )
                        {
                          stepX = stepX / len;
                          stepY = stepY / len;

                          steps = 0;
                          // Stops once the probe from B crosses the segment; after 10 unsuccessful
                          // steps, the last probe point is still used as the snap.
                          while ( !GisLayerVector.GisGetLinesCrossing( probe , segment , ref crossing ) )
                          {
                            probe.A.X = probe.A.X + stepX ;
                            probe.A.Y = probe.A.Y + stepY ;

                            steps++;
                            if ( steps == 10 )
                               break;
                          }
                        }
                      }

                      snaps[side] = probe.A;
                    }
                  }

                  // Restores the true end before the next segment, because endSeg.A was extended
                  // above.
                  endSeg.A = ends[side];
                }
              }
            }
		  }
        }

        for (side = 0; side <= 1; side++)
        {
          if ( nodes[side].Count > 0 )
          {
            // When nodes were recorded, FindBestStartIndex picks the record whose Anchor becomes
            // the new end.
            node = (PackedRecords.PointRecord)nodes[side][FindBestStartIndex( nodes[side] )] ;
            ends[side] = node.Anchor ;

            // A node at a positive distance moves the end onto it. At distance 0, the crossing
            // snap replaces it only if all the listed conditions hold, including lying more than
            // FTolerance from the node.
            if ( node.Scale > 0 )
            {
              changed = true ;
            } else {
              if ( ( hasCrossing[side] ) && ( node.Ordinal == 1 ) && ( bestDist[side] < node.Scale ) && ( GisDefs.GisPoint2Point(ends[side], snaps[side]) > FTolerance ) )
              {
                ends[side] = snaps[side];
                changed = true ;
              }
            }
          } else {
            // With no nodes, any recorded crossing becomes the new end.
            if ( hasCrossing[side] )
            {
              ends[side] = snaps[side];
              changed = true ;
            }
          }

          nodes[side].Clear(  );
        }

        // Each part is rebuilt as the possibly moved start, the unchanged inner vertices 1 to
        // partSize - 2, then the possibly moved end; a two-vertex part has no inner vertices.
        work.AddPart(  );
        work.AddPoint( ends[0] );

        lastPoint = partSize - 2;
		for (pointIdx = 1; pointIdx <= lastPoint; pointIdx++)
          work.AddPoint( _arc.GetPoint( partIdx, pointIdx ) );

        work.AddPoint( ends[1] );
	  }

      // All temporary lists are freed before the result is built from work.
      freed = candidates;
      GisDefs.FreeObject( ref freed );

      freed = nodes[0];
      GisDefs.FreeObject( ref freed );
      freed = nodes[1];
      GisDefs.FreeObject( ref freed );

      // work is freed either way, so the cleaned arc is a new object; a null result means no
      // end moved.
      if ( changed )
           result = ClearShape( work, true ) as DRAROVEL_ShapeArc;

      freed = work;
      GisDefs.FreeObject( ref freed );

      return result;
    }

    /// <summary>
    ///   Split arc on intersections with other arcs find in topology list
    /// </summary>
    /// <param name="_shp"> 
    ///   arc to be split
    /// </param>
    /// <param name="_shplist"> 
    ///   topology list
    /// </param>
    /// <returns>
    ///   null if no split was made <br />clone of _shp with updated structure if split was made
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public DRAROVEL_ShapeArc ArcSplitOnCross( [System.Runtime.InteropServices.InAttribute] DRAROVEL_ShapeArc _shp , [System.Runtime.InteropServices.InAttribute] System.Collections.ArrayList _shplist )
    {
      ArcListModels.ArcListState state = default(ArcListModels.ArcListState) ;
      state.Arc = _shp ;
      DRAROVEL_Point hit = default(DRAROVEL_Point);
      DRAROVEL_Point crossing = default(DRAROVEL_Point);
      int nodeIdx;
      bool found, inserted;
      DRAROVEL_Line edge;
	  DRAROVEL_Line other = default(DRAROVEL_Line);
	  TopologyNodes.ObjectBase node;
      Borland.Vcl.TList     candidates;
      DRAROVEL_ShapeArc result;
      DRAROVEL_Shape shp;
      bool split;
      double dist;
      int idx, partIdx, segIdx, otherPart, otherSize, partSize, otherParts, numParts;
      object freed;

      // Only arcs and polygons are processed; any other type returns null before any instance
      // state is set.
      if ( (state.Arc.ShapeType !=  DRAROVEL_ShapeType.gisShapeTypeArc ) && (state.Arc.ShapeType !=  DRAROVEL_ShapeType.gisShapeTypePolygon ) )
         return null;

      // SourceArc and SourceOther are set on the instance first, then UpdateTolerance runs, before
      // any FTolerance test below.
      SourceArc = state.Arc ;
      SourceOther = null ;
	  UpdateTolerance(  );
      DRAROVEL_Extent arcExtent, shpExtent;

      candidates = new Borland.Vcl.TList (  );
      split = false;

      result = null;

      if ( state.Arc.LockLevel >= DRAROVEL_Lock.gisLockProjection )
        arcExtent = state.Arc.Extent;
      else
        arcExtent = state.Arc.ProjectedExtent;

	  // Unlike ArcFind, any shape type can be a candidate. An entry is skipped as the arc itself
	  // only when Uid, Layer and TagInternal all match, and extents must overlap with no
	  // FTolerance margin.
	  for (idx = 0; idx <= ( _shplist.Count - 1 ); idx++)
	  {
        shp = _shplist[idx] as DRAROVEL_Shape ;
		if ( ( shp != null ) && ( !shp.IsDeleted ) ) 
        {
          if ( (shp.Uid != state.Arc.Uid ) || ( !object.Equals( shp.Layer , state.Arc.Layer ) ) || (shp.TagInternal != state.Arc.TagInternal ) )
          {
            if ( shp.LockLevel >= DRAROVEL_Lock.gisLockProjection )
              shpExtent = shp.Extent;
            else
              shpExtent = shp.ProjectedExtent;

            if ( (shpExtent.XMax < arcExtent.XMin) || (shpExtent.XMin > arcExtent.XMax) || (shpExtent.YMax < arcExtent.YMin) ||
                (shpExtent.YMin > arcExtent.YMax) )
            {
              continue ;
            }
            candidates.Add ( shp );
          }
        }
      }

      numParts = state.Arc.GetNumParts(  );
      state.Arcs = new Borland.Vcl.TList (  );
      // state.Arcs is one flat node list for all parts. Each part's first node is marked IsOwned
      // and frozen and its last node is frozen, so hits at part ends do not set split.
      for (partIdx = 0; partIdx <= ( numParts - 1 ); partIdx++ )
	  {
        partSize = state.Arc.GetPartSize( partIdx );
        node = new TopologyNodes.ObjectBase ();
        node.Location = state.Arc.GetPoint( partIdx, 0 );
        node.IsFrozen = true ;
        node.IsOwned = true ;
        state.Arcs.Add ( node );

		for (nodeIdx = 1; nodeIdx <= ( partSize - 1 ); nodeIdx++ )
        {
          node = new TopologyNodes.ObjectBase ();
          node.Location = state.Arc.GetPoint( partIdx, nodeIdx );
          if ( nodeIdx == partSize - 1 )
             node.IsFrozen = true ;

          state.Arcs.Add ( node );
        }
	  }

	  for (idx = 0; idx <= ( candidates.Count - 1 ); idx++)
	  {
        shp = candidates[idx] as DRAROVEL_Shape ;
        otherParts = shp.GetNumParts(  );

		for (otherPart = 0; otherPart <= ( otherParts - 1 ); otherPart ++)
        {
          otherSize = shp.GetPartSize( otherPart );

		  for (segIdx = 0; segIdx <= ( otherSize - 2 ); segIdx++)
          {
            if ( segIdx > 0 )
            {
              other.A = other.B;
            } else {
              other.A = shp.GetPoint( otherPart, 0 );
            }

            other.B = shp.GetPoint( otherPart, ( segIdx + 1 ) );

            // Zero-length candidate segments are skipped.
            if ( ( other.A.X != other.B.X ) || ( other.A.Y != other.B.Y ) )
            {
              nodeIdx = 0;
              do {
                found = false ;
                inserted = false ;
                edge.A = ( state.Arcs[nodeIdx] as TopologyNodes.ObjectBase ).Location ;
                edge.B = ( state.Arcs[( nodeIdx + 1 )] as TopologyNodes.ObjectBase ).Location ;
                // When the next node starts a new part, the edge moves forward one node, so no
                // edge joins the last vertex of one part to the first of the next.
                if ( ( state.Arcs[( nodeIdx + 1 )] as TopologyNodes.ObjectBase ).IsOwned )
                {
                  edge.A = edge.B ;
                  nodeIdx++;
                  edge.B = ( state.Arcs[( nodeIdx + 1 )] as TopologyNodes.ObjectBase ).Location ;
                }

                if ( ( edge.A.X != edge.B.X ) || ( edge.A.Y != edge.B.Y ) )
                {
                  dist = GisDefs.GisLine2Point(edge.A, edge.B, other.A);
                  // An end of the candidate segment within FTolerance of the edge counts as a
                  // hit before a true crossing is tried; other.A takes precedence over other.B.
                  if ( dist < FTolerance )
                  {
                    hit = other.A;
                    found = true ;
                  } else {
                    dist = GisDefs.GisLine2Point(edge.A, edge.B, other.B);
                    if ( dist < FTolerance )
                    {
                      hit = other.B;
                      found = true ;
                    }
                  }

                  if ( ( !found ) && ( GisLayerVector.GisGetLinesCrossing( edge, other, ref crossing ) ) )
                  {
                    found = true ;
                    hit = crossing;
                  }

                  if ( found )
                  {
                    // A hit within FTolerance of an existing node freezes that node instead of
                    // adding one. edge.A is checked first, and it is not frozen when the hit sits
                    // exactly on edge.B.
                    if ( GisDefs.GisPoint2Point(hit, edge.A) <= FTolerance )
                    {
                      if ( !( ( state.Arcs[nodeIdx] as TopologyNodes.ObjectBase ).IsFrozen ) )
                      {
                        if ( ( hit.X != edge.B.X ) || ( hit.Y != edge.B.Y ) )
                        {
                          (state.Arcs[nodeIdx] as TopologyNodes.ObjectBase).IsFrozen = true ;
                          split = true ;
                        }
                      }
                    } else {
                      if ( GisDefs.GisPoint2Point(hit, edge.B) <= FTolerance )
                      {
                        if ( !( ( state.Arcs[( nodeIdx + 1 )] as TopologyNodes.ObjectBase ).IsFrozen ) )
                        {
                          (state.Arcs[(nodeIdx + 1)] as TopologyNodes.ObjectBase).IsFrozen = true ;
                          split = true ;
                        }
                      } else {
                        // Otherwise a frozen node is inserted after edge.A and nodeIdx is not
                        // advanced, so the shortened edge is tested again. Example: nodes P0, P1,
                        // P2 with a crossing X on P0-P1 become P0, X, P1, P2; the next pass tests
                        // P0-X, finds X already frozen at edge.B, and moves on.
                        node = new TopologyNodes.ObjectBase ();
                        node.Location = hit ;
                        node.IsFrozen = true ;
                        split = true ;
                        inserted = true ;
                        state.Arcs.Insert ( ( nodeIdx + 1 ), node );
                      }
                    }
                  }
                }

                if ( !inserted )
                  nodeIdx++;
              } while (nodeIdx < ( state.Arcs.Count - 1 ));
            }
          }
        }
	  }

      freed = candidates;
      GisDefs.FreeObject( ref freed );

      // A new arc is built from state only when at least one node was frozen or inserted;
      // otherwise result stays null.
      if ( split )
         result = BuildArcFromParts( ref state );

      // Every node is freed, last first, and then the list itself, whether or not a split was
      // made.
      for (nodeIdx = state.Arcs.Count - 1; nodeIdx >= 0; nodeIdx--)
	  {
        freed = state.Arcs[nodeIdx] as TopologyNodes.ObjectBase ;
		GisDefs.FreeObject( ref freed );
      }

      freed = state.Arcs;
      GisDefs.FreeObject( ref freed );

      return result;
    }

		#endregion "public"
	}
}
