/*
 * Defines seven spherical map projections on top of DRAROVEL_CSProjAbstract. Each constructor sets
 * the projection's kind, accepted parameters and flags, then calls datumChanged to compute any
 * coefficients it needs. Each Project3D_Ref follows the same order: projectPre(_coords) supplies
 * InLongitude/InLatitude, a closed formula fills ProjectedX/ProjectedY, and projectPost(ref
 * _coords) writes the result back. Only the Foucaut, Gall Stereographic and Hatano classes set
 * FIsRevertible and override Unproject3D_Ref, which mirrors that order with
 * unprojectPre/unprojectPost. Each class nests a factory whose static instance records the class's
 * type handle and builds new instances through CreateAbstract.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace LorlaRel.NDK {

    #region DRAROVEL_CSProjFoucautSinusoidal

    /// <summary>
    ///   Projection: Foucaut Sine-Transformed.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFoucautSinusoidal : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Weight of the linear latitude term in the forward y formula, and of the matching
        /// denominator term in x; the constructor fixes it at 0.75.
        /// </summary>
        protected internal double ShapeFactor;

        /// <summary>
        /// Always kept equal to 1 - ShapeFactor (0.25 with the constructor's value), so the two
        /// weights sum to 1.
        /// </summary>
        protected internal double ComplementFactor;

        /// <inheritdoc/>
        internal protected override void datumChanged()
        {
            base.datumChanged();
            // Runs after the base update, then passes the central meridian and fixed extents to
            // setValidity.
            setValidity(FParameters.CentralMeridian, 3.14141812066459370, 0, 1.57062179386969710);
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjFoucautSinusoidal(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            FIsRevertible = true;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;

            FDescription  = "";

            // Set before datumChanged runs at the end of the constructor; changing it later means
            // ComplementFactor must be recomputed as well.
            ShapeFactor = 0.750;
            ComplementFactor = 1 - ShapeFactor;

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            // projectPre must run first: the formulas below read InLongitude/InLatitude, not
            // _coords.
            projectPre(_coords);

            Double cos = Math.Cos(InLatitude);
            // Example with the 0.75/0.25 weights: at latitude 0 the cosine is 1, the denominator
            // is 1 and x equals the longitude; at a pole the cosine is 0 and x collapses to 0.
            ProjectedX = InLongitude * cos / (ShapeFactor + ComplementFactor * cos);
            // At latitude π/2 this gives 0.75·π/2 + 0.25 ≈ 1.428, the largest y the formula
            // reaches for northern latitudes.
            ProjectedY = ShapeFactor * InLatitude + ComplementFactor * Math.Sin(InLatitude);

            projectPost(ref _coords);
        }

        /// <inheritdoc/>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {        
            // unprojectPre prepares ProjectedX/ProjectedY, which the inverse reads in place of
            // _coords.
            unprojectPre(_coords);

            Double V;
            Int32 i;
            // With ShapeFactor 0 the forward y reduces to sin(latitude), so the inverse is a plain
            // arcsine through utAasin; otherwise y has no closed inverse and Newton iteration is
            // used.
            if (ShapeFactor != 0)
            {
                // Starts Newton iteration from the projected y itself, which is close to the
                // latitude because both weights are positive and sum to 1.
                InLatitude = ProjectedY;
                i = 10;
                do
                {
                    // Newton step for f(φ) = ShapeFactor·φ + ComplementFactor·sin φ − y, whose
                    // derivative ShapeFactor + ComplementFactor·cos φ is the denominator; the loop
                    // stops once a step is under EPS7 or after eleven passes.
                    V = (ShapeFactor * InLatitude + ComplementFactor * Math.Sin(InLatitude) - ProjectedY) / (ShapeFactor + ComplementFactor * Math.Cos(InLatitude));
                    InLatitude -= V;
                    if (Math.Abs(V) < EPS7)
                        break;
                    --i;
                }
                while (i != -1);

                if (i==0)
                {
                    if (ProjectedY < 0.0)
                        InLatitude = -M_HALFPI;
                    else
                        InLatitude = M_HALFPI;
                }
            }
            else
                InLatitude = utAasin(ProjectedY);

            // Inverts the forward x formula: multiplying by the same denominator and dividing by
            // cos(latitude) recovers the longitude.
            V = Math.Cos(InLatitude);
            InLongitude = ProjectedX * (ShapeFactor + ComplementFactor * V) / V;

            unprojectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FoucautSinusoidalFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Shared factory instance; the constructor links it to the descriptor in
            /// ProjectionDescriptor.Instance270 through FClassParent.
            /// </summary>
            public static FoucautSinusoidalFactory Instance289 = new FoucautSinusoidalFactory();

            public FoucautSinusoidalFactory()
            {
                // Stores the type handle of the projection that CreateAbstract builds, so the
                // descriptor and the created class stay paired.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFoucautSinusoidal).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjFoucautSinusoidal(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjFoucautSinusoidal

    #region DRAROVEL_CSProjGinsburg_VIII

    /// <summary>
    ///   Projection: Ginsburg VIII Pseudocylindrical.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjGinsburg_VIII : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        internal protected override void datumChanged()
        {
            base.datumChanged();
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjGinsburg_VIII(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            // No Unproject3D_Ref override exists here, so the flag stays false.
            FIsRevertible = false;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;

            FDescription  = GetResource("_4001_USSRvar5pseudocylindrical");

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // y = φ(1 + φ²/12); at latitude 0 y is 0.
            Double phisq = InLatitude * InLatitude;
            ProjectedY = InLatitude * (1 + phisq * (1.0 / 12.0));
            ProjectedX = InLongitude * (1 - 0.162388 * phisq);
            phisq = InLongitude * InLongitude;
            // Second factor depends only on longitude: at λ = 1, φ = 0 x becomes 1 · (0.87 −
            // 0.000952426) ≈ 0.869048.
            ProjectedX *= (0.87 - 0.000952426 * phisq * phisq);

            projectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class GinsburgVIIIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static GinsburgVIIIFactory Instance293 = new GinsburgVIIIFactory();

            public GinsburgVIIIFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjGinsburg_VIII).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjGinsburg_VIII(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjGinsburg_VIII

    #region DRAROVEL_CSProjGallStereographic

    /// <summary>
    ///   Projection: Gall Stereographic.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjGallStereographic : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Refreshes base state first, then passes the central meridian and fixed extents to
        /// setValidity, in the same way as the Foucaut class.
        /// </summary>
        internal protected override void datumChanged()
        {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.14141812066459370, 0, 1.57062179386969710);
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjGallStereographic(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            FIsRevertible = true;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;

            FDescription = "";

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // The inverse multiplies by 1.41421356237309505, whose product with this factor is 1,
            // so longitude round-trips.
            ProjectedX = 0.70710678118654752 * InLongitude;
            Double t = 0.5 * InLatitude;
            // Tangent of half the latitude; at latitude π/2 it is 1, so y becomes 1 +
            // 0.70710678118654752 ≈ 1.7071.
            double y = Math.Tan(t);
            ProjectedY = y;
            ProjectedY *= 1 + 0.70710678118654752;

            projectPost(ref _coords);
        }

        /// <inheritdoc/>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // Undoes the forward x scaling.
            InLongitude = 1.41421356237309505 * ProjectedX;
            // 0.585786437626905 times (1 + 0.70710678118654752) is 1, so this divides out the
            // forward y factor before doubling the arctangent back into a latitude.
            InLatitude = 2.0 * Math.Atan(ProjectedY * 0.585786437626905);

            unprojectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GallStereographicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static GallStereographicFactory Instance291 = new GallStereographicFactory();

            public GallStereographicFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjGallStereographic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjGallStereographic(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjGallStereographic

    #region DRAROVEL_CSProjLagrange


    /// <summary>
    ///   Projection: Lagrange.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjLagrange : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Fixed at 1 by datumChanged; the longitude is multiplied by it in Project3D_Ref, so with
        /// this value longitudes pass through unchanged.
        /// </summary>
        protected internal double InverseRadius;
        /// <summary>
        /// Half of InverseRadius (0.5 here); used as the exponent on both the base ratio and the
        /// per-point latitude ratio.
        /// </summary>
        protected internal double HalfExponent;
        /// <summary>
        /// ((1 − sin 0.5)/(1 + sin 0.5))^HalfExponent, computed once in datumChanged and multiplied
        /// into every projected point.
        /// </summary>
        protected internal double BaseRatio;

        internal protected override void datumChanged()
        {
            base.datumChanged();

            InverseRadius = 1;
            if (InverseRadius <= 0)
                FError = 101;
            else
            {
                InverseRadius = 1 / InverseRadius;
                HalfExponent = 0.5*InverseRadius;

                // With hw = 0.5, sin(hw) is far from ±1, so the FError branch below is not reached
                // and BaseRatio is always set.
                double hw = 0.5; // fixed default here

                hw = Math.Sin(hw);
                if (Math.Abs(Math.Abs(hw) - 1.0) < EPS10 )
                    FError = 101;
                else
                {
                    double power = HalfExponent;
                    double assign = Math.Pow((1 - hw)/(1 + hw),power);
                    BaseRatio = assign;
                }
            }
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjLagrange(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            FIsRevertible = false;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;

            FDescription  = "";

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // At a pole the ratio below would divide by zero (1 − sin φ = 0), so the point is
            // placed directly at x = 0, y = ±2 by the sign of the latitude.
            if (Math.Abs(Math.Abs(InLatitude) - M_HALFPI) < EPS10)
            {
                ProjectedX = 0;
                if (InLatitude < 0.0)
                    ProjectedY = -2.0;
                else
                    ProjectedY = 2.0;
            }
            else
            {
                // InLatitude is overwritten with its sine here; code after this point sees the
                // sine, not the angle.
                InLatitude = Math.Sin(InLatitude);

                double v, c;

                Double num = 1-InLatitude;
                // For a northern latitude this ratio exceeds 1, for a southern one it is below 1,
                // so v − 1/v below takes the latitude's sign.
                c = (1 + InLatitude)/num;
                Double power = HalfExponent;
                Double assign = Math.Pow(c, power);
                v = BaseRatio * assign;
                InLongitude *= InverseRadius;
                // Example at latitude 0 and longitude 0: the ratio is 1, v equals BaseRatio, and c
                // = 0.5(v + 1/v) + 1.
                c = 0.5 * (v + 1/v) + Math.Cos(InLongitude);
                // A denominator this small would blow up x and y, so FError is set and the point
                // is handed to projectPost without new projected values.
                if (c < EPS10)
                {
                    FError = 100;
                    projectPost(ref _coords);
                    return;
                }
                ProjectedX = 2 * Math.Sin(InLongitude) / c;
                ProjectedY = (v - 1/v) / c;
            }

            projectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class LagrangeFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static LagrangeFactory Instance303 = new LagrangeFactory();

            public LagrangeFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjLagrange).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjLagrange(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjLagrange

    #region DRAROVEL_CSProjHammer

    /// <summary>
    ///   Projection: Hammer.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjHammer : DRAROVEL_CSProjAbstract
    {
        protected internal double InverseScaleY;
        protected internal double ScaleX;
        protected internal double LongitudeFactor;

        internal protected override void datumChanged()
        {
            base.datumChanged();

            // The Hammer formula works on half the longitude; with ScaleX starting at 1,
            // InverseScaleY becomes 1 and ScaleX becomes 2.
            LongitudeFactor = 0.5;
            ScaleX = 1;
            InverseScaleY = 1 / ScaleX;
            ScaleX /= LongitudeFactor;
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjHammer(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            FIsRevertible = false;
            FIsEllipsoid  = false;
            FIsSpheroid = true;

            FDescription = GetResource("_4011_HammerretroazimuthalEquidistant");

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // Example at λ = π, φ = 0: half-longitude π/2 gives cos 0, the root is √2, so x = 2·√2
            // ≈ 2.828 and y = 0.
            Double cosphi = Math.Cos(InLatitude);
            InLongitude *= LongitudeFactor;
            // At λ = 0, φ = 0 the root is √(2/2) = 1, and the origin maps to (0, 0).
            Double assign = Math.Sqrt(2.0 / (1 + cosphi * Math.Cos(InLongitude)));
            ProjectedX = ScaleX * assign * cosphi * Math.Sin(InLongitude);
            ProjectedY = InverseScaleY * assign * Math.Sin(InLatitude);

            projectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HammerFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static HammerFactory Instance296 = new HammerFactory();

            public HammerFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjHammer).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjHammer(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjHammer

    #region DRAROVEL_CSProjHatano

    /// <summary>
    ///   Projection: Hatano.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjHatano : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        internal protected override void datumChanged()
        {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.14141812066459370, 0, 1.57062179386969710);
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjHatano(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            FIsRevertible = true;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;

            FDescription  = GetResource("_4015_HatanoAsymmetricalEqualArea");

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            Double th;

            int c;

            // Northern and southern latitudes use different coefficients, so the projection is not
            // symmetric about the equator; the inverse picks its reciprocals by the sign of y.
            Double assign;
            if (InLatitude < 0.0)
                assign = Math.Sin(InLatitude) * 2.43763;
            else
                assign = Math.Sin(InLatitude) * 2.67595;

            // The counter runs from -21 up to 0, allowing at most 21 Newton passes.
            c = -21;
            do
            {
                // Newton step for θ + sin θ = assign, with derivative 1 + cos θ, starting from the
                // input latitude.
                th = InLatitude - (InLatitude + Math.Sin(InLatitude) - assign) / (1 + Math.Cos(InLatitude));
                InLatitude = th;
                if (Math.Abs(th) < EPS7)
                    break;
                ++c;
            }
            while (c != 0);
            // The projection uses half the solved angle in both x and y.
            InLatitude *= 0.5;

            // The inverse multiplies by 1.17647058823529406, whose product with 0.85 is 1, to
            // recover longitude.
            ProjectedX = 0.85 * InLongitude * Math.Cos(InLatitude);
            if (InLatitude < 0.0)
                ProjectedY = Math.Sin(InLatitude) * 1.93052;
            else
                ProjectedY = Math.Sin(InLatitude) * 1.75859;

            projectPost(ref _coords);
        }

        /// <inheritdoc/>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            double yc;
            // These factors are the reciprocals of 1.93052 and 1.75859 from the forward y, chosen
            // by the same sign test, so yc becomes sin(θ/2).
            if (ProjectedY < 0.0)
                yc = ProjectedY * 0.51799515156538134803;
            else
                yc = ProjectedY * 0.56863737426006061674;
            // Values slightly past ±1 (up to 1.000001) from rounding are snapped to ±π/2; anything
            // further sets FError and stops before longitude and latitude are written.
            if (Math.Abs(yc) > 1.0)
                if (Math.Abs(yc) > 1.000001)
                {
                    FError = 100;
                    unprojectPost(ref _coords);
                    return;
                }
                else
                    yc = (yc < 0.0 ? -M_HALFPI : M_HALFPI);
            else
                yc = Math.Asin(yc);

            // Dividing by cos(θ/2) reverses the forward x formula; θ/2 = ±π/2 would make this
            // divisor zero.
            InLongitude = 1.17647058823529406 * ProjectedX / Math.Cos(yc);
            yc = 2.0 * yc;
            // Doubling gives back θ, and (θ + sin θ) divided by the forward coefficient (these
            // factors are the reciprocals of 2.67595 and 2.43763) is sin(latitude).
            if (ProjectedY < 0.0)
                InLatitude = (yc + Math.Sin(yc)) * 0.41023453108141924738;
            else
                InLatitude = (yc + Math.Sin(yc)) * 0.37369906014686373886;
            // Same tolerance as for yc: values up to 1.000001 are snapped to a pole, larger ones
            // set FError and return before the latitude is set.
            if (Math.Abs(InLatitude) > 1.0)
                if (Math.Abs(InLatitude) > 1.000001)
                {
                    FError = 100;
                    unprojectPost(ref _coords);
                    return;
                }
                else
                    InLatitude = (InLatitude < 0.0 ? -M_HALFPI : M_HALFPI);
            else
                InLatitude = Math.Asin(InLatitude);

            unprojectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class HatanoFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static HatanoFactory Instance297 = new HatanoFactory();

            public HatanoFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjHatano).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjHatano(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjHatano

    #region DRAROVEL_CSProjLaskowski

    /// <summary>
    ///   Projection: Laskowski.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjLaskowski : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        internal protected override void datumChanged()
        {
            base.datumChanged();
        }

        /// <inheritdoc/>
        public DRAROVEL_CSProjLaskowski(
                   [In] Int32  _epsg,
                   [In] String _wkt
                 )
                 : base(_epsg, _wkt)

        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;

            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting     |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing
                             ;

            FIsRevertible = false;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;

            FDescription  = "";

            datumChanged();
        }

        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // Both squares are computed once and reused in the x and y polynomials.
            Double l2 = InLongitude * InLongitude;
            Double p2 = InLatitude * InLatitude;

            // At latitude 0 only the leading term survives, so x = 0.975534·λ.
            ProjectedX = InLongitude * (0.975534 + p2 * (-0.119161 + l2 * -0.0143059 + p2 * -0.0547009));
            // At longitude 0 and latitude 1 this gives 1.00384 + 0.0998909 − 0.0491032 ≈ 1.054628;
            // at latitude 0, y is 0 for any longitude.
            ProjectedY = InLatitude * (1.00384 + l2 * (0.0802894 + p2 * -0.02855 + l2 * 0.000199025) + p2 * (0.0998909 + p2 * -0.0491032));

            projectPost(ref _coords);
        }

        /// <summary>
        ///   Factory of the projection.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class LaskowskiFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static LaskowskiFactory Instance308 = new LaskowskiFactory();

            public LaskowskiFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjLaskowski).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <inheritdoc/>
            public override object CreateAbstract(
                       [In] Int32  _epsg,
                       [In] String _wkt
                     )
            {
                return new DRAROVEL_CSProjLaskowski(_epsg, _wkt);
            }
        }
    }
    #endregion //DRAROVEL_CSProjLaskowski

}
