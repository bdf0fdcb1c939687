namespace LorlaRel.NDK.Units {
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using LorlaRel.NDK;
/// <summary>
/// Utility functions.
/// </summary>
public sealed partial class GisDefs {

#region GisCommonExtent3D
/// <summary>
/// Common extent of two 3D extents.
/// </summary>
/// <param name="_extent1">
/// first extent
/// </param>
/// <param name="_extent2">
/// second extent
/// </param>
/// <returns>
/// intersection of two extents; zero extent if there
/// is no intersection
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Extent3D GisCommonExtent3D(
    [In] DRAROVEL_Extent3D _extent1,
    [In] DRAROVEL_Extent3D _extent2
) {
    double a_extent ;
    double b_extent ;
    double common_extent ;
    double c_extent ;double d_extent ;double e_extent ;
        DRAROVEL_Extent3D RESULT = new DRAROVEL_Extent3D() ;

        // With no overlap, all six bounds are 0. A real overlap that collapses onto the origin
        // returns the same values.
        if ( !GisIsCommonExtent3D( _extent1, _extent2 ) ) {
            RESULT.XMin = 0 ;
            RESULT.XMax = 0 ;
            RESULT.YMin = 0 ;
            RESULT.YMax = 0 ;
            RESULT.ZMin = 0 ;
            RESULT.ZMax = 0 ;
        }
        else {
            // Each axis keeps the larger minimum and the smaller maximum. X ranges [0,10] and
            // [5,20] give [5,10].
            a_extent = _extent1.XMin ;
            b_extent = _extent2.XMin ;
            common_extent = System.Math.Max( a_extent, b_extent ) ;
            RESULT.XMin = common_extent ;
            c_extent = _extent1.YMin ;
            double d1_extent = _extent2.YMin ;
            double common1_extent = System.Math.Max( c_extent, d1_extent ) ;
            RESULT.YMin = common1_extent ;
            d_extent = _extent1.XMax ;
            double e1_extent = _extent2.XMax ;
            double common2_extent = System.Math.Min( d_extent, e1_extent ) ;
            RESULT.XMax = common2_extent ;
            e_extent = _extent1.YMax ;
            double c1_extent = _extent2.YMax ;
            double common3_extent = System.Math.Min( e_extent, c1_extent ) ;
            RESULT.YMax = common3_extent ;
            double a1_extent = _extent1.ZMax ;
            double b1_extent = _extent2.ZMax ;
            double common4_extent = System.Math.Min( a1_extent, b1_extent ) ;
            RESULT.ZMax = common4_extent ;
            double f_extent = _extent1.ZMin ;
            double g_extent = _extent2.ZMin ;
            double common5_extent = System.Math.Max( f_extent, g_extent ) ;
            RESULT.ZMin = common5_extent ;
        }

        return RESULT ;
    }
#endregion GisCommonExtent3D

#region GisLineLength
/// <summary>
/// Calculate length of a given line depicted by ending points.
/// B-------A
/// </summary>
/// <param name="_lineA">
/// first point of the line
/// </param>
/// <param name="_lineB">
/// second point of the line
/// </param>
/// <returns>
/// length of a given line
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLineLength(
    [In] DRAROVEL_Point _lineA,
    [In] DRAROVEL_Point _lineB
) {
        // Same formula as GisPoint2Point. From (0,0) to (3,4) the length is 5.
        return Borland.Delphi.Units.System.Sqrt( ( _lineA.X - _lineB.X ) * ( _lineA.X - _lineB.X ) + ( _lineA.Y - _lineB.Y ) * ( _lineA.Y - _lineB.Y ) );
    }
#endregion GisLineLength

#region GisPoint2Point
/// <summary>
/// Find distance between given points.
/// </summary>
/// <param name="_ptg1">
/// first given point
/// </param>
/// <param name="_ptg2">
/// second given point
/// </param>
/// <returns>
/// distance between given points
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisPoint2Point(
    [In] DRAROVEL_Point _ptg1,
    [In] DRAROVEL_Point _ptg2
) {
        return Borland.Delphi.Units.System.Sqrt( ( _ptg1.X - _ptg2.X ) * ( _ptg1.X - _ptg2.X ) + ( _ptg1.Y - _ptg2.Y ) * ( _ptg1.Y - _ptg2.Y ) );
    }
#endregion GisPoint2Point

#region GisPoint2Point3D
/// <summary>
/// Find distance between given points in 3D.
/// </summary>
/// <param name="_ptg1">
/// first given point
/// </param>
/// <param name="_ptg2">
/// second given point
/// </param>
/// <returns>
/// distance between given points
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisPoint2Point3D(
    [In] DRAROVEL_Point3D _ptg1,
    [In] DRAROVEL_Point3D _ptg2
) {
        // From (0,0,0) to (1,2,2) the distance is 3.
        return Borland.Delphi.Units.System.Sqrt( ( _ptg1.X - _ptg2.X ) * ( _ptg1.X - _ptg2.X ) + ( _ptg1.Y - _ptg2.Y ) * ( _ptg1.Y - _ptg2.Y ) + ( _ptg1.Z - _ptg2.Z ) * ( _ptg1.Z - _ptg2.Z ) );
    }
#endregion GisPoint2Point3D

#region GisLine2Point
/// <summary>
/// Find distance between a line and a point.
/// </summary>
/// <param name="_lineA">
/// first part of the line
/// </param>
/// <param name="_lineB">
/// second part of the line
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <returns>
/// distance between a line and a point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLine2Point(
    [In] DRAROVEL_Point _lineA,
    [In] DRAROVEL_Point _lineB,
    [In] DRAROVEL_Point _ptg
) {
        double RESULT ;
        double u ;
        double len2 ;

        // A zero-length segment would make len2 zero in the division below, so it is measured as a
        // plain point distance.
        if ( ( _lineA.X == _lineB.X ) && ( _lineA.Y == _lineB.Y ) ) {
            RESULT = Borland.Delphi.Units.System.Sqrt( ( _lineA.X - _ptg.X ) * ( _lineA.X - _ptg.X ) + ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _ptg.Y ) ) ;
        }
        else {
            len2 = ( _lineB.X - _lineA.X ) * ( _lineB.X - _lineA.X )
                    + ( _lineB.Y - _lineA.Y ) * ( _lineB.Y - _lineA.Y ) ;

            // u is the projection of the point onto AB as a fraction of the segment: u =
            // ((P-A)·(B-A)) / |B-A|². 0 is at A and 1 is at B. For A(0,0), B(10,0), P(5,3), u =
            // 50/100 = 0.5.
            u = ( ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _lineB.Y )
                    - ( _lineA.X - _ptg.X ) * ( _lineB.X - _lineA.X ) ) / len2 ;

            if ( ( u >= 0 ) && ( u <= 1 ) ) {

                // Perpendicular distance = |cross product| / |AB|, written as /len2 * sqrt(len2).
                // In the example above: |-30| / 100 · 10 = 3.
                RESULT = System.Math.Abs(
                    ( ( _lineA.Y - _ptg.Y ) * ( _lineB.X - _lineA.X )
                        - ( _lineA.X - _ptg.X ) * ( _lineB.Y - _lineA.Y ) ) / len2 * Borland.Delphi.Units.System.Sqrt( len2 )
                ) ;
            }
            else if ( u < 0 ) {
                // The projection falls before A, so A is the nearest point. P(-4,3) gives u = -0.4
                // and a distance of 5.
                RESULT = Borland.Delphi.Units.System.Sqrt(  ( _lineA.X - _ptg.X ) * ( _lineA.X - _ptg.X )
                                                            + ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _ptg.Y ) ) ;
            }
            else {
                RESULT = Borland.Delphi.Units.System.Sqrt(  ( _lineB.X - _ptg.X ) * ( _lineB.X - _ptg.X )
                                                            + ( _lineB.Y - _ptg.Y ) * ( _lineB.Y - _ptg.Y ) ) ;
            }
        }

        return RESULT ;
    }
