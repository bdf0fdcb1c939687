/*
 * Models a geodetic datum as an ellipsoid plus an optional transform, and converts points between
 * that datum and WGS. The constructor resolves both parts by EPSG code from shared lists. Every
 * conversion, whether 2D or 3D, returning or by reference, runs through ToWGS3D_Ref or
 * FromWGS3D_Ref. A nested factory builds instances from the same four arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
    [TUnitName("LorlaRel.NDK.GisCsBase")]
    public class DRAROVEL_CSDatum : DRAROVEL_CSAbstract
    {
        /// <summary>
        /// Never null once construction succeeds, because the constructor throws when the lookup
        /// fails.
        /// </summary>
        internal DRAROVEL_CSEllipsoid datumEllipsoid;
        internal DRAROVEL_CSTransformAbstract datumTransform;
        internal DRAROVEL_CSEllipsoid wgs84Ellipsoid;

        // initialize
        public DRAROVEL_CSDatum([In] int _epsg,
                            [In] string _wkt,
                            [In] int _ellipsoid,
                            [In] int _transform) : base(_epsg, _wkt)
        {
            datumEllipsoid = Units.GisCsBase.CSEllipsoidList().ByEPSG( _ellipsoid );

            // A missing ellipsoid is fatal, and the exception carries the requested code. A
            // missing transform, by contrast, is tolerated below.
            if ( datumEllipsoid == null )
                throw new EGIS_Exception(
                                         Units.GisResource.GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST,
                                         "",
                                         _ellipsoid
                                         );

            // Looked up by EPSG code 7030 and used as the target ellipsoid whenever no transform
            // is set.
            wgs84Ellipsoid = Units.GisCsBase.CSEllipsoidList().ByEPSG( 7030 );
            // A null result is allowed here. The conversions then fall back to re-projecting the
            // point between ellipsoids.
            datumTransform = Units.GisCsBase.CSTransformList().ByEPSG( _transform );
        }

        // Converts the point from datum coordinity system to WGS.
        //
        // _ptg   source point
        public void ToWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            // A datum transform, when present, takes precedence over the ellipsoid-only path.
            if ( datumTransform != null )
                datumTransform.RefToWGS3D( ref _ptg );
            else
            {
                // Equal EPSG codes mean the ellipsoids match, so the point is left unchanged.
                // Otherwise it goes geodetic to geocentric on the datum ellipsoid, then back to
                // geodetic on the target ellipsoid. The source ellipsoid must come first.
                if ( Ellipsoid.EPSG != wgs84Ellipsoid.EPSG )
                {
                    Ellipsoid.ConvertGeodeticToGeocentric( ref _ptg );
                    wgs84Ellipsoid.ConvertGeocentricToGeodetic( ref _ptg );
                }
            }
        }

        // Converts the point from WGS coordinity system to datum.
        //
        // _ptg   source point
        public void FromWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            if ( datumTransform != null )
                datumTransform.RefFromWGS3D( ref _ptg );
            else
            {
                // This mirrors ToWGS3D_Ref in reverse order: it leaves geodetic coordinates via
                // the target ellipsoid and re-enters them through the datum ellipsoid.
                if ( Ellipsoid.EPSG != wgs84Ellipsoid.EPSG )
                {
                    wgs84Ellipsoid.ConvertGeodeticToGeocentric( ref _ptg );
                    Ellipsoid.ConvertGeocentricToGeodetic( ref _ptg );
                }
            }
        }

        // Converts the point from datum coordinity system to WGS.
        //
        // _ptg   source point
        public DRAROVEL_Point ToWGS([In] DRAROVEL_Point _ptg)
        {
            DRAROVEL_Point3D pt = new DRAROVEL_Point3D();
            DRAROVEL_Point result = new DRAROVEL_Point();
            pt.X = _ptg.X;
            pt.Y = _ptg.Y;
            // Z and M start at zero, so a 2D input is treated as lying on the ellipsoid surface.
            // Any height produced by the conversion is discarded on return.
            pt.Z = 0;
            pt.M = 0;
            ToWGS3D_Ref( ref pt );
            result.X = pt.X;
            result.Y = pt.Y;
            return result;
        }

        // Converts the point from WGS coordinity system to datum.
        //
        // _ptg   source point
        public DRAROVEL_Point FromWGS([In] DRAROVEL_Point _ptg)
        {
            DRAROVEL_Point3D pt = new DRAROVEL_Point3D();
            DRAROVEL_Point result = new DRAROVEL_Point();
            pt.X = _ptg.X;
            pt.Y = _ptg.Y;
            pt.Z = 0;
            pt.M = 0;
            FromWGS3D_Ref( ref pt );
            result.X = pt.X;
            result.Y = pt.Y;
            return result;
        }

        // Converts the point from datum coordinity system to WGS.
        //
        // _ptg   source point
        public DRAROVEL_Point3D ToWGS3D([In] DRAROVEL_Point3D _ptg)
        {
            // The input is assigned to a local, which is converted in place and returned.
            DRAROVEL_Point3D result = _ptg;
            ToWGS3D_Ref( ref result );
            return result;
        }

        // Converts the point from WGS coordinity system to datum.
        //
        // _ptg   source point
        public DRAROVEL_Point3D FromWGS3D([In] DRAROVEL_Point3D _ptg)
        {
            DRAROVEL_Point3D result = _ptg;
            FromWGS3D_Ref( ref result );
            return result;
        }

        [Browsable(false)]
        public DRAROVEL_CSEllipsoid Ellipsoid
        {
            get { return datumEllipsoid; }
        }

        [Browsable(false)]
        public DRAROVEL_CSTransformAbstract Transform
        {
            get { return datumTransform; }
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DatumDescriptor : DRAROVEL_CSAbstract.AbstractFactory
        {
            /// <summary>
            /// A shared factory instance for this class.
            /// </summary>
            public static DatumDescriptor Instance = new DatumDescriptor();

            public DatumDescriptor()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSDatum).TypeHandle;
                // Links this factory to the base class's factory instance as its parent.
                FClassParent = DRAROVEL_CSAbstract.AbstractFactory.Instance;
            }

            /// <summary>
            /// The arguments go straight to the constructor, so an unknown ellipsoid code throws
            /// here as well.
            /// </summary>
            public virtual object CreateInstance([In] int _epsg, [In] string _wkt, [In] int _ellipsoid, [In] int _transform)
            {
                return new DRAROVEL_CSDatum(_epsg, _wkt, _ellipsoid, _transform);
            }
        }
    }
}
