/*
 * Maps ellipsoidal coordinates with a polyconic scheme: each parallel is a circle of radius cot φ
 * / sqrt(1 - e² sin² φ) centred on X = 0, and each meridian is a straight line. Each meridian's
 * line runs through the points where that meridian meets the two standard parallels. datumChanged
 * validates and orders the standard parallels and picks a reference meridian offset from the
 * mid-latitude. It then places both parallels on that meridian and stores linear coefficients that
 * map meridian arc length to a plane point. ComputeXY intersects a latitude's circle with a
 * longitude's meridian line. The forward projection calls ComputeXY once, and the inverse repeats
 * it until the result matches the target within 1e-10.
 */
using System;
using App.Measures;

namespace LorlaRel.NDK
{
    /// <summary>
    /// International Map of the World Polyconic.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules",
        "SA1401:Fields should be private", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules",
        "SA1600:Elements should be documented", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpNamingRules",
        "SA1310:Field names should not contain underscore", Justification = "<Pending>")]
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjInternationalMapWorldPolyconic : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Q_P + Q_Q·m gives the Y, and Q_Pp + Q_Qp·m gives the X, of the reference meridian at
        /// meridian arc length m. The mapping is linear between the two standard parallels.
        /// </summary>
        protected internal double Q_P;
        protected internal double Q_Pp;
        protected internal double Q_Q;
        protected internal double Q_Qp;
        /// <summary>
        /// Circle radii of the lower and upper standard parallels.
        /// </summary>
        protected internal double Q_R_1;
        protected internal double Q_R_2;
        /// <summary>
        /// Sines of the standard parallels. Multiplied by a longitude, each gives the angle along
        /// that parallel's circle.
        /// </summary>
        protected internal double Q_sphi_1;
        protected internal double Q_sphi_2;
        /// <summary>
        /// Y offset of the upper parallel's circle. It makes the reference-meridian distance
        /// between the two parallels equal their meridian arc.
        /// </summary>
        protected internal double Q_C2;
        /// <summary>
        /// Standard parallels, ordered so that Q_phi_1 is the smaller.
        /// </summary>
        protected internal double Q_phi_1;
        protected internal double Q_phi_2;
        /// <summary>
        /// Reference meridian offset in radians: 2, 4 or 8 degrees, chosen by mid-latitude.
        /// </summary>
        protected internal double Q_lam_1;
        /// <summary>
        /// Series coefficients from utEnfn, passed to every MeridianArcLength call.
        /// </summary>
        protected internal double[] Q_en;
        /// <summary>
        /// A negative value makes the upper parallel a straight line at Q_C2 in ComputeXY, and a
        /// positive value makes the lower one a straight line at zero. It is assigned only when a
        /// standard parallel is zero.
        /// </summary>
        protected internal double Q_mode;

        /// <summary>
        /// Initialize a new instance of the DRAROVEL_CSProjInternationalMapWorldPolyconic class.
        /// </summary>
        /// <param name="_epsg"> EPSG a system reference code as a number </param>
        /// <param name="_wkt"> Well Known Text string </param>
        /// <exception cref="EArgumentOutOfRangeException">
        /// EPSG or WKT argument is not properly defined
        /// </exception>
        /// <exception cref="EUnknownGIS_CSProjection">
        /// Projection cannot be recognized by the Factory class
        /// </exception>
        /// <exception cref="ENotSupportedGIS_CSProjection">
        /// Recognized Projection cannot be implemented
        /// </exception>
        /// <exception cref="EInvalidGIS_CSProjParameter">
        /// Wrong projection parameter
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpNamingRules",
            "SA1312:Variable names should begin with lower-case letter",
            Justification = "<Pending>"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjInternationalMapWorldPolyconic(
                                  /*[In]*/ int _epsg,
                                  /*[In]*/ String _wkt
                                ) : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppStandardParallel_1 |
                             DRAROVEL_CSProjParameterSet.gppStandardParallel_2;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = false;
            FDescription = "";
            // Default standard parallels in radians. datumChanged reads them back through
            // FParameters.
            FParameters.StandardParallel_1 = 0.5235987755982989;
            FParameters.StandardParallel_2 = 0.7853981633974483;
            datumChanged();
        }

        /// <summary>
        /// Maps InLatitude/InLongitude to unscaled plane coordinates. radius receives the Y of the
        /// lower standard parallel at this longitude, which the inverse interpolates from. On the
        /// equator radius is left as passed and the point is (longitude, 0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Point ComputeXY(
                             ref double radius
                           )
        {
            double slope;
            double arcX = default(double);
            double arcY = default(double);
            double upperX = default(double);
            double upperY = default(double);
            double lowerX = default(double);
            double lowerY = default(double);
            double arc = default(double);
            DRAROVEL_Point Result = new DRAROVEL_Point();
            if (InLatitude == 0)
            {
                Result.X = InLongitude;
                Result.Y = 0;
            }
            else
            {
                double centerY;
                double intercept;
                double sinPhi = Math.Sin(InLatitude);
                // Point where this latitude meets the reference meridian, interpolated linearly in
                // meridian arc length.
                arc = MeridianArcLength(InLatitude, sinPhi, Math.Cos(InLatitude), Q_en);
                arcX = (Q_Pp) + (Q_Qp * arc);
                arcY = (Q_P) + (Q_Q * arc);
                // This is the circle radius for this latitude, and it is negative for southern
                // latitudes.
                radius = 1 / (System.Math.Tan(InLatitude) * System.Math.Sqrt(1 - (EccentricitySquared * sinPhi * sinPhi)));
                // The circle passes through (arcX, arcY) and is centred on X = 0. After the next
                // steps, centerY is where the circle crosses X = 0, and centerY + radius is its
                // centre.
                centerY = System.Math.Sqrt(System.Math.Abs((radius * radius) - (arcX * arcX)));
                if (InLatitude < 0)
                    centerY = -centerY;

                centerY = (centerY + arcY) - radius;

                // Point at this longitude on the upper standard parallel. It lies on a straight
                // line at Q_C2 when Q_mode is negative; otherwise it lies on that parallel's
                // circle raised by Q_C2.
                if (Q_mode < 0)
                {
                    upperX = InLongitude;
                    upperY = Q_C2;
                }
                else
                {
                    upperX = Q_R_2 * Math.Sin(InLongitude * Q_sphi_2);
                    upperY = Q_C2 + (Q_R_2 * (1 - Math.Cos(InLongitude * Q_sphi_2)));
                }

                // Same for the lower parallel, whose straight-line case lies on Y = 0.
                if (Q_mode > 0)
                {
                    lowerX = InLongitude;
                    lowerY = 0;
                }
                else
                {
                    lowerX = Q_R_1 * Math.Sin(InLongitude * Q_sphi_1);
                    lowerY = Q_R_1 * (1 - Math.Cos(InLongitude * Q_sphi_1));
                }

                // The meridian is the straight line through those two points, and slope is dX/dY.
                slope = (upperX - lowerX) / (upperY - lowerY);
                // X of the meridian line at the height of the circle's centre.
                intercept = (lowerX + (slope * (centerY + radius - lowerY)));
                // Line-circle intersection relative to the centre: X = (intercept ±
                // slope·sqrt(R²(1 + slope²) - intercept²)) / (1 + slope²). The minus root is taken
                // for northern latitudes.
                Result.X = slope * Math.Sqrt(Math.Abs((radius * radius * (1 + slope * slope)) - (intercept * intercept)));
                if (InLatitude > 0)
                    Result.X = -Result.X;

                Result.X = (intercept + Result.X) / (1 + (slope * slope));
                // Y comes from the circle equation, negated for northern latitudes and then
                // shifted back by the centre height.
                Result.Y = Math.Sqrt(Math.Abs((radius * radius) - (Result.X * Result.X)));
                if (InLatitude > 0)
                    Result.Y = -Result.Y;

                Result.Y = Result.Y + centerY + radius;
                // Hands the lower parallel's Y at this longitude back to the inverse.
                radius = lowerY;
            }
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal protected override void datumChanged(
                                      )
        {
            Measure2 validity = default(Measure2);
            double arc1;
            double arc2;
            double temp = 0.0;
            double angle = 0.0;
            double arcDelta;
            double x1 = 0.0;
            double x2 = 0.0;
            double y2 = 0.0;
            double y1 = 0.0;
            double y3;
            double xDelta;
            int status;

            // Recomputes every constant from the current standard parallels and eccentricity.
            // Invalid parallels set FError to 101 and return before any Q_ constant other than
            // Q_phi_1 and Q_phi_2 is recomputed.
            base.datumChanged();

            Q_phi_1 = FParameters.StandardParallel_1;
            Q_phi_2 = FParameters.StandardParallel_2;
            // CheckParallels returns -41 for a zero parallel, or -42 for a near-zero half span or
            // mid-latitude. On success, temp receives the half span and angle the mid-latitude,
            // which validity also keeps.
            status = CheckParallels(ref validity, this, ref temp, ref angle);
            if (status != 0)
            {
                FError = 101;
                return;
            }

            // Puts the lower parallel first. The mid-latitude already computed does not change.
            if (Q_phi_2 < Q_phi_1)
            {
                temp = Q_phi_1;
                Q_phi_1 = Q_phi_2;
                Q_phi_2 = temp;
            }

            // The absolute mid-latitude in degrees picks the offset: up to 60 gives 2, up to 76
            // gives 4, and anything more gives 8. Example: a mid-latitude of 70 degrees gives 4,
            // so Q_lam_1 = 4π/180 ≈ 0.0698.
            angle = Math.Abs(angle * (180 / Math.PI));
            if (angle <= 60.0)
            {
                angle = 2.0;
            }
            else if (angle <= 76.0)
            {
                angle = 4.0;
            }
            else
            {
                angle = 8.0;
            }

            Q_lam_1 = angle * Math.PI / 180;
            // Each nonzero parallel gets its circle radius, its sine, and the point where it meets
            // the reference meridian.
            if (Q_phi_1 != 0.0)
            {
                ComputeParallel(this, ref Q_phi_1, ref x1, ref y1, ref Q_sphi_1, ref Q_R_1);
            }
            else
            {
                Q_mode = 1.0;
                y1 = 0.0;
                x1 = Q_lam_1;
            }

            if (Q_phi_2 != 0.0)
            {
                ComputeParallel(this, ref Q_phi_2, ref x2, ref y2, ref Q_sphi_2, ref Q_R_2);
            }
            else
            {
                Q_mode = -1.0;
                y2 = 0.0;
                x2 = Q_lam_1;
            }

            // Meridian arc lengths of both parallels. The Q_sphi values come from ComputeParallel
            // above.
            Q_en = utEnfn(EccentricitySquared);
            arc1 = MeridianArcLength(Q_phi_1, Q_sphi_1, Math.Cos(Q_phi_1), Q_en);
            arc2 = MeridianArcLength(Q_phi_2, Q_sphi_2, Math.Cos(Q_phi_2), Q_en);
            arcDelta = arc2 - arc1;
            xDelta = x2 - x1;
            // Places the upper parallel's point so that its straight distance from the lower one
            // equals the meridian arc between them. Q_C2 then raises the upper circle to pass
            // through that point.
            y3 = Math.Sqrt((arcDelta * arcDelta) - (xDelta * xDelta)) + y1;
            Q_C2 = y3 - y2;
            // Two-point interpolation in arc length m: Y runs from y1 at arc1 to y3 at arc2, and X
            // runs from x1 to x2. Example: arc1 0.5, arc2 0.7, y1 0.1 and y3 0.3 give Q = 1 and P
            // = -0.4, so m = 0.6 maps to Y 0.2.
            arcDelta = 1.0 / arcDelta;
            Q_P = (arc2 * y1 - arc1 * y3) * arcDelta;
            Q_Q = (y3 - y1) * arcDelta;
            Q_Pp = (arc2 * x1 - arc1 * x2) * arcDelta;
            Q_Qp = (x2 - x1) * arcDelta;
            // Validity is centred on the central meridian, using the mid-latitude kept in
            // validity.Length.
            setValidity(FParameters.CentralMeridian, 0.6106907052728159, validity.Length, 0.6106907052728159, -1.5706217938696971, 1.5706217938696971);
        }

        /// <summary>
        /// Forward projection.
        /// </summary>
        /// <param name="_coords">points to project</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(
                              ref DRAROVEL_Point3D _coords
                            )
        {
            // ComputeXY reads InLatitude and InLongitude after projectPre. The lower-parallel Y it
            // returns in radius is not used here.
            DRAROVEL_Point point;
            double radius = 0.0;

            projectPre(_coords);
            point = ComputeXY(ref radius);
            ProjectedX = point.X;
            ProjectedY = point.Y;
            projectPost(ref _coords);
        }

        /// <summary>
        /// Inverse projection.
        /// </summary>
        /// <param name="_coords">Point to unproject</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(
                              ref DRAROVEL_Point3D _coords
                            )
        {
            DRAROVEL_Point pls;
            int i;
            double radius = 0.0;

            unprojectPre(_coords);
            // Starting guess: the upper standard parallel, with longitude taken as X divided by
            // that parallel's cosine.
            InLatitude = Q_phi_2;
            InLongitude = ProjectedX / Math.Cos(InLatitude);
            i = 0;
            while (true)
            {
                pls = ComputeXY(ref radius);
                // Latitude is rescaled around Q_phi_1 by how far the target Y and the computed Y
                // lie from the lower standard parallel's Y. Longitude is rescaled by the X ratio.
                InLatitude = ((InLatitude - Q_phi_1) * (ProjectedY - radius) / (pls.Y - radius)) + Q_phi_1;
                // A zero computed X would divide by zero, so the longitude is set to zero instead.
                if (pls.X != 0)
                    InLongitude = InLongitude * ProjectedX / pls.X;
                else
                    InLongitude = 0;

                // Convergence is checked up to 100 times, using the point computed before this
                // pass's correction. Success calls unprojectPost. Otherwise the loop exits after
                // 101 evaluations without calling unprojectPost.
                i++;
                if (i <= 100)
                {
                    if (!(Math.Abs(pls.X - ProjectedX) <= 1e-10) || !(Math.Abs(pls.Y - ProjectedY) <= 1e-10))
                        continue;

                    unprojectPost(ref _coords);
                }
                break;
            }
        }

        /// <summary>
        /// Forces the GisCsProjections class constructor to run before this type is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjInternationalMapWorldPolyconic(
                                    )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

        /// <summary>
        /// Validates the standard parallels held in the fields and returns 0 or a negative code.
        /// The outputs and validity.Length are written only when neither parallel is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int CheckParallels(
                       ref Measure2 validity,
                       [System.Runtime.InteropServices.In] DRAROVEL_CSProjInternationalMapWorldPolyconic projection,
                       ref double halfSpan,
                       ref double midLatitude
                     )
        {
            int Result = 0;
            if ((projection.Q_phi_1 == 0) || (projection.Q_phi_2 == 0))
            {
                Result = -41;
            }
            else
            {
                halfSpan = 0.5 * (projection.Q_phi_2 - projection.Q_phi_1);
                midLatitude = 0.5 * (projection.Q_phi_2 + projection.Q_phi_1);
                validity.Length = midLatitude;
                if ((Math.Abs(halfSpan) < 1e-10) || (Math.Abs(midLatitude) < 1e-10))
                {
                    Result = -42;
                }
            }
            return Result;
        }

        /// <summary>
        /// Computes a parallel's circle radius and the point where it meets the reference meridian.
        /// The angle along the circle is Q_lam_1·sin φ, giving x = R·sin(angle) and y = R·(1 -
        /// cos(angle)), measured from the circle's crossing of X = 0 at Y = 0. Q_lam_1 must be set
        /// before this is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ComputeParallel(
                       [System.Runtime.InteropServices.In] DRAROVEL_CSProjInternationalMapWorldPolyconic projection,
                       ref double phi,
                       ref double x,
                       ref double y,
                       ref double sinPhi,
                       ref double radius
                     )
        {
            double angle;
            sinPhi = Math.Sin(phi);
            radius = 1 / (Math.Tan(phi) * Math.Sqrt(1 - projection.EccentricitySquared * sinPhi * sinPhi));
            angle = projection.Q_lam_1 * sinPhi;
            y = radius * (1 - Math.Cos(angle));
            x = radius * Math.Sin(angle);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract"/>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules",
            "SA1600:Elements should be documented", Justification = "<Pending>"),
        System.Runtime.InteropServices.ComVisible(false),
        System.CLSCompliant(false)]
        public class PolyconicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Records the projection's type handle and its parent descriptor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PolyconicFactory(
                      )
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjInternationalMapWorldPolyconic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <summary>
            /// The single descriptor, assigned in the static constructor.
            /// </summary>
            public static DRAROVEL_CSProjInternationalMapWorldPolyconic.PolyconicFactory Instance301;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PolyconicFactory(
                    )
            {
                // Running the projection's class constructor here in turn triggers the
                // GisCsProjections class constructor.
                Instance301 = new DRAROVEL_CSProjInternationalMapWorldPolyconic.PolyconicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjInternationalMapWorldPolyconic).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override System.Object CreateAbstract(
                          [System.Runtime.InteropServices.In] int _epsg,
                          [System.Runtime.InteropServices.In] System.String _wkt
                        )
            {
                // Each call builds a new projection, and constructor exceptions pass through to
                // the caller.
                System.Object Result =
                    new DRAROVEL_CSProjInternationalMapWorldPolyconic(_epsg, _wkt);
                return Result;
            }
        }
    }
}
