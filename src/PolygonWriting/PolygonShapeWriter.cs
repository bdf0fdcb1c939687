/*
 * Converts a polygon shape into a poly record: ResetPhase picks phase 14, or 47 for more than
 * 32767 points, and Write acts only on those phases (and on 13 and 46). Write fills one block
 * record per part through AssignPartOffsets and FillPartRecords, writes the records into the
 * stream's Overflow block and then appends every part's pixel points. The poly record then gets
 * the start position and byte size of that data, the part count, the centroid as origin, and the
 * pen and brush indexes. ResetPhase must run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LorlaRel;
using LorlaRel.NDK;
namespace PolygonWriting
{
    internal class PolygonShapeWriter : MapRendering.TabShapeRenderer
    {
        internal bool IsSimplified;
        internal bool IsReversed;

        public PolygonShapeWriter()
        {
            IsSimplified = false;
            IsReversed = false;
            ObjectKey = 7;
        }

        /// <summary>
        /// Non-polygon shapes get phase 0; CheckVisibility runs in every case, and the phase is
        /// returned.
        /// </summary>
        public override System.Int32 ResetPhase( [System.Runtime.InteropServices.In]TabFileStorage.TabFileStream a )
        {
            if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon )
            {
                System.Int32 b;
                b = Shape.GetNumPoints(  );
                if( b > 32767 )
                {
                    Phase = 47;
                }
                else
                {
                    Phase = 14;
                }
            }
            else
            {
                Phase = 0;
            }
            CheckVisibility( a );
            return Phase;
        }

        public override void Write( [System.Runtime.InteropServices.In]TabFileStorage.TabFileStream a, [System.Runtime.InteropServices.In]Core.ShapeRecord b )
        {
            System.Int32 c, e;
            Storage.PointBlocks.PointBoundsBlock h;
            System.Int32 i, l, n, o;
            Storage.Records.BlockRecord[] p;
            System.Boolean r, s;
            LorlaRel.NDK.DRAROVEL_Point t;
            PolyRecords.PolyRecord w;
            LorlaRel.NDK.DRAROVEL_Point x = default( LorlaRel.NDK.DRAROVEL_Point );
            if( Phase == 14 || Phase == 13 || Phase == 47 || Phase == 46 )
            {
                if( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon )
                {
                    // p starts null, so Resize creates a fresh array with one entry per part.
                    p = null;
                    r = b.IsCompactKind(  );
                    h = a.Overflow;
                    h.ResetBlockBounds(  );
                    n = h.GetAbsolutePosition(  );
                    h.SetLastPoint( Center );
                    System.Array.Resize<Storage.Records.BlockRecord>( ref p, Shape.GetNumParts(  ) );
                    // i is the part count returned by AssignPartOffsets, and later loops and Width
                    // use it.
                    i = AssignPartOffsets( ref p, a );
                    System.Boolean q;
                    if( Phase == 47 || Phase == 46 )
                    {
                        q = true;
                    }
                    else
                    {
                        q = false;
                    }
                    s = q;
                    // Part records go out before any point, and p is released once they are
                    // written.
                    h.WriteRecords( s, i, p, r );
                    System.Array.Resize<Storage.Records.BlockRecord>( ref p, 0 );
                    for( c = 0 ; c <= i - 1 ; c++ )
                    {
                        o = Shape.GetPartSize( c );
                        for( e = 0 ; e <= o - 1 ; e++ )
                        {
                            t = Shape.GetPoint( c, e );
                            h.AddPoint( a.ToPixelPoint( t, false ), r );
                        }
                    }
                    // Read after all points are added and stored as the record's RecordSize.
                    l = h.BytesWritten;
                    w = b as PolyRecords.PolyRecord;
                    ( w ).RecordType2 = n;
                    ( w ).RecordSize = ( System.UInt32 )l;
                    w.Width = ( System.UInt16 )i;
                    w.IsReversed = IsReversed;
                    w.NormalizeBounds( ScreenBounds );
                    // The centroid becomes the origin; Center is used only when TryGetCentroid
                    // returns -1.
                    if( TryGetCentroid( ref x ) != -1 )
                    {
                        w.Origin = a.ToPixelPoint( x, false );
                    }
                    else
                    {
                        w.Origin = Center;
                    }
                    w.Anchor = Center;
                    LineFlags = a.GetPenIndex( Pen );
                    w.Level = ( System.Byte )LineFlags;
                    // Polygons also store a brush index, truncated to a byte, in Extra.
                    BrushIndex = a.GetBrushIndex( Brush );
                    w.Extra = ( System.Byte )BrushIndex;
                }
            }
        }

        /// <summary>
        /// Returns the part count, or 0 when Shape is null or not a polygon, in which case no
        /// entries are touched; e.g. 2 parts of 5 and 7 points in phase 14 give h = 48, Level 48
        /// and 88, Id 0 and 5.
        /// </summary>
        public System.Int32 AssignPartOffsets( ref Storage.Records.BlockRecord[] a, [System.Runtime.InteropServices.In]TabFileStorage.TabFileStream b )
        {
            System.Int32 c, e, h, i;
            System.Int32 l = 0;
            System.Int32 n = 0;
            if( Shape != null && Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon )
            {
                l = Shape.GetNumParts(  );
                // n starts at 0, so entries are filled from index 0; its advanced value is not
                // used afterward.
                FillPartRecords( Shape, ref a, b, ref n );
            }
            if( Phase == 47 || Phase == 46 )
            {
                h = 28 * l;
            }
            else
            {
                h = 24 * l;
            }
            e = 0;
            for( c = 0 ; c <= l - 1 ; c++ )
            {
                a[c].Level = h + ( e << 2 << 1 );
                a[c].Id = e;
                e += a[c].Offset;
            }
            i = l;
            return i;
        }

        /// <summary>
        /// Fills consecutive entries starting at index e and advances e by the part count, so b
        /// needs at least e + parts entries; with 3 parts the Count values are 2, 0, 0, and every
        /// entry gets the whole shape's extent in pixels.
        /// </summary>
        public void FillPartRecords( [System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_Shape a, ref Storage.Records.BlockRecord[] b, [System.Runtime.InteropServices.In]TabFileStorage.TabFileStream c, ref System.Int32 e )
        {
            System.Int32 f;
            System.Int32 i = a.GetNumParts(  );
            Borland.Vcl.TPoint l;
            LorlaRel.NDK.DRAROVEL_Extent n = a.Extent;
            for( f = 0 ; f <= i - 1 ; f++ )
            {
                b[e].Offset = a.GetPartSize( f );
                if( f == 0 )
                {
                    b[e].Count = ( System.UInt16 )( i - 1 );
                }
                else
                {
                    b[e].Count = 0;
                }
                l = c.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( n.XMin, n.YMin ), false );
                b[e].Extent.XMin = l.X;
                b[e].Extent.YMin = l.Y;
                l = c.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( n.XMax, n.YMax ), false );
                b[e].Extent.XMax = l.X;
                b[e].Extent.YMax = l.Y;
                e = e + 1;
            }
        }

        /// <summary>
        /// Returns 0 with the shape's centroid in a, or -1 with a unchanged when Shape is null.
        /// </summary>
        public System.Int32 TryGetCentroid( ref LorlaRel.NDK.DRAROVEL_Point a )
        {
            System.Int32 b = -1;
            if( Shape != null )
            {
                a = Shape.Centroid(  );
                b = 0;
            }
            return b;
        }

        /// <summary>
        /// Forces the GisFileTAB type initializer to run before PolygonShapeWriter is first used.
        /// </summary>
        static PolygonShapeWriter( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileTAB ).TypeHandle );
        }

        /// <summary>
        /// Factory holding one shared instance made by its static constructor; CreateInstance
        /// returns a new PolygonShapeWriter.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public class PolygonWriterFactory : MapRendering.TabShapeRenderer.TabShapeRendererClass
        {
            public static PolygonShapeWriter.PolygonWriterFactory Instance259;
            
            public PolygonWriterFactory()
            {
                FInstanceTypeHandle = typeof( PolygonShapeWriter ).TypeHandle;
                FClassParent = MapRendering.TabShapeRenderer.TabShapeRendererClass.Instance;
            }
            
            static PolygonWriterFactory( )
            {
                Instance259 = new PolygonShapeWriter.PolygonWriterFactory(  );
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( PolygonShapeWriter ).TypeHandle );
            }

            public override System.Object CreateInstance()
            {
                System.Object a = new PolygonShapeWriter(  );
                return a;
            }
        }
    }
}
