/*
 * Tests a pair of operands against a nine-cell pattern of T, F, 0, 1 and 2 codes, one character
 * per cell, and returns true only when every checked cell passes. Each evaluator first gets a
 * Collections.Shape topology into OperandA, and for arc pairs also into OperandB. It then walks
 * the pattern cell by cell, counting the position from 1 at StringFirst, and stops at the first
 * cell that fails. OperandA, OperandB, CachedShape and CachedTopology are shared fields. In the
 * polygon and arc-shape evaluators, a topology built for the object equal to CachedShape is marked
 * IsClosed, stored in CachedTopology and reused on later calls. Operands not marked IsClosed are
 * freed before each evaluator returns.
 */
using System;

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Borland.Vcl;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	#region DRAROVEL_Topology

	/// <summary>
	/// Topology support for shape objects.
	/// </summary>
	public partial class DRAROVEL_Topology : System.IDisposable
	{
		/// <summary>
		/// Compares arcA with arcB. The pattern travels in segment.Name, and TryPrepareBoundary,
		/// which gets segment by ref, decides whether any cell is checked. When it returns false
		/// the method returns false, but the operand cleanup at the end still runs. The cell checks
		/// cast OperandA and OperandB to Collections.Shape, so they need both fields to hold shapes
		/// once preparation succeeds.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )] internal bool EvaluateArcRelation (  [ In ] DRAROVEL_ShapeArc arcA,  [ In ] DRAROVEL_ShapeArc arcB,  [ In ] System.String pattern ) {
            // segment is a struct, since its fields are assigned right after default. StartIndex
            // and EndIndex, read by cells 6 and 8, stay 0 unless one of the ref calls below writes
            // them.
            ArcSegment segment = default (ArcSegment);
            segment.EndArc = arcB ;
            segment.StartArc = arcA ;
            segment.Name = pattern ;
            System.Boolean result = TryPrepareBoundary ( this , ref segment ) ;
            if ( result )
            {
                // The loop walks segment.Name as TryPrepareBoundary left it and reads each
                // character at index-1. position shifts index so that the first character checked
                // is cell 1. Example: if StringFirst returns 1, index 1 reads Name[0] as cell 1
                // and index 9 reads Name[8] as cell 9.
                System.Int32 first = LorlaRel.NDK.Units.GisDefs.StringFirst() ;
                System.Int32 last = LorlaRel.NDK.Units.GisDefs.StringLast ( segment.Name ) ;
                for ( System.Int32 index = first ; index <= last ; index ++ )
                {
                    System.Char code = segment.Name[index-1] ;
                    System.Int32 position = index + 1 - LorlaRel.NDK.Units.GisDefs.StringFirst() ;
                    // A character that is none of T, t, F, f, 0, 1 or 2 keeps this true, and so
                    // does a position its code does not list, so such a cell passes.
                    System.Boolean matches = true ;
                    switch ( code )
                    {
                        // T passes where the test for its position holds. F cells 1 to 8 below are
                        // the exact negation of these tests, while the 0 and 1 branches reuse some
                        // of them.
                        case 'T' :
                        case 't' :
                            switch ( position )
                            {
                                case 1 :
                                    // Cell 1 passes on a dangling edge or on OperandA's overlap
                                    // flag. HasDanglingEdge comes first in the || and therefore
                                    // always runs here.
                                    matches = HasDanglingEdge ( ref segment , this ) ||
                                              ( OperandA as Collections.Shape ).HasOverlap ;
                                    break ;
                                case 2 :
                                    // Cells 2 and 4 call the same HasDanglingEnds with the
                                    // operands swapped: B then A for cell 2, A then B for cell 4.
                                    matches = HasDanglingEnds ( this , ref segment , OperandB , OperandA ) ;
                                    break ;
                                case 3 :
                                    // Cell 3 passes when OperandA has more edges than overlaps.
                                    // Example: 6 edges and 5 overlaps pass; 5 and 5 fail.
                                    matches = ( OperandA as Collections.Shape ).EdgeCount >
                                              ( OperandA as Collections.Shape ).OverlapCount ;
                                    break ;
                                case 4 :
                                    matches = HasDanglingEnds ( this , ref segment , OperandA , OperandB ) ;
                                    break ;
                                case 5 :
                                    matches = HasDanglingPair ( ref segment , this ) ;
                                    break ;
                                case 6 :
                                    matches = segment.StartIndex > 0 ;
                                    break ;
                                case 7 :
                                    // Cell 7 applies cell 3's test to OperandB, written with the
                                    // comparison reversed.
                                    matches = ( OperandB as Collections.Shape ).OverlapCount <
                                              ( OperandB as Collections.Shape ).EdgeCount ;
                                    break ;
                                case 8 :
                                    matches = segment.EndIndex > 0 ;
                                    break ;
                                case 9 :
                                    // Cell 9 reads the caller's pattern rather than segment.Name.
                                    // It passes unless the original character at this index is
                                    // '1', so with an unchanged name, where the character here is
                                    // T or t, it passes.
                                    matches = pattern[index-1] != '1' ;
                                    break ;
                            }
                            break ;
                        case 'F' :
                        case 'f' :
                            switch ( position )
                            {
                                case 1 :
                                    // In the F branch the overlap flag is read first, so
                                    // HasDanglingEdge is skipped when the flag is set, unlike in
                                    // the T branch above.
                                    matches = !( ( OperandA as Collections.Shape ).HasOverlap ||
                                                 HasDanglingEdge ( ref segment , this ) ) ;
                                    break ;
                                case 2 :
                                    matches = !HasDanglingEnds ( this , ref segment , OperandB , OperandA ) ;
                                    break ;
                                case 3 :
                                    matches = !( ( OperandA as Collections.Shape ).EdgeCount >
                                                 ( OperandA as Collections.Shape ).OverlapCount ) ;
                                    break ;
                                case 4 :
                                    matches = !HasDanglingEnds ( this , ref segment , OperandA , OperandB ) ;
                                    break ;
                                case 5 :
                                    matches = !HasDanglingPair ( ref segment , this ) ;
                                    break ;
                                case 6 :
                                    matches = !( segment.StartIndex > 0 ) ;
                                    break ;
                                case 7 :
                                    matches = !( ( OperandB as Collections.Shape ).OverlapCount <
                                                 ( OperandB as Collections.Shape ).EdgeCount ) ;
                                    break ;
                                case 8 :
                                    matches = !( segment.EndIndex > 0 ) ;
                                    break ;
                                case 9 :
                                    // F never passes at cell 9.
                                    matches = false ;
                                    break ;
                            }
                            break ;
                        // '1' can pass only at cells 1, 3 and 7, through the overlap flag or an
                        // edge count above the overlap count. Every other cell from 1 to 9 fails.
                        case '1' :
                            switch ( position )
                            {
                                case 1 :
                                    matches = ( OperandA as Collections.Shape ).HasOverlap ;
                                    break ;
                                case 3 :
                                    matches = ( OperandA as Collections.Shape ).EdgeCount >
                                              ( OperandA as Collections.Shape ).OverlapCount ;
                                    break ;
                                case 7 :
                                    matches = ( OperandB as Collections.Shape ).EdgeCount >
                                              ( OperandB as Collections.Shape ).OverlapCount ;
                                    break ;
                                case 2 :
                                case 4 :
                                case 5 :
                                case 6 :
                                case 8 :
                                case 9 :
                                    matches = false ;
                                    break ;
                            }
                            break ;
                        // '0' reuses the dangling and index tests for cells 2, 4, 5, 6 and 8. Cell
                        // 1 needs a dangling edge with no overlap, and cells 3, 7 and 9 fail.
                        case '0' :
                            switch ( position )
                            {
                                case 1 :
                                    matches = HasDanglingEdge ( ref segment , this ) &&
                                              !( OperandA as Collections.Shape ).HasOverlap ;
                                    break ;
                                case 2 :
                                    matches = HasDanglingEnds ( this , ref segment , OperandB , OperandA ) ;
                                    break ;
                                case 4 :
                                    matches = HasDanglingEnds ( this , ref segment , OperandA , OperandB ) ;
                                    break ;
                                case 5 :
                                    matches = HasDanglingPair ( ref segment , this ) ;
                                    break ;
                                case 6 :
                                    matches = segment.StartIndex > 0 ;
                                    break ;
                                case 8 :
                                    matches = segment.EndIndex > 0 ;
                                    break ;
                                case 3 :
                                case 7 :
                                case 9 :
                                    matches = false ;
                                    break ;
                            }
                            break ;
                        case '2' :
                            // '2' tests the raw loop index, not position. With StringFirst
                            // returning 1 this is cell 9.
                            matches = index == 9 ;
                            break ;
                    }
                    // The first failing cell ends the walk, so the helper calls for later cells
                    // never run.
                    if ( ! matches )
                    {
                        result = false ;
                        break ;
                    }
                }
            }
            // Cleanup runs whether or not preparation or matching succeeded. Operands marked
            // IsClosed are kept, while others are freed. The ref round trip through a local writes
            // back whatever FreeObject leaves in the variable.
            if ( ( OperandA != null ) && !( OperandA as Collections.Shape ).IsClosed )
            {
                System.Object freedA = OperandA ;
                LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freedA ) ;
                OperandA = freedA ;
            }
            if ( ( OperandB != null ) && !( OperandB as Collections.Shape ).IsClosed )
            {
                System.Object freedB = OperandB ;
                LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freedB ) ;
                OperandB = freedB ;
            }
            return result ;
        }
        
        /// <summary>
        /// Tests shape against polygon using the points of the shape's first part. It puts a
        /// topology for polygon into OperandA, reusing CachedTopology when polygon equals
        /// CachedShape. Each mask cell is then checked against where those points fall: strictly
        /// inside the polygon, on its boundary, or outside it. An exception while building the
        /// topology yields false instead of propagating.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )] internal bool EvaluatePolygonRelation (  [ In ] DRAROVEL_Shape shape,  [ In ] DRAROVEL_ShapePolygon polygon,  [ In ] System.String pattern ) {
            System.Boolean result = true ;
            // mask starts as the caller's pattern and may be rewritten by MaskLeadingWildcards.
            // Cells are read from mask, but T and 0 cells 7 to 9 still consult the original
            // pattern.
            System.String mask = pattern ;
            try {
                // On the reuse path the cached topology is taken without calling UpdateTolerance,
                // and OperandB is cleared because only OperandA is used here.
                if ( object.Equals ( polygon , CachedShape ) && CachedTopology != null )
                {
                    OperandA = CachedTopology ;
                    OperandB = null ;
                    // An empty cached topology raises Abort, which the catch below turns into
                    // false. A topology cached by this method is marked IsClosed, so the catch
                    // does not free it.
                    if ( ( CachedTopology as Collections.Shape ).PointCount == 0 )
                    {
                        Borland.Vcl.Units.SysUtils.Abort() ;
                    }
                }
                else
                {
                    // A fresh topology is built only after UpdateTolerance, so it uses the current
                    // tolerance.
                    UpdateTolerance (  ) ;
                    if ( object.Equals ( polygon , CachedShape ) )
                    {
                        // polygon is the cached shape but no topology is stored yet. Build one
                        // with the last flag true and mark it IsClosed so the end-of-method
                        // cleanup keeps it, then store it for the next call.
                        OperandA = new Collections.Shape ( false , polygon , this , true ) ;
                        ( OperandA as Collections.Shape ).IsClosed = true ;
                        CachedTopology = OperandA ;
                    }
                    else
                    {
                        // Any other polygon gets a throwaway topology, which is freed once the
                        // cells are checked.
                        OperandA = new Collections.Shape ( false , polygon , this , false ) ;
                    }
                    // An empty topology cannot answer the point tests. Its IsClosed flag is saved
                    // before it is freed, because that flag decides whether the cache is cleared
                    // or refilled below.
                    if ( ( OperandA as Collections.Shape ).PointCount == 0 )
                    {
                        System.Boolean cached = ( OperandA as Collections.Shape ).IsClosed ;
                        System.Object freed = OperandA ;
                        LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freed ) ;
                        OperandA = freed ;
                        // MaskLeadingWildcards, given mask by ref, decides whether the test can go
                        // on without this topology. When it returns false the call ends with
                        // false.
                        result = MaskLeadingWildcards ( ref mask ) ;
                        if ( ! result )
                        {
                            // The freed object was also held in CachedTopology, so both cache
                            // fields are cleared. Without this, the next call for this polygon
                            // would take the reuse path with a freed topology.
                            if ( cached )
                            {
                                CachedShape = null ;
                                CachedTopology = null ;
                            }
                            Borland.Delphi.Units.System.ExceptionObject = null ;
                            return result ;
                        }
                        // Otherwise a node polygon derived from shape stands in for the empty
                        // topology. The node object is freed as soon as the Shape has been built
                        // from it.
                        DRAROVEL_ShapePolygon node = CreateNodePolygon ( shape ) ;
                        OperandA = new Collections.Shape ( false , node , this , false ) ;
                        System.Object freedNode = node ;
                        LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freedNode ) ;
                        // If the empty topology had been cached, the replacement takes its place
                        // in CachedTopology and is marked IsClosed so later cleanup keeps it.
                        if ( cached )
                        {
                            CachedTopology = OperandA ;
                            ( OperandA as Collections.Shape ).IsClosed = cached ;
                        }
                    }
                }
            }
            catch ( System.Exception exception )
            {
                // On any exception, Abort included, ExceptionObject holds the exception while a
                // non-cached OperandA is freed. It is then cleared, and the result becomes false.
                Borland.Delphi.Units.System.ExceptionObject = exception ;
                if ( ( OperandA != null ) && !( OperandA as Collections.Shape ).IsClosed )
                {
                    System.Object freed = OperandA ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freed ) ;
                    OperandA = freed ;
                }
                result = false ;
                Borland.Delphi.Units.System.ExceptionObject = null ;
            }
            // Cells are checked only when a topology is ready. The early return and a caught
            // exception both skip this block.
            if ( result )
            {
                // Only part 0 of shape is sampled. Example: a part of 4 points gives lastPoint 3
                // and i runs 0 to 3. An empty part gives -1 and no point is tested, so F cells 1
                // to 3 pass and T or 0 cells 1 to 3 fail.
                System.Int32 lastPoint = shape.GetPartSize(0) - 1 ;
                System.Int32 first = LorlaRel.NDK.Units.GisDefs.StringFirst() ;
                System.Int32 last = LorlaRel.NDK.Units.GisDefs.StringLast ( mask ) ;
                for ( System.Int32 index = first ; index <= last ; index ++ )
                {
                    System.Char code = mask[index-1] ;
                    // position is 1 for the first checked character, as in EvaluateArcRelation.
                    System.Int32 position = index + 1 - LorlaRel.NDK.Units.GisDefs.StringFirst() ;
                    System.Boolean matches = true ;
                    switch ( code )
                    {
                        case 'F' :
                        case 'f' :
                            // An F cell fails on the first point found in its zone: inside the
                            // polygon for cell 1, on its boundary for cell 2, outside it for cell
                            // 3.
                            switch ( position )
                            {
                                case 1 :
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        DRAROVEL_Point point = shape.GetPoint ( 0, i ) ;
                                        // A point counts as inside only when it is contained and
                                        // not on the boundary, so boundary points never fail cell
                                        // 1.
                                        if ( !( OperandA as Collections.Shape ).OnBoundary ( point ) &&
                                             ( OperandA as Collections.Shape ).ContainsPoint ( point ) )
                                        {
                                            matches = false ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 2 :
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        DRAROVEL_Point point = shape.GetPoint ( 0, i ) ;
                                        if ( ( OperandA as Collections.Shape ).OnBoundary ( point ) )
                                        {
                                            matches = false ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 3 :
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        DRAROVEL_Point point = shape.GetPoint ( 0, i ) ;
                                        // Outside means neither contained nor on the boundary, so
                                        // each point falls in exactly one of the three zones.
                                        if ( !( OperandA as Collections.Shape ).ContainsPoint ( point ) &&
                                             !( OperandA as Collections.Shape ).OnBoundary ( point ) )
                                        {
                                            matches = false ;
                                            break ;
                                        }
                                    }
                                    break ;
                                // F fails at cells 7 to 9 and passes at cells 4 to 6, which have
                                // no case.
                                case 7 :
                                case 8 :
                                case 9 :
                                    matches = false ;
                                    break ;
                            }
                            break ;
                        case 'T' :
                        case 't' :
                        case '0' :
                            // T and 0 are handled alike. Cells 1 to 3 start from false and pass
                            // once a single point lies in the zone.
                            switch ( position )
                            {
                                case 1 :
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        DRAROVEL_Point point = shape.GetPoint ( 0, i ) ;
                                        if ( ( OperandA as Collections.Shape ).ContainsPoint ( point ) &&
                                             !( OperandA as Collections.Shape ).OnBoundary ( point ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 2 :
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        DRAROVEL_Point point = shape.GetPoint ( 0, i ) ;
                                        if ( ( OperandA as Collections.Shape ).OnBoundary ( point ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 3 :
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        DRAROVEL_Point point = shape.GetPoint ( 0, i ) ;
                                        if ( !( OperandA as Collections.Shape ).OnBoundary ( point ) &&
                                             !( OperandA as Collections.Shape ).ContainsPoint ( point ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                // Cells 4 to 6 always fail for T and 0.
                                case 4 :
                                case 5 :
                                case 6 :
                                    matches = false ;
                                    break ;
                                case 7 :
                                case 8 :
                                case 9 :
                                    // Cells 7 to 9 read the caller's pattern and pass unless its
                                    // character at this index is '0'. Example: with T there in
                                    // both mask and pattern the cell passes, and with 0 it fails.
                                    matches = pattern[index-1] != '0' ;
                                    break ;
                            }
                            break ;
                        case '1' :
                            // '1' passes only at raw index 8 and '2' only at 7 or 9. With
                            // StringFirst returning 1 these are cells 8, 7 and 9.
                            matches = index == 8 ;
                            break ;
                        case '2' :
                            matches = index == 7 || index == 9 ;
                            break ;
                    }
                    // The first failing cell stops the walk. OperandA cleanup below still runs.
                    if ( ! matches )
                    {
                        result = false ;
                        break ;
                    }
                }
                // Frees a throwaway topology and keeps a cached one marked IsClosed for reuse.
                // Only the path that reached the cell loop frees here, since the other exits free
                // OperandA themselves.
                if ( !( OperandA as Collections.Shape ).IsClosed )
                {
                    System.Object freed = OperandA ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freed ) ;
                    OperandA = freed ;
                }
            }
            return result ;
        }
        
        /// <summary>
        /// Tests shape against arc, using the points of the shape's first part. The cache, Abort
        /// and exception rules are the same as in EvaluatePolygonRelation.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )] internal bool EvaluateArcShapeRelation (  [ In ] DRAROVEL_Shape shape,  [ In ] DRAROVEL_ShapeArc arc,  [ In ] System.String pattern ) {
            // state carries the current point in Origin for IsNearEndpoint and
            // EndpointsWithinTolerance, along with the IsClosed and Kind values used by cell 8. It
            // is passed by ref, so those helpers and MeasureLongEdges can change it between cells.
            DrawState state = default (DrawState);
            System.Boolean result = true ;
            System.String mask = pattern ;
            try {
                // Same reuse path as in EvaluatePolygonRelation, except that OperandB is left as
                // it is.
                if ( object.Equals ( arc , CachedShape ) && CachedTopology != null )
                {
                    OperandA = CachedTopology ;
                    if ( ( CachedTopology as Collections.Shape ).PointCount == 0 )
                    {
                        Borland.Vcl.Units.SysUtils.Abort() ;
                    }
                }
                else
                {
                    UpdateTolerance (  ) ;
                    if ( object.Equals ( arc , CachedShape ) )
                    {
                        // The first constructor argument is true here, where the polygon evaluator
                        // passes false. The cache flag and IsClosed handling are otherwise the
                        // same.
                        OperandA = new Collections.Shape ( true , arc , this , true ) ;
                        ( OperandA as Collections.Shape ).IsClosed = true ;
                        CachedTopology = OperandA ;
                    }
                    else
                    {
                        OperandA = new Collections.Shape ( true , arc , this , false ) ;
                    }
                    // An empty topology gets the same free, wildcard and cache handling as in the
                    // polygon path, but the fallback is a node arc from CreateNodeArc.
                    if ( ( OperandA as Collections.Shape ).PointCount == 0 )
                    {
                        System.Boolean cached = ( OperandA as Collections.Shape ).IsClosed ;
                        System.Object freed = OperandA ;
                        LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freed ) ;
                        OperandA = freed ;
                        result = MaskLeadingWildcards ( ref mask ) ;
                        if ( ! result )
                        {
                            if ( cached )
                            {
                                CachedShape = null ;
                                CachedTopology = null ;
                            }
                            Borland.Delphi.Units.System.ExceptionObject = null ;
                            return result ;
                        }
                        DRAROVEL_ShapeArc node = CreateNodeArc ( shape ) ;
                        OperandA = new Collections.Shape ( true , node , this , false ) ;
                        System.Object freedNode = node ;
                        LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freedNode ) ;
                        if ( cached )
                        {
                            CachedTopology = OperandA ;
                            ( OperandA as Collections.Shape ).IsClosed = cached ;
                        }
                    }
                }
            }
            catch ( System.Exception exception )
            {
                // Any exception, including Abort from an empty cached topology, yields false after
                // a non-cached OperandA is freed.
                Borland.Delphi.Units.System.ExceptionObject = exception ;
                if ( ( OperandA != null ) && !( OperandA as Collections.Shape ).IsClosed )
                {
                    System.Object freed = OperandA ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freed ) ;
                    OperandA = freed ;
                }
                result = false ;
                Borland.Delphi.Units.System.ExceptionObject = null ;
            }
            if ( result )
            {
                // IsClosed starts false, so cell 8 calls MeasureLongEdges unless a ref call made
                // earlier in the walk has set it true.
                state.IsClosed = false ;
                System.Int32 first = LorlaRel.NDK.Units.GisDefs.StringFirst() ;
                System.Int32 last = LorlaRel.NDK.Units.GisDefs.StringLast ( mask ) ;
                // lastPoint is -1 when the first part has no points. Then F cells 1 to 3 pass and
                // T or 0 cells 1 to 3 fail.
                System.Int32 lastPoint = shape.GetPartSize(0) - 1 ;
                for ( System.Int32 index = first ; index <= last ; index ++ )
                {
                    System.Char code = mask[index-1] ;
                    // position is 1 for the first checked character, as in the other evaluators.
                    System.Int32 position = index + 1 - LorlaRel.NDK.Units.GisDefs.StringFirst() ;
                    System.Boolean matches = true ;
                    switch ( code )
                    {
                        case 'F' :
                        case 'f' :
                            switch ( position )
                            {
                                case 1 :
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        // Fails if any point lies on A's boundary and is not near
                                        // an endpoint.
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( ( OperandA as Collections.Shape ).OnBoundary ( state.Origin ) &&
                                             !IsNearEndpoint ( ref state , this ) )
                                        {
                                            matches = false ;
                                            break ;
                                        }
                                    }
                                    break ;
                                // Fails if any point is near an endpoint.
                                case 2 :
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( IsNearEndpoint ( ref state , this ) )
                                        {
                                            matches = false ;
                                            break ;
                                        }
                                    }
                                    break ;
                                // Fails if any point is off A's boundary.
                                case 3 :
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( !( OperandA as Collections.Shape ).OnBoundary ( state.Origin ) )
                                        {
                                            matches = false ;
                                            break ;
                                        }
                                    }
                                    break ;
                                // F fails at cells 7 and 9 and passes at cells 4 to 6, which have
                                // no case.
                                case 7 :
                                case 9 :
                                    matches = false ;
                                    break ;
                                case 8 :
                                    if ( !state.IsClosed )
                                    {
                                        MeasureLongEdges ( this , ref state ) ;
                                    }
                                    // F at cell 8 passes when Kind is 0 or less after the optional
                                    // MeasureLongEdges call. Example: a Kind of 2 fails the cell.
                                    matches = !( state.Kind > 0 ) ;
                                    break ;
                            }
                            break ;
                        case 'T' :
                        case 't' :
                        case '0' :
                            switch ( position )
                            {
                                // These are the same zones as the F cases above, but one matching
                                // point is enough to pass.
                                case 1 :
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( ( OperandA as Collections.Shape ).OnBoundary ( state.Origin ) &&
                                             !IsNearEndpoint ( ref state , this ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 2 :
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( IsNearEndpoint ( ref state , this ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 3 :
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( !( OperandA as Collections.Shape ).OnBoundary ( state.Origin ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 4 :
                                case 5 :
                                case 6 :
                                    matches = false ;
                                    break ;
                                case 7 :
                                    // Cells 7 and 9 read the caller's original pattern and pass
                                    // unless its character here is '0'.
                                    matches = pattern[index-1] != '0' ;
                                    break ;
                                // A Kind of 0 fails at once. Otherwise at least one point must be
                                // reported as not covered by EndpointsWithinTolerance.
                                case 8 :
                                    if ( !state.IsClosed )
                                    {
                                        MeasureLongEdges ( this , ref state ) ;
                                    }
                                    if ( state.Kind == 0 )
                                    {
                                        matches = false ;
                                        break ;
                                    }
                                    matches = false ;
                                    for ( System.Int32 i = 0 ; i <= lastPoint ; i ++ )
                                    {
                                        // Origin is set to each point before
                                        // EndpointsWithinTolerance reads state by ref.
                                        state.Origin = shape.GetPoint ( 0, i ) ;
                                        if ( !EndpointsWithinTolerance ( ref state , this ) )
                                        {
                                            matches = true ;
                                            break ;
                                        }
                                    }
                                    break ;
                                case 9 :
                                    matches = pattern[index-1] != '0' ;
                                    break ;
                            }
                            break ;
                        case '1' :
                            // '1' passes only at raw index 7 and '2' only at 9. With StringFirst
                            // returning 1 these are cells 7 and 9, while cell 8 is decided by
                            // Kind.
                            matches = index == 7 ;
                            break ;
                        case '2' :
                            matches = index == 9 ;
                            break ;
                    }
                    // The first failing cell stops the walk. The cleanup below still runs.
                    if ( ! matches )
                    {
                        result = false ;
                        break ;
                    }
                }
                // Frees the throwaway arc topology. A cached one marked IsClosed is kept for the
                // next call with the same arc.
                if ( !( OperandA as Collections.Shape ).IsClosed )
                {
                    System.Object freed = OperandA ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject ( ref freed ) ;
                    OperandA = freed ;
                }
            }
            return result ;
        }
	}
	#endregion
}
