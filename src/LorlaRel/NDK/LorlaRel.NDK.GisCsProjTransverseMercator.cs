/*
 * Computes the transverse Mercator projection and its UTM variant. datumChanged caches the scale,
 * the meridian-arc coefficients and the origin arc for an ellipsoid; when EccentricitySquared is 0
 * it reuses the same fields for sphere constants. Project3D_Ref and Unproject3D_Ref pick the
 * ellipsoid series or the closed sphere formulas by that same test. The UTM subclass overwrites
 * the parameters with values derived from a zone number before running the base setup, and it can
 * choose the zone from the first projected point. Each class has a descriptor whose CreateAbstract
 * builds new instances.
 */
using System;
using System.Runtime.Versioning;

namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjTransverseMercator : LorlaRel.NDK.DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Second eccentricity squared on an ellipsoid; on a sphere datumChanged stores the scale
        /// factor here instead.
        /// </summary>
        protected internal double EccentricitySquaredSecond;
        /// <summary>
        /// Meridian arc at the origin latitude on an ellipsoid; on a sphere it holds half the scale
        /// factor.
        /// </summary>
        protected internal double MeridianArcAtOrigin;
        /// <summary>
        /// Coefficients from utEnfn, passed to MeridianArcLength and utInv_mlfn.
        /// </summary>
        protected internal double[] MeridianArcCoefficients;

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            // Base setup runs before the cached values are derived from inherited fields.
            base.datumChanged();
            ScaleAtOrigin = FParameters.ScaleFactor;
            MeridianArcCoefficients = utEnfn(EccentricitySquared);
            if (EccentricitySquared != 0)
            {
                MeridianArcAtOrigin = MeridianArcLength(OriginLatitude, System.Math.Sin(OriginLatitude), System.Math.Cos(OriginLatitude), MeridianArcCoefficients);
                // Example: EccentricitySquared 0.00669438 gives 0.00669438 / 0.99330562 ≈
                // 0.0067395.
                EccentricitySquaredSecond = EccentricitySquared / (1 - EccentricitySquared);
            }
            else
            {
                // On a sphere the fields are reused: the sphere branches read this as the northing
                // multiplier and half of it as the easting multiplier.
                EccentricitySquaredSecond = ScaleAtOrigin;
                MeridianArcAtOrigin = 0.5 * EccentricitySquaredSecond;
            }

            // The validity area is centred on the central meridian; setValidity gets the same
            // fixed limits for every datum.
            setValidity(FParameters.CentralMeridian, 
                        1.5706217938696971, 
                        -3.1414181206645937, 3.1414181206645937, 
                        0, 
                        1.5706217938696971, 
                        -1.5706217938696971, 
                        1.5706217938696971);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjTransverseMercator( int     _epsg,
                                              string _wkt
                                    )
                                            : base( _epsg, _wkt )
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian    |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin   |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting       |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing      |
                             DRAROVEL_CSProjParameterSet.gppScaleFactor;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FDescription = "" ;

            // Computes the cached constants from the current parameters so the instance works
            // right after construction.
            datumChanged();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref( ref LorlaRel.NDK.DRAROVEL_Point3D _coords )
        {
            double      t, al, als;

            // projectPre supplies the InLatitude and InLongitude used below.
            projectPre( _coords );

            if (EccentricitySquared != 0.0){ // ellipsoid
                double  n, cosphi, sinphi;

                sinphi = System.Math.Sin (InLatitude);
                cosphi = System.Math.Cos (InLatitude);
                // At a pole the cosine is near 0, so tan² φ is forced to 0 instead of dividing by
                // it.
                if( Math.Abs( cosphi) > 1e-10 )
                    t = sinphi / cosphi;
                else
                    t = 0.0;
                t *= t;
                // al is cos φ·λ; the next lines scale it by 1/√(1 − e² sin² φ), while als keeps
                // its unscaled square.
                al = cosphi * InLongitude;
                als = al * al;
                al /= System.Math.Sqrt (1.0 - EccentricitySquared * sinphi * sinphi);
                // n is e′² cos² φ and t is tan² φ; both feed the power series in als.
                n = EccentricitySquaredSecond * cosphi * cosphi;

                // The easting is k0 times al times a power series in als, each nested factor
                // adding the next term.
                ProjectedX = ScaleAtOrigin * al * (1.0 + 0.16666666666666666 * als * (1.0 - t + n +
                    0.05 * als * (5.0 + t * (t - 18.0) + n * (14.0 - 58.0 * t) +
                    0.023809523809523808 * als * (61.0 + t * (t * (179.0 - t) - 479.0)))));
                // The northing is k0 times the meridian arc measured from the origin latitude,
                // plus a power series in als.
                ProjectedY = ScaleAtOrigin * ( MeridianArcLength(InLatitude, sinphi, cosphi, MeridianArcCoefficients) -
                    MeridianArcAtOrigin + sinphi * al * InLongitude * 0.5 * ( 1.0 + 0.08333333333333333 * als * (5.0 - t + n * (9.0 + 4.0 * n) +
                    0.03333333333333333 * als * (61.0 + t * (t - 58.0) + n * (270.0 - 330.0 * t) +
                    0.017857142857142856 * als * (1385.0 + t * (t * (543.0 - t) - 3111.0))))));
            }
            else // sphere
            {
                double      b, x1;

                // On the sphere, x1 = cos φ·sin λ is the sine of the point's angular distance from
                // the central-meridian plane.
                b = System.Math.Cos(InLatitude);
                x1 = b * System.Math.Sin (InLongitude );
                t = Math.Abs( Math.Abs( x1 ) - 1.0 );
                // |x1| = 1 within 1e-10 means cos φ = 1 and sin λ = ±1, where the log below
                // diverges; FError is set to 100 and projectPost still runs before returning.
                if (t <= 1e-10)
                {
                    FError = 100;
                    projectPost( ref _coords );
                    return;
                }

                // Example: x1 = 0.5 gives ln(1.5/0.5) = ln 3 ≈ 1.0986, which is then multiplied by
                // half the scale factor.
                ProjectedX = MeridianArcAtOrigin * System.Math.Log( (1.0 + x1) / (1.0 - x1) );

                // The acos of this ratio gives the angle along the central meridian; rounding can
                // push its magnitude slightly past 1.
                ProjectedY = b * System.Math.Cos(InLongitude) / System.Math.Sqrt (1.0 - x1 * x1);
                t = System.Math.Abs( ProjectedY );

                // A magnitude up to 1e-10 past 1 is accepted and gives 0; anything larger sets
                // FError to 100 and returns after projectPost.
                if ( t >= 1.0)
                {
                    if ( t - 1.0 > 1e-10)
                    {
                        FError = 100;
                        projectPost( ref _coords );
                        return;
                    }
                    else
                        ProjectedY = 0.0;
                }
                else
                    ProjectedY = System.Math.Acos(ProjectedY);

                // acos returns values from 0 to π, so the sign is taken from the input latitude.
                if (InLatitude < 0)
                    ProjectedY = -ProjectedY;

                // The northing is measured from the origin latitude and scaled by the factor
                // stored in EccentricitySquaredSecond.
                ProjectedY = EccentricitySquaredSecond * (ProjectedY - OriginLatitude);
            }

            projectPost( ref _coords );


        }


        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            double      t, cosphi, cc, r, n, ns, d;

            unprojectPre( _coords );

            if (EccentricitySquared != 0.0F) {
                // The footpoint latitude comes from the origin arc plus Y / k0, inverted by
                // utInv_mlfn.
                InLatitude = utInv_mlfn (MeridianArcAtOrigin + ProjectedY / ScaleAtOrigin, EccentricitySquared, MeridianArcCoefficients);
                // Only a footpoint latitude whose magnitude is below this constant uses the
                // series; otherwise the point goes to the pole on the side given by the sign of Y,
                // with longitude 0.
                if (Math.Abs( InLatitude) < 1.5707963267948966)
                {
                    double    sinphi, tanphi;

                    sinphi = System.Math.Sin (InLatitude);
                    cosphi = System.Math.Cos (InLatitude);
                    if( Math.Abs( cosphi ) > 1e-10   )
                        tanphi = sinphi / cosphi;
                    else
                        tanphi = 0.0;

                    // cc is e′² cos² φ, n starts as 1 − e² sin² φ, and t is the easting scaled by
                    // √n and divided by k0.
                    cc = EccentricitySquaredSecond * cosphi * cosphi;
                    n = 1.0 - EccentricitySquared * sinphi * sinphi;
                    t = ProjectedX * System.Math.Sqrt (n) / ScaleAtOrigin ;
                    // n and tanphi are reused: n becomes tan φ times its old value and tanphi
                    // becomes tan² φ, as the series below expect.
                    n  *= tanphi;
                    tanphi *= tanphi;
                    ns =  t * t;
                    // Subtracts the latitude correction from the footpoint latitude, as a power
                    // series in ns = t².
                    InLatitude -= n * ns / (1.0 - EccentricitySquared) * 0.5 * (1.0 - ns * 0.08333333333333333 * (5.0 + tanphi * (3.0 - 9.0 * cc) + cc * (1.0 - 4.0 * cc) -
                        ns * 0.03333333333333333 * (61.0 + tanphi * (90.0 - 252.0 * cc + 45.0 * tanphi) + 46.0 * cc -
                        ns * 0.017857142857142856 * (1385.0 + tanphi * (3633.0 + tanphi * (4095.0 + 1574.0 * tanphi))))));
                    // The longitude is t times a power series in ns, divided by cos φ.
                    InLongitude = t * (1.0 - ns * 0.16666666666666666 * (1.0 + 2.0 * tanphi + cc -
                        ns * 0.05 * (5.0 + tanphi * (28.0 + 24.0 * tanphi + 8.0 * cc) + 6.0 * cc -
                        ns * 0.023809523809523808 * (61.0 + tanphi * (662.0 + tanphi * (1320.0 + 720.0 * tanphi)))))) / cosphi;
                }
                else
                {
                    InLatitude  = ProjectedY < 0 ? -1.5707963267948966192 : 1.5707963267948966192;
                    InLongitude=0.0;
                }
            }
            else
            {
                // The sphere inverse uses d = sinh(X / k0) and r = cos(φ0 + Y / k0), undoing the
                // forward log and acos steps.
                r = System.Math.Exp( ProjectedX / EccentricitySquaredSecond );
                d = 0.5 * (r - 1.0/ r);
                r = System.Math.Cos( OriginLatitude +ProjectedY /  EccentricitySquaredSecond );
                // Example: X = 0 gives d = 0, so the latitude is asin(√(1 − r²)), which equals |φ0
                // + Y/k0| when that angle lies within ±π/2; its sign is then taken from
                // ProjectedY.
                InLatitude = System.Math.Asin( System.Math.Sqrt((1.0 - r * r ) / (1.0 +d * d)));
                if (ProjectedY < 0)
                    InLatitude = -InLatitude;

                // Returning longitude 0 when both terms are 0 avoids atan2(0, 0).
                if ( (d!=0.0) || (r!=0.0) )
                    InLongitude = System.Math.Atan2( d , r );
                else
                    InLongitude = 0.0;
            }

            unprojectPost( ref _coords );
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjTransverseMercator()
        {
            // Forces the GisCsProjections unit's type initializer to run before this class is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TransverseMercatorFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Shared descriptor instance; the UTM descriptor links to it as its parent.
            /// </summary>
            public static DRAROVEL_CSProjTransverseMercator.TransverseMercatorFactory Instance342;

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TransverseMercatorFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjTransverseMercator).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TransverseMercatorFactory()
            {
                // Creates the shared descriptor before triggering the projection class's static
                // constructor.
                Instance342 = new DRAROVEL_CSProjTransverseMercator.TransverseMercatorFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjTransverseMercator).TypeHandle);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjTransverseMercator(_epsg, _wkt);
            }
        }
    }
}

namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjUniversalTransverseMercator : DRAROVEL_CSProjTransverseMercator
    {
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            // Zones beyond ±60 are clamped to ±60 and keep their sign. Zone 0 sets FError to 101
            // and returns before any parameter or base constant changes, which leaves
            // Project3D_Ref to choose a zone.
            if (Math.Abs(FParameters.Zone) > 60)
            {
                if (FParameters.Zone > 0)
                    FParameters.Zone = 60;
                else
                    FParameters.Zone = -60;
            }
            else if (FParameters.Zone == 0)
            {
                FError = 101;
                return;
            }

            // Zero-based zone index.
            int lam0 = Math.Abs(FParameters.Zone) - 1;

            // Negative zones are the southern ones chosen in Project3D_Ref, and they get a false
            // northing of 10,000,000; positive zones get 0.
            if (FParameters.Zone < 0)
                FParameters.FalseNorthing = 10000000;
            else
                FParameters.FalseNorthing = 0;

            // These assignments overwrite any false easting, central meridian, origin latitude or
            // scale set by the user, so only the zone controls this projection.
            FParameters.FalseEasting = 500000;
            // Each zone is π/30 wide, counting from −π, with its centre half a zone in. Example:
            // zone 33 gives index 32 and 32.5·π/30 − π = π/12 ≈ 0.2618.
            FParameters.CentralMeridian = (lam0 + 0.5) * System.Math.PI / 30.0 -
                      System.Math.PI;
            FParameters.LatitudeOfOrigin = 0;
            FParameters.ScaleFactor = 0.9996;
            
            // Base setup runs after the parameters are set because it reads ScaleFactor and
            // CentralMeridian.
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 
                1.5706217938696971,
                -3.1414181206645937, 
                3.1414181206645937, 
                0, 
                1.5706217938696971, 
                -1.5706217938696971, 
                1.5706217938696971);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjUniversalTransverseMercator(
            int _epsg,
            string _wkt
        )
            : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            // Only the zone is exposed as a parameter; datumChanged derives all the others.
            FParametersSet = DRAROVEL_CSProjParameterSet.gppZone ;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FDescription = "Universal Transverse Mercator";

            // The base constructor's datumChanged call already ran this override; this repeat runs
            // it again after the UTM flags are set.
            datumChanged();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            // With zone 0, the zone is chosen from this first point and kept for later calls,
            // because Zone is no longer 0 afterwards.
            if (FParameters.Zone == 0)
            {
                // This reads the raw _coords, before projectPre. Example: X = 0.2618 gives (0.2618
                // + π)·30/π ≈ 32.5, floor 32, so zone 33, assuming utAdjlon returns it unchanged.
                double lon_dd = (utAdjlon(_coords.X) + System.Math.PI) * 30d / System.Math.PI;
                int lon_zone = System.Convert.ToInt32(System.Math.Floor(lon_dd));
                FParameters.Zone = lon_zone + 1;

                // Clamping covers, for example, a longitude that maps to exactly 60, which would
                // otherwise give zone 61.
                if (FParameters.Zone < 1)
                    FParameters.Zone = 1;
                else if (FParameters.Zone > 60)
                    FParameters.Zone = 60;

                // A negative Y selects the southern, negative-numbered zone.
                if (_coords.Y < 0)
                    FParameters.Zone = -FParameters.Zone;

                // Recomputes the constants for the chosen zone before projecting.
                datumChanged();
            }
            
            base.Project3D_Ref(ref _coords);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjUniversalTransverseMercator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class UniversalTransverseMercatorFactory : DRAROVEL_CSProjTransverseMercator.TransverseMercatorFactory
        {
            public static DRAROVEL_CSProjUniversalTransverseMercator.UniversalTransverseMercatorFactory Instance344;

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UniversalTransverseMercatorFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjUniversalTransverseMercator).TypeHandle;
                // The parent is the transverse Mercator descriptor Instance342.
                FClassParent = DRAROVEL_CSProjTransverseMercator.TransverseMercatorFactory.Instance342;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static UniversalTransverseMercatorFactory()
            {
                Instance344 = new DRAROVEL_CSProjUniversalTransverseMercator.UniversalTransverseMercatorFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjUniversalTransverseMercator).TypeHandle);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(int _epsg, string _wkt)
            {
                // Each call builds a new UTM projection, and its constructor already runs
                // datumChanged.
                return new DRAROVEL_CSProjUniversalTransverseMercator(_epsg, _wkt);
            }
        }
    }
}
