/*
 * Converts geographic coordinates to plane coordinates and back for four map projections: Lambert
 * Conformal Conic with two standard parallels and its one-parallel variant, Loximuthal, and
 * Mercator with its one-parallel variant. Each projection's datumChanged reads the parameters and
 * caches derived constants in instance fields. The constructors set defaults and then call
 * datumChanged, so those constants exist before the first transform. Project3D_Ref and
 * Unproject3D_Ref sit between the base's pre and post calls and work on the base's InLatitude,
 * InLongitude, ProjectedX and ProjectedY. They report failure through FError instead of throwing.
 * A nested factory per class holds a static Default instance, records the instance type and a
 * parent descriptor, and builds new objects through CreateAbstract.
 */
namespace LorlaRel.NDK {
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using System;
    using LorlaRel.NDK.Units;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///   <para>Lambert Conformal Conic projection (2SP).</para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjLambertConformalConic : LorlaRel.NDK.DRAROVEL_CSProjAbstract {
        
        /// <summary>
        ///   <para>First standard parallel (in radians).</para>
        /// </summary>
        protected internal double Q_phi1;
        
        /// <summary>
        ///   <para>Second standard parallel (in radians).</para>
        /// </summary>
        protected internal double Q_phi2;
        
        /// <summary>
        /// Cone constant, the ratio between a longitude difference and the angle it spans on the
        /// flattened cone. It is used as a divisor in both directions, so it must not be zero.
        /// </summary>
        protected internal double Q_n;
        
        /// <summary>
        /// Radius from the cone apex to the current point. Every forward and inverse call
        /// overwrites it before reading it, so it holds nothing between calls.
        /// </summary>
        protected internal double Q_rho;
        
        /// <summary>
        /// Radius from the apex to the origin latitude; it is 0 when the origin is at a pole.
        /// Forward y is measured from it, and the inverse subtracts y from it.
        /// </summary>
        protected internal double Q_rho0;
        
        /// <summary>
        /// Radius constant that turns the latitude term into a radius. The ellipsoidal branch
        /// computes it as m1 * ts1^(-n) / n and the spherical branch as cos(phi1) * tan(pi/4 +
        /// phi1/2)^n / n.
        /// </summary>
        protected internal double Q_c;
        
        /// <summary>
        ///   <para>Prepare datum.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            // Scratch variable that holds the cone constant for a Pow call and later the
            // mid-latitude passed to setValidity.
            double e;

