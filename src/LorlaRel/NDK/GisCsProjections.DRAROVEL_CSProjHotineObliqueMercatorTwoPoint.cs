/*
 * Implements an oblique Mercator whose central line is given in one of two ways, chosen by
 * UseAzimuthCenter: two points on the line, or a center point and an azimuth. datumChanged turns
 * the active parameters into cached constants: CoefficientA, CoefficientB, EccentricityConstant,
 * the two angles with their sines and cosines, and CentralOffset. Project3D_Ref and
 * Unproject3D_Ref read only those cached values, so datumChanged has to run again after any
 * parameter or mode change. Both directions work through projectPre/unprojectPre and
 * projectPost/unprojectPost, using the shared InLatitude, InLongitude, ProjectedX and ProjectedY.
 * Failures set FError rather than throwing.
 */
namespace LorlaRel.NDK;

using System;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

#pragma warning disable 1591

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjHotineObliqueMercatorTwoPoint
       : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// In azimuth mode Q_alpha and Q_lamc are read from the parameters. In two-point mode
        /// Q_alpha is derived from the two points.
        /// </summary>
        protected internal double Q_alpha;
        protected internal double Q_lamc;
        protected internal double Longitude1;
        protected internal double Latitude1;
        protected internal double Longitude2;
        protected internal double Latitude2;
        /// <summary>
        /// Q_gamma is the angle from which Q_singam and Q_cosgam are cached. Q_sinrot and Q_cosrot
        /// hold the grid rotation used to turn skew coordinates into X and Y.
        /// </summary>
        protected internal double Q_gamma;
        protected internal double CoefficientA;
        protected internal double CoefficientB;
        protected internal double EccentricityConstant;
        protected internal double Q_singam;
        protected internal double Q_cosgam;
        protected internal double Q_sinrot;
        protected internal double Q_cosrot;
        protected internal double CentralOffset;
        /// <summary>
        /// Decides which inputs datumChanged reads. It is set from outside after construction, so
        /// datumChanged must be called again once it changes.
        /// </summary>
        protected internal bool UseAzimuthCenter;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            double con, com, cosph0, d, e, f, g, h, l, sinph0;

            base.datumChanged();
            // The scale factor is read in both modes and feeds CoefficientA below.
            ScaleAtOrigin = FParameters.ScaleFactor;
            if (UseAzimuthCenter)
            {
                Q_lamc = FParameters.LongitudeOfCenter;
                OriginLatitude = FParameters.LatitudeOfCenter;
                Q_alpha = FParameters.Azimuth;
            }
            else
            {
                OriginLatitude = FParameters.LatitudeOfOrigin;
                Longitude1 = FParameters.LongitudeOfPoint_1;
                Latitude1 = FParameters.LatitudeOfPoint_1;
                Longitude2 = FParameters.LongitudeOfPoint_2;
                Latitude2 = FParameters.LatitudeOfPoint_2;
            }
            /* Check the validity of the input */
            if ((System.Math.Abs(Latitude1 - Latitude2) <= 1e-10) ||
                ((con = System.Math.Abs(Latitude1)) <= 1e-10) ||
                (System.Math.Abs(con - 1.5707963267948966) <= 1e-10) ||
                (System.Math.Abs(System.Math.Abs(OriginLatitude) - 1.5707963267948966) <= 1e-10) ||
                (System.Math.Abs(System.Math.Abs(Latitude2) - 1.5707963267948966) <= 1e-10))
            {
                FError = 101;
                return;
            }
            // com is sqrt(P_one_es) on an ellipsoid and 1 on a sphere. It scales A, B and D below.
            if (EccentricitySquared > 0)
            {
                com = Math.Sqrt(P_one_es);
            }
            else
            {
                com = 1d;
            }
            /* Compute CoefficientB and CoefficientA, the constants of the transformation */
            /* Central Lat != Equator */
            if (System.Math.Abs(OriginLatitude) > 1e-07)
            {
                sinph0 = System.Math.Sin(OriginLatitude);
                cosph0 = System.Math.Cos(OriginLatitude);
                /* Ellipsoid */
                if (EccentricitySquared != 0)
                {
                    con = 1.0 - EccentricitySquared * sinph0 * sinph0;
                    CoefficientB = cosph0 * cosph0;
                    CoefficientB = System.Math.Sqrt(1.0 + EccentricitySquared * CoefficientB * CoefficientB / P_one_es);
                    CoefficientA = ( CoefficientB * ScaleAtOrigin * com ) / con;
                    d = ( CoefficientB * com) / ( cosph0 * System.Math.Sqrt(con));
                }
                else
                {
                    CoefficientB = 1d;
                    CoefficientA = ScaleAtOrigin;
                    d = 1d / cosph0;
                }
                // F = D + sqrt(D*D - 1), with the root taking the sign of the origin latitude. A
                // value of D*D - 1 at or below zero is clamped to 0 so that rounding never reaches
                // Sqrt with a negative number. For D = 2, F = 2 + 1.732 = 3.732.
                f = d * d - 1d;
                if (f <= 0)
                {
                    f = 0d;
                }
                else
                {
                    f = System.Math.Sqrt(f);
                    if (OriginLatitude < 0)
                    {
                        f = -f;
                    }
                }

                // EccentricityConstant = F * t^B, where t comes from ComputeTsFactor. On a sphere
                // it is F * tan((pi/2 - origin)/2). Continuing the 60-degree example: 3.732 *
                // tan(15 degrees) = 3.732 * 0.268, which is about 1.0.
                f += d;
                EccentricityConstant = f;
                if (EccentricitySquared != 0)
                {
                    var val1 = ComputeTsFactor(OriginLatitude, sinph0, Eccentricity);
                    var val2 = CoefficientB;
                    val1 = System.Math.Pow(val1, val2);
                    EccentricityConstant *= val1;

                }
                else
                {
                    var v_tmp = 0.5 * (1.5707963267948966 - OriginLatitude);
                    v_tmp = System.Math.Tan(v_tmp);
                    EccentricityConstant *= v_tmp;
                }
            }
            else
            {
                // With the origin on the equator, every helper value is set to 1 and B becomes
                // 1/com.
                CoefficientB = 1d / com;
                CoefficientA = ScaleAtOrigin;
                f = 1d;
                d = 1d;
                EccentricityConstant = 1d;
            }
            if (UseAzimuthCenter)
            {
                // Azimuth mode: gamma = asin(sin(azimuth)/D), and the central longitude is moved
                // back from the center by asin(0.5*(F - 1/F)*tan(gamma))/B. A sine ratio above 1
                // cannot come out of D >= 1 unless D itself is below 1.
                Q_gamma = System.Math.Asin(System.Math.Sin(Q_alpha) / d);
                double value = Q_gamma;
                var v_tmp = System.Math.Tan(value);
                CentralLongitude = Q_lamc - System.Math.Asin(0.5 * (f - 1.0 / f) * v_tmp) / CoefficientB;
            }
            else
            {
                // Two-point mode: e and l are the t^B terms at the two point latitudes, or
                // tan((pi/2 - lat)/2) on a sphere.
                if (EccentricitySquared != 0)
                {
                    var val1 = ComputeTsFactor(
                                 Latitude1,
                                 System.Math.Sin(Latitude1),
                                 Eccentricity
                              );
                    var val2 = CoefficientB;
                    val1 = System.Math.Pow(val1, val2);
                    e = val1;

                    var val3 = ComputeTsFactor(
                                 Latitude2,
                                 System.Math.Sin(Latitude2),
                                 Eccentricity
                              );
                    var val4 = CoefficientB;
                    val3 = System.Math.Pow(val3, val4);
                    l = val3;
                }
                else
                {
                    com = 0.5 * (1.5707963267948966 - Latitude1);
                    com = System.Math.Tan(com);
                    e = com;
                    com = 0.5 * (1.5707963267948966 - Latitude2);
                    com = System.Math.Tan(com);
                    l = com;
                }
                f = EccentricityConstant / e;
                h = (l - e) / (l + e);
                g = EccentricityConstant * EccentricityConstant;
                g = (g - l * e) / (g + l * e);
                // Brings the second longitude to within pi of the first. For example, -170 and 170
                // degrees differ by -340, so Longitude2 becomes -190 and the points end up 20
                // degrees apart. Longitude2 itself is changed, so its stored value shifts by 2*pi.
                con = Longitude1 - Longitude2;
                if (con < -1.0 * Math.PI)
                {
                    Longitude2 -= 2.0 * Math.PI;
                }
                else if (con > Math.PI)
                {
                    Longitude2 += 2.0 * Math.PI;
                }
                com = 0.5 * CoefficientB * (Longitude1 - Longitude2);
                com = System.Math.Tan(com);
                // The central longitude is the midpoint of the two points, corrected by
                // atan(G*tan(B*(lon1 - lon2)/2)/H)/B and wrapped by utAdjlon.
                CentralLongitude = utAdjlon(
                   0.5 * (Longitude1 + Longitude2) -
                   System.Math.Atan(g * com / h) / CoefficientB
                );
                // Gamma is taken from the first point's offset to the central longitude. The
                // azimuth then follows from asin(D*sin(gamma)), which inverts the azimuth-mode
                // formula.
                Q_gamma = System.Math.Atan(2.0 * System.Math.Sin(
                                  CoefficientB * utAdjlon(Longitude1 - CentralLongitude)
                               ) / (f - 1.0 / f));
                Q_alpha = System.Math.Asin(d * System.Math.Sin(
                                  Q_gamma
                               ));
            }
            // The sines and cosines are cached here so that each projected point only needs the
            // trigonometry of its own coordinates.
            Q_singam = System.Math.Sin(Q_gamma);
            Q_cosgam = System.Math.Cos(Q_gamma);
            Q_sinrot = System.Math.Sin(Q_alpha);
            Q_cosrot = System.Math.Cos(Q_alpha);
            // CentralOffset is the u distance from the line's natural origin to its center,
            // |A*atan(sqrt(D*D - 1)/cos(azimuth))/B|. It is negative south of the equator, and
            // projection subtracts it from u. With D = 1 it is 0.
            CentralOffset = System.Math.Abs(
               CoefficientA * System.Math.Atan(
                  System.Math.Sqrt(d * d - 1.0) / Q_cosrot
               ) / CoefficientB
            );
            if (OriginLatitude < 0) CentralOffset = -CentralOffset;
            // In azimuth mode the grid is rectified through the rectified grid angle where one
            // is given (not 0 or NaN), otherwise through the azimuth.
            if (UseAzimuthCenter && FParameters.XYPlaneRotation != 0 && !double.IsNaN(FParameters.XYPlaneRotation))
            {
                Q_sinrot = System.Math.Sin(FParameters.XYPlaneRotation);
                Q_cosrot = System.Math.Cos(FParameters.XYPlaneRotation);
            }

            // The validity window is centred on the derived central longitude and the origin
            // latitude.
            setValidity(
               CentralLongitude,
               1.0470230182713982,
               OriginLatitude,
               1.0470230182713982,
               -1.5706217938696971,
               1.5706217938696971
            );
        }
        /*
        ** Oblique Mercator (Hotine Conformal B).
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(
           [System.Runtime.InteropServices.In] int _epsg,
           [System.Runtime.InteropServices.In] string _wkt
        )
         : base(_epsg, _wkt)
        {
            // Construction defaults to two-point mode with the points below, which pass the input
            // check in datumChanged.
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppScaleFactor |
                             DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 |
                             DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FDescription = "";

            FParameters.LatitudeOfOrigin = 0.7853981633974483;
            FParameters.LongitudeOfPoint_1 = 3.141592653589793;
            FParameters.LatitudeOfPoint_1 = 1.3962634015954636;
            FParameters.LongitudeOfPoint_2 = 0d;
            FParameters.LatitudeOfPoint_2 = 1.0471975511965979;
            UseAzimuthCenter = false;
            datumChanged();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(
          ref DRAROVEL_Point3D _coords
        )
        {
            double A;
            double B;
            double T;
            double Vv;
            double Uu;
            double temp;

            // V = sin(B*lon) is needed by both the pole branch and the general branch.
            projectPre(_coords);
            Vv = System.Math.Sin(CoefficientB * InLongitude);
            // At a pole, within 1e-7, the t^B term is skipped: U becomes +sin(gamma) or
            // -sin(gamma) following the pole's sign, and u = A*lat/B.
            if (System.Math.Abs(System.Math.Abs(InLatitude) - 1.5707963267948966) <= 1e-07)
            {
                if (InLatitude < 0)
                {
                    B = -Q_singam;
                }
                else
                {
                    B = Q_singam;
                }
                Uu = CoefficientA * InLatitude / CoefficientB;
            }
            else
            {
                if (EccentricitySquared != 0)
                {

                    var val1 = ComputeTsFactor(
                      InLatitude,
                      Math.Sin(InLatitude),
                      Eccentricity
                    );
                    var val2 = CoefficientB;
                    val1 = System.Math.Pow(val1, val2);
                    // temp = EccentricityConstant / t^B. The 2*(S*sin(gamma) - V*cos(gamma))/(temp
                    // + 1/temp) computed below is the skew sine U, which is limited to [-1, 1].
                    temp = EccentricityConstant / val1;
                }
                else
                {
                    var v_tmp = 0.5 * (1.5707963267948966 - InLatitude);
                    var v_tmp2 = System.Math.Tan(v_tmp);
                    temp = EccentricityConstant / v_tmp2;
                }
                T = 0.5 * (temp - 1.0 / temp);
                B = 2.0 * (
                       T * Q_singam - Vv * Q_cosgam
                    ) / (
                       temp + 1.0 / temp);
                var Co = (System.Math.Cos(CoefficientB * InLongitude));
                // The atan form of u is used while cos(B*lon) stays away from zero. When the
                // cosine is negative, pi*A/B is added to keep u on the correct branch. At a
                // near-zero cosine the fallback A*B*lon is used instead.
                if (System.Math.Abs(Co) >= 1e-10)
                {
                    Uu = CoefficientA * System.Math.Atan((
                                T * Q_cosgam + Vv * Q_singam) / Co
                             ) / CoefficientB;
                    if (Co < 0)
                    {
                        Uu += System.Math.PI * CoefficientA / CoefficientB;
                    }
                }
                else
                {
                    Uu = CoefficientA * CoefficientB * InLongitude;
                }
            }
            // When |U| is within 1e-7 of 1, the logarithm below would be infinite. In that case
            // FError becomes 100, but projectPost still runs before the return.
            if (System.Math.Abs(System.Math.Abs(B) - 1d) <= 1e-07)
            {
                FError = 100;
                projectPost(ref _coords);
                return;
            }
            // v = A/(2B) * ln((1 - U)/(1 + U)); U = 0 gives v = 0, on the central line.
            A = 0.5 * CoefficientA * Math.Log((1.0 - B) / (1.0 + B)) / CoefficientB;
            Uu -= CentralOffset;
            // Rotates the skew coordinates (A, Uu) through the rectified grid angle into grid X and Y.
            ProjectedX = A * Q_cosrot + Uu * Q_sinrot;
            ProjectedY = Uu * Q_cosrot - A * Q_sinrot;
            projectPost(ref _coords);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(
           ref DRAROVEL_Point3D _coords
        )

        {
            var t = 0.0;
            var q = 0.0;
            var U = 0.0;
            var V = 0.0;
            var temp = 0.0;

            unprojectPre(_coords);
            // Applies the transpose of the forward rotation and adds CentralOffset back, which
            // recovers the skew v (q) and u (t) from X and Y.
            q = ProjectedX * Q_cosrot - ProjectedY * Q_sinrot;
            t = ProjectedY * Q_cosrot + ProjectedX * Q_sinrot;
            t += CentralOffset;
            // With Q = exp(-B*v/A), the computed V and U are the inverse counterparts of the
            // forward S and U.
            temp = System.Math.Exp(
                     -CoefficientB * q / CoefficientA
                  );
            V = 0.5 * (
                  temp - 1.0 / temp
               );
            U = 2.0 * (
                   System.Math.Sin(CoefficientB * t / CoefficientA) * Q_cosgam + V * Q_singam
                ) / (temp + 1.0 / temp);

            // When |U| is within 1e-7 of 1, the point is taken as a pole and its longitude is set
            // to 0.
            if (System.Math.Abs(System.Math.Abs(U) - 1d) < 1e-07)
            {
                InLongitude = 0d;
                if (U < 0)
                {
                    InLatitude = -1.5707963267948966;
                }
                else
                {
                    InLatitude = 1.5707963267948966;
                }
            }
            else
            {
                // Recovers the t^B term from EccentricityConstant / sqrt((1 + U)/(1 - U)). Raising
                // it to 1/B gives t, which LatitudeFromTs turns into a latitude.
                InLatitude = EccentricityConstant / System.Math.Sqrt((1 + U) / (1 - U));
                if (EccentricitySquared != 0)
                {
                    var val1 = InLatitude;
                    var val2 = 1 / CoefficientB;
                    var val3 = System.Math.Pow(val1, val2);

                    InLatitude = LatitudeFromTs(
                        val3,
                        Eccentricity
                    );
                    // A returned value of exactly 1.7e+308 is treated as a failed latitude
                    // solution: FError becomes 100 and unprojectPost still runs.
                    if (InLatitude == 1.7e+308)
                    {
                        FError = 100;
                        unprojectPost(ref _coords);
                        return;
                    }
                }
                else
                {
                    // On a sphere the latitude comes straight from t as pi/2 - 2*atan(t).
                    InLatitude = 1.5707963267948966 - 2.0 * System.Math.Atan(InLatitude);
                }
                var v_tmp1 = V * Q_cosgam - System.Math.Sin(CoefficientB * t / CoefficientA) * Q_singam;
                var v_tmp2 = System.Math.Cos(CoefficientB * t / CoefficientA);

                // Atan2 keeps the full quadrant of B*lon, matching the forward branch that added
                // pi for a negative cosine.
                var v_tmp3 = Math.Atan2(
                   v_tmp1,
                   v_tmp2
                );

                InLongitude = -v_tmp3 / CoefficientB;
            }
            unprojectPost(ref _coords);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(
        )
        {
            // Forces the static initializer of GisCsProjections to run before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
               typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle
            );
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class HotineTwoPointFactory
           : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static DRAROVEL_CSProjHotineObliqueMercatorTwoPoint.HotineTwoPointFactory Instance300;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HotineTwoPointFactory(
            )
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjHotineObliqueMercatorTwoPoint).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static HotineTwoPointFactory(
            )
            {
                // Creates the single descriptor and then forces the outer class's static
                // constructor to run.
                Instance300 = new DRAROVEL_CSProjHotineObliqueMercatorTwoPoint.HotineTwoPointFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                   typeof(DRAROVEL_CSProjHotineObliqueMercatorTwoPoint).TypeHandle
                );
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
               [System.Runtime.InteropServices.In] int _epsg,
               [System.Runtime.InteropServices.In] string _wkt
            )
            {
                // The returned object is in two-point mode with default points. Azimuth mode needs
                // UseAzimuthCenter set and datumChanged run again.
                object obj = new DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(_epsg, _wkt);
                return obj;
            }
        }
    }


    #pragma warning restore 1591
// end of file
