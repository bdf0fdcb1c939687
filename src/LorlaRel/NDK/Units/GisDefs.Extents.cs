namespace LorlaRel.NDK.Units {
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

/// <summary>
/// Points and extents: building, comparing, joining and intersecting them.
/// </summary>
public sealed partial class GisDefs {

/// <summary>
/// Largest coordinate; the whole world reaches from -GIS_MAX_DOUBLE to GIS_MAX_DOUBLE.
/// </summary>
public const double GIS_MAX_DOUBLE = 1.7E308 ;

static public DRAROVEL_Point GisPoint( double _x, double _y ) {
        DRAROVEL_Point RESULT ;
        RESULT.X = _x ;
        RESULT.Y = _y ;
        return RESULT ;
    }

static public DRAROVEL_Point3D GisPoint3D( double _x, double _y, double _z ) {
        return GisPoint3D( _x, _y, _z, 0 ) ;
    }

static public DRAROVEL_Point3D GisPoint3D( double _x, double _y, double _z, double _m ) {
        DRAROVEL_Point3D RESULT ;
        RESULT.X = _x ;
        RESULT.Y = _y ;
        RESULT.Z = _z ;
        RESULT.M = _m ;
        return RESULT ;
    }

/// <summary>
/// The point without its Z and M.
/// </summary>
static public DRAROVEL_Point GisPoint2DFrom3D( [In] DRAROVEL_Point3D _ptg ) {
        return GisPoint( _ptg.X, _ptg.Y ) ;
    }

/// <summary>
/// The point with Z and M set to 0.
/// </summary>
static public DRAROVEL_Point3D GisPoint3DFrom2D( [In] DRAROVEL_Point _ptg ) {
        return GisPoint3D( _ptg.X, _ptg.Y, 0, 0 ) ;
    }

static public bool GisIsSamePoint( [In] DRAROVEL_Point _ptg1, [In] DRAROVEL_Point _ptg2 ) {
        return ( _ptg1.X == _ptg2.X ) && ( _ptg1.Y == _ptg2.Y ) ;
    }

/// <summary>
/// Compares X, Y and Z; M is not a coordinate and is not compared.
/// </summary>
static public bool GisIsSamePoint3D( [In] DRAROVEL_Point3D _ptg1, [In] DRAROVEL_Point3D _ptg2 ) {
        return ( _ptg1.X == _ptg2.X ) && ( _ptg1.Y == _ptg2.Y ) && ( _ptg1.Z == _ptg2.Z ) ;
    }

static public double GisDMin( double _val1, double _val2 ) {
        return System.Math.Min( _val1, _val2 ) ;
    }

static public double GisDMax( double _val1, double _val2 ) {
        return System.Math.Max( _val1, _val2 ) ;
    }

static public DRAROVEL_Extent GisExtent( double _xmin, double _ymin, double _xmax, double _ymax ) {
        DRAROVEL_Extent RESULT ;
        RESULT.XMin = _xmin ;
        RESULT.YMin = _ymin ;
        RESULT.XMax = _xmax ;
        RESULT.YMax = _ymax ;
        return RESULT ;
    }

static public DRAROVEL_Extent3D GisExtent3D( double _xmin, double _ymin, double _zmin,
                                             double _xmax, double _ymax, double _zmax ) {
        DRAROVEL_Extent3D RESULT ;
        RESULT.XMin = _xmin ;
        RESULT.YMin = _ymin ;
        RESULT.ZMin = _zmin ;
        RESULT.XMax = _xmax ;
        RESULT.YMax = _ymax ;
        RESULT.ZMax = _zmax ;
        return RESULT ;
    }

/// <summary>
/// The extent with a Z range of 0..0.
/// </summary>
static public DRAROVEL_Extent3D GisExtent3DFrom2D( [In] DRAROVEL_Extent _ext ) {
        return GisExtent3D( _ext.XMin, _ext.YMin, 0, _ext.XMax, _ext.YMax, 0 ) ;
    }

static public DRAROVEL_Extent GisExtent2DFrom3D( [In] DRAROVEL_Extent3D _ext ) {
        return GisExtent( _ext.XMin, _ext.YMin, _ext.XMax, _ext.YMax ) ;
    }

/// <summary>
/// Width times height.
/// </summary>
static public double GisExtentArea( [In] DRAROVEL_Extent _extent ) {
        return ( _extent.XMax - _extent.XMin ) * ( _extent.YMax - _extent.YMin ) ;
    }

/// <summary>
/// Width times height of the box seen from above.
/// </summary>
static public double GisExtentArea3D( [In] DRAROVEL_Extent3D _extent ) {
        return GisExtentArea( GisExtent2DFrom3D( _extent ) ) ;
    }

/// <summary>
/// Volume of the extent taken as a box of depth 0, so always 0.
/// </summary>
static public double GisExtentCubature( [In] DRAROVEL_Extent _extent ) {
        return GisExtentCubature3D( GisExtent3DFrom2D( _extent ) ) ;
    }

/// <summary>
/// Width times height times depth.
/// </summary>
static public double GisExtentCubature3D( [In] DRAROVEL_Extent3D _extent ) {
        return GisExtentArea3D( _extent ) * ( _extent.ZMax - _extent.ZMin ) ;
    }

static public bool GisIsSameExtent( [In] DRAROVEL_Extent _extent1, [In] DRAROVEL_Extent _extent2 ) {
        return ( _extent1.XMin == _extent2.XMin ) && ( _extent1.YMin == _extent2.YMin ) &&
               ( _extent1.XMax == _extent2.XMax ) && ( _extent1.YMax == _extent2.YMax ) ;
    }

static public bool GisIsSameExtent3D( [In] DRAROVEL_Extent3D _extent1, [In] DRAROVEL_Extent3D _extent2 ) {
        return GisIsSameExtent( GisExtent2DFrom3D( _extent1 ), GisExtent2DFrom3D( _extent2 ) ) &&
               ( _extent1.ZMin == _extent2.ZMin ) && ( _extent1.ZMax == _extent2.ZMax ) ;
    }

/// <summary>
/// True when the extent has shrunk to a single point (XMin = XMax and YMin = YMax).
/// </summary>
static public bool GisIsEmptyExtent( [In] DRAROVEL_Extent _extent ) {
        return ( _extent.XMin == _extent.XMax ) && ( _extent.YMin == _extent.YMax ) ;
    }

static public bool GisIsEmptyExtent3D( [In] DRAROVEL_Extent3D _extent ) {
        return GisIsEmptyExtent( GisExtent2DFrom3D( _extent ) ) && ( _extent.ZMin == _extent.ZMax ) ;
    }

/// <summary>
/// Extent that holds everything: -GIS_MAX_DOUBLE .. GIS_MAX_DOUBLE on each axis.
/// </summary>
static public DRAROVEL_Extent GisWholeWorld() {
        return GisExtent( -GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE, GIS_MAX_DOUBLE, GIS_MAX_DOUBLE ) ;
    }

static public DRAROVEL_Extent3D GisWholeWorld3D() {
        return GisExtent3D( -GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE,
                            GIS_MAX_DOUBLE, GIS_MAX_DOUBLE, GIS_MAX_DOUBLE ) ;
    }

static public bool GisIsWholeWorld( [In] DRAROVEL_Extent _extent ) {
        return GisIsSameExtent( _extent, GisWholeWorld() ) ;
    }

static public bool GisIsWholeWorld3D( [In] DRAROVEL_Extent3D _extent ) {
        return GisIsSameExtent3D( _extent, GisWholeWorld3D() ) ;
    }

/// <summary>
/// Extent that holds nothing: each minimum is GIS_MAX_DOUBLE and each maximum -GIS_MAX_DOUBLE,
/// so it overlaps no extent and GisMaxExtent with it gives the other extent unchanged.
/// </summary>
static public DRAROVEL_Extent GisNoWorld() {
        return GisExtent( GIS_MAX_DOUBLE, GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE ) ;
    }

static public DRAROVEL_Extent3D GisNoWorld3D() {
        return GisExtent3D( GIS_MAX_DOUBLE, GIS_MAX_DOUBLE, GIS_MAX_DOUBLE,
                            -GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE, -GIS_MAX_DOUBLE ) ;
    }

static public bool GisIsNoWorld( [In] DRAROVEL_Extent _extent ) {
        return GisIsSameExtent( _extent, GisNoWorld() ) ;
    }

static public bool GisIsNoWorld3D( [In] DRAROVEL_Extent3D _extent ) {
        return GisIsSameExtent3D( _extent, GisNoWorld3D() ) ;
    }

/// <summary>
/// Smallest extent that holds both extents (their union).
/// </summary>
static public DRAROVEL_Extent GisMaxExtent( [In] DRAROVEL_Extent _extent1, [In] DRAROVEL_Extent _extent2 ) {
        return GisExtent( System.Math.Min( _extent1.XMin, _extent2.XMin ),
                          System.Math.Min( _extent1.YMin, _extent2.YMin ),
                          System.Math.Max( _extent1.XMax, _extent2.XMax ),
                          System.Math.Max( _extent1.YMax, _extent2.YMax ) ) ;
    }

static public DRAROVEL_Extent3D GisMaxExtent3D( [In] DRAROVEL_Extent3D _extent1, [In] DRAROVEL_Extent3D _extent2 ) {
        return GisExtent3D( System.Math.Min( _extent1.XMin, _extent2.XMin ),
                            System.Math.Min( _extent1.YMin, _extent2.YMin ),
                            System.Math.Min( _extent1.ZMin, _extent2.ZMin ),
                            System.Math.Max( _extent1.XMax, _extent2.XMax ),
                            System.Math.Max( _extent1.YMax, _extent2.YMax ),
                            System.Math.Max( _extent1.ZMax, _extent2.ZMax ) ) ;
    }

/// <summary>
/// True when the extents overlap or touch: on each axis the larger minimum is not above the
/// smaller maximum. An extent with a minimum above its maximum (the no-world) overlaps nothing.
/// </summary>
static public bool GisIsCommonExtent( [In] DRAROVEL_Extent _extent1, [In] DRAROVEL_Extent _extent2 ) {
        return ( System.Math.Max( _extent1.XMin, _extent2.XMin ) <= System.Math.Min( _extent1.XMax, _extent2.XMax ) ) &&
               ( System.Math.Max( _extent1.YMin, _extent2.YMin ) <= System.Math.Min( _extent1.YMax, _extent2.YMax ) ) ;
    }

static public bool GisIsCommonExtent3D( [In] DRAROVEL_Extent3D _extent1, [In] DRAROVEL_Extent3D _extent2 ) {
        return GisIsCommonExtent( GisExtent2DFrom3D( _extent1 ), GisExtent2DFrom3D( _extent2 ) ) &&
               ( System.Math.Max( _extent1.ZMin, _extent2.ZMin ) <= System.Math.Min( _extent1.ZMax, _extent2.ZMax ) ) ;
    }

/// <summary>
/// Intersection of the extents; the zero extent (0, 0, 0, 0) when they do not overlap.
/// </summary>
static public DRAROVEL_Extent GisCommonExtent( [In] DRAROVEL_Extent _extent1, [In] DRAROVEL_Extent _extent2 ) {
        if ( !GisIsCommonExtent( _extent1, _extent2 ) )
          return GisExtent( 0, 0, 0, 0 ) ;
        return GisExtent( System.Math.Max( _extent1.XMin, _extent2.XMin ),
                          System.Math.Max( _extent1.YMin, _extent2.YMin ),
                          System.Math.Min( _extent1.XMax, _extent2.XMax ),
                          System.Math.Min( _extent1.YMax, _extent2.YMax ) ) ;
    }

/// <summary>
/// True when _extent1 lies wholly inside _extent2 (edges may touch).
/// </summary>
static public bool GisIsContainExtent( [In] DRAROVEL_Extent _extent1, [In] DRAROVEL_Extent _extent2 ) {
        return ( _extent1.XMin >= _extent2.XMin ) && ( _extent1.XMax <= _extent2.XMax ) &&
               ( _extent1.YMin >= _extent2.YMin ) && ( _extent1.YMax <= _extent2.YMax ) ;
    }

static public bool GisIsContainExtent3D( [In] DRAROVEL_Extent3D _extent1, [In] DRAROVEL_Extent3D _extent2 ) {
        return GisIsContainExtent( GisExtent2DFrom3D( _extent1 ), GisExtent2DFrom3D( _extent2 ) ) &&
               ( _extent1.ZMin >= _extent2.ZMin ) && ( _extent1.ZMax <= _extent2.ZMax ) ;
    }

/// <summary>
/// True when _extent1 holds _extent2 wholly (the reverse of GisIsContainExtent).
/// </summary>
static public bool GisContainExtent( [In] DRAROVEL_Extent _extent1, [In] DRAROVEL_Extent _extent2 ) {
        return GisIsContainExtent( _extent2, _extent1 ) ;
    }
}
}