#endregion GisLine2Point

#region GisLine2PointFuzzy
/// <summary>
/// Find fuzzy distance between a line and a point.
/// </summary>
/// <param name="_lineA">
/// first part of the line
/// </param>
/// <param name="_lineB">
/// second part of the line
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <returns>
/// distance between a line and a point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLine2PointFuzzy(
    [In] DRAROVEL_Point _lineA,
    [In] DRAROVEL_Point _lineB,
    [In] DRAROVEL_Point _ptg
) {
        double RESULT ;
        double u ;
        double len2 ;
        double dist ;

        if ( ( _lineA.X == _lineB.X ) && ( _lineA.Y == _lineB.Y ) ) {
            RESULT = Borland.Delphi.Units.System.Sqrt( ( _lineA.X - _ptg.X ) * ( _lineA.X - _ptg.X ) + ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _ptg.Y ) ) ;
        }
        else {
            len2 = ( _lineB.X - _lineA.X ) * ( _lineB.X - _lineA.X )
                    + ( _lineB.Y - _lineA.Y ) * ( _lineB.Y - _lineA.Y ) ;

            u = ( ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _lineB.Y )
                       - ( _lineA.X - _ptg.X ) * ( _lineB.X - _lineA.X ) ) / len2 ;

            // Inside the segment the result is the exact perpendicular distance, as in
            // GisLine2Point.
            if ( ( u >= 0 ) && ( u <= 1 ) ) {

                RESULT = System.Math.Abs(
                    ( ( _lineA.Y - _ptg.Y ) * ( _lineB.X - _lineA.X )
                        - ( _lineA.X - _ptg.X ) * ( _lineB.Y - _lineA.Y ) ) / len2 * Borland.Delphi.Units.System.Sqrt( len2 )
                ) ;
            }
            else if ( u < 0 ) {
                dist = Borland.Delphi.Units.System.Sqrt(  ( _lineA.X - _ptg.X ) * ( _lineA.X - _ptg.X )
                                                            + ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _ptg.Y ) ) ;

                // Outside the segment, the endpoint distance is inflated by |u|/10000 of how far
                // beyond the segment the point projects. For u = -0.4 and a distance of 5, this
                // gives 5.0002. Two segments sharing that nearest endpoint then no longer tie: the
                // one the point lies less far beyond scores lower.
                RESULT = dist * ( 1 + ( System.Math.Abs( u ) / 10000.0 ) ) ;
            }
            else {
                dist = Borland.Delphi.Units.System.Sqrt(  ( _lineB.X - _ptg.X ) * ( _lineB.X - _ptg.X )
                                                            + ( _lineB.Y - _ptg.Y ) * ( _lineB.Y - _ptg.Y ) ) ;

                // Same inflation measured past B, using u - 1.
                RESULT = dist * ( 1 + ( System.Math.Abs( u - 1 ) / 10000.0 ) ) ;
            }
        }

        return RESULT ;
    }
#endregion GisLine2PointFuzzy

#region GisLine2Point3D
/// <summary>
/// Find distance between a line and a point in 3D.
/// </summary>
/// <param name="_lineA">
/// first part of the line
/// </param>
/// <param name="_lineB">
/// second part of the line
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <returns>
/// distance between a line and a point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLine2Point3D(
    [In] DRAROVEL_Point3D _lineA,
    [In] DRAROVEL_Point3D _lineB,
    [In] DRAROVEL_Point3D _ptg
) {
        // Works on the GisPoint2DFrom3D conversions of the points, so the result equals
        // GisLine2Point on them.
        return GisLine2Point(  GisPoint2DFrom3D( _lineA ),
                                        GisPoint2DFrom3D( _lineB ),
                                        GisPoint2DFrom3D( _ptg ) );
    }
#endregion GisLine2Point3D

#region GisLine2Point3DFuzzy
/// <summary>
/// Find fuzzy distance between a line and a point in 3D.
/// </summary>
/// <param name="_lineA">
/// first part of the line
/// </param>
/// <param name="_lineB">
/// second part of the line
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <returns>
/// distance between a line and a point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLine2Point3DFuzzy(
    [In] DRAROVEL_Point3D _lineA,
    [In] DRAROVEL_Point3D _lineB,
    [In] DRAROVEL_Point3D _ptg
) {
        // Same conversion as GisLine2Point3D, with the fuzzy measure.
        return GisLine2PointFuzzy( GisPoint2DFrom3D( _lineA ),
                                            GisPoint2DFrom3D( _lineB ),
                                            GisPoint2DFrom3D( _ptg ) );
    }
#endregion GisLine2Point3DFuzzy

