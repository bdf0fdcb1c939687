/*
 * Forward and inverse formulas for a spherical conic projection built around two fixed pole
 * points. Project3D_Ref measures each point's angular distance and azimuth from one pole, chosen
 * by the azimuth, and turns the distance into a radius through a power of the half-angle tangent.
 * It places X and Y around that pole's offset on the Y axis and, while Q_noskew is set, rotates
 * the result. Unproject3D_Ref undoes the rotation, picks the pole by the sign of X and iterates
 * the radius back to a distance before solving latitude and longitude. Failures set FError to 100,
 * and the nested factory builds a new instance on each CreateAbstract call.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjBipolarConic : DRAROVEL_CSProjAbstract {
        /// <summary>
        /// When true, the projected pair is turned by a fixed rotation matrix at the end of
        /// projection, and the inverse rotation is applied first on unprojection. The constructor
        /// sets it to true.
        /// </summary>
        protected internal bool Q_noskew;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 0.34889131747366652, FParameters.LatitudeOfOrigin, 0.34889131747366652, -1.5706217938696971, 1.5706217938696971);
        }
        
        /// <summary>
        /// Marks the projection as conic, revertible and spheroid-only, and takes its description
        /// from resource string 54560. datumChanged is called last so that the validity range is
        /// set only after FParameters and the flags are in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjBipolarConic([In] int _epsg, [In] string _wkt) : 
                base(_epsg, _wkt) {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian | DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin | DRAROVEL_CSProjParameterSet.gppFalseEasting | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = Strings.ResourceStrings.ResolveString(54560);
            Q_noskew = true;
            datumChanged();
        }
        
        /// <summary>
        /// Reads InLatitude and InLongitude after projectPre, writes ProjectedX and ProjectedY, and
        /// passes the coordinates to projectPost on success and on every error path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) {
            projectPre(_coords);
            double alpha;
            double term;
            double zenith;
            double deltaLam;
            double cosPhi;
            double sinPhi;
            double tanPhi;
            double azimuth;
            double poleAzimuth;
            double cosDeltaLam;
            double radius;
            int secondPole;
            double halfTangent;
            double powerTangent;
            cosPhi = Borland.Delphi.Units.System.Cos(InLatitude);
            sinPhi = Borland.Delphi.Units.System.Sin(InLatitude);
            // The longitude difference to the first pole's meridian is computed, its cosine is
            // kept, and the same variable is then reused to hold its sine.
            deltaLam = -0.34894976726250682 - InLongitude;
            cosDeltaLam = Borland.Delphi.Units.System.Cos(deltaLam);
            deltaLam = Borland.Delphi.Units.System.Sin(deltaLam);
            // Within 1e-10 of a pole, tan(latitude) has no finite value, so the azimuth is fixed
            // at 0 for north or π for south. tanPhi gets the sentinel 1.7E+308, which later blocks
            // recomputing the azimuth.
            if (Math.Abs(Math.Abs(InLatitude) - 1.5707963267948966) < 1e-10) {
                if (InLatitude < 0) {
                    azimuth = 3.1415926535897931;
                }
                else {
                    azimuth = 0;
                }
                tanPhi = 1.7E+308;
            }
            else {
                tanPhi = sinPhi / cosPhi;
                // Azimuth of the point as seen from the first pole, using the spherical formula
                // atan2(sinΔλ, cosA·tanφ − sinA·cosΔλ), where sinA and cosA are both
                // 0.70710678118654757.
                azimuth = Math.Atan2(deltaLam, 0.70710678118654757 * (tanPhi - cosDeltaLam));
            }
            // Points whose azimuth from the first pole exceeds that pole's own azimuth constant
            // are measured from the second pole instead.
            if (azimuth > 1.8226184385618593) {
                secondPole = 1;
            }
            else {
                secondPole = 0;
            }
            if (secondPole > 0) {
                // Longitude difference to the second pole's meridian. The zenith below is the
                // spherical law of cosines with that pole's sine (−0.342…) and cosine (0.9397…).
                deltaLam = InLongitude + 1.9198621771937625;
                cosDeltaLam = Borland.Delphi.Units.System.Cos(deltaLam);
                deltaLam = Borland.Delphi.Units.System.Sin(deltaLam);
                zenith = -0.34202014332566871 * sinPhi + 0.93969262078590842 * cosPhi * cosDeltaLam;
                // A cosine outside [−1, 1] sets FError to 100, hands the coordinates to
                // projectPost and returns without setting the outputs.
                if (Math.Abs(zenith) > 1) {
                    if (Math.Abs(zenith) > 1e-10) {
                        FError = 100;
                        projectPost(ref _coords);
                        return;
                    }
                    else {
                        if (zenith < 0) {
                            zenith = -1;
                        }
                        else {
                            zenith = 1;
                        }
                    }
                }
                else {
                    zenith = Borland.Vcl.Units.Math.ArcCos(zenith);
                }
                // A pole point keeps the 0 or π azimuth chosen above. Any other point gets its
                // azimuth recomputed from the second pole.
                if (tanPhi != 1.7E+308) {
                    azimuth = Math.Atan2(deltaLam, 0.93969262078590842 * tanPhi - -0.34202014332566871 * cosDeltaLam);
                }
                // Fixes the reference azimuth and starts Y at the positive pole offset. The
                // first-pole branch uses the negative offset, so the two poles sit symmetrically
                // on the Y axis.
                poleAzimuth = 0.81650043674686374;
                ProjectedY = 1.2070912152156872;
            }
            else {
                // Angular distance from the first pole, cos z = sinA·sinφ + cosA·cosφ·cosΔλ with
                // both pole factors equal to 0.7071….
                zenith = 0.70710678118654757 * (sinPhi + cosPhi * cosDeltaLam);
                if (Math.Abs(zenith) > 1) {
                    if (Math.Abs(zenith) > 1e-10) {
                        FError = 100;
                        projectPost(ref _coords);
                        return;
                    }
                    else {
                        if (zenith < 0) {
                            zenith = -1;
                        }
                        else {
                            zenith = 1;
                        }
                    }
                }
                else {
                    zenith = Borland.Vcl.Units.Math.ArcCos(zenith);
                }
                poleAzimuth = 1.8226184385618593;
                ProjectedY = -1.2070912152156872;
            }
            if (zenith < 0) {
                FError = 100;
                projectPost(ref _coords);
            }
            else {
                // The radius grows as tan(z/2) raised to the cone exponent 0.63055…, times the
                // scale 1.8972…. Example: z = π/2 gives tan = 1, so radius = 1.8972….
                halfTangent = Math.Tan(0.5 * zenith);
                powerTangent = Math.Pow(halfTangent, 0.63055844881274688);
                term = powerTangent;
                radius = 1.8972474256746104 * term;
                // Half of the distance left between the point and the constant span. A negative
                // value means the point lies beyond that span, which sets FError to 100 and ends
                // the projection.
                alpha = 0.5 * (1.8151424220741028 - zenith);
                if (alpha < 0) {
                    FError = 100;
                    projectPost(ref _coords);
                }
                else {
                    // The summed power terms divided by 1.2724… give the cosine of the half-width
                    // of the region where the radius is corrected. A cosine beyond ±1 ends the
                    // projection with FError = 100.
                    alpha = (term + Math.Pow(alpha, 0.63055844881274688)) / 1.27246578267089;
                    if (Math.Abs(alpha) > 1) {
                        if (Math.Abs(alpha) > 1e-10) {
                            FError = 100;
                            projectPost(ref _coords);
                            return;
                        }
                        else {
                            if (alpha < 0) {
                                alpha = -1;
                            }
                            else {
                                alpha = 1;
                            }
                        }
                    }
                    else {
                        alpha = Borland.Vcl.Units.Math.ArcCos(alpha);
                    }
                    // Angle on the cone: the difference from the pole's reference azimuth scaled
                    // by the cone exponent.
                    term = 0.63055844881274688 * (poleAzimuth - azimuth);
                    // Inside the corrected band, the radius is stretched by 1/cos(alpha ∓ term).
                    // The sign follows the pole, so each pole bends the band from its own side.
                    if (Math.Abs(term) < alpha) {
                        if (secondPole == 0) {
                            radius = radius / Borland.Delphi.Units.System.Cos(alpha - term);
                        }
                        else {
                            radius = radius / Borland.Delphi.Units.System.Cos(alpha + term);
                        }
                    }
                    // X comes from the sine of the cone angle. Y moves from the pole offset toward
                    // the other pole: down for the second pole and up for the first.
                    ProjectedX = radius * Borland.Delphi.Units.System.Sin(term);
                    if (secondPole != 0) {
                        ProjectedY  =  ProjectedY - radius * Borland.Delphi.Units.System.Cos(term);
                    }
                    else {
                        ProjectedY  =  ProjectedY + radius * Borland.Delphi.Units.System.Cos(term);
                    }
                    // Rotation with cos ≈ 0.6969 and sin ≈ 0.7172, whose squares sum to 1. With
                    // both cosine terms negated it is a half-turn plus a rotation; Unproject3D_Ref
                    // applies its transpose.
                    if (Q_noskew) {
                        term = ProjectedX;
                        ProjectedX = -ProjectedX * 0.6969152303867837 - ProjectedY * 0.71715351331143606;
                        ProjectedY = -ProjectedY * 0.6969152303867837 + term * 0.71715351331143606;
                    }
                    // Reached only when all range checks pass, after X and Y are complete.
                    projectPost(ref _coords);
                }
            }
        }
        
        /// <summary>
        /// Inverts Project3D_Ref: it reads ProjectedX and ProjectedY after unprojectPre, writes
        /// InLatitude and InLongitude, and sets FError to 100 on any range or convergence failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) {
            unprojectPre(_coords);
            double zenith;
            double rho;
            double angle;
            double limit;
            double oldX;
            // The transpose of the forward rotation matrix, which restores the pre-rotation X and
            // Y. oldX keeps the X value that the second line still needs.
            if (Q_noskew) {
                oldX = ProjectedX;
                ProjectedX = -ProjectedX * 0.6969152303867837 + ProjectedY * 0.71715351331143606;
                ProjectedY = -ProjectedY * 0.6969152303867837 - oldX * 0.71715351331143606;
            }
            double savedRho;
            double previousRho;
            double absAngle;
            double sinPole;
            double cosPole;
            double poleAzimuth;
            int secondPole;
            // Negative X belongs to the second pole. Y is then shifted so that the chosen pole
            // sits at the origin, mirrored for the second pole to match the forward "offset −
            // r·cos" form.
            if (ProjectedX < 0) {
                secondPole = 1;
            }
            else {
                secondPole = 0;
            }
            if (secondPole != 0) {
                ProjectedY = 1.2070912152156872 - ProjectedY;
                sinPole = -0.34202014332566871;
                cosPole = 0.93969262078590842;
                poleAzimuth = 0.81650043674686374;
            }
            else {
                ProjectedY  =  ProjectedY + 1.2070912152156872;
                sinPole = 0.70710678118654757;
                cosPole = 0.70710678118654757;
                poleAzimuth = 1.8226184385618593;
            }
            // Polar coordinates about the pole. atan2(x, y) measures the angle from the +Y axis,
            // matching X = r·sin and Y = r·cos in the forward mapping.
            rho = Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);
            savedRho = rho;
            previousRho = rho;
            int iterations;
            double pointX;
            double pointY;
            double pointAngle;
            pointX = ProjectedX;
            pointY = ProjectedY;
            pointAngle = Math.Atan2(pointX, pointY);
            angle = pointAngle;
            absAngle = Math.Abs(angle);
            // Up to 10 passes refine rho, because the forward band correction depends on the
            // zenith that is being solved for.
            iterations = 10;
            zenith = 0;
            if (iterations > 0) {
                do {
                    // Inverts radius = 1.8972…·tan(z/2)^n. The exponent 1.5858… is 1/0.63055…, so
                    // z = 2·atan((rho/1.8972…)^(1/n)).
                    zenith = 2 * Borland.Delphi.Units.System.ArcTan(Math.Pow(rho / 1.8972474256746104, 1.585895806935677));
                    if (1.8151424220741028 - zenith < 0) {
                        FError = 100;
                        unprojectPost(ref _coords);
                        return;
                    }
                    else {
                        double tanHalfZenith;
                        double powerHalfZenith;
                        double tanHalfRest;
                        double powerHalfRest;
                        tanHalfZenith = Math.Tan(0.5 * zenith);
                        powerHalfZenith = Math.Pow(tanHalfZenith, 0.63055844881274688);
                        tanHalfRest = Math.Tan(0.5 * (1.8151424220741028 - zenith));
                        powerHalfRest = Math.Pow(tanHalfRest, 0.63055844881274688);
                        // The half-width of the corrected band for this zenith, computed with
                        // tangents of both half-angles.
                        limit = Borland.Vcl.Units.Math.ArcCos((powerHalfZenith + powerHalfRest) / 1.27246578267089);
                        if (absAngle < limit) {
                            if (secondPole == 0) {
                                // Inside the band, the stretch is removed from the unmodified
                                // radius savedRho, not from the previous iterate, so each pass
                                // restarts from the measured distance.
                                rho = savedRho * Borland.Delphi.Units.System.Cos(limit - angle);
                            }
                            else {
                                rho = savedRho * Borland.Delphi.Units.System.Cos(limit + angle);
                            }
                        }
                        // Stops once rho changes by less than 1e-7. The break skips the decrement,
                        // so iterations stays at least 1.
                        if (Math.Abs(previousRho - rho) < 1e-07) {
                            break;
                        }
                        else {
                            previousRho = rho;
                        }
                    }
                    iterations--;
                } while (iterations > 0);
            }
            // A count of 0 means all 10 passes ran without converging, which is reported as FError
            // = 100.
            if (iterations == 0) {
                FError = 100;
                unprojectPost(ref _coords);
            }
            else {
                // Undoes the cone scaling to recover the azimuth from the pole, the inverse of
                // term = n·(poleAzimuth − azimuth).
                angle = poleAzimuth - angle / 0.63055844881274688;
                // The sine of the latitude, by the spherical law of cosines from the pole, must
                // not exceed 1 before ArcSin is applied.
                if (sinPole * Borland.Delphi.Units.System.Cos(zenith) + cosPole * Borland.Delphi.Units.System.Sin(zenith) * Borland.Delphi.Units.System.Cos(angle) > 1) {
                    FError = 100;
                    unprojectPost(ref _coords);
                }
                else {
                    InLatitude = Borland.Vcl.Units.Math.ArcSin(sinPole * Borland.Delphi.Units.System.Cos(zenith) + cosPole * Borland.Delphi.Units.System.Sin(zenith) * Borland.Delphi.Units.System.Cos(angle));
                    double sinAngle;
                    double denominator;
                    double longitude;
                    sinAngle = Borland.Delphi.Units.System.Sin(angle);
                    // Longitude difference from the pole meridian via atan2(sin a, cosA·cot z −
                    // sinA·cos a).
                    denominator = cosPole / Math.Tan(zenith) - sinPole * Borland.Delphi.Units.System.Cos(angle);
                    longitude = Math.Atan2(sinAngle, denominator);
                    InLongitude = longitude;
                    // Undoes the per-pole meridian offsets used in Project3D_Ref: the second pole
                    // added 1.9198… to the longitude, and the first subtracted the longitude from
                    // −0.3489….
                    if (secondPole != 0) {
                        InLongitude  =  InLongitude - 1.9198621771937625;
                    }
                    else {
                        InLongitude = -0.34894976726250682 - InLongitude;
                    }
                    unprojectPost(ref _coords);
                }
            }
        }
        /// <summary>
        /// Forces the GisCsProjections unit type's static constructor to run before this class is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjBipolarConic() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        
        /// <summary>
        /// Descriptor that ties the projection class to the parent descriptor Instance270 and
        /// builds instances on request.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class BipolarConicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BipolarConicFactory() {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjBipolarConic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            /// <summary>
            /// Shared descriptor instance, created once by the static constructor below.
            /// </summary>
            public static BipolarConicFactory Instance275;
            /// <summary>
            /// Creates Instance275, then runs the projection class's static constructor, so the
            /// unit initialization has completed before any instance is made.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static BipolarConicFactory() {
                Instance275 = new BipolarConicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjBipolarConic).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new projection for each call; the EPSG code and WKT are passed unchanged
            /// to the constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract([In] int _epsg, [In] string _wkt) {
                object projection;
                projection = new DRAROVEL_CSProjBipolarConic(_epsg, _wkt);
                return projection;
            }
        }
    }
}