            // Runs first so the ellipsoid fields, including EccentricitySquared, are ready before
            // the cone constants are built from them.
            base.datumChanged();
            ScaleAtOrigin = FParameters.ScaleFactor;
            Q_phi1 = FParameters.StandardParallel_1;
            Q_phi2 = FParameters.StandardParallel_2;
            // Parallels that are symmetric about the equator, or both at the equator, would give a
            // cone constant near zero, and later steps divide by it. Setting FError 101 skips the
            // whole setup, so the cached constants keep their earlier values.
            if( (System.Math.Abs(((Q_phi1 + Q_phi2))) < 1e-010) ) {
                    FError = 101;
                }
            else {
                    // Tangent-cone default: when both parallels are equal, n = sin(phi1). The
                    // secant branches below replace it.
                    double sinphi = System.Math.Sin(Q_phi1);
                    Q_n = sinphi;
                    double cosphi = System.Math.Cos(Q_phi1);
                    // Parallels closer than 1e-10 count as one tangent parallel, so n stays
                    // sin(phi1).
                    bool secant = (System.Math.Abs(((Q_phi1 - Q_phi2))) >= 1e-010);
                    double ml1;
                    double m1;
                    double ml2;
                    double ts0;
                    double ts1;
                    double ts2;
                    // A nonzero EccentricitySquared selects the ellipsoidal formulas. Zero selects
                    // the closed spherical forms in the else branch.
                    if( EccentricitySquared != 0 ) {
                            Eccentricity = Borland.Delphi.Units.System.Sqrt(EccentricitySquared);
                            // m1 and ml1 are the ms and ts factors at the first parallel. Both the
                            // secant n and Q_c need them.
                            m1 = ComputeMsFactor(sinphi, cosphi, EccentricitySquared);
                            ml1 = ComputeTsFactor(Q_phi1, sinphi, Eccentricity);
                            if( secant ) {
                                    /* secant cone */
                                    sinphi = System.Math.Sin(Q_phi2);
                                    // Secant n is ln(m1/m2) / ln(ts1/ts2), computed in two steps.
                                    // sinphi is reused for the second parallel.
                                    Q_n = Borland.Delphi.Units.System.Ln((m1 / ComputeMsFactor(sinphi, System.Math.Cos(Q_phi2), 
                                        EccentricitySquared)));
                                    Q_n = (Q_n / Borland.Delphi.Units.System.Ln((ml1 / ComputeTsFactor(Q_phi2, sinphi, 
                                        Eccentricity))));
                                }
                            // Q_c = m1 * ts1^(-n) / n. Q_rho0 starts from this value and is scaled
                            // for the origin latitude below.
                            ts0 = System.Math.Pow(ml1, (-Q_n));
                            Q_rho0 = ((m1 * ts0) / Q_n);
                            Q_c = Q_rho0;
                            // An origin within 1e-10 of either pole puts the apex at the origin,
                            // so rho0 is 0 and the ts factor is not evaluated at the pole.
                            if( (System.Math.Abs(((System.Math.Abs(OriginLatitude) - 1.5707963267948966))) < 1e-010) ) {
                                    Q_rho0 = 0;
                                }
                            else {
                                    // rho0 = Q_c * ts(origin)^n, which is the same formula the
                                    // forward transform applies to any latitude.
                                    ml2 = ComputeTsFactor(OriginLatitude, Borland.Delphi.Units.System.Sin(OriginLatitude), Eccentricity);
                                    e = Q_n;
                                    double sh_e = System.Math.Pow(ml2, e);
                                    Q_rho0 = (Q_rho0 * sh_e);
                                }
                        }
                    else {
                            // Spherical secant n = ln(cos phi1 / cos phi2) / ln(tan(pi/4 + phi2/2)
                            // / tan(pi/4 + phi1/2)). The tangent values are reused as temporaries.
                            if( secant ) {
                                    /* secant cone */
                                    ts1 = (0.7853981633974483 + (0.5 * Q_phi2));
                                    ts2 = System.Math.Tan(ts1);
                                    ts0 = (0.7853981633974483 + (0.5 * Q_phi1));
                                    ts1 = System.Math.Tan(ts0);
                                    Q_n = ((Borland.Delphi.Units.System.Ln((cosphi / Borland.Delphi.Units.System.Cos(Q_phi2))) / 
                                        Borland.Delphi.Units.System.Ln((ts2 / ts1))));
                                }
                            // Example on the sphere: phi1 = phi2 = pi/6 gives n = 0.5 and tan(pi/4
                            // + pi/12) = tan(pi/3) = 1.732. Then Q_c = 0.866 * 1.732^0.5 / 0.5 =
                            // 2.279.
                            ts0 = (0.7853981633974483 + (0.5 * Q_phi1));
                            ts1 = System.Math.Tan(ts0);
                            e = Q_n;
                            double sh_e_OP_E289467C = System.Math.Pow(ts1, e);
                            Q_c = ((cosphi * sh_e_OP_E289467C) / Q_n);
                            // Same pole test as the ellipsoidal branch: an origin at a pole puts
                            // the apex at the origin.
                            if( (System.Math.Abs(((System.Math.Abs(OriginLatitude) - 1.5707963267948966))) < 1e-010) ) {
                                    Q_rho0 = 0;
                                }
                            else {
                                    // rho0 = Q_c * tan(pi/4 + lat0/2)^(-n). With the example above
                                    // and lat0 = 0, tan(pi/4) = 1, so rho0 = Q_c = 2.279.
                                    ts1 = (0.7853981633974483 + (0.5 * OriginLatitude));
                                    ts2 = System.Math.Tan(ts1);
                                    ts0 = -Q_n;
                                    double sh_e_OP_2DAB1ED2 = System.Math.Pow(ts2, ts0);
                                    Q_rho0 = (Q_c * sh_e_OP_2DAB1ED2);
                                }
                        }
                    // The mid-latitude between the two parallels is passed to setValidity,
                    // together with the central meridian and fixed limits.
                    e = ((FParameters.StandardParallel_1 + FParameters.StandardParallel_2) / 2);
                    setValidity(FParameters.CentralMeridian, 3.1414181206645937, -3.1414181206645937, 3.1414181206645937, e, 1.5706217938696971, 
                        -1.5706217938696971, 1.5706217938696971);
                }
        }
        
        /// <summary>
        ///   <para>Create a new object.</para>
        /// </summary>
        /// <param name="_epsg">
        ///   <para>EPSG code of coordinates system; passed with sign ‘+’ treat it as a
        ///   degree (DD) version of the projection.</para>
        /// </param>
        /// <param name="_wkt">
        ///   <para>coordinates system arameter list separated wit a coma.</para>
        /// </param>
        /// <returns>
        ///   <para>Transformation object.</para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjLambertConformalConic([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) : 
                base(_epsg, _wkt) {
            // Marks the projection as conic and lists the parameters it accepts, which are the two
            // standard parallels and the scale factor on top of the origin, central meridian and
            // false offsets.
            this.FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeConic;
            this.FParametersSet = ((((((((LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_2) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppScaleFactor)));
            // Declares that the projection has an inverse and that it supports both the
            // ellipsoidal and the spherical path chosen in datumChanged.
            this.FIsRevertible = true;
            this.FIsEllipsoid = true;
            this.FIsSpheroid = true;
            this.FDescription = "";
            // Default parallels for the two-parallel case. datumChanged runs last so that Q_n, Q_c
            // and Q_rho0 match them before any transform.
            this.FParameters.StandardParallel_1 = 0.34906585039886591;
            this.FParameters.StandardParallel_2 = 1.0471975511965979;
            this.datumChanged();
        }
        
        /// <summary>
        ///   <para>Make a forward transformation.</para>
        /// </summary>
        /// <param name="_coords">
        ///   <para>coordinates to be transformed</para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref LorlaRel.NDK.DRAROVEL_Point3D _coords) {
            // After projectPre the point is read from InLatitude and InLongitude. Every exit path
            // calls projectPost, including the error path.
            this.projectPre(_coords);
            // A point at a pole is either the cone apex or the opposite pole. A latitude whose
            // sign differs from n, or a product of zero, cannot be drawn, so FError 100 is set.
            // Otherwise the point is the apex and rho is 0.
            if( System.Math.Abs((System.Math.Abs(InLatitude) - 1.5707963267948966)) < 1e-010 ) {
                double error;
                error = ((InLatitude * Q_n));
                if( error <= 0 ) {
                        FError = 100;
                        this.projectPost(ref _coords);
                        return;
                    }
                Q_rho = 0;
            }
            else {
                    double ph_es_or_es;
                    double ph_es_or_es_OP_9DC4DC3D;
                    double ph_es_or_es_OP_4D6FD6B9;
                    // The ellipsoidal rho is Q_c * ts(lat)^n. The spherical rho below is Q_c *
                    // tan(pi/4 + lat/2)^(-n). Each uses the same convention as the Q_rho0 branch
                    // in datumChanged.
                    if( EccentricitySquared != 0 ) {
                        ph_es_or_es = ComputeTsFactor(InLatitude, Borland.Delphi.Units.System.Sin(InLatitude), Eccentricity);
                        ph_es_or_es_OP_9DC4DC3D = Q_n;
                        ph_es_or_es_OP_4D6FD6B9 = System.Math.Pow(ph_es_or_es, ph_es_or_es_OP_9DC4DC3D);
                        Q_rho = Q_c * ph_es_or_es_OP_4D6FD6B9;
                    }
                    else {
                        ph_es_or_es = (0.7853981633974483 + (0.5 * InLatitude));
                        ph_es_or_es_OP_9DC4DC3D = System.Math.Tan(ph_es_or_es);
                        ph_es_or_es = -Q_n;
                        ph_es_or_es_OP_4D6FD6B9 = System.Math.Pow(ph_es_or_es_OP_9DC4DC3D, 
                            ph_es_or_es);
                        Q_rho = Q_c * ph_es_or_es_OP_4D6FD6B9;
                    }
                }
            // InLongitude is overwritten with the cone angle theta = n * lambda, so the input
            // longitude is gone after this line. Example with n = 0.5, Q_c = rho0 = 2.279, lat 0
            // and lon 0.2: theta = 0.1, x = 2.279 * sin 0.1 = 0.2275, and y = 2.279 - 2.279 * cos
            // 0.1 = 0.0114.
            InLongitude = (InLongitude * Q_n);
            ProjectedX = (ScaleAtOrigin * (Q_rho * Borland.Delphi.Units.System.Sin(InLongitude)));
            ProjectedY = (ScaleAtOrigin * (Q_rho0 - (Q_rho * Borland.Delphi.Units.System.Cos(InLongitude))));
            this.projectPost(ref _coords);
        }
        
        /// <summary>
        ///   <para>Make an inverse transformation.</para>
        /// </summary>
        /// <param name="_coords">
        ///   <para>coordinates to be transformed</para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref LorlaRel.NDK.DRAROVEL_Point3D _coords) {
            // Takes out the scale factor first, and then measures y from the apex so that rho is
            // the distance of the point from it.
            this.unprojectPre(_coords);
            ProjectedX = (ProjectedX / ScaleAtOrigin);
            ProjectedY = (ProjectedY / ScaleAtOrigin);
            ProjectedY = (Q_rho0 - ProjectedY);
            // Continuing the forward example: y' = 2.279 - 0.0114 = 2.2676, so rho = hypot(0.2275,
            // 2.2676) = 2.279.
            Q_rho = Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);
            if( Q_rho != 0 ) {
                    // A negative n comes from a cone that opens the other way. Flipping rho, x and
                    // y keeps the later power and Atan2 in the range the formulas expect.
                    if( Q_n < 0 ) {
                        Q_rho = -Q_rho;
                        ProjectedX = -ProjectedX;
                        ProjectedY = -ProjectedY;
                    }
                    if( EccentricitySquared != 0 ) {
                        double sh_phi_temp_2;
                        double sh_phi_temp_3;
                        double sh_phi_temp_4;
                        // Inverse of the ellipsoidal forward: ts = (rho/Q_c)^(1/n). LatitudeFromTs
                        // then turns ts back into a latitude.
                        sh_phi_temp_2 = (Q_rho / Q_c);
                        sh_phi_temp_3 = (1 / Q_n);
                        sh_phi_temp_4 = System.Math.Pow(sh_phi_temp_2, sh_phi_temp_3);
                        InLatitude = LatitudeFromTs(sh_phi_temp_4, Eccentricity);
                        // LatitudeFromTs returns 1.7e+308 when it cannot produce a latitude. That
                        // value is turned into FError 100 and the coordinates are left as
                        // unprojectPost makes them.
                        if( (InLatitude == 1.7e+308) ) {
                                FError = 100;
                                this.unprojectPost(ref _coords);
                                return;
                            }
                    }
                    else {
                            double phi_temp;
                            // Spherical inverse: lat = 2 * atan((Q_c/rho)^(1/n)) - pi/2. In the
                            // example, (2.279 / 2.279)^2 = 1, so lat = 2 * atan(1) - pi/2 = 0.
                            phi_temp = (Q_c / Q_rho);
                            double phi_temp_OP_136319DA;
                            phi_temp_OP_136319DA = (1 / Q_n);
                            double phi_temp_OP_6C223EFC;
                            phi_temp_OP_6C223EFC = System.Math.Pow(phi_temp, phi_temp_OP_136319DA);
                            InLatitude = (2 * Borland.Delphi.Units.System.ArcTan(phi_temp_OP_6C223EFC) - 
                                1.5707963267948966);
                        }
                    double lam_temp;
                    double lam_temp_OP_53108F92;
                    lam_temp = ProjectedX;
                    lam_temp_OP_53108F92 = ProjectedY;
                    // Angle from the y axis, divided by n to undo theta = n * lambda. In the
                    // example, atan2(0.2275, 2.2676) = 0.1, and 0.1 / 0.5 gives the longitude 0.2.
                    lam_temp = System.Math.Atan2(lam_temp, lam_temp_OP_53108F92);
                    InLongitude = (lam_temp / Q_n);
                }
            else {
                    // rho = 0 is the apex: longitude is set to 0 and latitude to the pole on the
                    // side given by the sign of n.
                    InLongitude = 0;
                    if( Q_n > 0 ) {
                        InLatitude = 1.5707963267948966;
                    }
                    else {
                        InLatitude = -1.5707963267948966;
                    }
                }
            this.unprojectPost(ref _coords);
        }

		#line hidden
		/// <summary>
        ///   <para>Initialize internal variables (called by class constructor).</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjLambertConformalConic() {
            // Forces the GisCsProjections unit's class constructor to run before this type is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		#line default
		/// <summary>
		/// Descriptor that records which projection type it creates and which descriptor is its
		/// parent, and builds instances on request.
		/// </summary>
		[System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        new public class LambertConformalConicFactory : LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            /// <summary>
            /// Single shared descriptor, created by the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjLambertConformalConic.LambertConformalConicFactory Default;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LambertConformalConicFactory() {
                // Records the created type and links this descriptor under the one held in
                // ProjectionDescriptor.Instance270.
                this.FInstanceTypeHandle = typeof(DRAROVEL_CSProjLambertConformalConic).TypeHandle;
                this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LambertConformalConicFactory() {
                // Creates Default first and then runs the projection class's own class
                // constructor, so both are initialised once this type is touched.
                Default = new DRAROVEL_CSProjLambertConformalConic.LambertConformalConicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjLambertConformalConic).TypeHandle);
            }
            
            /// <summary>
            /// Builds a fresh two-parallel projection from the code and parameter text. Each call
            /// returns a new object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) {
                object result;
                result = new DRAROVEL_CSProjLambertConformalConic(_epsg, _wkt);
                return result;
            }
        }
    }
    
    /// <summary>
    ///   <para>Lambert Conformal Conic projection (1SP).</para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjLambertConformalConic_1SP : LorlaRel.NDK.DRAROVEL_CSProjLambertConformalConic {
        
        /// <summary>
        ///   <para>Prepare datum.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            // Sets OriginLatitude from LatitudeOfOrigin before the base runs, so the base's pole
            // test and rho0 use this latitude.
            ScaleAtOrigin = FParameters.ScaleFactor;
            OriginLatitude = FParameters.LatitudeOfOrigin;
            // Both parallels are forced to the origin latitude, so any parallels the caller set
            // are overwritten. The base then treats the cone as tangent with n = sin(lat0); for
            // the default pi/4 that is 0.7071. An origin of 0 makes the parallel sum 0, and the
            // base sets FError 101.
            FParameters.StandardParallel_1 = OriginLatitude;
            FParameters.StandardParallel_2 = OriginLatitude;
            // The base's own setValidity call is followed by the one below, which replaces it.
            // That call runs even when the base has set an error.
            base.datumChanged();
            // The validity range is chosen by hemisphere: northern origins pass a lower latitude
            // limit and southern origins pass an upper one.
            if( OriginLatitude >= 0 ) {
                    setValidity(FParameters.CentralMeridian, 3.1414181206645937, OriginLatitude, 1.5706217938696971, 
                        -1.4833553312699808, 1.5706217938696971);
                }
            else {
                    setValidity(FParameters.CentralMeridian, 3.1414181206645937, OriginLatitude, 1.5706217938696971, 
                        -1.5706217938696971, 1.4833553312699808);
                }
        }
        
        /// <summary>
        ///   <para>Create a new object.</para>
        /// </summary>
        /// <param name="_epsg">
        ///   <para>EPSG code of coordinates system; passed with sign ‘+’ treat it as a
        ///   degree (DD) version of the projection.</para>
        /// </param>
        /// <param name="_wkt">
        ///   <para>coordinates system arameter list separated wit a coma.</para>
        /// </param>
        /// <returns>
        ///   <para>Transformation object.</para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjLambertConformalConic_1SP([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) : 
                base(_epsg, _wkt) {
            // The one-parallel variant drops both standard parallels from its parameter set and
            // keeps the scale factor.
            this.FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeConic;
            this.FParametersSet = (((((LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppScaleFactor));
            this.FIsRevertible = true;
            this.FIsEllipsoid = true;
            this.FIsSpheroid = true;
            this.FDescription = "";
            // The default origin latitude is pi/4. datumChanged then derives both parallels and
            // the cone constants from it.
            this.FParameters.LatitudeOfOrigin = 0.78539816339744828;
            this.datumChanged();
        }

		#line hidden
		/// <summary>
        ///   <para>Initializes internal variables (called by class constructor).</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjLambertConformalConic_1SP() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		#line default
		/// <summary>
		/// Descriptor for the one-parallel variant. It derives from the two-parallel descriptor.
		/// </summary>
		[System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        new public class LambertConformal1SPFactory : LorlaRel.NDK.DRAROVEL_CSProjLambertConformalConic.LambertConformalConicFactory {
            
            /// <summary>
            /// Single shared descriptor for this variant, created by the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjLambertConformalConic_1SP.LambertConformal1SPFactory Default2;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LambertConformal1SPFactory() {
                // The base descriptor constructor has already set both fields. They are
                // overwritten here so the created type is the 1SP class and the parent is the
                // two-parallel descriptor's Default.
                this.FInstanceTypeHandle = typeof(DRAROVEL_CSProjLambertConformalConic_1SP).TypeHandle;
                this.FClassParent = DRAROVEL_CSProjLambertConformalConic.LambertConformalConicFactory.Default;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LambertConformal1SPFactory() {
                // Creates Default2 and then runs the 1SP projection's class constructor.
                Default2 = new DRAROVEL_CSProjLambertConformalConic_1SP.LambertConformal1SPFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjLambertConformalConic_1SP).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new one-parallel Lambert object for each call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) {
                object result;
                result = new DRAROVEL_CSProjLambertConformalConic_1SP(_epsg, _wkt);
                return result;
            }
        }
    }

    /// <summary>
    ///   <para>Loximuthal</para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjLoximuthal : LorlaRel.NDK.DRAROVEL_CSProjAbstract {
        
        /// <summary>
        ///   <para>First standard parallel (in radians).</para>
        /// </summary>
        protected internal double Q_phi1;
        
        /// <summary>
        /// Cosine of the reference parallel. It is the x scale along that parallel and also the
        /// divisor in the inverse when y is near 0.
        /// </summary>
        protected internal double Q_cosphi1;
        
        /// <summary>
        /// Despite the name, it holds tan(pi/4 + phi1/2) and not tan(phi1). It is the reference
        /// value in the logarithmic ratio used by both transforms.
        /// </summary>
        protected internal double Q_tanphi1;
        
        /// <summary>
        ///   <para>Prepare datum.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            // Only spherical formulas follow, because the constructor turns the ellipsoidal path
            // off.
            base.datumChanged();
            Q_phi1 = FParameters.StandardParallel_1;
            Q_cosphi1 = Borland.Delphi.Units.System.Cos(Q_phi1);
            // A cosine below 1e-7 puts the reference parallel at a pole, where x would collapse
            // and the inverse would divide by it. FError 101 is set and the cached constants are
            // left unchanged.
            if( Q_cosphi1 < 1e-007 ) {
                FError = 101;
            }
            else {
                double aux;
                double sh_Tanphi1_or_tan;
                aux = (0.7853981633974483 + (0.5 * Q_phi1));
                sh_Tanphi1_or_tan = System.Math.Tan(aux);
                Q_tanphi1 = sh_Tanphi1_or_tan;
                // The validity range is centred on the central meridian and the equator.
                setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
            }
        }
        
        /// <summary>
        ///   <para>Create a new object.</para>
        /// </summary>
        /// <param name="_epsg">
        ///   <para>EPSG code of coordinates system; passed with sign ‘+’ treat it as a
        ///   degree (DD) version of the projection.</para>
        /// </param>
        /// <param name="_wkt">
        ///   <para>coordinates system arameter list separated wit a coma.</para>
        /// </param>
        /// <returns>
        ///   <para>Transformation object.</para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjLoximuthal([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) : base(_epsg, 
                    _wkt) {
            // Registered as pseudo-cylindrical. The parameters are the central meridian, the false
            // offsets and one standard parallel.
            this.FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            this.FParametersSet = ((((LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1));
            this.FIsRevertible = true;
            this.FIsEllipsoid = false;
            this.FIsSpheroid = true;
            this.FDescription = "";
            // No default parallel is set here, so datumChanged uses whatever StandardParallel_1
            // already holds.
            this.datumChanged();
        }
        
        /// <summary>
        ///   <para>Make a forward transformation.</para>
        /// </summary>
        /// <param name="_coords">
        ///   <para>coordinates to be transformed</para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref LorlaRel.NDK.DRAROVEL_Point3D _coords) {
            this.projectPre(_coords);
            // y is the latitude difference from the reference parallel, in radians before
            // projectPost.
            ProjectedY = (InLatitude - Q_phi1);
            // Near the reference parallel the logarithm below tends to 0/0, so the limit x =
            // lambda * cos(phi1) is used instead.
            if( (System.Math.Abs(ProjectedY) < 1e-007) ) {
                ProjectedX = (InLongitude * Q_cosphi1);
            }
            else {
                    // ProjectedX holds the angle pi/4 + lat/2 as scratch here. That angle is 0 or
                    // pi/2 only at a pole, where the tangent is 0 or unbounded, so x is set to 0
                    // there.
                    ProjectedX = (0.7853981633974483 + (0.5 * InLatitude));
                    if( ((System.Math.Abs(ProjectedX) < 1e-007) 
                                || (System.Math.Abs((System.Math.Abs(ProjectedX) - 1.5707963267948966)) < 1e-007)) ) {
                            ProjectedX = 0;
                        }
                    else {
                            double sh_Tan_or_Tan;
                            sh_Tan_or_Tan = ProjectedX;
                            sh_Tan_or_Tan = System.Math.Tan(sh_Tan_or_Tan);
                            // x = lambda * (lat - phi1) / ln(tan(pi/4 + lat/2) / Q_tanphi1).
                            // Example with phi1 = 0, lat 0.5 and lon 0.2: tan(1.0354) = 1.6857 and
                            // ln = 0.5222, so x = 0.2 * 0.5 / 0.5222 = 0.1915.
                            ProjectedX = ((InLongitude * ProjectedY / Borland.Delphi.Units.System.Ln((sh_Tan_or_Tan / 
                                Q_tanphi1))));
                        }
                }
            this.projectPost(ref _coords);
        }
        
        /// <summary>
        ///   <para>Make an inverse transformation.</para>
        /// </summary>
        /// <param name="_coords">
        ///   <para>coordinates to be transformed</para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref LorlaRel.NDK.DRAROVEL_Point3D _coords) {
            this.unprojectPre(_coords);
            // Latitude comes straight from y because the forward y is the shift from phi1. The
            // same near-zero and pole cases as the forward transform choose the longitude formula.
            InLatitude = (ProjectedY + Q_phi1);
            if( (System.Math.Abs(ProjectedY) < 1e-007) ) {
                InLongitude = (ProjectedX / Q_cosphi1);
            }
            else {
                    // InLongitude holds the angle pi/4 + lat/2 as scratch until the real longitude
                    // is written.
                    InLongitude = (0.7853981633974483 + (0.5 * InLatitude));
                    if( ((System.Math.Abs(InLongitude) < 1e-007) 
                                || (System.Math.Abs((System.Math.Abs(InLongitude) - 1.5707963267948966)) < 1e-007)) ) {
                            InLongitude = 0;
                        }
                    else {
                            double sh_Tan_or_Tan;
                            sh_Tan_or_Tan = InLongitude;
                            sh_Tan_or_Tan = System.Math.Tan(sh_Tan_or_Tan);
                            // Solves the forward formula for lambda. With the example, 0.1915 *
                            // 0.5222 / 0.5 gives back 0.2.
                            InLongitude = ((ProjectedX * Borland.Delphi.Units.System.Ln((sh_Tan_or_Tan / 
                                Q_tanphi1)) / ProjectedY));
                        }
                }
            this.unprojectPost(ref _coords);
        }

		#line hidden
		/// <summary>
        ///   <para>Initializes internal variables (called by class constructor).</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjLoximuthal() {
            // Forces the GisCsProjections unit's class constructor to run before this type is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		#line default
		/// <summary>
		/// Descriptor that creates Loximuthal objects and links under the descriptor held in
		/// ProjectionDescriptor.Instance270.
		/// </summary>
		[System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        new public class LoximuthalFactory : LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            public static DRAROVEL_CSProjLoximuthal.LoximuthalFactory Default;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LoximuthalFactory() {
                this.FInstanceTypeHandle = typeof(DRAROVEL_CSProjLoximuthal).TypeHandle;
                this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LoximuthalFactory() {
                // Creates Default and then runs the Loximuthal class constructor.
                Default = new DRAROVEL_CSProjLoximuthal.LoximuthalFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjLoximuthal).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new Loximuthal object for each call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) {
                object result;
                result = new DRAROVEL_CSProjLoximuthal(_epsg, _wkt);
                return result;
            }
        }
    }
    

    /// <summary>
    ///   <para>Mercator projection.</para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjMercator : LorlaRel.NDK.DRAROVEL_CSProjAbstract {
        
        /// <summary>
        ///   <para>Semi minor of ellipsoid that datum is based on.</para>
        /// </summary>
        protected internal double semiMinor;

        /// <summary>
        ///   <para>Semi major of ellipsoid that datum is based on.</para>
        /// </summary>
        protected internal double semiMajor;
        
        /// <summary>
        ///   <para>Prepare datum.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            // The base sets up the current ellipsoid first. The block below replaces it only when
            // semiMajor or semiMinor has been set to a nonzero value.
            base.datumChanged();
            double sat;
            bool valid;
            double a;
            valid = false;
            // A zero override means the current ellipsoid's axis is used. Any nonzero override
            // sets valid, which turns on the rebuild check.
            if( semiMajor == 0 ) {
                a = Ellipsoid.SemiMajor;
            }
            else {
                a = semiMajor;
                valid = true;
            }
            double b;
            if( semiMinor == 0 ) {
                b = Ellipsoid.SemiMinor;
            }
            else {
                b = semiMinor;
                valid = true;
            }
            if( valid ) {
                    // The inverse flattening is only taken when the flattening is nonzero. For a
                    // sphere, a = b and the value passed stays 0.
                    double flatt = ((a - b) / a);
                    if( flatt != 0 ) {
                        flatt = (1 / flatt);
                    }
                    // Only a pair of axes that differ from the current ellipsoid causes a new
                    // ellipsoid from a and the inverse flattening. SemiMajorAxis, the eccentricity
                    // and the reciprocal axis are then refreshed from it.
                    if( ((a != Ellipsoid.SemiMajor) 
                                || (b != Ellipsoid.SemiMinor)) ) {
                        FEllipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().Prepare(-1, "", a, flatt);
                        SemiMajorAxis = Ellipsoid.SemiMajor;
                        EccentricitySquared = Ellipsoid.EcntrMajor;
                        Eccentricity = Borland.Delphi.Units.System.Sqrt(EccentricitySquared);
                        ReciprocalSemiMajorAxis = (1 / SemiMajorAxis);
                        // P_one_es and P_rone_es are refreshed only when EccentricitySquared
                        // exceeds 1e-7, so a near-spherical override keeps their earlier values.
                        if( (System.Math.Abs(EccentricitySquared) > 1e-007) ) {
                            P_one_es = (1 - EccentricitySquared);
                            P_rone_es = (1 / P_one_es);
                        }
                    }
                }
            // The sign of the standard parallel is ignored, so ±phi1 give the same scale. With a
            // parallel of 0, ScaleAtOrigin stays the scale factor (1SP).
            ScaleAtOrigin = FParameters.ScaleFactor;
            // A nonzero parallel replaces ScaleAtOrigin entirely with the ms factor at that
            // parallel, cos(phi1) on the sphere, so the scale factor parameter is not used.
            // Example on the sphere: a parallel of pi/3 gives ScaleAtOrigin = 0.5.
            sat = System.Math.Abs(FParameters.StandardParallel_1);
            if( sat != 0 ) {
                if( EccentricitySquared != 0 ) {
                    ScaleAtOrigin = ComputeMsFactor(Borland.Delphi.Units.System.Sin(sat), Borland.Delphi.Units.System.Cos(sat), 
                        EccentricitySquared);
                }
                else {
                    ScaleAtOrigin = Borland.Delphi.Units.System.Cos(sat);
                }
            }
            // The validity range is centred on the central meridian and the equator.
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.4833553312699808);
        }
        
        /// <summary>
        ///   <para>Create a new object.</para>
        /// </summary>
        /// <param name="_epsg">
        ///   <para>EPSG code of coordinates system; passed with sign ‘+’ treat it as a
        ///   degree (DD) version of the projection.</para>
        /// </param>
        /// <param name="_wkt">
        ///   <para>coordinates system arameter list separated wit a coma.</para>
        /// </param>
        /// <returns>
        ///   <para>Transformation object.</para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjMercator([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) : base(_epsg, 
                    _wkt) {
            // Registered as cylindrical and takes one standard parallel. The one-parallel subclass
            // swaps this for the scale factor.
            this.FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            this.FParametersSet = ((((LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1));
            this.FIsRevertible = true;
            this.FIsEllipsoid = true;
            this.FIsSpheroid = true;
            this.FDescription = "";
            // Clearing both overrides makes datumChanged keep the base ellipsoid. A parallel of 0
            // makes ScaleAtOrigin the scale factor.
            semiMajor = 0;
            semiMinor = 0;
            FParameters.StandardParallel_1 = 0;
            this.datumChanged();
        }
        
        /// <summary>
        ///   <para>Make a forward transformation.</para>
        /// </summary>
        /// <param name="_coords">
        ///   <para>coordinates to be transformed</para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref LorlaRel.NDK.DRAROVEL_Point3D _coords) {
            this.projectPre(_coords);
            // On the ellipsoid, a latitude beyond pi/2 or within 1e-10 of either pole sets FError
            // 100, because y grows without bound there.
            if( EccentricitySquared != 0 ) {
                if( (((System.Math.Abs(InLatitude) > 1.5707963267948966) 
                            || (System.Math.Abs((System.Math.Abs(InLatitude) - 1.5707963267948966)) <= 1e-010))) ) {
                        FError = 100;
                        this.projectPost(ref _coords);
                        return;
                    }
                // x = k * lambda and y = -k * ln(ts(lat)).
                ProjectedX = (ScaleAtOrigin * InLongitude);
                ProjectedY = ((-ScaleAtOrigin * Borland.Delphi.Units.System.Ln(ComputeTsFactor(InLatitude, Borland.Delphi.Units.System.Sin(
                        InLatitude), Eccentricity))));
            }
            else {
                double sh_Tan_or_Tan;
                double aux;
                // The spherical branch rejects only latitudes within 1e-10 of a pole. A latitude
                // past pi/2 is not rejected here.
                if( (System.Math.Abs((System.Math.Abs(InLatitude) - 1.5707963267948966)) 
                            <= 1e-010) ) {
                        FError = 100;
                        this.projectPost(ref _coords);
                        return;
                    }
                ProjectedX = (ScaleAtOrigin * InLongitude);
                // y = k * ln(tan(pi/4 + lat/2)). Example with k = 1 and lat = pi/6: ln(tan(pi/3))
                // = ln(1.732) = 0.5493.
                aux = (0.7853981633974483 + (0.5 * InLatitude));
                sh_Tan_or_Tan = System.Math.Tan(aux);
                ProjectedY = (ScaleAtOrigin * Borland.Delphi.Units.System.Ln(sh_Tan_or_Tan));
            }
            this.projectPost(ref _coords);
        }
        
        /// <summary>
        ///   <para>Make an inverse transformation.</para>
        /// </summary>
        /// <param name="_coords">
        ///   <para>coordinates to be transformed</para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref LorlaRel.NDK.DRAROVEL_Point3D _coords) {
            this.unprojectPre(_coords);
            if( EccentricitySquared != 0 ) {
                    double sh_Exp_1;
                    // Undoes y = -k * ln(ts): ts = exp(-y/k), and LatitudeFromTs recovers the
                    // latitude.
                    sh_Exp_1 = -ProjectedY;
                    sh_Exp_1 = (sh_Exp_1 / ScaleAtOrigin);
                    sh_Exp_1 = Borland.Delphi.Units.System.Exp(sh_Exp_1);
                    InLatitude = LatitudeFromTs(sh_Exp_1, Eccentricity);
                    // The 1.7e+308 result from LatitudeFromTs becomes FError 100, and the call
                    // exits through unprojectPost.
                    if( (InLatitude == 1.7e+308) ) {
                            FError = 100;
                            this.unprojectPost(ref _coords);
                            return;
                        }
                    InLongitude = (ProjectedX / ScaleAtOrigin);
                }
            else {
                    double sh_Exp_1;
                    double sh_Exp_2;
                    // lat = pi/2 - 2 * atan(exp(-y/k)). Continuing the example, exp(-0.5493) =
                    // 0.5774 and atan(0.5774) = pi/6, so lat = pi/2 - pi/3 = pi/6.
                    sh_Exp_1 = -ProjectedY;
                    sh_Exp_1 = (sh_Exp_1 / ScaleAtOrigin);
                    sh_Exp_2 = Borland.Delphi.Units.System.Exp(sh_Exp_1);
                    sh_Exp_2 = Borland.Delphi.Units.System.ArcTan(sh_Exp_2);
                    InLatitude = ((1.5707963267948966 - (2 * sh_Exp_2)));
                    InLongitude = (ProjectedX / ScaleAtOrigin);
                }
            this.unprojectPost(ref _coords);
        }

		#line hidden
		/// <summary>
        ///   <para>Initializes internal variables (called by class constructor).</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjMercator() {
            // Forces the GisCsProjections unit's class constructor to run before this type is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		#line default
		/// <summary>
		/// Descriptor that creates Mercator objects and links under the descriptor held in
		/// ProjectionDescriptor.Instance270.
		/// </summary>
		[System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        new public class MercatorFactory : LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            public static DRAROVEL_CSProjMercator.MercatorFactory Default;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MercatorFactory() {
                this.FInstanceTypeHandle = typeof(DRAROVEL_CSProjMercator).TypeHandle;
                this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static MercatorFactory() {
                // Creates Default and then runs the Mercator class constructor.
                Default = new DRAROVEL_CSProjMercator.MercatorFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjMercator).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new Mercator object for each call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) {
                object result;
                result = new DRAROVEL_CSProjMercator(_epsg, _wkt);
                return result;
            }
        }
    }

    /// <summary>
    ///   <para>Mercator projection (1SP).</para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjMercator_1SP : LorlaRel.NDK.DRAROVEL_CSProjMercator {
        
        /// <summary>
        ///   <para>Prepare datum.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            // All setup is done by the base. The setValidity call that follows passes the same
            // arguments the base already used.
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.4833553312699808);
        }
        
        /// <summary>
        ///   <para>Create a new object.</para>
        /// </summary>
        /// <param name="_epsg">
        ///   <para>EPSG code of coordinates system; passed with sign ‘+’ treat it as a
        ///   degree (DD) version of the projection.</para>
        /// </param>
        /// <param name="_wkt">
        ///   <para>coordinates system arameter list separated wit a coma.</para>
        /// </param>
        /// <returns>
        ///   <para>Transformation object.</para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjMercator_1SP([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) : 
                base(_epsg, _wkt) {
            // Accepts the scale factor instead of a standard parallel, so the only way to set the
            // scale is through ScaleFactor.
            this.FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            this.FParametersSet = ((((LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing) 
                        | LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppScaleFactor));
            this.FIsRevertible = true;
            this.FIsEllipsoid = true;
            this.FIsSpheroid = true;
            this.FDescription = "";
            // The default scale factor is 1. datumChanged below copies it into ScaleAtOrigin.
            this.FParameters.ScaleFactor = 1;
            // With a standard parallel of 0, the base's standard-parallel step leaves
            // ScaleAtOrigin at the scale factor.
            FParameters.StandardParallel_1 = 0;
            this.datumChanged();
        }

		#line hidden
		/// <summary>
        ///   <para>Initializes internal variables (called by class constructor).</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjMercator_1SP() {
            // Forces the GisCsProjections unit's class constructor to run before this type is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		#line default
		/// <summary>
		/// Descriptor for the one-parallel Mercator. It derives from the Mercator descriptor.
		/// </summary>
		[System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        new public class Mercator1SPFactory : LorlaRel.NDK.DRAROVEL_CSProjMercator.MercatorFactory {
            
            /// <summary>
            /// Single shared descriptor for this variant, created by the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjMercator_1SP.Mercator1SPFactory Default3;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Mercator1SPFactory() {
                // The base descriptor constructor has already set both fields. They are
                // overwritten here with the 1SP type and with MercatorFactory.Default as the
                // parent.
                this.FInstanceTypeHandle = typeof(DRAROVEL_CSProjMercator_1SP).TypeHandle;
                this.FClassParent = DRAROVEL_CSProjMercator.MercatorFactory.Default;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static Mercator1SPFactory() {
                // Creates Default3 and then runs the 1SP Mercator class constructor.
                Default3 = new DRAROVEL_CSProjMercator_1SP.Mercator1SPFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjMercator_1SP).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new one-parallel Mercator object for each call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) {
                object result;
                result = new DRAROVEL_CSProjMercator_1SP(_epsg, _wkt);
                return result;
            }
        }
    }
}