#region GisLine2Line
/// <summary>
/// Find closest distance between two lines.
/// </summary>
/// <param name="_line1A">
/// first part of first line
/// </param>
/// <param name="_line1B">
/// second part of first line
/// </param>
/// <param name="_line2A">
/// first part of second line
/// </param>
/// <param name="_line2B">
/// second part of second line
/// </param>
/// <returns>
/// closest distance between two lines
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLine2Line(
    [In] DRAROVEL_Point _line1A,
    [In] DRAROVEL_Point _line1B,
    [In] DRAROVEL_Point _line2A,
    [In] DRAROVEL_Point _line2B
) {
        double RESULT = GIS_MAX_DOUBLE ;

        // The result is the smallest of the four endpoint-to-other-segment distances. The running
        // minimum is seeded with GIS_MAX_DOUBLE.
        RESULT = System.Math.Min( RESULT, GisLine2Point( _line1A, _line1B, _line2A ) ) ;
        RESULT = System.Math.Min( RESULT, GisLine2Point( _line1A, _line1B, _line2B ) ) ;
        RESULT = System.Math.Min( RESULT, GisLine2Point( _line2A, _line2B, _line1A ) ) ;
        RESULT = System.Math.Min( RESULT, GisLine2Point( _line2A, _line2B, _line1B ) ) ;

        return RESULT ;
    }
#endregion GisLine2Line

#region GisLine2Line3D
/// <summary>
/// Find closest distance between two lines in 3D.
/// </summary>
/// <param name="_line1A">
/// first part of first line
/// </param>
/// <param name="_line1B">
/// second part of first line
/// </param>
/// <param name="_line2A">
/// first part of second line
/// </param>
/// <param name="_line2B">
/// second part of second line
/// </param>
/// <returns>
/// closest distance between two lines
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisLine2Line3D(
    [In] DRAROVEL_Point3D _line1A,
    [In] DRAROVEL_Point3D _line1B,
    [In] DRAROVEL_Point3D _line2A,
    [In] DRAROVEL_Point3D _line2B
) {
        double RESULT = GIS_MAX_DOUBLE ;

        // Each term goes through GisLine2Point3D, so the same 2D conversion applies here.
        RESULT = System.Math.Min( RESULT, GisLine2Point3D( _line1A, _line1B, _line2A ) ) ;
        RESULT = System.Math.Min( RESULT, GisLine2Point3D( _line1A, _line1B, _line2B ) ) ;
        RESULT = System.Math.Min( RESULT, GisLine2Point3D( _line2A, _line2B, _line1A ) ) ;
        RESULT = System.Math.Min( RESULT, GisLine2Point3D( _line2A, _line2B, _line1B ) ) ;

        return RESULT ;
    }
#endregion GisLine2Line3D

#region GisPointOnLine
/// <summary>
/// Point on the given line closest to the give point.
/// </summary>
/// <param name="_lineA">
/// first part of the line
/// </param>
/// <param name="_lineB">
/// second part of the line
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <returns>
/// closest point on given line
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point GisPointOnLine(
    [In] DRAROVEL_Point _lineA,
    [In] DRAROVEL_Point _lineB,
    [In] DRAROVEL_Point _ptg
) {
        DRAROVEL_Point RESULT = new DRAROVEL_Point() ;
        double u ;
        double len2 ;
        double d1 ;
        double d2 ;

        {
            DRAROVEL_Point r ;
            // A zero-length segment returns A, with no division by len2.
            if ( ( _lineA.X == _lineB.X ) && ( _lineA.Y == _lineB.Y ) ) {
                r = _lineA ;
            }
            else {
                len2 = ( _lineB.X - _lineA.X ) * ( _lineB.X - _lineA.X )
                        + ( _lineB.Y - _lineA.Y ) * ( _lineB.Y - _lineA.Y ) ;

                u = ( ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _lineB.Y )
                        - ( _lineA.X - _ptg.X ) * ( _lineB.X - _lineA.X ) ) / len2 ;

                // Inside the segment, interpolate at u. In the example above, u = 0.5 gives (5,0).
                if ( ( u >= 0 ) && ( u <= 1 ) ) {
                    r.X = _lineA.X + u * ( _lineB.X - _lineA.X ) ;
                    r.Y = _lineA.Y + u * ( _lineB.Y - _lineA.Y ) ;
                }
                else {
                    d1 = Borland.Delphi.Units.System.Sqrt(
                        ( _lineA.X - _ptg.X ) * ( _lineA.X - _ptg.X )
                        + ( _lineA.Y - _ptg.Y ) * ( _lineA.Y - _ptg.Y )
                    ) ;
                    d2 = Borland.Delphi.Units.System.Sqrt(
                        ( _lineB.X - _ptg.X ) * ( _lineB.X - _ptg.X )
                        + ( _lineB.Y - _ptg.Y ) * ( _lineB.Y - _ptg.Y )
                    ) ;

                    // Outside the segment, the nearer endpoint is returned. On equal distances B
                    // wins.
                    if ( d1 < d2 ) {
                        r = _lineA ;
                    }
                    else {
                        r = _lineB ;
                    }
                }
            }
            RESULT = r ;
        }

        return RESULT ;
    }
#endregion GisPointOnLine

#region GisPointOnLine3D
/// <summary>
/// Point on the given line closest to the give point in 3D.
/// </summary>
/// <param name="_lineA">
/// first part of the line
/// </param>
/// <param name="_lineB">
/// second part of the line
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <returns>
/// closest point on given line
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point3D GisPointOnLine3D(
    [In] DRAROVEL_Point3D _lineA,
    [In] DRAROVEL_Point3D _lineB,
    [In] DRAROVEL_Point3D _ptg
) {
        // The nearest point is found in 2D and turned back with GisPoint3DFrom2D. Its Z is
        // whatever that conversion gives, not a value interpolated along the line.
        return GisPoint3DFrom2D( GisPointOnLine(         GisPoint2DFrom3D( _lineA ),
                                                                        GisPoint2DFrom3D( _lineB ),
                                                                        GisPoint2DFrom3D( _ptg ) ) );
    }
#endregion GisPointOnLine3D

