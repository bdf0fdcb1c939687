using System;
using Borland.Delphi;

namespace LorlaRel.NDK
{
    //------------------------------------------------------------------------------
    // pseudocylindrical projections

    /**
     *  @class GisCsProjectionUrmaevFlatPolarSinusoidal
     */
    /// <summary>
    /// Flat-Polar Sinusoidal Projection
    /// </summary>
    public class DRAROVEL_CSProjUrmaevFlatPolarSinusoidal : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Spherical pseudocylindrical mapping with scale ratio n: θ = asin(n sin φ), x =
        /// 0.8773826753 λ cos θ, y = (1.139753528477 / n) θ. ScaleRatio holds n, and YScale2 caches
        /// the y factor.
        /// </summary>
        protected internal double YScale2;
        protected internal double ScaleRatio;


        /// <summary>
        /// Initialization of the datum data.
        /// </summary>
        protected internal override void datumChanged()
        {
            ScaleRatio = FParameters.ScaleFactor;
            // ScaleRatio multiplies sin φ inside asin in Project, so it must stay in [0, 1] to
            // keep that argument within [-1, 1]. Outside that range only FError is set; YScale2,
            // the base initialization and the validity range keep their earlier values.
            if( ScaleRatio < 0 || ScaleRatio > 1 )
                FError = 101;
            else
            {
                    // With the default 0.70, YScale2 ≈ 1.628219. With Wagner I's
                    // 0.8660254037844386, it is ≈ 1.316073.
                    YScale2 = 1.139753528477 / ScaleRatio;
                    
                    base.datumChanged();

                    // This runs after base.datumChanged, so these limits are the last ones
                    // applied.
                    setValidity(FParameters.CentralMeridian, 
                                3.1414181206645937, 
                                0, 
                                1.5706217938696971);
            }
        }

        /*
           GisCsProjections::GisCsProjectionUrmaevFlatPolarSinusoidal
          -----------------------------------------------------------
          DESCRIPTION:
            Urmaev Flat-Polar Sinusoidal constructor.
        */
        /// <summary>
        ///   Constructor
        /// </summary>
        /// <param name="_epsg">epsg number</param>
        /// <param name="_wkt">WKT definition</param>
        public DRAROVEL_CSProjUrmaevFlatPolarSinusoidal(int _epsg, string _wkt)
            : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet =
                    DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                    DRAROVEL_CSProjParameterSet.gppFalseEasting |
                    DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                    DRAROVEL_CSProjParameterSet.gppScaleFactor;

            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;

            FDescription = "Urmaev Flat-Polar Sinusoidal";

            // The default scale is set before the first datumChanged call so that call passes the
            // range check.
            FParameters.ScaleFactor = 0.70;

            // The projection is spherical only, so the eccentricity is zeroed.
            EccentricitySquared = 0;

