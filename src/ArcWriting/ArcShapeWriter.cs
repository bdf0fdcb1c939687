/*
 * Converts an arc shape into a map record in two steps: ResetPhase chooses a phase code from the
 * shape's part count, point count and IsCompactArc, and Write fills the record according to that
 * phase. A two-point arc becomes a rect record holding its two endpoints in pixels. Other arcs
 * write their pixel points into the stream's Overflow block, and multi-part arcs first write one
 * block record per part. Each poly record is then given its start position and byte size in that
 * block, plus its origin, anchor and pen index. ResetPhase must run before Write, because Write
 * reads only Phase and ignores any phase it does not handle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace ArcWriting
{
    internal class ArcShapeWriter : MapRendering.TabShapeRenderer
    {
        /// <summary>
        /// Becomes true once TryGetMedianPoint has stored MedianX and MedianY; only the constructor
        /// sets it back to false, so the first computed median is reused on every later call.
        /// </summary>
        internal bool MedianCached;
        internal double MedianX;
        internal double MedianY;
        /// <summary>
        /// Copied into the poly record's IsReversed flag by both poly branches of Write.
        /// </summary>
        internal bool SkipEmptyParts;
        /// <summary>
        /// Makes a two-point single-part arc take phase 8, written as a poly record, instead of
        /// phase 5, written as a rect record.
        /// </summary>
        internal bool IsCompactArc;

        public ArcShapeWriter()
        {
            MedianCached = false;
            SkipEmptyParts = false;
            IsCompactArc = false;
            ObjectKey = 5;
        }

        /// <summary>
        /// Returns the chosen phase, or 0 without checking visibility when Shape is null; e.g. one
        /// part with 10 points gives 8, one part with 2 points gives 5 (8 if IsCompactArc), one
        /// part with 1 point gives 0, three parts gives 38, and non-arc shapes give 0.
        /// </summary>
        public override System.Int32 ResetPhase( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream a )
        {
            Phase = 0;
            System.Int32 b;
            System.Int32 c = 0;
            if( Shape != null )
            {
                b = Shape.GetNumParts(  );
                if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc && b == 1 )
                {
                    System.Int32 e;
                    LorlaRel.NDK.DRAROVEL_ShapeArc f = Shape as LorlaRel.NDK.DRAROVEL_ShapeArc;
                    e = f.GetNumPoints(  );
                    // 32767 is the largest signed 16-bit value; a count above it selects phase 50,
                    // which makes Write use the factor 28 per part instead of 24.
                    if( e > 32767 )
                    {
                        Phase = 50;
                    }
                    else if( e > 2 )
                    {
                        Phase = 8;
                    }
                    else if( ( ( e == 2 ) && IsCompactArc ) )
                    {
                        Phase = 8;
                    }
                    else if( ( ( e == 2 ) && !( IsCompactArc ) ) )
                    {
                        Phase = 5;
                    }
                    else
                    {
                        Phase = 0;
                    }
                }
                else if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc && b > 1 )
                {
                    LorlaRel.NDK.DRAROVEL_ShapeArc h = Shape as LorlaRel.NDK.DRAROVEL_ShapeArc;
                    Phase = 38;
                    System.Int32 i = h.GetNumPoints(  );
                    if( i > 32767 )
                    {
                        Phase = 50;
                    }
                }
                else
                {
                    Phase = 0;
                }
                // Only the two-point rect case calls UpdateScreenBounds; every other phase,
                // including 0, goes through CheckVisibility.
                if( Phase != 5 )
                {
                    CheckVisibility( a );
                }
                else
                {
                    UpdateScreenBounds( a );
                }
                c = Phase;
            }
            return c;
        }

        /// <summary>
        /// Each branch checks both Phase and the shape type, so a phase without a matching branch,
        /// or a non-arc shape, returns with the record unchanged.
        /// </summary>
        public override void Write( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream a, [System.Runtime.InteropServices.In] Core.ShapeRecord b )
        {
            Storage.Records.BlockRecord[] y = default( Storage.Records.BlockRecord[] );
            LorlaRel.NDK.DRAROVEL_Point by = default( LorlaRel.NDK.DRAROVEL_Point );
            System.Int32 c;
            LorlaRel.NDK.DRAROVEL_ShapeArc e;
            Storage.PointBlocks.PointBoundsBlock h;
            RectRecords.RectRecord i;
            LorlaRel.NDK.DRAROVEL_Point l, n;
            // The record must be a RectRecord here; otherwise the as cast yields null and the
            // first property assignment throws NullReferenceException.
            if( Phase == 5 || Phase == 4 )
            {
                if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc && Shape.GetNumPoints(  ) == 2 )
                {
                    i = b as RectRecords.RectRecord;
                    e = Shape as LorlaRel.NDK.DRAROVEL_ShapeArc;
                    l = e.GetPoint( 0, 0 );
                    n = e.GetPoint( 0, 1 );
                    i.TopLeft = a.ToPixelPoint( l, false );
                    i.BottomRight = a.ToPixelPoint( n, false );
                    i.NormalizeBounds( LorlaRel.NDK.Units.GisFileTAB.MakeRect( i.TopLeft.X, i.TopLeft.Y, i.BottomRight.X, i.BottomRight.Y ) );
                    // The pen index is kept in LineFlags and then truncated to a byte for the
                    // record's Style.
                    LineFlags = a.GetPenIndex( Pen );
                    i.Style = ( System.Byte )LineFlags;
                    return;
                }
            }
            System.Int32 o, p, r, s;
            System.Boolean t;
            PolyRecords.PolyRecord w;
            System.Int32 x;
            System.Boolean z;
            System.Int32 @as;
            LorlaRel.NDK.DRAROVEL_Extent az;
            System.Int32 bc;
            Borland.Vcl.TPoint cb;
            if( Phase == 8 || Phase == 7 )
            {
                if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc )
                {
                    // The compact flag comes from the record and is passed to every AddPoint call
                    // for this shape.
                    t = b.IsCompactKind(  );
                    e = Shape as LorlaRel.NDK.DRAROVEL_ShapeArc;
                    p = e.GetNumPoints(  );
                    h = a.Overflow;
                    // Bounds are reset and the block position captured before any point is added,
                    // so RecordType2 marks the start of this shape's points; SetLastPoint(Center)
                    // also has to come before the first AddPoint.
                    h.ResetBlockBounds(  );
                    s = h.GetAbsolutePosition(  );
                    h.SetLastPoint( Center );
                    for( c = 0 ; c <= p - 1 ; c++ )
                    {
                        l = e.GetPoint( 0, c );
                        h.AddPoint( a.ToPixelPoint( l, false ), t );
                    }
                    // BytesWritten is read only after every point has been added and becomes the
                    // record's RecordSize.
                    r = h.BytesWritten;
                    w = b as PolyRecords.PolyRecord;
                    ( w ).RecordType2 = s;
                    ( w ).RecordSize = ( System.UInt32 )r;
                    // Width holds the part count, which is always 1 in this branch; the multi-part
                    // branch stores the real count.
                    w.Width = 1;
                    w.IsReversed = SkipEmptyParts;
                    w.NormalizeBounds( ScreenBounds );
                    // The median point becomes the origin when one exists; with no points the
                    // origin falls back to Center.
                    if( TryGetMedianPoint( ref by ) != -1 )
                    {
                        w.Origin = a.ToPixelPoint( by, false );
                    }
                    else
                    {
                        w.Origin = Center;
                    }
                    w.Anchor = Center;
                    LineFlags = a.GetPenIndex( Pen );
                    w.Level = ( System.Byte )LineFlags;
                    return;
                }
            }
            if( Phase == 38 || Phase == 37 || Phase == 50 || Phase == 49 )
            {
                if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc )
                {
                    t = b.IsCompactKind(  );
                    h = a.Overflow;
                    h.ResetBlockBounds(  );
                    s = h.GetAbsolutePosition(  );
                    h.SetLastPoint( Center );
                    x = Shape.GetNumParts(  );
                    // y starts out null, and Array.Resize on a null array creates a new array of x
                    // elements.
                    System.Array.Resize<Storage.Records.BlockRecord>( ref y, x );
                    if( Phase == 50 || Phase == 49 )
                    {
                        z = true;
                    }
                    else
                    {
                        z = false;
                    }
                    // Example: 3 parts in phase 38 give @as = 72; phase 50 would give 84.
                    if( z )
                    {
                        @as = 28 * x;
                    }
                    else
                    {
                        @as = 24 * x;
                    }
                    e = Shape as LorlaRel.NDK.DRAROVEL_ShapeArc;
                    bc = 0;
                    for( c = 0 ; c <= x - 1 ; c++ )
                    {
                        // Every part record receives the extent of the whole shape, not of its own
                        // part, converted to pixel corners.
                        az = e.Extent;
                        y[c].Offset = e.GetPartSize( c );
                        y[c].Count = 0;
                        cb = a.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( az.XMin, az.YMin ), false );
                        y[c].Extent.XMin = cb.X;
                        y[c].Extent.YMin = cb.Y;
                        cb = a.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( az.XMax, az.YMax ), false );
                        y[c].Extent.XMax = cb.X;
                        y[c].Extent.YMax = cb.Y;
                        // bc << 2 << 1 equals bc * 8; for part sizes 4, 5 and 6 with @as = 72, bc
                        // runs 0, 4, 9, giving Level 72, 104, 144 and Id 0, 4, 9.
                        y[c].Level = @as + ( bc << 2 << 1 );
                        y[c].Id = bc;
                        bc += e.GetPartSize( c );
                    }
                    // All part records are written before any point, then y is shrunk to zero
                    // length.
                    h.WriteRecords( z, x, y, t );
                    System.Array.Resize<Storage.Records.BlockRecord>( ref y, 0 );
                    e = Shape as LorlaRel.NDK.DRAROVEL_ShapeArc;
                    // Points are added part by part in index order, after the part records.
                    for( c = 0 ; c <= x - 1 ; c++ )
                    {
                        p = e.GetPartSize( c );
                        for( o = 0 ; o <= p - 1 ; o++ )
                        {
                            l = e.GetPoint( c, o );
                            h.AddPoint( a.ToPixelPoint( l, false ), t );
                        }
                    }
                    r = h.BytesWritten;
                    w = b as PolyRecords.PolyRecord;
                    ( w ).RecordType2 = s;
                    ( w ).RecordSize = ( System.UInt32 )r;
                    // Width stores the part count, truncated to 16 bits.
                    w.Width = ( System.UInt16 )x;
                    w.IsReversed = SkipEmptyParts;
                    w.NormalizeBounds( ScreenBounds );
                    if( TryGetMedianPoint( ref by ) != -1 )
                    {
                        w.Origin = a.ToPixelPoint( by, false );
                    }
                    else
                    {
                        w.Origin = Center;
                    }
                    w.Anchor = Center;
                    LineFlags = a.GetPenIndex( Pen );
                    w.Level = ( System.Byte )LineFlags;
                }
            }
        }

        /// <summary>
        /// Returns 0 and fills a with the middle point, or -1 when Shape is null or has no points;
        /// with 4 points c = 2 and the result averages points 1 and 2, with 5 points it is point 2,
        /// all indexed in part 0.
        /// </summary>
        public System.Int32 TryGetMedianPoint( ref LorlaRel.NDK.DRAROVEL_Point a )
        {
            System.Int32 b = -1;
            if( Shape != null )
            {
                if( ( MedianCached == false ) && ( Shape.GetNumPoints(  ) > 0 ) )
                {
                    System.Int32 c = Shape.GetNumPoints(  ) / 2;
                    LorlaRel.NDK.DRAROVEL_Point e, f;
                    if( ( Shape.GetNumPoints(  ) % 2 ) == 0 )
                    {
                        e = Shape.GetPoint( 0, c - 1 );
                        f = Shape.GetPoint( 0, c );
                        MedianX = ( e.X + f.X ) / 2;
                        MedianY = ( e.Y + f.Y ) / 2;
                    }
                    else
                    {
                        f = Shape.GetPoint( 0, c );
                        MedianX = f.X;
                        MedianY = f.Y;
                    }
                    MedianCached = true;
                }
                // MedianCached is still false only when the shape has no points.
                if( MedianCached == false )
                {
                    b = -1;
                }
                else
                {
                    a.X = MedianX;
                    a.Y = MedianY;
                    b = 0;
                }
            }
            return b;
        }

        /// <summary>
        /// Forces the GisFileTAB type initializer to run before ArcShapeWriter is first used.
        /// </summary>
        static ArcShapeWriter( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileTAB ).TypeHandle );
        }

        /// <summary>
        /// Factory whose single shared instance is created by its static constructor;
        /// CreateInstance returns a new ArcShapeWriter each time.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public class ArcWriterFactory : MapRendering.TabShapeRenderer.TabShapeRendererClass
        {
            public static ArcShapeWriter.ArcWriterFactory Instance472;
            
            public ArcWriterFactory( )
            {
                FInstanceTypeHandle = typeof( ArcShapeWriter ).TypeHandle;
                FClassParent = MapRendering.TabShapeRenderer.TabShapeRendererClass.Instance;
            }
            
            static ArcWriterFactory( )
            {
                Instance472 = new ArcShapeWriter.ArcWriterFactory(  );
                // Also runs ArcShapeWriter's static constructor, and with it GisFileTAB's
                // initializer.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( ArcShapeWriter ).TypeHandle );
            }

            public override System.Object CreateInstance( )
            {
                System.Object a = new ArcShapeWriter(  );
                return a;
            }
        }
    }
}