#region GisPointsDelta
/// <summary>
/// Find delta of two points.
/// </summary>
/// <param name="_ptg1">
/// first point
/// </param>
/// <param name="_ptg2">
/// second point
/// </param>
/// <returns>
/// delta between _ptg1 and _ptg2
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point GisPointsDelta(
    [In] DRAROVEL_Point _ptg1,
    [In] DRAROVEL_Point _ptg2
) {
        DRAROVEL_Point RESULT ;

        // Result is _ptg1 minus _ptg2, so GisMovePoint(_ptg2, GisPointsDelta(_ptg1, _ptg2)) gives
        // back _ptg1.
        RESULT.X = _ptg1.X - _ptg2.X ;
        RESULT.Y = _ptg1.Y - _ptg2.Y ;

        return RESULT ;
    }
#endregion GisPointsDelta

#region GisPointsDelta3D
/// <summary>
/// Find delta of two points in 3D.
/// </summary>
/// <param name="_ptg1">
/// first point
/// </param>
/// <param name="_ptg2">
/// second point
/// </param>
/// <returns>
/// delta between _ptg1 and _ptg2
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point3D GisPointsDelta3D(
    [In] DRAROVEL_Point3D _ptg1,
    [In] DRAROVEL_Point3D _ptg2
) {
        DRAROVEL_Point3D RESULT = new DRAROVEL_Point3D() ;

        RESULT.X = _ptg1.X - _ptg2.X ;
        RESULT.Y = _ptg1.Y - _ptg2.Y ;
        RESULT.Z = _ptg1.Z - _ptg2.Z ;

        return RESULT ;
    }
#endregion GisPointsDelta3D

#region GisMovePoint
/// <summary>
/// Move given point by a delta.
/// </summary>
/// <param name="_ptg">
/// given point
/// </param>
/// <param name="_delta">
/// delta value
/// </param>
/// <returns>
/// point moved by a given delta
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point GisMovePoint(
    [In] DRAROVEL_Point _ptg,
    [In] DRAROVEL_Point _delta
) {
        DRAROVEL_Point RESULT ;

        RESULT.X = _ptg.X + _delta.X ;
        RESULT.Y = _ptg.Y + _delta.Y ;

        return RESULT ;
    }
#endregion GisMovePoint

#region GisMovePoint3D
/// <summary>
/// Move given 3D point by a delta.
/// </summary>
/// <param name="_ptg">
/// given point
/// </param>
/// <param name="_delta">
/// delta value
/// </param>
/// <returns>
/// point moved by a given delta
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point3D GisMovePoint3D(
    [In] DRAROVEL_Point3D _ptg,
    [In] DRAROVEL_Point3D _delta
) {
        DRAROVEL_Point3D RESULT = new DRAROVEL_Point3D() ;

        RESULT.X = _ptg.X + _delta.X ;
        RESULT.Y = _ptg.Y + _delta.Y ;
        RESULT.Z = _ptg.Z + _delta.Z ;

        return RESULT ;
    }
#endregion GisMovePoint3D

#region GisScalePoint
/// <summary>
/// Scale given point by a value relating to a reference position.
/// </summary>
/// <param name="_ref">
/// reference position
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <param name="_scale">
/// desired scale
/// </param>
/// <returns>
/// scale-changed point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point GisScalePoint(
    [In] DRAROVEL_Point _ref,
    [In] DRAROVEL_Point _ptg,
    [In] double _scale
) {
        DRAROVEL_Point RESULT ;

        // Scale 1 returns _ptg, 0 returns _ref, and a negative scale mirrors through _ref. For
        // _ref(1,1), _ptg(3,2) and scale 2, the result is (5,3).
        RESULT.X = _ref.X + ( _ptg.X - _ref.X ) * _scale ;
        RESULT.Y = _ref.Y + ( _ptg.Y - _ref.Y ) * _scale ;

        return RESULT ;
    }
#endregion GisScalePoint

#region GisScalePoint3D
/// <summary>
/// Scale given 3D point by a value relating to a reference position.
/// </summary>
/// <param name="_ref">
/// reference position
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <param name="_scale">
/// desired scale
/// </param>
/// <returns>
/// scale-changed point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point3D GisScalePoint3D(
    [In] DRAROVEL_Point3D _ref,
    [In] DRAROVEL_Point3D _ptg,
    [In] double _scale
) {
        DRAROVEL_Point3D RESULT = new DRAROVEL_Point3D() ;

        RESULT.X = _ref.X + ( _ptg.X - _ref.X ) * _scale ;
        RESULT.Y = _ref.Y + ( _ptg.Y - _ref.Y ) * _scale ;
        RESULT.Z = _ref.Z + ( _ptg.Z - _ref.Z ) * _scale ;

        return RESULT ;
    }
#endregion GisScalePoint3D

#region GisRotatePoint
/// <summary>
/// Rotate given point by an angle (in radians) relating to a reference position.
/// </summary>
/// <param name="_ref">
/// reference position
/// </param>
/// <param name="_ptg">
/// given point
/// </param>
/// <param name="_angle">
/// angle (in radians)
/// </param>
/// <returns>
/// angle-rotated point
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point GisRotatePoint(
    [In] DRAROVEL_Point _ref,
    [In] DRAROVEL_Point _ptg,
    [In] double _angle
) {
        double sin_a ;
        double cos_a ;
        double px ;
        double py ;
        DRAROVEL_Point RESULT ;

        sin_a = Borland.Delphi.Units.System.Sin( _angle ) ;
        cos_a = Borland.Delphi.Units.System.Cos( _angle ) ;
        px = _ptg.X - _ref.X ;
        py = _ptg.Y - _ref.Y ;

        // A positive angle turns counterclockwise with Y up. (1,0) about (0,0) by π/2 gives
        // (6e-17, 1), not exactly (0,1), because cos(π/2) is not exactly 0 in doubles.
        RESULT.X = _ref.X + ( px * cos_a - py * sin_a ) ;
        RESULT.Y = _ref.Y + ( px * sin_a + py * cos_a ) ;

        return RESULT ;
    }
#endregion GisRotatePoint

#region GisCenterPoint
/// <summary>
/// Return center of a given extent.
/// </summary>
/// <param name="_extent">
/// given extent
/// </param>
/// <returns>
/// center of a given extent
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public DRAROVEL_Point GisCenterPoint(
    [In] DRAROVEL_Extent _extent
) {
        DRAROVEL_Point RESULT ;

        // Midpoint of each axis. X from 2 to 10 gives 6.
        RESULT.X = _extent.XMin + ( _extent.XMax - _extent.XMin ) / 2 ;
        RESULT.Y = _extent.YMin + ( _extent.YMax - _extent.YMin ) / 2 ;

        return RESULT ;
    }