            datumChanged();
        }

        /*
          GisCsProjections::DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.Project
          -------------------------------------------------------------
          DESCRIPTION:
            projects the point from geographic to planar coordinates
        */
        /// <summary>
        ///   Project the point from geographic to planar coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be projected.
        /// </param>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // InLatitude is replaced by the auxiliary angle θ, and the next two lines use θ. For
            // example, with n = 0.70, φ = π/2 and λ = π: θ ≈ 0.7754, x ≈ 1.9685, y ≈ 1.2625.
            InLatitude = utAasin(ScaleRatio * Borland.Delphi.Units.System.Sin(InLatitude));
            ProjectedX = 0.8773826753 * InLongitude * Borland.Delphi.Units.System.Cos(InLatitude);
            ProjectedY = YScale2 * InLatitude;

            projectPost(ref _coords);
        } //* Project *//


        /*
           GisCsProjections::DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.Unproject
          ------------------------------------------------------------------
          DESCRIPTION:
            unprojects the point from planar to geographic coordinates
        */
        /// <summary>
        ///   Unprojects the point from planar to geographic coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be unprojected.
        /// </param>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // This reverses Project step by step. θ = y / YScale2 is stored back in ProjectedY.
            // Then φ = asin(sin θ / n) and λ = x / (0.8773826753 cos θ).
            ProjectedY /= YScale2;
            InLatitude = utAasin(Borland.Delphi.Units.System.Sin(ProjectedY) / ScaleRatio);
            InLongitude = ProjectedX / (0.8773826753 * Borland.Delphi.Units.System.Cos(ProjectedY));

            unprojectPost(ref _coords);
        } //* Unproject *//


        //--------------------------------------- Factory part ----------------------------------------

        #region factory

        /// <exclude/>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class UrmaevFlatPolarSinusoidalFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor // Factory 
        {
            /// <summary>
            /// There is one static descriptor per projection. Wagner1Factory reads this one as its
            /// parent.
            /// </summary>
            public static UrmaevFlatPolarSinusoidalFactory Instance345 = new UrmaevFlatPolarSinusoidalFactory();
            public override Object CreateAbstract(int _epsg, string _wkt)
            {
                Object tmp;
                tmp = new DRAROVEL_CSProjUrmaevFlatPolarSinusoidal(_epsg, _wkt);
                return tmp;
            }
            public UrmaevFlatPolarSinusoidalFactory() { FInstanceTypeHandle = typeof(DRAROVEL_CSProjUrmaevFlatPolarSinusoidal).TypeHandle; FClassParent = Instance270; }
        }

        #endregion factory

    } // GisProj Class

    /**
     * @class GisCsProjectionWagnerI
     */
    /// <summary>
    /// Wagner I Projection
    /// </summary>
    public class DRAROVEL_CSProjWagner_I : DRAROVEL_CSProjUrmaevFlatPolarSinusoidal
    {

        /// <summary>
        /// Initialization of the datum data.
        /// </summary>
        protected internal override void datumChanged()
        {
            // The fixed scale overrides any supplied one, which is why gppScaleFactor is left out
            // of this class's parameter set. It must be set before base.datumChanged reads it.
            FParameters.ScaleFactor = 0.8660254037844386;
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 
                        3.1414181206645937, 
                        0, 
                        1.5706217938696971);
        }
        /*
           GisCsProjections::GisCsProjectionWagnerI
          ------------------------------------------
          DESCRIPTION:
            Wagner I constructor.
        */
        /// <summary>
        ///   Constructor
        /// </summary>
        /// <param name="_epsg">epsg number</param>
        /// <param name="_wkt">WKT definition</param>
        public DRAROVEL_CSProjWagner_I(int _epsg, string _wkt)
            : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet =
                  DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                  DRAROVEL_CSProjParameterSet.gppFalseEasting |
                  DRAROVEL_CSProjParameterSet.gppFalseNorthing;

            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;

            FDescription = "Wagner I";

            EccentricitySquared = 0;

            // The base constructor has already run datumChanged, which in C# dispatches to this
            // override. This call repeats it after the fields above are replaced.
            datumChanged();
        }

        //--------------------------------------- Factory part ----------------------------------------

        #region factory

        /// <exclude/>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Wagner1Factory : DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.UrmaevFlatPolarSinusoidalFactory // Factory 
        {
            public static Wagner1Factory Instance352 = new Wagner1Factory();
            public override Object CreateAbstract(int _epsg, string _wkt)
            {
                Object tmp;
                tmp = new DRAROVEL_CSProjWagner_I(_epsg, _wkt);
                return tmp;
            }
            /// <summary>
            /// The base factory constructor runs first and fills these fields for the Urmaev type;
            /// this body replaces them. The parent is the Urmaev descriptor, matching the class
            /// hierarchy.
            /// </summary>
            public Wagner1Factory() { FInstanceTypeHandle = typeof(DRAROVEL_CSProjWagner_I).TypeHandle; FClassParent = Instance345; }
        }

        #endregion factory

    } // GisProj Class


    /**
     *  @class GisCsProjectionNell
     */
    /// <summary>
    /// Nell Projection
    /// </summary>
    public class DRAROVEL_CSProjNell : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Initialization of the datum data.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();

            setValidity(FParameters.CentralMeridian, 
                        3.1414181206645937, 
                        0, 
                        1.5706217938696971);
        }
                /*
                   GisCsProjections::GisCsProjectionNell
                  ---------------------------------------
                  DESCRIPTION:
                    Nell constructor.
                */
                /// <summary>
                ///   Constructor
                /// </summary>
                /// <param name="_epsg">epsg number</param>
                /// <param name="_wkt">WKT definition</param>
                public DRAROVEL_CSProjNell(int _epsg, string _wkt)
                    : base(_epsg, _wkt)
                {
                    FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

                    FParametersSet =
                        DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                        DRAROVEL_CSProjParameterSet.gppFalseEasting |
                        DRAROVEL_CSProjParameterSet.gppFalseNorthing;

                    FIsRevertible = true;
                    FIsEllipsoid = false;
                    FIsSpheroid = true;

                    FDescription = "Nell";

                    datumChanged();
                }

        /*
          GisCsProjections::DRAROVEL_CSProjNell.Project
          -------------------------------------------
          DESCRIPTION:
            Nell projects the point from geographic to planar coordinates
        */
        /// <summary>
        ///   Project the point from geographic to planar coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be projected.
        /// </param>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            double V;
            int i;
            double c;

            // c = 2 sin φ is the right-hand side of θ + sin θ = 2 sin φ, which the Newton loop
            // below solves for θ. It must be taken before InLatitude is overwritten.
            c = 2 * Borland.Delphi.Units.System.Sin(InLatitude);
            // V first holds φ² for a polynomial starting guess. At φ = π/2 the guess is about
            // 1.1050, against a root near 1.1060.
            V = InLatitude * InLatitude;
            InLatitude *= 1.00371 + V * (-0.0935382 + V * -0.011412);
            // i counts up from -11 to 0, so there are at most 11 Newton steps. The loop stops
            // early once a step is under 1e-7. After the loop, V holds the last step, no longer
            // φ².
            i = -11;
            do
            {
                // Newton step for f(θ) = θ + sin θ - c, with f'(θ) = 1 + cos θ.
                V = (InLatitude + Borland.Delphi.Units.System.Sin(InLatitude) - c) / (1 + Borland.Delphi.Units.System.Cos(InLatitude));

                InLatitude -= V;
                if ((Math.Abs(V) < 1e-7))
                    break;
                i = i + 1;
            }
            while (i != 0);

            // At φ = 0, θ is 0 and x equals λ. At the pole, x is about 0.5 λ (1 + cos 1.1060) ≈
            // 0.72 λ.
            ProjectedX = 0.5 * InLongitude * (1 + Borland.Delphi.Units.System.Cos(InLatitude));
            ProjectedY = InLatitude;

            projectPost(ref _coords);
        }


        /*
           GisCsProjections::DRAROVEL_CSProjNell.Unproject
          ---------------------------------------------
          DESCRIPTION:
            Nell unprojects the point from planar to geographic coordinates
        */
        /// <summary>
        ///   Unprojects the point from planar to geographic coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be unprojected.
        /// </param>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // The inverse is closed-form. ProjectedY is θ itself, so latitude follows from sin φ =
            // (θ + sin θ) / 2 without iteration.
            InLongitude = 2.0 * ProjectedX / (1.0 + Borland.Delphi.Units.System.Cos(ProjectedY));
            InLatitude = utAasin(0.5 * (ProjectedY + Borland.Delphi.Units.System.Sin(ProjectedY)));

            unprojectPost(ref _coords);
        }

        //--------------------------------------- Factory part ----------------------------------------

        #region factory

        /// <exclude/>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class NellFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor // Factory 
        {
            public static NellFactory Instance314 = new NellFactory();
            public override Object CreateAbstract(int _epsg, string _wkt)
            {
                Object tmp;
                tmp = new DRAROVEL_CSProjNell(_epsg, _wkt);
                return tmp;
            }
            public NellFactory() { FInstanceTypeHandle = typeof(DRAROVEL_CSProjNell).TypeHandle; FClassParent = Instance270; }
        }

        #endregion factory

    } // GisProj Class



    /**
     *  @class GisCsProjectionNellHammer
     */
    /// <summary>
    /// Nell-Hammer Projection
    /// </summary>
    public class DRAROVEL_CSProjNellHammer : DRAROVEL_CSProjAbstract
    {

        /// <summary>
        /// Initialization of the datum data.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();

            setValidity(FParameters.CentralMeridian, 
                         3.1414181206645937, 
                         0, 
                         1.2215559434708312);
        }

        /*
           GisCsProjections::DRAROVEL_CSProjNellHammer.Create
          ------------------------------------------------
          DESCRIPTION:
            Nell-Hammer constructor.
        */
        /// <summary>
        ///   Constructor
        /// </summary>
        /// <param name="_epsg">epsg number</param>
        /// <param name="_wkt">WKT definition</param>
        public DRAROVEL_CSProjNellHammer(int _epsg, string _wkt)
            : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet =
                     DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                     DRAROVEL_CSProjParameterSet.gppFalseEasting |
                     DRAROVEL_CSProjParameterSet.gppFalseNorthing;

            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;

            FDescription = "Nell-Hammer";

            datumChanged();
        }

        /*
          GisCsProjections::DRAROVEL_CSProjNellHammer.Project
          -------------------------------------------
          DESCRIPTION:
            Nell-Hammer projects the point from geographic to planar coordinates
        */
        /// <summary>
        ///   Project the point from geographic to planar coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be projected.
        /// </param>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            ProjectedX = 0.5 * InLongitude * (1 + Borland.Delphi.Units.System.Cos(InLatitude));
            // y = 2 (φ - tan(φ/2)). At φ = π/2, tan(π/4) = 1 gives y ≈ 1.1416.
            double V = 0.5 * InLatitude;
            double Theta;
            Theta = Math.Tan(V);
            ProjectedY = 2 * (InLatitude - Theta);

            projectPost(ref _coords);
        }


        /*
           GisCsProjections::DRAROVEL_CSProjNellHammer.Unproject
          -------------------------------------------------
          DESCRIPTION:
            Nell-Hammer unprojects the point from planar to geographic coordinates
        */
        /// <summary>
        ///   Unprojects the point from planar to geographic coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be unprojected.
        /// </param>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            double V;
            double Co, Sn;
            int i;
            double tanV;
            double p;
            // Newton iteration for φ - tan(φ/2) = y/2, starting from whatever InLatitude holds on
            // entry. The derivative is 1 - 0.5 / cos²(φ/2).
            V = 0.5 * ProjectedY;
            // i runs from 9 down to -1, so there are at most ten passes; a step under 1e-7 ends
            // the loop early.
            i = 9;
            do
            {
                Co = Borland.Delphi.Units.System.Cos(0.5 * InLatitude);
                p = InLatitude / 2;
                tanV = Math.Tan(p);
                Sn = (InLatitude - tanV - V) / (1 - 0.5 / (Co * Co));
                InLatitude -= Sn;
                if ((Math.Abs(Sn) < 1e-7))
                    break;
                i = i - 1;
            }
            while (i != -1);

            if (i == 0)
            {
                if (InLatitude < 0)
                    InLatitude = -(0.5 * Math.PI);
                else
                    InLatitude = 0.5 * Math.PI;
                InLongitude = 2.0 * ProjectedX;
            }
            else
                InLongitude = 2.0 * ProjectedX / (1.0 + Borland.Delphi.Units.System.Cos(InLatitude));

            unprojectPost(ref _coords);
        }

        //--------------------------------------- Factory part ----------------------------------------

        #region factory

        /// <exclude/>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class NellHammerFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor // Factory 
        {
            public static NellHammerFactory Instance315 = new NellHammerFactory();
            public override Object CreateAbstract(int _epsg, string _wkt)
            {
                Object tmp;
                tmp = new DRAROVEL_CSProjNellHammer(_epsg, _wkt);
                return tmp;
            }
            public NellHammerFactory() { FInstanceTypeHandle = typeof(DRAROVEL_CSProjNellHammer).TypeHandle; FClassParent = Instance270; }
        }

        #endregion factory
    } // GisProj Class


    /**
     *  @class GisCsProjectionNicolosiGlobular
     */
    /// <summary>
    /// Nicolosi Globular Projection
    /// </summary>
    public class DRAROVEL_CSProjNicolosiGlobular : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Initialization of the datum data.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();
        }

        /*
           GisCsProjections::GisCsProjectionNicolosiGlobular.Create
          ----------------------------------------------------------
          DESCRIPTION:
            Nicoslosi Globular constructor.
        */
        /// <summary>
        ///   Constructor
        /// </summary>
        /// <param name="_epsg">epsg number</param>
        /// <param name="_wkt">WKT definition</param>
        public DRAROVEL_CSProjNicolosiGlobular(int _epsg, string _wkt)
            : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet =
                      DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                      DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                      DRAROVEL_CSProjParameterSet.gppFalseEasting |
                      DRAROVEL_CSProjParameterSet.gppFalseNorthing;

            // No inverse is provided, so this class overrides only Project3D_Ref.
            FIsRevertible = false;
            FIsEllipsoid = false;
            FIsSpheroid = true;

            FDescription = "Nicolosi Globular";

            datumChanged();
        }

        /*
          GisCsProjections::DRAROVEL_CSProjNicolosiGlobular.Project
          -----------------------------------------------------
          DESCRIPTION:
            Nicolosi Globular projects the point from geographic to planar coordinates
        */
        /// <summary>
        ///   Project the point from geographic to planar coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be projected.
        /// </param>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            double c;
            double p, RR, x1, m, d, ms, n;


            // Each special case uses a 1e-10 radian tolerance. The branch order decides which wins
            // where two cases hold; at a pole with λ = 0 the first branch gives x = 0, y = φ.
            if (Math.Abs(InLongitude) < 1e-10)
            {
                ProjectedX = 0;
                ProjectedY = InLatitude;
            }
            else if (Math.Abs(InLatitude) < 1e-10)
            {
                ProjectedX = InLongitude;
                ProjectedY = 0;
            }
            else if (Math.Abs(Math.Abs(InLongitude) - (0.5 * Math.PI)) < 1e-10)
            {
                ProjectedX = InLongitude * Borland.Delphi.Units.System.Cos(InLatitude);
                ProjectedY = 0.5 * Math.PI * Borland.Delphi.Units.System.Sin(InLatitude);
            }
            else if (Math.Abs(Math.Abs(InLatitude) - (0.5 * Math.PI)) < 1e-10)
            {
                ProjectedX = 0;
                ProjectedY = InLatitude;
            }
            else
            {
                // The general formulas divide by InLongitude, by c - p, by m and by ms. The four
                // branches above catch the points where one of these is zero. At λ = 0, RR has no
                // value. At φ = 0, sin φ equals p, so c - p is 0. At |λ| = π/2, RR becomes 1 - 1 =
                // 0, so ms is 0. At the poles, c = p = ±1, so m is 0/0. Keep those branches ahead
                // of this one.
                p = InLatitude / (0.5 *
                        Math.PI);
                RR = .5 * Math.PI / InLongitude -
                        InLongitude / (0.5 *
                        Math.PI);
                c = Borland.Delphi.Units.System.Sin(InLatitude);
                m = (1 - p * p) / (c - p);
                ms = RR / m;
                ms *= ms;
                x1 = (RR * c / m - .5 * RR) / (1.0 + ms);
                n = (c / ms + .5 * m) / (1.0 + 1.0 / ms);
                d = Borland.Delphi.Units.System.Cos(InLatitude);
                d = Borland.Delphi.Units.System
                    .Sqrt(x1 * x1 + d * d / (1.0 + ms));
                
                double S;
                // The square root takes the sign of the longitude.
                if( InLongitude < 0 )
                    S = -d;
                else
                    S = d;
                
                ProjectedX = 0.5 * Math.PI * (x1 + S);
                
                d = Borland.Delphi.Units.System
                    .Sqrt(n * n - (c * c / ms + m * c - 1.0) /
                    (1.0 + 1.0 / ms));
                
                double T;
                // For y the root is subtracted for northern points and added for southern ones.
                if( InLatitude < 0 )
                    T = d;
                else
                    T = -d;
                
                ProjectedY = 0.5 * Math.PI * ( n + T );
            }
            
            projectPost(ref _coords);
        } //* Project *//



        //--------------------------------------- Factory part ----------------------------------------

        #region factory

        /// <exclude/>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class NicolosiGlobularFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor // Factory 
        {
            public static NicolosiGlobularFactory Instance317 = new NicolosiGlobularFactory();
            public override Object CreateAbstract(int _epsg, string _wkt)
            {
                Object tmp;
                tmp = new DRAROVEL_CSProjNicolosiGlobular(_epsg, _wkt);
                return tmp;
            }
            public NicolosiGlobularFactory() { FInstanceTypeHandle = typeof(DRAROVEL_CSProjNicolosiGlobular).TypeHandle; FClassParent = Instance270; }
        }

        #endregion factory

    } // GisProj Class


    /**
     * @class GisCsProjectionGoodeHomolosine
     */ 
    /// <summary>
    /// Goode Homolosine Projection
    /// </summary>
    public class DRAROVEL_CSProjGoodeHomolosine : DRAROVEL_CSProjAbstract
    {
        protected internal DRAROVEL_CSProjSinusoidal Q_sinu;
        protected internal DRAROVEL_CSProjMollweide Q_moll;

        /// <summary>
        /// Initialization of the datum data.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();

            // Both helper projections take this object's datum, so a datum change reaches them.
            // They must already exist here, which is why the constructor creates them before
            // calling datumChanged.
            Q_sinu.Datum = Datum;
            Q_moll.Datum = Datum;

            setValidity(FParameters.CentralMeridian, 
                  3.1414181206645937, 
                  0, 
                  1.5706217938696971);
        }
        /*
           GisCsProjections::GisCsProjectionGoodeHomolosine
          ---------------------------------------------
          DESCRIPTION:
            Goode Homolosine constructor.
        */
        /// <summary>
        ///   Constructor
        /// </summary>
        /// <param name="_epsg">epsg number</param>
        /// <param name="_wkt">WKT definition</param>
        public DRAROVEL_CSProjGoodeHomolosine(int _epsg, string _wkt)
            : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

            FParametersSet =
                DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                DRAROVEL_CSProjParameterSet.gppFalseEasting |
                DRAROVEL_CSProjParameterSet.gppFalseNorthing;

            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;

            FDescription = "Goode Homolosine (Tan and Kennedy)";

            // The helpers are created with code 0 and an empty definition. They are used only
            // inside this class and are freed in Dispose.
            Q_sinu = new DRAROVEL_CSProjSinusoidal(0, "");
            Q_moll = new DRAROVEL_CSProjMollweide(0, "");

            datumChanged();
        }


        public override void Dispose()
        {
            // Disposed_ keeps a repeated Dispose call from freeing the helpers twice.
            if (!Disposed_)
            {
                Q_sinu.Free();
                Q_moll.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /*
          GisCsProjections::DRAROVEL_CSProjGoodeHomolosine.Project
          ----------------------------------------------
          DESCRIPTION:
            Goode Homolosine projects the point from geographic to planar coordinates
        */
        /// <summary>
        ///   Project the point from geographic to planar coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be projected.
        /// </param>
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            // Points with an absolute Y up to 0.7109307819790236 go to the sinusoidal part, and
            // the rest go to Mollweide. The Mollweide result is shifted by 0.0528, subtracted when
            // the input latitude is positive and added otherwise.
            if (Math.Abs(_coords.Y) <= 0.7109307819790236)
                Q_sinu.Project3D_Ref(ref _coords);
            else
            {
                double lat = _coords.Y;
                Q_moll.Project3D_Ref(ref _coords);
                if (lat > 0)
                    _coords.Y = _coords.Y - 0.0528;
                else
                    _coords.Y = _coords.Y + 0.0528;
            }
        }

        /*
          GisCsProjections::DRAROVEL_CSProjGoodeHomolosine.Unproject
          ------------------------------------------------
          DESCRIPTION:
            Goode Homolosine unprojects the point from planar to geographic coordinates
        */
        /// <summary>
        ///   Unprojects the point from planar to geographic coordinates.
        /// </summary>
        /// <param name="_coords">
        ///   Three-dimensional point to be unprojected.
        /// </param>
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            if (Math.Abs(_coords.Y) <= 0.7109307819790236)
                Q_sinu.Unproject3D_Ref( ref _coords );
            else
            {
                // The 0.0528 shift is undone before Mollweide: it is added for Y ≥ 0 and
                // subtracted below, the reverse of Project.
                if (_coords.Y >= 0)
                    _coords.Y = _coords.Y + 0.0528;
                else
                    _coords.Y = _coords.Y - 0.0528;
                Q_moll.Unproject3D_Ref(ref _coords);
            }
        }



        //--------------------------------------- Factory part ----------------------------------------

        #region factory

        /// <exclude/>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class GoodeHomolosineFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor // Factory 
        {
            public static GoodeHomolosineFactory Instance295 = new GoodeHomolosineFactory();
            public override Object CreateAbstract(int _epsg, string _wkt)
            {
                Object tmp;
                tmp = new DRAROVEL_CSProjGoodeHomolosine(_epsg, _wkt);
                return tmp;
            }
            public GoodeHomolosineFactory() { FInstanceTypeHandle = typeof(DRAROVEL_CSProjGoodeHomolosine).TypeHandle; FClassParent = Instance270; }
        }

        #endregion factory

    } // GisProj Class
}
