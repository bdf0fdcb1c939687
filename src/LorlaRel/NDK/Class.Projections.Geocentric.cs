/*
 * Defines four map projections that follow one pattern: the constructor sets the kind, the
 * accepted parameter set and the flags, then calls datumChanged. datumChanged caches constants
 * from the ellipsoid and the parameters, and Project3D_Ref and Unproject3D_Ref then work on each
 * point from those fields. The geocentric class hands each point straight to the datum's
 * ellipsoid. The Albers, Lambert and azimuthal equidistant classes wrap their maths in
 * projectPre/projectPost or unprojectPre/unprojectPost, and exchange values through the inherited
 * InLatitude, InLongitude, ProjectedX and ProjectedY fields. Each class has a nested descriptor
 * whose static constructor creates one shared instance, links it to a parent descriptor and forces
 * the static initialisation of the projection and of GisCsProjections, and whose CreateAbstract
 * builds a new projection from an EPSG code and WKT. Failures are reported by setting FError, not
 * by throwing.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    /// <summary>
    ///     Utility class for Geocentric coordinates.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjGeocentric : DRAROVEL_CSProjAbstract
    {
        #region .ctor
        
        /// <summary>
        ///     Create an instance of the object.
        /// </summary>
        /// <param name="_epsg">
        ///     EPSG code
        /// </param>
        /// <param name="_wkt">
        ///     WKT
        /// </param>
        public DRAROVEL_CSProjGeocentric(
            [In] int _epsg,
            [In] string _wkt)
             : base(_epsg, _wkt)
        {
            // This class accepts no parameters, since FParametersSet is 0, and it is the only
            // class here that sets FIsXYZ.
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous ;
            FParametersSet = 0;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true ;
            FIsXYZ = true ;

            FDescription = "";
            // This calls the inherited datumChanged, because this class keeps no cached constants
            // of its own.
            datumChanged();
        }
        #endregion //Constructor

        #region Overrides
        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) 
        {
            // The conversion goes through the datum's ellipsoid directly, and projectPre and
            // projectPost are not called, so none of the per-point steps that the other classes
            // here wrap around their maths are applied.
            _coords = Datum.Ellipsoid.ToGeocentric(_coords);
        }

        /// <inheritdoc/>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) 
        {
            // This is the inverse of Project3D_Ref, and it likewise skips unprojectPre and
            // unprojectPost.
            _coords = Datum.Ellipsoid.ToGeodetic(_coords);
        }

        #endregion Overrides

        /// <summary>
        /// The static constructor only forces the GisCsProjections class constructor to run before
        /// this type is first used.
        /// </summary>
        static DRAROVEL_CSProjGeocentric() 
        { 
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        } 

        /// <summary>
        /// The nested descriptor creates geocentric projections by type, and its static constructor
        /// publishes the single shared Instance292.
        /// </summary>
        [ComVisibleAttribute( false )]
        [CLSCompliantAttribute(false)]
        public class GeocentricFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static GeocentricFactory Instance292 ; 
            public GeocentricFactory() : base() 
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjGeocentric).TypeHandle ;
                // The abstract descriptor Instance270 is recorded as the parent of this
                // descriptor.
                FClassParent        = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
            }
            static GeocentricFactory() 
            {
                Instance292 = new GeocentricFactory() ;
                // Running the projection's static constructor here means GisCsProjections is also
                // initialised whenever this descriptor is.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjGeocentric).TypeHandle);
            } 
            public override object CreateAbstract([In] int _epsg, [In] string _wkt )
            {
                // Each call returns a new projection, and only the descriptor is shared.
                object obj = new DRAROVEL_CSProjGeocentric(_epsg, _wkt );
                return obj ;
            }
        }


    }
    /// <summary>
    ///     Utility class for Albers Equal Area Conic projection.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///       http://mathworld.wolfram.com/AlbersEqual-AreaConicProjection.html<br />
    ///       http://espg.org/epsg1024.html<br />
    ///       http://www.ngs.noaa.gov/PUBS_LIB/SurveyingHandbook/NOAA_Manual_NOS_NGS_0005.pdf
    ///     </para>
    /// </remarks>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjAlbers : DRAROVEL_CSProjAbstract
    {

        #region .ctor
        /// <summary>
        ///     Create an instance of the object.
        /// </summary>
        /// <param name="_epsg">
        ///     EPSG code
        /// </param>
        /// <param name="_wkt">
        ///     WKT
        /// </param>
        public DRAROVEL_CSProjAlbers(
            [In] int _epsg,
            [In] string _wkt)
             : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
            // Six parameters are accepted: central meridian, latitude of origin, false easting,
            // false northing and both standard parallels.
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppStandardParallel_1 |
                             DRAROVEL_CSProjParameterSet.gppStandardParallel_2;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true ;
            FDescription = Strings.ResourceStrings.ResolveString(54136);

            // The default parallels must be in FParameters before datumChanged runs, because
            // datumChanged reads them to derive every cached constant.
            FParameters.StandardParallel_1 = 0.5148721293383273; // 29.5 degrees
            FParameters.StandardParallel_2 = 0.7941248096574199; // 45.5 degrees

            // datumChanged is virtual, so in a Lambert instance this call already dispatches to
            // the Lambert override.
            datumChanged();
        }
        #endregion //Constructor
 
        #region Overrides
        /// <summary>
        /// These constants are derived by datumChanged and read by every projection call, and they
        /// match the parameters only if datumChanged reruns after any parameter or datum change.
        /// </summary>
        protected internal double EccentricityTerm;
        protected internal double ConeConstant;
        protected internal double RadiusConstant;
        protected internal double InverseConeConstant;
        protected internal double DoubleConeConstant;
        protected internal double OriginRadius;
        /// <summary>
        /// Radius is scratch space for the current point, and Project3D_Ref and Unproject3D_Ref
        /// overwrite it on each call.
        /// </summary>
        protected internal double Radius;
        protected internal double FirstStandardParallel;
        protected internal double SecondStandardParallel;
        protected internal double[] EnCoefficients;
        /// <inheritdoc/>
        protected internal override void datumChanged()
        {
            double sinphi, cosphi;
            bool secant;
            base.datumChanged() ;
            // Both parallels are copied from FParameters on every run, so any value written
            // directly to these fields beforehand is replaced.
            FirstStandardParallel = FParameters.StandardParallel_1;
            SecondStandardParallel = FParameters.StandardParallel_2;

            // Parallels that mirror each other about the equator, such as 30 and -30 degrees, give
            // a zero cone constant and a division by zero below. In that case FError becomes 101
            // and the method returns before setValidity, so constants from any earlier run stay in
            // place.
            if (Math.Abs(FirstStandardParallel + SecondStandardParallel) < 1e-10)
            {
                FError = 101;
                return;
            }

            sinphi = Math.Sin(FirstStandardParallel);
            ConeConstant = sinphi;
            cosphi = Math.Cos(FirstStandardParallel);
            // Parallels that differ by less than 1e-10 radians count as one tangent parallel, and
            // ConeConstant then stays at the sine of the first parallel.
            secant = Math.Abs(FirstStandardParallel - SecondStandardParallel) >= 1e-10;
            // A nonzero EccentricitySquared takes the ellipsoidal branch, while a sphere, with
            // exactly 0, takes the closed form in the else branch.
            if (EccentricitySquared != 0.0)
            {
                double ml1, m1;

                EnCoefficients = utEnfn(EccentricitySquared);
                m1 = ComputeMsFactor(sinphi, cosphi, EccentricitySquared);
                ml1 = ComputeAuthalicQ(sinphi, Eccentricity, P_one_es);
                if (secant)
                {         /* secant cone */
                    double ml2, m2;

                    sinphi = Math.Sin(SecondStandardParallel);
                    cosphi = Math.Cos(SecondStandardParallel);
                    m2 = ComputeMsFactor(sinphi, cosphi, EccentricitySquared);
                    ml2 = ComputeAuthalicQ(sinphi, Eccentricity, P_one_es);
                    // For a secant ellipsoid, n = (m1² − m2²)/(q2 − q1), where m comes from
                    // ComputeMsFactor and q from ComputeAuthalicQ at each parallel.
                    ConeConstant = (m1 * m1 - m2 * m2) / (ml2 - ml1);
                }
                // EccentricityTerm = 1 − (P_one_es / 2e)·ln((1 − e)/(1 + e)), and Unproject3D_Ref
                // compares |q| against it to snap latitudes to a pole.
                EccentricityTerm = 1.0 - .5 * P_one_es * Math.Log((1.0 - Eccentricity) /
                           (1.0 + Eccentricity)) / Eccentricity;
                RadiusConstant = m1 * m1 + ConeConstant * ml1;
                InverseConeConstant = 1.0 / ConeConstant;
                // OriginRadius is the cone radius at OriginLatitude, and Project3D_Ref subtracts
                // from it so that the origin maps to y = 0.
                OriginRadius = InverseConeConstant * Math.Sqrt(RadiusConstant - ConeConstant * ComputeAuthalicQ(Math.Sin(OriginLatitude),
                      Eccentricity, P_one_es));
            }
            else
            {
                if (secant)
                    ConeConstant = (ConeConstant + Math.Sin(SecondStandardParallel)) * .5;
                DoubleConeConstant = ConeConstant + ConeConstant;
                // sinphi and cosphi still hold the first parallel's values here, so C = cos²φ1 +
                // 2n·sinφ1 ≈ 0.7575 + 0.5937 = 1.3512 with the defaults. With OriginLatitude 0,
                // OriginRadius = √1.3512 / 0.6028 ≈ 1.928.
                RadiusConstant = cosphi * cosphi + DoubleConeConstant * sinphi;
                InverseConeConstant = 1.0 / ConeConstant;
                OriginRadius = InverseConeConstant * Math.Sqrt(RadiusConstant - DoubleConeConstant * Math.Sin(OriginLatitude));
            }

            // Validity limits are rebuilt around the current central meridian on each run that
            // gets past the symmetry check.
            setValidity(
              FParameters.CentralMeridian,
              3.1414181206645937,
              0.0,
              1.5706217938696971);

        }
        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) 
        {

            // After projectPre, InLatitude and InLongitude are read as the point's input, and
            // ProjectedX and ProjectedY are written for projectPost.
            projectPre( _coords ) ;

            // The value computed here is C − n·q on an ellipsoid or C − 2n·sinφ on a sphere, and
            // it is the square of ρ·n before the root is taken.
            if( EccentricitySquared != 0.0 )
                Radius = RadiusConstant - ConeConstant *  ComputeAuthalicQ( Math.Sin(InLatitude), Eccentricity, P_one_es );
            else
                Radius = RadiusConstant - DoubleConeConstant* Math.Sin( InLatitude ) ;

           // A negative radicand has no real radius, so FError is set to 100 and projectPost still
           // runs, with ProjectedX and ProjectedY left unset by this method.
           if( Radius < 0.0 )
           {
               FError = 100;
           }
            else {
                Radius = InverseConeConstant * Math.Sqrt( Radius );
                // Longitude is scaled by n to give the angle around the cone's apex, then x =
                // ρ·sinθ and y = ρ0 − ρ·cosθ. With the default sphere constants, latitude 0 and
                // longitude 0 give ρ = ρ0, so the point lands on (0, 0).
                InLongitude *= ConeConstant;
                ProjectedX = Radius * Math.Sin( InLongitude );
                ProjectedY = OriginRadius - Radius * Math.Cos( InLongitude );
            }
            projectPost(ref _coords) ;

        }

        /// <inheritdoc/>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) 
        {

            this.unprojectPre( _coords ) ;

            // y is rebased to the apex, so ρ = √(x² + (ρ0 − y)²) is the point's distance from it.
            ProjectedY = OriginRadius - ProjectedY;
            Radius  = Math.Sqrt(ProjectedX* ProjectedX + ProjectedY* ProjectedY);
            if( Radius != 0.0 )
            {
                // For a negative cone constant, ρ, x and y are all negated so that their signs
                // agree with the division by n and the longitude atan2 below.
                if (ConeConstant < 0.0) 
                {
                    Radius  = -Radius;
                    ProjectedX = -ProjectedX;
                    ProjectedY = -ProjectedY;
                }
                // Dividing by InverseConeConstant multiplies by n and gives ρ·n, which both
                // branches below square.
                InLatitude = Radius / InverseConeConstant;
                if (EccentricitySquared != 0.0) 
                {
                    // On an ellipsoid, q = (C − (ρn)²)/n.
                    InLatitude = (RadiusConstant - InLatitude * InLatitude) / ConeConstant;
                    // When |q| lies within 1e-7 of EccentricityTerm, latitude is set to the pole
                    // that matches q's sign instead of being inverted.
                    if (Math.Abs(EccentricityTerm - Math.Abs(InLatitude)) > 1e-7) 
                    {
                        InLatitude = LatitudeFromAuthalicQ(InLatitude, Eccentricity, P_one_es);
                        // A return of 1.7e308 from LatitudeFromAuthalicQ is treated as failure:
                        // FError becomes 100, unprojectPost runs and the method returns without
                        // setting a longitude.
                        if(InLatitude == 1.7e308)
                        {
                            FError = 100;
                            unprojectPost( ref _coords ) ;
                            return ;
                        }

                    } 
                    else if( InLatitude< 0.0 )
                        InLatitude = - Math.PI / 2.0;
                    else
                        InLatitude = Math.PI / 2.0;
                } 
                else
                {
                    // On a sphere, sinφ = (C − (ρn)²)/(2n), and values beyond ±1 are clamped to
                    // the matching pole instead of being passed to Math.Asin, which would return
                    // NaN.
                    InLatitude = (RadiusConstant - InLatitude * InLatitude) / DoubleConeConstant;
                    if( Math.Abs(InLatitude) <= 1.0)
                        InLatitude = Math.Asin(InLatitude) ;
                    else if( InLatitude< 0.0)
                        InLatitude = - Math.PI / 2.0;
                    else
                        InLatitude = Math.PI / 2.0 ;
                }

                // Dividing the apex angle by n undoes the scaling applied in Project3D_Ref.
                InLongitude = Math.Atan2(ProjectedX, ProjectedY) / ConeConstant;
            } 
            else 
            {
                // ρ = 0 is the cone's apex, and it returns the pole on the side of n's sign with
                // longitude 0.
                InLongitude = 0.0;
                if(ConeConstant > 0.0)
                    InLatitude = Math.PI / 2.0;
                else
                    InLatitude = -Math.PI / 2.0;
            }

            unprojectPost( ref _coords ) ;
        }
        #endregion

        /// <summary>
        /// The static constructor forces GisCsProjections to initialise before the Albers type is
        /// used.
        /// </summary>
        static DRAROVEL_CSProjAlbers() 
        { 
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        } 

        [ComVisibleAttribute( false )]
        [CLSCompliantAttribute(false)]
        public class AlbersFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static AlbersFactory Instance271 ; 
            public AlbersFactory() : base() 
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjAlbers).TypeHandle ;
                // Instance271 also serves as the parent of the Lambert descriptor.
                FClassParent        = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
            }
            static AlbersFactory() 
            {
                Instance271 = new AlbersFactory() ;
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjAlbers).TypeHandle);
            } 
            public override object CreateAbstract([In] int _epsg, [In] string _wkt )
            {
                // A fresh Albers projection is built for each request.
                object obj = new DRAROVEL_CSProjAlbers(_epsg, _wkt );
                return obj ;
            }
        }

    }
    /// <summary>
    ///     Utility class for Lambert Conic projection.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///       http://mathworld.wolfram.com/LambertConicConformalProjection.html<br />
    ///       http://espg.org/epsg1048.html<br />
    ///       http://www.ngs.noaa.gov/PUBS_LIB/SurveyingHandbook/NOAA_Manual_NOS_NGS_0005.pdf
    ///     </para>
    /// </remarks>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjLambert : DRAROVEL_CSProjAlbers
    {

        #region .ctor
        /// <summary>
        ///     Create an instance of the object.
        /// </summary>
        /// <param name="_epsg">
        ///     EPSG code
        /// </param>
        /// <param name="_wkt">
        ///     WKT
        /// </param>
        public DRAROVEL_CSProjLambert(
            [In] int _epsg,
            [In] string _wkt)
             : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
            // The same six parameters as Albers are accepted.
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppStandardParallel_1 |
                             DRAROVEL_CSProjParameterSet.gppStandardParallel_2;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FDescription = Strings.ResourceStrings.ResolveString(54160);

            // These assignments do not survive, because the datumChanged call below copies both
            // parallels back from FParameters.
            FirstStandardParallel = Math.PI / 2.0;
            SecondStandardParallel = 0.0;
            // datumChanged has already run once from the Albers constructor through virtual
            // dispatch, and this call repeats it now that the Lambert description and flags are
            // set.
            datumChanged();
        }
        #endregion //Constructor
 
        #region Overrides
        /// <inheritdoc/>
        protected internal override void datumChanged()
        {
            // The second parallel is forced to a pole: -π/2 if it was negative and +π/2 otherwise.
            // The Albers maths then sees a secant cone through the first parallel and that pole.
            // On a sphere, a first parallel of 0 gives n = (0 + 1)/2 = 0.5, and a first parallel
            // at the opposite pole sums to zero and sets FError 101.
            if(FParameters.StandardParallel_2 < 0.0)
                FParameters.StandardParallel_2 = -Math.PI / 2.0;
            else
                FParameters.StandardParallel_2 =  Math.PI / 2.0;
            base.datumChanged() ;
            // setValidity is repeated after the base call, so it also runs when the base returned
            // early with FError 101.
            setValidity(
              FParameters.CentralMeridian,
              3.1414181206645937,
              0.0,
              1.5706217938696971);

        }
        #endregion

        static DRAROVEL_CSProjLambert() 
        { 
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        } 

        [ComVisibleAttribute( false )]
        [CLSCompliantAttribute(false)]
        public class LambertFactory : DRAROVEL_CSProjAlbers.AlbersFactory
        {
            public static LambertFactory Instance304 ; 
            public LambertFactory() : base() 
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjLambert).TypeHandle ;
                // The Lambert descriptor names the Albers descriptor as its parent, which mirrors
                // the class inheritance.
                FClassParent        = DRAROVEL_CSProjAlbers.AlbersFactory.Instance271 ;
            }
            static LambertFactory() 
            {
                Instance304 = new LambertFactory() ;
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjLambert).TypeHandle);
            } 
            public override object CreateAbstract([In] int _epsg, [In] string _wkt )
            {
                object obj = new DRAROVEL_CSProjLambert(_epsg, _wkt );
                return obj ;
            }
        }

    }
    /// <summary>
    ///     Utility class for Azimuthal Equidistant projection.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///       http://en.wikipedia.org/wiki/Azimuthal_equidistant_projection<br />
    ///       http://espg.org/epsg1056.html
    ///     </para>
    /// </remarks>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjAzimuthalEquidistant : DRAROVEL_CSProjAbstract
    {

        #region .ctor
        /// <summary>
        ///     Create an instance of the object.
        /// </summary>
        /// <param name="_epsg">
        ///     EPSG code
        /// </param>
        /// <param name="_wkt">
        ///     WKT
        /// </param>
        public DRAROVEL_CSProjAzimuthalEquidistant(
            [In] int _epsg,
            [In] string _wkt)
             : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthal ;
            // Four parameters are accepted, and there are no standard parallels.
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true ;
            FDescription = Strings.ResourceStrings.ResolveString(54184);
            datumChanged();
        }
        #endregion //Constructor
 
        #region Overrides
        /// <summary>
        /// Q_mode selects the aspect: 0 for the north pole, 1 for the south pole, 2 for the equator
        /// and 3 for oblique. Q_sinph0 and Q_cosph0 hold the origin latitude's sine and cosine, set
        /// to exact 0 or ±1 in the special aspects.
        /// </summary>
        protected internal double Q_sinph0;
        protected internal double Q_cosph0;
        protected internal double[] EnCoefficients;
        protected internal double MeridianRadius;
        protected internal double PrimeVerticalRadius;
        protected internal double MeridianDistanceAtOrigin;
        protected internal double EccentricityScale;
        protected internal double GTerm;
        /// <summary>
        /// These values are cached by datumChanged and read by every projection call.
        /// </summary>
        protected internal int Q_mode;

        /// <inheritdoc/>
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // An origin within 1e-10 of ±π/2 gives a polar aspect, one within 1e-10 of 0 gives the
            // equatorial aspect, and any other origin gives the oblique aspect.
            if(Math.Abs(Math.Abs(OriginLatitude) - Math.PI / 2.0) < 1e-10)
            {
                Q_mode = ( OriginLatitude < 0.0) ? 1 : 0;
                Q_sinph0 = ( OriginLatitude < 0.0) ? -1.0 : 1.0;
                Q_cosph0 = 0.0;
            }
            else if(Math.Abs(OriginLatitude) < 1e-10)
            {
                Q_mode = 2;
                Q_sinph0 = 0.0;
                Q_cosph0 = 1.0;
            }
            else
            {
                Q_mode = 3;
                Q_sinph0 = Math.Sin(OriginLatitude);
                Q_cosph0 = Math.Cos(OriginLatitude);
            }
            if(EccentricitySquared != 0.0)
            {
                EnCoefficients = utEnfn( EccentricitySquared ) ;
                switch( Q_mode )
                {
                    case 0:
                        // Polar aspects cache the meridian arc to the origin pole, passing an
                        // exact sine of ±1 and a cosine of 0.
                        MeridianDistanceAtOrigin = MeridianArcLength( Math.PI / 2.0, 1.0, 0.0, EnCoefficients ) ;
                    break;
                    case 1:
                        MeridianDistanceAtOrigin = MeridianArcLength(-Math.PI / 2.0, -1.0, 0.0, EnCoefficients ) ;
                    break;
                    case 2:
                    case 3:
                        // For the equatorial and oblique aspects, PrimeVerticalRadius = 1/√(1 −
                        // e²·sin²φ0), GTerm = sinφ0·e/√P_one_es and EccentricityScale =
                        // cosφ0·e/√P_one_es. On the equator, Q_sinph0 is 0, so PrimeVerticalRadius
                        // is exactly 1 and GTerm is 0.
                        PrimeVerticalRadius = 1.0 / Math.Sqrt( 1.0 - EccentricitySquared * Q_sinph0 * Q_sinph0);
                        EccentricityScale = Eccentricity / Math.Sqrt(P_one_es);
                        GTerm  = Q_sinph0 * EccentricityScale;
                        EccentricityScale *= Q_cosph0;
                    break;
                }
            }
            // Validity limits are set for spheres and ellipsoids alike and differ per aspect, and
            // only the equatorial and oblique aspects pass LatitudeOfOrigin, where the polar ones
            // pass 0.
            switch( Q_mode )
            {
                case 0:
                    setValidity(
                      this.Parameters.CentralMeridian,
                      3.1414181206645937,
                      -3.1414181206645937,
                      3.1414181206645937,
                      0.0,
                      3.1414181206645937,
                      -1.0470230182713982,
                      1.5706217938696971) ;
                break;
                case 1:
                    setValidity(
                      this.Parameters.CentralMeridian,
                      3.1414181206645937,
                      -3.1414181206645937,
                      3.1414181206645937,
                      0.0,
                      3.1414181206645937,
                      -1.5706217938696971,
                      1.0470230182713982);
                break;
                case 2:
                    setValidity(
                    this.Parameters.CentralMeridian,
                    1.5706217938696971,
                    -3.1414181206645937,
                    3.1414181206645937,
                    this.Parameters.LatitudeOfOrigin,
                    1.5706217938696971,
                    -1.5706217938696971,
                    1.5706217938696971);
                break;
                case 3:
                    setValidity(
                    this.Parameters.CentralMeridian,
                    1.2215559434708312,
                    -1.5706217938696971,
                    1.5706217938696971,
                    this.Parameters.LatitudeOfOrigin,
                    1.2215559434708312,
                    -1.5706217938696971,
                    1.5706217938696971 ) ;
                break;
            }
        }
        /// <inheritdoc/>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) 
        {
            double cosphi, sinphi, coslam;
            double cosz;

            // projectPre supplies InLatitude and InLongitude, and each branch below writes
            // ProjectedX and ProjectedY for projectPost.
            projectPre( _coords ) ;

            if( EccentricitySquared != 0.0)
            {
                double rho, azi, cospsi, sinpsi;
                double A,B,D2,H,H2,G;

                coslam = Math.Cos(InLongitude);
                cosphi  = Math.Cos(InLatitude) ;
                sinphi  = Math.Sin(InLatitude) ;
                switch( Q_mode )
                {
                    case 0:
                    case 1:
                        // The north aspect negates cos λ so that meridian 0 runs down the negative
                        // y axis. Both polar aspects use ρ = |M(φ0) − M(φ)|, so the origin pole
                        // itself gives ρ = 0 and maps to (0, 0).
                        if( Q_mode == 0 )
                            coslam = - coslam;
                        rho = Math.Abs(MeridianDistanceAtOrigin - MeridianArcLength(InLatitude, sinphi, cosphi, EnCoefficients )) ;
                        ProjectedX = rho * Math.Sin(InLongitude) ;
                        ProjectedY = rho * coslam ;
                    break;
                    case 2:
                    case 3:
                        // The origin returns (0, 0) at once, because its azimuth is undefined.
                        if( Math.Abs(InLongitude) < 1e-10 && Math.Abs(InLatitude - OriginLatitude) < 1e-10 )
                        {
                           ProjectedX = 0.0 ;
                           ProjectedY = 0.0 ;
                           projectPost( ref _coords ) ;
                            return ;
                        }

                        // A combines the point's sine latitude with an origin term, and the angle
                        // taken from it supplies cospsi and sinpsi for the azimuth that follows.
                        A = P_one_es*sinphi + EccentricitySquared*PrimeVerticalRadius*Q_sinph0*Math.Sqrt(1.0-EccentricitySquared*sinphi*sinphi);
                        D2 = Math.Atan2(A, cosphi);
                        B = D2;
                        cospsi = Math.Cos(B );
                        sinpsi = Math.Sin(B );
                        A = Math.Sin(InLongitude) * cospsi;
                        B = Q_cosph0 * sinpsi - Q_sinph0 * coslam * cospsi ;
                        D2 = Math.Atan2(A, B);
                        G = D2;
                        cosz = Math.Cos(G);
                        azi = Math.Sin(G);
                        // When the azimuth's sine is near zero, the point lies close to the line
                        // through the origin along the central meridian. The angular distance is
                        // then taken from the cosine component divided by cosz, which avoids
                        // dividing by a near-zero value.
                        if( Math.Abs( azi ) < 1e-10 )
                            D2 = utAasin( (Q_cosph0 * sinpsi - Q_sinph0 * coslam * cospsi) / cosz );
                        else
                            D2 = utAasin( Math.Sin(InLongitude) * cospsi / azi );

                        // ρ is PrimeVerticalRadius times the angular distance D2, corrected by a
                        // series in D2 that uses H = EccentricityScale·cos(azimuth) and GTerm.
                        // Then x = ρ·sin(azimuth) and y = ρ·cos(azimuth).
                        H = EccentricityScale * cosz;
                        H2  = H * H ;
                        rho = PrimeVerticalRadius * D2 * (1.0 + D2*D2*(  -H2 * (1.0 - H2) / 6.0 +
                                D2 * ( GTerm * H * (1.0 - 2.0 * H2*H2) / 8.0 +
                                D2 * ((H2 * (4.0 - 7.0 * H2) - 3.0 * GTerm*GTerm * (1.0 - 7.0 * H2)) /120.0 -
                                      D2 * GTerm * H / 48.0))));
                        ProjectedX = rho * azi;
                        ProjectedY = rho * cosz;
                    break;
                }
            }
            else
            {
                sinphi = Math.Sin(InLatitude);
                cosphi = Math.Cos(InLatitude);
                coslam = Math.Cos(InLongitude);
                switch (Q_mode)
                {
                    case 2:
                    case 3:
                        // ProjectedY first holds cos c, where c is the angular distance:
                        // sinφ0·sinφ + cosφ0·cosφ·cosλ, which reduces to cosφ·cosλ on the equator.
                        if (Q_mode == 2)
                            ProjectedY = cosphi * coslam;
                        else
                            ProjectedY = Q_sinph0 * sinphi + Q_cosph0 * cosphi * coslam;
                        // cos c near +1 is the origin and maps to (0, 0), while cos c near -1 is
                        // the antipode, which has no single image, so FError becomes 100.
                        if (Math.Abs(Math.Abs(ProjectedY) - 1.0) < 1e-10) 
                        {
                            if(ProjectedY < 0.0)
                            {
                                FError = 100;
                                projectPost(ref _coords) ;
                                return ;
                            }

                            ProjectedX = 0.0;
                            ProjectedY = 0.0;
                        } 
                        else
                        {
                            // Otherwise k = c/sin c, x = k·cosφ·sinλ and y = k·(cosφ0·sinφ −
                            // sinφ0·cosφ·cosλ). In the equatorial aspect, φ = 0 and λ = π/2 give c
                            // = π/2 and k = π/2, so x ≈ 1.5708 and y = 0.
                            ProjectedY = Math.Acos(ProjectedY);
                            ProjectedY /= Math.Sin(ProjectedY);
                            ProjectedX = ProjectedY * cosphi  * Math.Sin(InLongitude);
                            ProjectedY *= (Q_mode == 2) ?
                            sinphi :
                              Q_cosph0 * sinphi - Q_sinph0 * cosphi * coslam;
                        }
                        break;
                    case 0:
                    case 1:
                        // The north aspect reuses the south-pole formula by negating InLatitude in
                        // place, together with cos λ. After that flip, a latitude of π/2 is the
                        // opposite pole and sets FError 100; otherwise ρ = π/2 + latitude, which
                        // is 0 at the origin pole.
                        if (Q_mode == 0)
                        {
                            InLatitude = -InLatitude;
                            coslam = -coslam;
                        }
                        if (Math.Abs(InLatitude - Math.PI / 2.0) < 1e-10) 
                        {
                            FError = 100;
                            projectPost(ref _coords) ;
                            return ;
                        }
                        ProjectedY = Math.PI / 2.0 + InLatitude;
                        ProjectedX = ProjectedY * Math.Sin(InLongitude);
                        ProjectedY *= coslam;
                        break;
                }
            }
            projectPost( ref _coords ) ;
        }

        /// <inheritdoc/>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) 
        {
            double c, Az, cosAz, A, B, D2, Ee,F, psi;
            double sinpsi, lat;

            // unprojectPost runs on every path through this method, including the FError return.
            this.unprojectPre( _coords ) ;

            if( EccentricitySquared != 0.0)
            {

                // A point within 1e-10 of the origin returns OriginLatitude and longitude 0.
                c = Math.Sqrt(ProjectedX*ProjectedX + ProjectedY*ProjectedY );
                if(c < 1e-10)
                {
                    InLatitude = OriginLatitude;
                    InLongitude = 0.0;
                }
                else
                {
                    switch( Q_mode )
                    {
                        case 2:
                        case 3:
                            // In the equatorial and oblique aspects, the azimuth comes from
                            // atan2(x, y). A series inverse of the forward expansion then gives
                            // the angular distance psi, then an intermediate latitude lat, and
                            // finally the returned latitude through the atan correction with F.
                            Az = Math.Atan2(ProjectedX, ProjectedY);
                            cosAz = Math.Cos(Az);
                            Ee = Q_cosph0 * cosAz;
                            B  = EccentricitySquared * Ee / P_one_es;
                            A  =  -B * Ee;
                            B = B * 3.0 * (1.0 - A) * Q_sinph0;
                            D2 = c / PrimeVerticalRadius;
                            psi  = D2 * (1.0 - D2 * D2 * ( A * (1.0 + A) / 6.0 +
                                         B * (1.0 + 3.0 * A) * D2 / 24.0));
                            F = 1.0 - psi * psi * (A / 2.0 + B * psi / 6.0);
                            lat  = utAasin(Q_sinph0 * Math.Cos(psi) + Ee * Math.Sin(psi));

                            InLongitude = utAasin(Math.Sin(Az) * Math.Sin(psi) / Math.Cos(lat));
                            // A lat near zero returns latitude 0 directly and skips the division
                            // by Math.Sin(lat).
                            if (Math.Abs(lat) < 1e-10)
                                InLatitude = 0.0;
                            else
                              InLatitude = Math.Atan((1.0 - EccentricitySquared * F * Q_sinph0 / Math.Sin(lat)) * Math.Tan(lat) / P_one_es);
                        break;
                        default:
                            // Polar aspects invert the meridian arc from the cached pole value,
                            // subtracting c for the north pole and adding it for the south, and
                            // the north pole uses −y for longitude to undo the forward negation.
                            if (Q_mode == 0)
                                InLatitude = utInv_mlfn(MeridianDistanceAtOrigin - c, EccentricitySquared, EnCoefficients ) ;
                            else
                                InLatitude = utInv_mlfn(MeridianDistanceAtOrigin + c, EccentricitySquared, EnCoefficients );
                            if (Q_mode == 0)
                                InLongitude = Math.Atan2(ProjectedX, -ProjectedY);
                            else
                                InLongitude = Math.Atan2(ProjectedX, ProjectedY);
                        break;
                    }
                }
            }
            else
            {
                c = Math.Sqrt(ProjectedX*ProjectedX + ProjectedY*ProjectedY );
                // On a sphere, a distance beyond π + 1e-10 lies outside the projected disc and
                // sets FError 100.
                if(c > Math.PI + 1e-10)
                {
                    FError = 100;
                    unprojectPost( ref _coords ) ;
                    return ;
                }

                if(c > Math.PI)
                    c = Math.PI;    // make sure that c is between 0 and PI

                if(c < 1e-10)
                {
                    InLatitude = OriginLatitude;
                    InLongitude = 0.0;
                }
                else
                {
                    switch( Q_mode )
                    {
                        case 2:
                        case 3:
                            sinpsi = Math.Sin(c);
                            cosAz = Math.Cos(c);
                            if(Q_mode == 2)
                            {
                                // On the equator, sinφ = y·sin c / c, and ProjectedX and
                                // ProjectedY are then reused as the two longitude atan2 arguments.
                                InLatitude = utAasin(ProjectedY * sinpsi / c);
                                ProjectedX *= sinpsi;
                                ProjectedY = cosAz * c;
                            }
                            else
                            {
                                // In the oblique aspect, sinφ = cos c·sinφ0 + y·sin c·cosφ0 / c,
                                // and the next lines form the matching atan2 numerator and
                                // denominator.
                                InLatitude = utAasin( cosAz * Q_sinph0 + ProjectedY * sinpsi * Q_cosph0 / c) ;
                                ProjectedY = (cosAz - Q_sinph0 * Math.Sin( InLatitude)) * c;
                                ProjectedX *= sinpsi*Q_cosph0;
                            }
                            // An exactly zero denominator gives longitude 0 instead of the atan2
                            // result.
                            if(ProjectedY == 0.0)
                                InLongitude = 0.0;
                            else
                                InLongitude = Math.Atan2(ProjectedX, ProjectedY);
                        break;
                      case 0:
                        // Polar spheres give latitude π/2 − c in the north aspect and c − π/2 in
                        // the south. For example, in the north aspect (x, y) = (0, −π/2) gives c =
                        // π/2, latitude 0 and longitude atan2(0, π/2) = 0.
                        InLatitude = Math.PI / 2.0 - c;
                        InLongitude = Math.Atan2(ProjectedX, -ProjectedY);
                        break;
                      case 1:
                        InLatitude = c - Math.PI / 2.0;
                        InLongitude = Math.Atan2(ProjectedX, ProjectedY);
                        break;
                    }
                }
            }
            unprojectPost( ref _coords ) ;
        }
        #endregion

        /// <summary>
        /// The static constructor forces GisCsProjections to initialise before the azimuthal type
        /// is used.
        /// </summary>
        static DRAROVEL_CSProjAzimuthalEquidistant() 
        { 
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        } 

        [ComVisibleAttribute( false )]
        [CLSCompliantAttribute(false)]
        public class AzimuthalEquidistantFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static AzimuthalEquidistantFactory Instance274 ; 
            public AzimuthalEquidistantFactory() : base() 
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjAzimuthalEquidistant).TypeHandle ;
                // Like Albers, this descriptor takes the abstract descriptor Instance270 as its
                // parent.
                FClassParent        = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
            }
            static AzimuthalEquidistantFactory() 
            {
                Instance274 = new AzimuthalEquidistantFactory() ;
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjAzimuthalEquidistant).TypeHandle);
            } 
            public override object CreateAbstract([In] int _epsg, [In] string _wkt )
            {
                // A fresh azimuthal equidistant projection is built for each request.
                object obj = new DRAROVEL_CSProjAzimuthalEquidistant(_epsg, _wkt );
                return obj ;
            }
        }

    }
}