#endregion GisCenterPoint

#region GisRadToCompass
/// <summary>
/// Convert radians into a compass direction (N,E,W,S).
/// </summary>
/// <param name="_angle">
/// angle in radians
/// </param>
/// <returns>
/// compass direction
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public string GisRadToCompass(
    [In] double _angle
) {
        // A NaN angle fails every comparison, so the result stays null.
        string RESULT = null ;
        double angle ;

        // Negative angles are shifted once by 360 degrees. -π/2 becomes 270 and falls in the
        // 247.5..292.5 sector. Below -360 degrees the angle stays negative and takes the first
        // branch. Above 360 degrees it takes the last.
        angle = _angle * 180 / System.Math.PI ;
        if ( angle < 0 ) {
            angle = 360 + angle ;
        }
        // Eight 45-degree sectors centered on 0, 45, ... 315. The first (below 22.5) and the last
        // (337.5 and up) cover the two halves of the sector around 0, and each resolves its own
        // resource id.
        if ( angle < 22.5 ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020078) ;
        }
        else if ( ( 22.5 <= angle ) && ( angle < 67.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020084) ;
        }
        else if ( ( 67.5 <= angle ) && ( angle < 112.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020092) ;
        }
        else if ( ( 112.5 <= angle ) && ( angle < 157.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020098) ;
        }
        else if ( ( 157.5 <= angle ) && ( angle < 202.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020106) ;
        }
        else if ( ( 202.5 <= angle ) && ( angle < 247.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020112) ;
        }
        else if ( ( 247.5 <= angle ) && ( angle < 292.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020120) ;
        }
        else if ( ( 292.5 <= angle ) && ( angle < 337.5 ) ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020126) ;
        }
        else if ( 337.5 <= angle ) {
            RESULT = Strings.ResourceStrings.ResolveString(1020134) ;
        }

        return RESULT ;
    }
#endregion GisRadToCompass

#region SwapPoints
/// <summary>
/// Swap values.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
 static internal void SwapPoints(
    ref DRAROVEL_Point a,
    ref DRAROVEL_Point b
) {
        DRAROVEL_Point t ;

        t = a ;
        a = b ;
        b = t ;
    }
#endregion SwapPoints

#region TriangleCircumradius
/// <summary>
/// Calculate radius of a circle (from a circle given by three points).
/// </summary>
/// <param name="a">
/// arguments record
/// </param>
/// <returns>
/// radius of the circle
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static internal double TriangleCircumradius(
    [In] ref App.Triangles.Triangle a
) {
        double dist1 ;
        double dist2 ;
        double dist3 ;
        double p ;

        double RESULT ;
        // Radius R = abc / (4·area), with the area from Heron's formula on the semi-perimeter p. A
        // 3-4-5 triangle gives p = 6, area = sqrt(6·3·2·1) = 6 and R = 60/24 = 2.5. Collinear
        // vertices give zero area in the divisor.
        dist1 =  Borland.Delphi.Units.System.Sqrt( ( a.FirstVertex.X - a.SecondVertex.X ) * ( a.FirstVertex.X - a.SecondVertex.X ) + ( a.FirstVertex.Y - a.SecondVertex.Y ) * ( a.FirstVertex.Y - a.SecondVertex.Y ) ) ;
        dist2 =  Borland.Delphi.Units.System.Sqrt( ( a.SecondVertex.X - a.ThirdVertex.X ) * ( a.SecondVertex.X - a.ThirdVertex.X ) + ( a.SecondVertex.Y - a.ThirdVertex.Y ) * ( a.SecondVertex.Y - a.ThirdVertex.Y ) ) ;
        dist3 =  Borland.Delphi.Units.System.Sqrt( ( a.ThirdVertex.X - a.FirstVertex.X ) * ( a.ThirdVertex.X - a.FirstVertex.X ) + ( a.ThirdVertex.Y - a.FirstVertex.Y ) * ( a.ThirdVertex.Y - a.FirstVertex.Y ) ) ;
        p =  ( dist1 + dist2 + dist3 ) / 2 ;
        RESULT =  ( dist1 * dist2 * dist3 ) / ( 4 *  Borland.Delphi.Units.System.Sqrt(  p * (  p - dist1 ) * (  p - dist2 ) * (  p - dist3 ) ) ) ;

        return RESULT ;
    }
#endregion TriangleCircumradius

