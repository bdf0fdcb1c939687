/*
 * Computes a spherical two-point equidistant projection. The constructor sets default control
 * points and calls datumChanged, which turns the two points into trigonometric constants stored in
 * the protected fields. Project3D_Ref measures a point's angular distances to both control points
 * and places it in the plane so those distances become lengths. Unproject3D_Ref reverses that
 * construction and rotates back through the stored azimuth terms. Both transforms read values that
 * datumChanged computes, so it must run again after any parameter change. A nested descriptor
 * creates instances through CreateAbstract.
 */
using System;
using System.Runtime.Versioning;


namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjEquidistantTwoPoint : LorlaRel.NDK.DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Cosines and sines of the two control-point latitudes, filled by datumChanged and read by
        /// both transforms.
        /// </summary>
        protected internal double CosPoint1;
        protected internal double SinPoint1;
        protected internal double CosPoint2;
        protected internal double SinPoint2;
        /// <summary>
        /// Holds cos φ1·cos φ2·sin Δλ; Project3D_Ref combines it with Cos1Sin2 and Sin1Cos2 to
        /// decide the sign of ProjectedY.
        /// </summary>
        protected internal double CrossCosSin;
        protected internal double Cos1Sin2;
        protected internal double Sin1Cos2;
        /// <summary>
        /// Holds 0.5 divided by the unsquared angular distance d between the control points; it
        /// scales differences of squared distances into plane coordinates.
        /// </summary>
        protected internal double InverseHalfDistance;
        /// <summary>
        /// Despite its name, this first holds the angular distance d itself; datumChanged squares
        /// it only as its last step.
        /// </summary>
        protected internal double SquaredDistance;
        /// <summary>
        /// Holds the longitude difference, point 2 minus point 1, during setup; it is halved before
        /// datumChanged ends, and both transforms use the half value.
        /// </summary>
        protected internal double Q_dlam2;
        protected internal double HalfDistance;
        protected internal double TanHalfDistance;
        /// <summary>
        /// Holds 0.5 / sin(d/2), which Unproject3D_Ref uses to scale the recovered cosine back to a
        /// latitude.
        /// </summary>
        protected internal double ReciprocalSinHalfDistance;
        protected internal double CosAzimuth;
        protected internal double SinAzimuth;
        /// <summary>
        /// Subtracted from the intermediate longitude in Unproject3D_Ref before the azimuth
        /// rotation.
        /// </summary>
        protected internal double LongitudeOffset;
        /// <summary>
        /// Added as the last step of Unproject3D_Ref to give the output longitude.
        /// </summary>
        protected internal double Q_lamc;

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            double phi, lam0, lam1;

            base.datumChanged();

            lam0 = FParameters.LongitudeOfPoint_1;
            phi = FParameters.LatitudeOfPoint_1;
            lam1 = FParameters.LongitudeOfPoint_2;
            var phis = FParameters.LatitudeOfPoint_2;
            // Identical control points give d = 0, which would divide by zero further down, so the
            // error is flagged and no constant is changed.
            if (phi == phis && lam0 == lam1)
            {
                FError = 101;
                return;
            }

            // Example: point longitudes 0.2 and 0.6 pass 0.4 to utAdjlon both for the central
            // longitude and for the difference.
            CentralLongitude = utAdjlon(0.5 * (lam0 + lam1));
            Q_dlam2 = utAdjlon(lam1 - lam0);
            CosPoint1 = System.Math.Cos(phi);
            CosPoint2 = System.Math.Cos(phis);
            SinPoint1 = System.Math.Sin(phi);
            SinPoint2 = System.Math.Sin(phis);
            Cos1Sin2 = CosPoint1 * SinPoint2;
            Sin1Cos2 = SinPoint1 * CosPoint2;
            CrossCosSin = CosPoint1 * CosPoint2 * System.Math.Sin(Q_dlam2);
            // The spherical law of cosines gives the central angle d between the two points.
            SquaredDistance = utAacos(
                SinPoint1 * SinPoint2 + CosPoint1 * CosPoint2 * System.Math.Cos(Q_dlam2)
                );
            HalfDistance = 0.5 * SquaredDistance;
            double t, az, lp;
            {
                // t is the initial azimuth from point 1 toward point 2, given by the atan2 of the
                // forward-azimuth terms.
                double x = CosPoint2 * System.Math.Sin(Q_dlam2),
                       y = CosPoint1 * SinPoint2 - SinPoint1 * CosPoint2 * System.Math.Cos(Q_dlam2);
                double result = System.Math.Atan2(x, y);
                t = result;
            }
            // az is derived from latitude 1 and that azimuth; its cosine and sine drive the
            // rotation in Unproject3D_Ref.
            az = utAasin(CosPoint1 * System.Math.Sin(t));
            CosAzimuth = System.Math.Cos(az);
            SinAzimuth = System.Math.Sin(az);
            {
                double x = CosPoint1 * System.Math.Cos(t),
                       y = SinPoint1;
                double result = System.Math.Atan2(x, y);
                lp = result;
            }
            LongitudeOffset = utAdjlon(lp - HalfDistance);
            // The halving comes only after every use of the full difference; Q_lamc and both
            // transforms expect the half value.
            Q_dlam2 *= 0.5;
            {
                double x = System.Math.Sin(t) * SinPoint1,
                       y = System.Math.Cos(t);
                double result = System.Math.Atan2(x, y);
                t = result;
            }
            Q_lamc = 1.5707963267948966 - t - Q_dlam2;
            t = HalfDistance;
            TanHalfDistance = System.Math.Tan(t);
            ReciprocalSinHalfDistance = 0.5 / System.Math.Sin(HalfDistance);
            // This uses d before the next line replaces SquaredDistance with d²; swapping the two
            // lines would change the scale of both transforms.
            InverseHalfDistance = 0.5 / SquaredDistance;
            SquaredDistance *= SquaredDistance;

            // The validity area is centred on the mid-longitude and the mean latitude, and is
            // limited to the hemisphere of that mean latitude.
            FValidityOrigin.X = CentralLongitude;
            FValidityOrigin.Y = (phi + phis) / 2;
            FValidityExtent.XMin = -3.1414181206645937;
            FValidityExtent.XMax = 3.1414181206645937;
            if (FValidityOrigin.Y >= 0)
            {
                FValidityExtent.YMin = 0;
                FValidityExtent.YMax = 1.5706217938696971;
            }
            else
            {
                FValidityExtent.YMin = -1.5706217938696971;
                FValidityExtent.YMax = 0;
            }

        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjEquidistantTwoPoint(
                                       int    _epsg,
                                       string _wkt
                                     ) : base ( _epsg, _wkt )
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 |
                             DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2;
            FIsRevertible = true;
            // Only a sphere is supported, so no formula here uses eccentricity.
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "" ;

            // Defaults are set before datumChanged because it reads the control points; the
            // override in this class does not itself read LatitudeOfOrigin.
            FParameters.LatitudeOfOrigin = 0.7853981633974483;
            FParameters.LongitudeOfPoint_1 = 3.141592653589793;
            FParameters.LatitudeOfPoint_1 = 1.3962634015954636;
            FParameters.LongitudeOfPoint_2 = 0.0;
            FParameters.LatitudeOfPoint_2 = 1.0471975511965979;

            // Computes all cached constants so the instance is usable right after construction.
            datumChanged();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            double  c, b, a;
            double  cosphi, sinphi;
            double  t1, t2;

            projectPre(_coords);

            sinphi = System.Math.Sin(InLatitude);
            cosphi = System.Math.Cos(InLatitude);

            t1 = InLongitude + Q_dlam2;
            t2 = InLongitude - Q_dlam2;

            // c and b are the angular distances from the point to control points 1 and 2, using
            // longitudes shifted by plus and minus half the difference.
            c = utAacos(SinPoint1 * sinphi + CosPoint1 * cosphi * System.Math.Cos(t1));
            b = utAacos(SinPoint2 * sinphi + CosPoint2 * cosphi * System.Math.Cos(t2));

            c *= c;
            b *= b;
            // X = (c² − b²)/(2d) puts point 1 at −d/2 and point 2 at +d/2: at point 1, c is 0 and
            // b is d, so X = −d²/(2d).
            a = c - b;

            ProjectedX = InverseHalfDistance * a;

            a = SquaredDistance - a;
            // Y is the height of a plane triangle with sides d, c and b. Example: d = 1 and c = b
            // = 1 give a = 1 here, so Y = 0.5·√(4 − 1) ≈ 0.866.
            ProjectedY = InverseHalfDistance * utAsqrt(4.0 * SquaredDistance * b - a * a);
            // Distances alone cannot tell the two sides of the baseline apart, so this
            // triple-product test sets the sign of Y.
            if (CrossCosSin * sinphi - cosphi * (Cos1Sin2 * System.Math.Sin(t1) - Sin1Cos2 * System.Math.Sin(t2)) < 0)
                ProjectedY = -ProjectedY;

            projectPost(ref _coords);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            double s, c1, c2, sinphi, cosphi, t;

            unprojectPre(_coords);

            // c1 and c2 are cosines of the plane distances from the point to the control points
            // placed at X = −d/2 and X = +d/2.
            c1 = System.Math.Cos(Borland.Vcl.Units.Math.Hypot(ProjectedY, ProjectedX + HalfDistance));
            c2 = System.Math.Cos(Borland.Vcl.Units.Math.Hypot(ProjectedY, ProjectedX - HalfDistance));
            s = c1 + c2;
            // From here s holds the sum of the two cosines and c1 their difference.
            c1 -= c2;
            {
                double x = c1,
                       y = s * TanHalfDistance;
                double result = System.Math.Atan2(x, y);
                t = result;
            }
            InLongitude = -t;

            InLatitude = utAacos(Borland.Vcl.Units.Math.Hypot(TanHalfDistance * s, c1) * ReciprocalSinHalfDistance);
            // The hypot loses the sign, so the latitude takes the sign of ProjectedY, as in the
            // forward step.
            if (ProjectedY < 0) InLatitude = -InLatitude;
            sinphi = System.Math.Sin(InLatitude);
            cosphi = System.Math.Cos(InLatitude);

            // The rest rotates the intermediate latitude and longitude through the azimuth
            // constants, then adds Q_lamc.
            InLongitude -= LongitudeOffset;
            c1 = System.Math.Cos(InLongitude);
            InLatitude = utAasin(SinAzimuth * sinphi + CosAzimuth * cosphi * c1);
            s = cosphi * System.Math.Sin(InLongitude);
            c1 = SinAzimuth * cosphi * c1 - CosAzimuth * sinphi;
            {
                double x = s,
                       y = c1;
                double result = System.Math.Atan2(x, y);
                t = result;
            }
            InLongitude = t + Q_lamc;

            unprojectPost(ref _coords);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjEquidistantTwoPoint()
        {
            // Forces the GisCsProjections unit's type initializer to run before this class is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class EquidistantTwoPointFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static DRAROVEL_CSProjEquidistantTwoPoint.EquidistantTwoPointFactory Instance280;

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EquidistantTwoPointFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjEquidistantTwoPoint).TypeHandle;
                // Links this descriptor to the base descriptor Instance270.
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static EquidistantTwoPointFactory()
            {
                // Creates the shared descriptor before triggering the projection class's static
                // constructor.
                Instance280 = new DRAROVEL_CSProjEquidistantTwoPoint.EquidistantTwoPointFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjEquidistantTwoPoint).TypeHandle);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(int _epsg, string _wkt)
            {
                // Each call builds a new projection, and its constructor already runs
                // datumChanged.
                return new DRAROVEL_CSProjEquidistantTwoPoint(_epsg, _wkt);
            }
        }
    }
}
