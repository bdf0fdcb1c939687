/*
 * Keeps a working tolerance for topology work on two source shapes and uses it to size helper
 * geometry and to group nodes. UpdateTolerance derives the tolerance from the shapes' extents,
 * while setTolerance stores a given value. Both then recompute OffsetScale and SnapDistance, so
 * anything that reads those should run after one of them. CreateNodePolygon and CreateNodeArc
 * build small shapes at a shape's first points, scaled by Tolerance. AppendParts copies parts from
 * one shape to another, the two mask methods normalise symbols of a relation mask string, and
 * FindOrAddNodeGroup sorts points into Groups by SnapDistance.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Windows.Forms;
    using System.Runtime;
    using System.Text;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

    /// <summary>
    ///   The mechanism of topology mapping.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisTopology")]
    public partial class DRAROVEL_Topology : IDisposable {

        #region private inheritable fields

          protected internal DRAROVEL_BusyEvent FOnBusy                                     ;
          /// <summary>
          /// In the code here, FTolerance is written only by setTolerance and UpdateTolerance, and
          /// both recompute OffsetScale and SnapDistance (declared below) from Tolerance at the
          /// end. Groups holds lists, and FindOrAddNodeGroup reads the first item of each as a
          /// NodeRecord.
          /// </summary>
          internal double                   FTolerance
                              /// The resolution of the topology model.
        ;internal bool                     CacheBuilt
        ;internal object                   OperandA
        ;internal object                   OperandB
        ;internal DRAROVEL_Shape               SourceArc     ///< shape
        ;internal DRAROVEL_Shape               SourceOther      ///< shape
        ;internal DRAROVEL_Shape               CachedShape       ///< shape
        ;internal string                   LastDe9im
        ;internal string                   TransposedDe9im
        ;internal object                   CachedTopology
        ;internal object                   MergedRing
        ;internal DRAROVEL_TopologyCombineType CombineType
        ;internal Borland.Vcl.TList                 CurrentGroup
        ;internal Borland.Vcl.TList                 Groups
        ;internal Borland.Vcl.TList                 Edges
        ;internal double                   OffsetScale
        ;internal double                   SnapDistance
        ;internal int                      LinkCount
        ;internal int                      PointBudget
        ;internal int                      ProcessedPoints
        ;internal int                      StartIndex
        ;internal bool                     IsPrepared     ///< setting
        ;internal bool                     IsAborted
        ;internal bool                     IsReversed    ///<setting
        ;internal bool                     IsDirty         ///< setting
        ;internal bool                     IsLocked     ///< setting
        ;internal bool                     Normalize   ///< setting
        ;
        protected internal bool              Disposed_ ;
        #endregion private

        #region wrappers

          /// <summary>
          ///   Wrapper for Tolerance property.
          /// </summary>
          /// <param name="_tolerance">new tolerance</param>
         protected internal void setTolerance( 
           double _tolerance
         )
         {
             // Zero, negative and NaN inputs all fail the > 0 test, so the stored tolerance is
             // never negative.
             if ( _tolerance > 0 )
               FTolerance = _tolerance ;
             else
               FTolerance = 0.0 ;

             // OffsetScale is half the tolerance times sqrt(2)/2, and SnapDistance is 90% of that.
             // With a tolerance of 2 they become about 0.7071 and 0.6364. UpdateTolerance repeats
             // these two lines.
             OffsetScale = Tolerance / 2.0 * 0.7071067811865476 ; // sqrt(2)/2
             SnapDistance = OffsetScale * 0.9 ;
         }
        #endregion wrappers

        #region internal methods
        /// <summary>
        ///   Adds shape b to shape a.
        /// </summary>
        /// <param name="a">target shape</param>
        /// <param name="b">added shape</param>
        internal void AppendParts(
          DRAROVEL_Shape a ,
          DRAROVEL_Shape b
        )
        {
          // Copies points in their stored order; call AppendPartsOriented with true to reverse
          // each part instead.
          AppendPartsOriented( a, b, false  ) ;
        }

        /// <summary>
        ///   Adds shape b to shape a.
        /// </summary>
        /// <param name="a">target shape</param>
        /// <param name="b">added shape</param>
        /// <param name="c">if true reverse a line direction or not</param>
        internal void AppendPartsOriented(
          DRAROVEL_Shape a        ,
          DRAROVEL_Shape b        ,
          bool       c
        )
        {
            int d                  ;
            int e, f;
            int i ;

      // A point target cannot take parts, and an empty source has nothing to copy, so in either
      // case a is left untouched and no lock is taken.
      if ( ( !( a is DRAROVEL_ShapePoint ) ) && ( !b.IsEmpty ) )
      {
               // Lock here and the matching Unlock after the loop bracket all the additions to a.
               a.Lock( DRAROVEL_Lock.gisLockProjection ) ;
               i = b.GetNumParts() - 1 ;
         for( f  = ( 0 ) ; f <= i ; f++ )
         {
                  // Each source part starts a new part in a, so part boundaries are kept. With c
                  // true the points inside each part are added last to first, but the parts
                  // themselves stay in order.
                  a.AddPart() ;
            if( c )
            {
                        d = b.GetPartSize( f ) - 1 ;
                  for( e  = ( d ) ; e >= ( 0 ) ; e-- )
                        a.AddPoint( b.GetPoint( f, e ) ) ;
            }
            else
            {
                        d = b.GetPartSize( f ) - 1 ;
                  for( e  = ( 0 ) ; e <= ( d ) ; e++ )
                        a.AddPoint( b.GetPoint( f, e ) ) ;
            }
         }

               a.Unlock() ;
      }
        }

        /// <summary>
        ///   Creates quadrilateral polygon.
        /// </summary>
        /// <param name="a">base shape</param>
        /// <returns>quadrilateral polygon</returns>
        internal DRAROVEL_ShapePolygon CreateNodePolygon(
          DRAROVEL_Shape a
        )
        {
            DRAROVEL_Point c ;
            DRAROVEL_Point e ;
            DRAROVEL_Point f ;
            DRAROVEL_Point h ;
          DRAROVEL_ShapePolygon b ;

           // Only the first two points of part 0 are used. c and e form the left edge, and the
           // right edge is that edge shifted 1.5 × Tolerance along X.
           c = a.GetPoint( 0, 0 ) ;
            e = a.GetPoint( 0, 1 ) ;

            // When the two points are within 1.5 × Tolerance, c is moved down-left by 0.75 ×
            // Tolerance and e is rebuilt from the new c. Example with Tolerance 2, c (0,0) and e
            // (1,0): the distance is 1, which is at most 3, so c becomes (-1.5,-1.5) and e becomes
            // (-3,0).
            if ( LorlaRel.NDK.Units.GisDefs.GisPoint2Point( c, e ) <= 3.0 / 2 * Tolerance )
            {
               c.X = c.X - Tolerance * 0.75 ;
               c.Y = c.Y - Tolerance * 0.75 ;
               // e is computed from the already shifted c, not from its own old value.
               e.X = c.X - Tolerance * 0.75 ;
               e.Y = c.Y + Tolerance * 0.75 ;
            }

            // Continuing the example, f is (0,0) and h is (1.5,-1.5). The points are added as c,
            // e, f, h, and c is not added again at the end.
            f.X = e.X + Tolerance * 3.0 / 2 ;
            f.Y = e.Y ;
            h.X = c.X + Tolerance * 3.0 / 2 ;
            h.Y = c.Y;

            b = new DRAROVEL_ShapePolygon() ;
            b.AddPart() ;
            b.AddPoint( c ) ;
            b.AddPoint( e ) ;
            b.AddPoint( f ) ;
            b.AddPoint( h ) ;

            return b;
        }

        /// <summary>
        ///   Creates two-point arc.
        /// </summary>
        /// <param name="a">shape</param>
        /// <returns>two-point arc</returns>
        internal DRAROVEL_ShapeArc CreateNodeArc(
          DRAROVEL_Shape a
        )
        {
            DRAROVEL_Point b ;
            DRAROVEL_Point c ;
            DRAROVEL_ShapeArc d ;

            b = a.GetPoint( 0, 0 );

            // The arc runs from the first point of part 0, diagonally by 1.5 × Tolerance in both X
            // and Y. With Tolerance 2 and a start of (10,10), the end is (13,13).
            c.X = b.X + Tolerance * 3.0 / 2 ;
            c.Y = b.Y + Tolerance * 3.0 / 2 ;

            d = new DRAROVEL_ShapeArc() ;
            d.AddPart();
            d.AddPoint( b )   ;
            d.AddPoint( c ) ;

            return d;
        }

        /// <summary>
        ///   Checks the symbols at positions 0, 1 and 2 of a topology relation mask
        ///   and replaces each accepted '*', 'F' or 'f' with '*'.
        /// </summary>
        /// <param name="a">a topology relation mask</param>
        /// <returns>true if all checked symbols are '*', 'F' or 'f'</returns>
        internal bool MaskLeadingWildcards(
          ref string a
        )
        {
            int b;
            bool c ;
            int e                ;
            System.Text.StringBuilder f ;
            object h;

          // A null mask gives length 0, which skips the second and third checks. The first
          // position is checked in every case.
          e = ( a != null ) ? a.Length : 0 ;
          f = new System.Text.StringBuilder( a ) ;
        try
        {
          // c stays true only if every checked symbol is '*', 'F' or 'f'. Accepted symbols are
          // turned into '*' in the copy even when another check fails. Example: "F0F******"
          // returns false and becomes "*0*******".
          c = true ;
               b = LorlaRel.NDK.Units.GisDefs.StringFirst();
              if ( ( a[b - 1] != '*' ) && ( a[b - 1] != 'F' ) && ( a[b - 1] != 'f' ) )
                c = false ;
              else
                f[ b-LorlaRel.NDK.Units.GisDefs.StringFirst() ] = '*' ;

              // The length guards let shorter masks pass with only the positions they have. In a
              // 9-character mask read as a row-major 3×3 grid, these three positions form the
              // first row.
              if ( e > 1 )
              {
                b = LorlaRel.NDK.Units.GisDefs.StringFirst() + 1;
                if ( ( a[b - 1] != '*' ) && ( a[b - 1] != 'F' ) && ( a[b - 1] != 'f' ) )
                   c = false ;
                else
                   f[ b-LorlaRel.NDK.Units.GisDefs.StringFirst() ] = '*' ;

                 if ( e > 2 )
                 {
                    b = LorlaRel.NDK.Units.GisDefs.StringFirst() + 2;
                    if ( ( a[b - 1] != '*' ) && ( a[b - 1] != 'F' ) && ( a[b - 1] != 'f' ) )
                       c = false ;
                    else
                       f[ b-LorlaRel.NDK.Units.GisDefs.StringFirst() ] = '*' ;
                  }
               }

          // a is replaced even when the result is false, so callers see the rewritten mask either
          // way.
          a = f.ToString() ;
        }
        finally {
          // The builder goes to FreeObject through an object variable to match its ref object
          // parameter. This finally block runs even if indexing throws.
          h = f;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref h ) ;
          f = h as System.Text.StringBuilder;
        }

          return c ;
        }

        /// <summary>
        ///   Checks the symbols at positions 0, 3 and 6 of a topology relation mask
        ///   and replaces each accepted '*', 'F' or 'f' with '*'.
        /// </summary>
        /// <param name="a">a topology relation mask</param>
        /// <returns>true if all checked symbols are '*', 'F' or 'f'</returns>
        internal bool MaskSpacedWildcards(
          ref string a
        )
        {
            int b;
            bool c ;
            int e                ;
            System.Text.StringBuilder f ;
            object h;

         e = ( a != null ) ? a.Length : 0 ;
         f = new System.Text.StringBuilder( a ) ;
        try
        {
         c = true ;
               b   = LorlaRel.NDK.Units.GisDefs.StringFirst();
              if ( ( a[b - 1] != '*' ) && ( a[b - 1] != 'F' ) && ( a[b - 1] != 'f' ) )
                 c = false ;
              else
                 f[ b-LorlaRel.NDK.Units.GisDefs.StringFirst() ] = '*' ;

              // Position 3 is checked only when the mask is longer than 3, and position 6 only
              // when it is longer than 6. In a 9-character row-major 3×3 mask, 0, 3 and 6 form the
              // first column. Example: "T*****FF*" returns false because 'T' fails, and becomes
              // "T******F*".
              if ( e > 3 )
              {
                b = LorlaRel.NDK.Units.GisDefs.StringFirst() + 3;
                 if ( ( a[b - 1] != '*' ) && ( a[b - 1] != 'F' ) && ( a[b - 1] != 'f' ) )
                    c = false ;
                 else
                    f[ b-LorlaRel.NDK.Units.GisDefs.StringFirst() ] = '*' ;

                 if ( e > 6 )
                 {
                    b   = LorlaRel.NDK.Units.GisDefs.StringFirst() + 6;
                    if ( ( a[b - 1] != '*' ) && ( a[b - 1] != 'F' ) && ( a[b - 1] != 'f' ) )
                       c = false ;
                    else
                       f[ b-LorlaRel.NDK.Units.GisDefs.StringFirst() ] = '*' ;
                 }
              }

         // As in MaskLeadingWildcards, a is rewritten whatever the result.
         a = f.ToString() ;
        }
        finally {
          h = f;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref h ) ;
          f = h as System.Text.StringBuilder;
        }

          return c ;
        }

        /// <summary>
        ///   Resolution of the topology model.
        /// </summary>
        /// <returns>main tolerance.</returns>
        internal double UpdateTolerance()
        {
          double a,b,c,e,f,h,i,l,n ;
            DRAROVEL_Extent   o ;
            DRAROVEL_Extent   p ;

           if ( ( SourceArc != null ) )
           {
             // A shape locked at projection level or higher is read through Extent; otherwise
             // ProjectedExtent is used.
             if ( SourceArc.LockLevel >= DRAROVEL_Lock.gisLockProjection )
               o = SourceArc.Extent ;
             else
               o = SourceArc.ProjectedExtent ;
             // c and h are the width and height. b is the smaller of |XMin| and |YMin|, and e is
             // the larger of |XMax| and |YMax|, so b and e measure how far the coordinates lie
             // from the origin.
             c = o.XMax - o.XMin;
             h = o.YMax - o.YMin;
             b = Math.Min( Math.Abs( o.XMin ), Math.Abs( o.YMin ) ) ;
             e = Math.Max( Math.Abs( o.XMax ), Math.Abs( o.YMax ) ) ;
           }
           else
           {
             // Without this shape, the zero sizes and the ±3.4e38 sentinels make it lose every Min
             // and Max below.
             c = 0 ;
             h = 0 ;
             b = 3.4e38 ;
             e = -3.4e38;
           }

           if ( ( SourceOther != null ) )
           {
             if ( SourceOther.LockLevel >= DRAROVEL_Lock.gisLockProjection )
                  p = SourceOther.Extent ;
             else
                  p = SourceOther.ProjectedExtent ;
             f = p.XMax - p.XMin;
             i = p.YMax - p.YMin;
             l = Math.Min( Math.Abs( p.XMin ), Math.Abs( p.YMin ) ) ;
             n = Math.Max( Math.Abs( p.XMax ), Math.Abs( p.YMax ) ) ;
           }
           else
           {
             f = 0 ;
             i = 0 ;
             l = 3.4e38 ;
             n = -3.4e38;
           }

           // The two shapes are merged by taking the largest width and height, the smallest
           // near-origin value and the largest far value.
           c = Math.Max( c, f ) ;
           h = Math.Max( h, i ) ;
           b = Math.Min( b, l ) ;
          e = Math.Max( e, n ) ;

          if ( f > c )  c = f ;
          if ( i > h )  h = i ;
           c = Math.Max( c, h ) ;

           // The candidate is the larger side times 2/sqrt(2)/1e14, about 2.83e-14 per unit. An
           // extent of 100 by 50 gives about 2.83e-12.
           a = c / 1e+14 / 0.7071067811865476*2 ; // sqrt(2)/2
          // While b exceeds 1000, each pass divides b by ten and raises the candidate tenfold,
          // stopping once the candidate reaches 1e-8. With b = 500000 the loop runs three times
          // (50000, 5000, 500), multiplying a by 1000.
          while ( ( b > 1000 ) && ( a < 1e-08 ) )
            {
              b /= 10 ;
              a *= 10 ;
            }

           // A tolerance below the candidate is raised to it. Otherwise it is capped at 0.49 ×
           // Math.Min(c, h); since c already holds max(width, height), that minimum is the merged
           // height. The cap is skipped when the height is 0.
           if ( Tolerance < a )
             FTolerance = a ;
           else
           {
             c = Math.Min( c, h ) ;
             if ( ( c > 0 ) && ( Tolerance > c * 0.49 ) )
                  FTolerance = c * 0.49;
           }

           // A zero tolerance becomes 1e-15, so the loop below has a nonzero value to multiply.
           if ( Tolerance == 0 )
                FTolerance = 1e-15 ;

          // The tolerance grows by powers of ten until it is at least e / 1e15. With no shapes, e
          // is -3.4e38 and the loop does not run.
          while ( ( Tolerance * 1e+15 ) < e )
                  FTolerance *= 10 ;

          a = Tolerance ;
          // Same derivation as in setTolerance, applied to the final value.
          OffsetScale = Tolerance / 2.0 * 0.7071067811865476 ; // sqrt(2)/2
          SnapDistance = OffsetScale * 0.9 ;

            return a;
        }

        /// <summary>
        ///   Gets the appropriate list for intersection.
        /// </summary>
        /// <param name="a">shape point</param>
        /// <returns>Result.</returns>
        internal Borland.Vcl.TList FindOrAddNodeGroup(
          object a
        )
        {
          Borland.Vcl.TList b ;
          int e;
          Points.ColumnInfo f ;
           
          Borland.Vcl.TList h ;
            Ordering.NodeRecord        i ;

           h = null;
          // Each group is expected to be non-empty with a NodeRecord first. That record's Session
          // StartPoint stands for the group and is compared with the StartPoint of a, which is
          // read as a Points.ColumnInfo.
          if ( Groups.Count > 0 )
          {
            for( e = 0 ; e <= Groups.Count - 1 ; e++ )
            {
              b = ( Groups[e] as Borland.Vcl.TList ) ;
              i = ( b[0] as Ordering.NodeRecord ) ;
              f = i.Session ;

              // The test is strict, so a point exactly SnapDistance away does not join. The first
              // matching group wins even if a later one is closer.
              if ( LorlaRel.NDK.Units.GisDefs.GisPoint2Point( f.StartPoint, ( a as Points.ColumnInfo ).StartPoint )
                   < SnapDistance )
              {
                h = b ;
                break ;
              }
            }
          }

          // With no match, a new empty list is appended to Groups and returned. a itself is not
          // added to any list here; that is left to the caller.
          if ( h == null )
          {
            h = new Borland.Vcl.TList() ;
            Groups.Add( h ) ;
          }

            return h;
        }
        #endregion

    }

}