#region GisCircleFrom3Points
/// <summary>
/// Calculate circle (given by its center, radius, start and stop angle)
/// from three points on a circle arc.
/// </summary>
/// <param name="_ptg1">
/// first point
/// </param>
/// <param name="_ptg2">
/// second point
/// </param>
/// <param name="_ptg3">
/// third point
/// </param>
/// <param name="_center">
/// center of the circle
/// </param>
/// <param name="_radius">
/// radius of the circle
/// </param>
/// <param name="_start">
/// start angle
/// </param>
/// <param name="_stop">
/// stop angle
/// </param>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public bool GisCircleFrom3Points(
    [In] DRAROVEL_Point _ptg1,
    [In] DRAROVEL_Point _ptg2,
    [In] DRAROVEL_Point _ptg3,
    ref DRAROVEL_Point _center,
    ref double _radius,
    ref double _start,
    ref double _stop
) {
         // The vertices are copied into a local triangle, so the swaps below reorder only the
         // copy, never the caller's points. The order does not change the circle.
         App.Triangles.Triangle a = new  App.Triangles.Triangle() ;
        double k1 = 0.0 ;
        double k2 = 0.0 ;
        bool RESULT = true ;
        a.FirstVertex = _ptg1 ;
        a.SecondVertex = _ptg2 ;
        a.ThirdVertex = _ptg3 ;

        // If the first chord is vertical (undefined slope) or horizontal, exchange the second and
        // third points so another pair forms the first chord.
        if ( ( a.FirstVertex.X == a.SecondVertex.X ) || ( a.FirstVertex.Y == a.SecondVertex.Y ) ) {
            SwapPoints( ref a.SecondVertex, ref a.ThirdVertex ) ;
        }
        // A vertical second chord would also have no slope. Exchanging the first two points moves
        // the vertical pair into the first chord instead.
        if ( a.SecondVertex.X == a.ThirdVertex.X ) {
            SwapPoints( ref a.FirstVertex, ref a.SecondVertex ) ;
        }
        // k1 and k2 are the slopes of chords P1-P2 and P2-P3. A chord still vertical after the
        // swaps makes the result false.
        if ( a.FirstVertex.X != a.SecondVertex.X ) {
            k1 =  ( a.SecondVertex.Y - a.FirstVertex.Y  ) / ( a.SecondVertex.X - a.FirstVertex.X  ) ;
        }
        else {
            RESULT = false ;
        }
        if ( a.SecondVertex.X != a.ThirdVertex.X ) {
            k2 =  ( a.ThirdVertex.Y - a.SecondVertex.Y  ) / ( a.ThirdVertex.X - a.SecondVertex.X  ) ;
        }
        else {
            RESULT = false ;
        }

        // Equal slopes (within 1e-6) mean the three points are collinear, so no circle passes
        // through them. This also rejects two horizontal chords.
        if ( ( ( k1 == 0 ) && ( k2 == 0 ) ) || ( System.Math.Abs(  k2 - k1 ) < 0.000001 ) ) {
            RESULT = false ;
        }

        if ( RESULT ) {
            // X of the intersection of the two chords' perpendicular bisectors. The divisor
            // 2*(k2-k1) is nonzero because of the collinearity check.
            _center.X =  ( k1 * k2 * (  a.FirstVertex.Y - a.ThirdVertex.Y  ) + k2 * (  a.FirstVertex.X + a.SecondVertex.X  ) - k1 * (  a.SecondVertex.X + a.ThirdVertex.X  ) ) / ( 2 * (  k2 - k1 ) ) ;

            // Y comes from the bisector of the first chord, y = -(x - midX)/k1 + midY. When k1 is
            // 0 that line has no finite slope, so the second chord's bisector is used; k2 is then
            // nonzero.
            if ( k1 != 0 ) {
                _center.Y =  - ( _center.X - (  a.FirstVertex.X + a.SecondVertex.X  ) / 2 ) / k1 + ( a.FirstVertex.Y + a.SecondVertex.Y ) / 2 ;
            }
            else {
                _center.Y =  - ( _center.X - (  a.SecondVertex.X + a.ThirdVertex.X  ) / 2 ) / k2 + ( a.SecondVertex.Y + a.ThirdVertex.Y ) / 2 ;
            }

            // Example: (0,1), (1,0), (0,-1) gives k1 = -1, k2 = 1, a center of (0,0) and a radius
            // of 1.
            _radius = TriangleCircumradius( ref a ) ;
        }

        // Always a full circle, set even when the result is false. On false, _center and _radius
        // keep the caller's values.
        _start = 0 ;
        _stop = 2 * System.Math.PI ;

        return RESULT ;
    }
#endregion GisCircleFrom3Points

#region GisDefaultField
/// <summary>
/// Return empty value.
/// According to input type.
/// </summary>
/// <param name="_type">
/// type of field (element of DRAROVEL_FieldType)
/// </param>
/// <returns>
/// empty value
/// </returns>
/// <remarks>
/// For DRAROVEL_FieldType.gisFieldTypeString it returns empty string;<br />
/// For number types (I/F) it returns 0;<br />
/// For DRAROVEL_FieldType.gisFieldTypeBoolean it returns false;<br />
/// For DRAROVEL_FieldType.gisFieldTypeDate it returns 31/12/1899.
/// </remarks>
[MethodImpl(MethodImplOptions.NoInlining)]
[return: Borland.Vcl.Variant]
 static public object GisDefaultField(
    [In] DRAROVEL_FieldType _type
) {
        double da = 0 ;

        object RESULT ;
        // Both numeric types return the same boxed double 0.0, including integer fields.
        switch ( _type ) {
            case DRAROVEL_FieldType.gisFieldTypeString: {
                RESULT = "" ;
                break ;
            }
            case DRAROVEL_FieldType.gisFieldTypeNumber: {
                RESULT = da ;
                break ;
            }
            case DRAROVEL_FieldType.gisFieldTypeFloat: {
                RESULT = da ;
                break ;
            }
            case DRAROVEL_FieldType.gisFieldTypeBoolean: {
                RESULT = false ;
                break ;
            }
            case DRAROVEL_FieldType.gisFieldTypeDate: {
                // EncodeDate gives a TDateTime one day after its zero point, so this default is
                // 1.0, not 0.
                RESULT = Borland.Vcl.Units.SysUtils.EncodeDate( 1899, 12, 31 ) ;
                break ;
            }
            default: {
                // Unknown field types get a Variants Null value, not a null reference.
                RESULT = Borland.Vcl.Units.Variants.Null() ;
                break ;
            }
        }

        return RESULT ;
    }
#endregion GisDefaultField

#region GisSafeColor
/// <summary>
/// Convert System.Drawing.Color into Vcl.Color.
/// Also check Forbidden colors.
/// </summary>
/// <param name="_color">
/// color
/// </param>
/// <returns>
/// result in Vcl.Color
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public TColor GisSafeColor(
    [In] System.Drawing.Color _color
) {
        // Converted with ConvertColor first, then the same zero check as the TColor overload.
        return GisSafeColor( ConvertColor( _color ) );
    }
#endregion GisSafeColor

#region GisSafeColor(1)
/// <summary>
/// Check Forbidden colors.
/// </summary>
/// <param name="_color">
/// color
/// </param>
/// <returns>
/// result
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public TColor GisSafeColor(
    [In] TColor _color
) {
        TColor RESULT ;

        // Only an exact 0 is changed. It becomes 1 in each of the three low bytes, 0x010101 =
        // 65793. Every other value passes through unchanged.
        if ( _color == 0 ) {
            RESULT = (TColor)(
                    0x01 +
                    0x01 * 256 +
                    0x01 * 256 * 256 +
                    0x00) ;
        }
        else {
            RESULT = _color ;
        }

        return RESULT ;
    }
#endregion GisSafeColor(1)

#region GisSamplesDataDir
/// <summary>
/// Folder where the samples data files are stored
/// </summary>
/// <returns>
/// folder path
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public string GisSamplesDataDir() {
    Borland.Vcl.TIniFile ConfigFile ;
    string RESULT ;
    // The ini file name, section, key and appended suffix all come from resource strings.
    ConfigFile = new Borland.Vcl.TIniFile( Strings.ResourceStrings.ResolveString(1020140) )  ;
    try {
        // A missing key reads as "", so the result is then just the suffix.
        RESULT = ConfigFile.ReadString(  Strings.ResourceStrings.ResolveString(1020168) ,  Strings.ResourceStrings.ResolveString(1020188) ,  "" ) + Strings.ResourceStrings.ResolveString(1020206) ;
    }
    finally {
        
             {
                object config_obj = ((ConfigFile));
                // Passed to FreeObject in finally, so this runs even when ReadString throws. The
                // variable is then updated from what FreeObject leaves in config_obj.
                FreeObject( ref  config_obj ) ;
                ConfigFile = config_obj as TIniFile ;
            }
    }

        return RESULT ;
    }
#endregion GisSamplesDataDir

#region GisDecodeAngle
/// <summary>
/// Return parts of a given value (in radians)
/// in integral format:
/// DDD.MM.SS.FFFFFFFFFFFFFFF.
/// </summary>
/// <param name="_val">
/// given value in radians
/// </param>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <param name="_sec">
/// second part of a given value
/// </param>
/// <param name="_frac">
/// fraction part of a given value
/// </param>
/// <param name="_sign">
/// sign of a given value
///  (1 or -1)
/// </param>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public void GisDecodeAngle(
    [In] double _val,
    ref int _deg,
    ref int _min,
    ref int _sec,
    ref int _frac,
    ref TValueSign _sign
) {
        // Two fraction digits of seconds by default.
        GisDecodeAngle( _val, ref _deg, ref _min, ref _sec, ref _frac, ref _sign, 2 ) ;
    }

/// <summary>
/// Return parts of a given value (in radians)
/// in integral format:
/// DDD.MM.SS.FFFFFFFFFFFFFFF.
/// </summary>
/// <param name="_val">
/// given value in radians
/// </param>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <param name="_sec">
/// second part of a given value
/// </param>
/// <param name="_frac">
/// multi-purpose part of a given value
///  (fraction/ms part)
/// </param>
/// <param name="_sign">
/// sign of a given value
///  (1 or -1)
/// </param>
/// <param name="_prec">
/// precision
/// </param>
/// <remarks>
/// All returned values are based on default precision
/// 1 second.<br />
/// Assigning a value to _prec forces recalculation
/// of _deg, _min, _sec and _frac parts.
/// It is also decided how much
/// fraction/part of seconds will be stored
/// in _frac.<br />
/// Restricted to 15 digits!.
/// </remarks>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public void GisDecodeAngle(
    [In] double _val,
    ref int _deg,
    ref int _min,
    ref int _sec,
    ref int _frac,
    ref TValueSign _sign,
    [In] int _prec
) {
        double val ;
        int power10 ;

        val = _val ;

        // Input must lie within ±2π. Out-of-range input raises EGIS_Exception, with the value in
        // degrees formatted to 15 significant digits.
        if ( ( val < -TWOPI ) || ( val > TWOPI ) ) {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID ,
                Borland.Vcl.Units.SysUtils.FloatToStrF( val * ( 180 / System.Math.PI ) , TFloatFormat.ffGeneral , 15 , 0 ) , 0 ) ;
        }

        // The sign is kept apart from the parts because _deg comes from the absolute value. For
        // -0.5 degrees, _deg is 0 and only _sign carries the minus.
        _sign = (TValueSign)System.Math.Sign( val ) ;
        // Zero input is not reported as 0. It is set to TValueSign.MaxValue, the same sign
        // GisEncodeAngle passes by default.
        if ( _sign == 0 ) {
            _sign = TValueSign.MaxValue ;
        }

        // _prec is the number of decimal digits of the seconds fraction put in _frac, clamped to
        // 0..15. Negative precision behaves as 0.
        power10 = _prec ;
        if ( power10 > 15 ) {
            power10 = 15 ;
        }
        else if ( power10 < 0 ) {
            power10 = 0 ;
        }

        val = System.Math.Abs( val * ( 180 / System.Math.PI ) ) ;
        // Snap values within 1e-9 of a whole degree before splitting. Without this, 30 degrees
        // arriving from radians as 29.9999999999 would decode as 29°59'59.99" instead of
        // 30°00'00.00".
        if ( System.Math.Abs( val - System.Math.Round( val ) ) < 1e-09 ) {
            val = System.Math.Round( val ) ;
        }

        // Floor of the absolute value, so each part is non-negative and minutes and seconds stay
        // below 60 before the carry.
        _deg = System.Convert.ToInt32( System.Math.Floor( val ) ) ;

        val = Borland.Delphi.Units.System.Frac( val ) * 60 ;
        _min = System.Convert.ToInt32( System.Math.Floor( val ) ) ;

        val = Borland.Delphi.Units.System.Frac( val ) * 60 ;
        _sec = System.Convert.ToInt32( System.Math.Floor( val ) ) ;

        // At precision 2, a seconds value of 12.345 leaves 0.345 here, scaled to 34.5 and rounded
        // to 34 or 35 by Math.Round.
        val = Borland.Delphi.Units.System.Frac( val ) * Borland.Vcl.Units.Math.IntPower( 10 , power10 ) ;
        {
            _frac = (int)( System.Math.Round( val ) ) ;
        }

        // Carry in order: fraction, then seconds, then minutes. Rounding the fraction can reach
        // 10^power10. At precision 2, 10°59'59.996" gives a fraction of round(99.6) = 100, which
        // ripples up to 11°00'00.00. Reordering these steps would leave a 60 in a lower field.
        if ( _frac >= 1 * System.Math.Pow( 10, power10 ) ) {
            _sec = _sec + 1 ;
            _frac = 0 ;
        }
        if ( _sec >= 60 ) {
            _min = _min + 1 ;
            _sec = 0 ;
        }
        if ( _min >= 60 ) {
            _deg = _deg + 1 ;
            _min = 0 ;
        }
    }
#endregion GisDecodeAngle

#region GisDecodeLatitude
/// <summary>
/// Return parts of a given Latitude value (in radians)
/// in integral format:
/// +(-)DD.MM.SS.FFFFFFFFFFFFFFF.
/// </summary>
/// <param name="_val">
/// given value in radians
/// </param>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <param name="_sec">
/// second part of a given value
/// </param>
/// <param name="_frac">
/// fraction part of a given value
/// </param>
/// <param name="_sign">
/// sign of a given value
///  (1 or -1)
/// </param>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public void GisDecodeLatitude(
    [In] double _val,
    ref int _deg,
    ref int _min,
    ref int _sec,
    ref int _frac,
    ref TValueSign _sign
) {
        // Two fraction digits of seconds by default.
        GisDecodeLatitude( _val, ref _deg, ref _min, ref _sec, ref _frac, ref _sign, 2 ) ;
    }

/// <summary>
/// Return parts of a given Latitude value (in radians)
/// in integral format:
/// +(-)DD.MM.SS.FFFFFFFFFFFFFFF.
/// </summary>
/// <param name="_val">
/// given value in radians
/// </param>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <param name="_sec">
/// second part of a given value
/// </param>
/// <param name="_frac">
/// multi-purpose part of a given value
///  (fraction/ms part)
/// </param>
/// <param name="_sign">
/// sign of a given value
///  (1 or -1)
/// </param>
/// <param name="_prec">
/// precision
/// </param>
/// <remarks>
/// All returned values are based on default precision
/// 1 second.<br />
/// Assigning a value to _prec forces recalculation
/// of _deg, _min, _sec and _frac parts.
/// It is also decided how much
/// fraction/part of seconds will be stored
/// in _frac.<br />
/// Restricted to 15 digits!.
/// </remarks>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public void GisDecodeLatitude(
    [In] double _val,
    ref int _deg,
    ref int _min,
    ref int _sec,
    ref int _frac,
    ref TValueSign _sign,
    [In] int _prec
) {
        // Latitude must lie within ±π/2. It is checked before decoding, and the message gives the
        // value in degrees.
        if ( ( _val < -HALFPI ) || ( _val > HALFPI ) ) {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID ,
                Borland.Vcl.Units.SysUtils.FloatToStrF( _val * ( 180 / System.Math.PI ) , TFloatFormat.ffGeneral , 15 , 0 ) , 0 ) ;
        }

        GisDecodeAngle( _val, ref _deg, ref _min, ref _sec, ref _frac, ref _sign, _prec ) ;
    }
#endregion GisDecodeLatitude

#region GisDecodeLongitude
/// <summary>
/// Return parts of a given Longitude value (in radians)
/// in integral format:
/// +(-)DDD.MM.SS.FFFFFFFFFFFFFFF.
/// </summary>
/// <param name="_val">
/// given value in radians
/// </param>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <param name="_sec">
/// second part of a given value
/// </param>
/// <param name="_frac">
/// fraction part of a given value
/// </param>
/// <param name="_sign">
/// sign of a given value
///  (1 or -1)
/// </param>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public void GisDecodeLongitude(
    [In] double _val,
    ref int _deg,
    ref int _min,
    ref int _sec,
    ref int _frac,
    ref TValueSign _sign
) {
        // Two fraction digits of seconds by default.
        GisDecodeLongitude( _val, ref _deg, ref _min, ref _sec, ref _frac, ref _sign, 2 ) ;
    }

/// <summary>
/// Return parts of a given Longitude value (in radians)
/// in integral format:
/// +(-)DDD.MM.SS.FFFFFFFFFFFFFFF.
/// </summary>
/// <param name="_val">
/// given value in radians
/// </param>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <param name="_sec">
/// second part of a given value
/// </param>
/// <param name="_frac">
/// multi-purpose part of a given value
///  (fraction/ms part)
/// </param>
/// <param name="_sign">
/// sign of a given value
///  (1 or -1)
/// </param>
/// <param name="_prec">
/// precision
/// </param>
/// <remarks>
/// All returned values are based on default precision
/// 1 second.<br />
/// Assigning a value to _prec forces recalculation
/// of _deg, _min, _sec and _frac parts.
/// It is also decided how much
/// fraction/part of seconds will be stored
/// in _frac.<br />
/// Restricted to 15 digits!.
/// </remarks>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public void GisDecodeLongitude(
    [In] double _val,
    ref int _deg,
    ref int _min,
    ref int _sec,
    ref int _frac,
    ref TValueSign _sign,
    [In] int _prec
) {
        double val ;

        val = _val ;

        // convert Longitude in E or W
        if ( val > TWOPI ) {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID ,
                Borland.Vcl.Units.SysUtils.FloatToStrF( val * ( 180 / System.Math.PI ) , TFloatFormat.ffGeneral , 15 , 0 ) , 0 ) ;
        }

        // Longitudes in (π, 2π] are moved into (-π, 0], so 270 degrees decodes as -90. Only values
        // above 2π are rejected before this step. Negative values get no wrap and are checked
        // after it.
        if ( val > System.Math.PI ) {
            val = val - TWOPI ;
        }

        // Anything still outside ±π, that is, input below -π, raises EGIS_Exception.
        if ( ( val < -System.Math.PI ) || ( val > System.Math.PI ) ) {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID ,
                Borland.Vcl.Units.SysUtils.FloatToStrF( val * ( 180 / System.Math.PI ) , TFloatFormat.ffGeneral , 15 , 0 ) , 0 ) ;
        }

        GisDecodeAngle( val, ref _deg, ref _min, ref _sec, ref _frac, ref _sign, _prec ) ;
    }
#endregion GisDecodeLongitude

#region GisEncodeAngle
/// <summary>
/// Reversed function of <see cref="M:LorlaRel.NDK.Units.GisDefs.GisDecodeAngle"/>.
/// </summary>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <returns>
/// given value in radians
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisEncodeAngle(
    [In] double _deg
) {
        // Delegates to the four-argument form with zero minutes and seconds and the default sign.
        return GisEncodeAngle( _deg, 0, 0, TValueSign.MaxValue  /*sign*/ );
    }
#endregion GisEncodeAngle

#region GisEncodeAngle(1)
/// <summary>
/// Reversed function of <see cref="M:LorlaRel.NDK.Units.GisDefs.GisDecodeAngle"/>.
/// </summary>
/// <param name="_deg">
/// degree part of a given value
/// </param>
/// <param name="_min">
/// minute part of a given value
/// </param>
/// <returns>
/// given value in radians
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
 static public double GisEncodeAngle(
    [In] double _deg,
    [In] double _min
) {
        // Delegates to the four-argument form with zero seconds and the default sign.
        return GisEncodeAngle( _deg, _min, 0, TValueSign.MaxValue  /*sign*/ );
    }
#endregion GisEncodeAngle(1)
}
}
