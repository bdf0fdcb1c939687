/*
 * Converts longitude and latitude to planar coordinates and back for five map projections: plate
 * carree, equidistant conic, sinusoidal, and two sinusoidal variants (Eckert VI and flat-polar).
 * Each constructor fills in the projection's metadata and ends by calling datumChanged, which
 * precomputes the constants that the projection formulas read, so those constants must exist
 * before any point is projected. Project3D_Ref runs its formulas between projectPre and
 * projectPost: it reads InLongitude and InLatitude and writes ProjectedX and ProjectedY.
 * Unproject3D_Ref reverses this between unprojectPre and unprojectPost. Each class nests a factory
 * descriptor with a static singleton whose CreateAbstract builds the projection from an EPSG code
 * or a WKT string.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using System.Drawing.Imaging;
using System.Windows.Forms;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Plate Carree Projection.
    /// </summary>
    public class DRAROVEL_CSProjPlateCarree : DRAROVEL_CSProjAbstract
	{
		#region protected

		// Some precalulated parameters for specific projection.

		/// <summary>
		///   Precalculated cos(StdParallal).
		/// </summary>
		protected internal double CosStandardParallel ;

		#endregion

		#region Constructor

        /// <summary>
        ///   Datum changed.
        /// </summary>
        protected internal override void datumChanged()
		{
			base.datumChanged() ;
			// The cosine of the standard parallel scales every longitude. For example, a parallel
			// of 0 gives 1, so x equals the longitude, and 60 degrees (1.047 rad) gives 0.5, which
			// halves it. A parallel beyond ±π/2 makes the cosine negative, so FError is set to
			// 101.
			CosStandardParallel = System.Math.Cos( FParameters.StandardParallel_1 ) ;
			if ( CosStandardParallel < 0 )
				FError = 101 ;

			// The validity range is centred on the central meridian. It is set even when the error
			// above was raised.
			setValidity(
                          FParameters.CentralMeridian,
						  3.1414181206645937,
						  0.0,
						  1.5706217938696971
			) ;
		}

        /// <summary>
        /// <para>
        ///  Constructor.
        /// </para>
        /// <para>
        ///  EPSG and WKT are mutually exclusive.
        /// </para>
        /// </summary>
        /// <param name="_epsg">
        ///  EPSG code
        /// </param>
        /// <param name="_wkt">
        ///  OpenGIS WKT
        /// </param>
        public DRAROVEL_CSProjPlateCarree( int _epsg, String _wkt )
			:
			base( _epsg, _wkt )
		{
			// The base constructor has already run, so these assignments override whatever it set
			// for the subtype, parameters and flags.
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing |
			                 DRAROVEL_CSProjParameterSet.gppStandardParallel_1
	        ;
			FIsRevertible = true ;
			FIsEllipsoid  = false ;
			FIsSpheroid   = true ;
			FDescription  = "Plate Carree  (with Standard parallel)" ;

			// Runs last so that CosStandardParallel reflects the parameters and datum set above
			// before any projection call.
			datumChanged();
		}
		#endregion

		#region public

        /// <summary>
        ///   Project a point to the projection.
        /// </summary>
        /// <param name="_coords">
        ///  input/output coordinates
        /// </param>
        public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			projectPre( _coords ) ;
			// x = cos(φ1)·λ and y = φ. For example, λ = 1 rad with a 60 degree parallel gives x =
			// 0.5.
			ProjectedX = CosStandardParallel*InLongitude ;
			ProjectedY = InLatitude ;
			projectPost( ref _coords ) ;
		}

        /// <summary>
        ///   Unproject a point to the projection..
        /// </summary>
        /// <param name="_coords">
        ///  input/output coordinates
        /// </param>
        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			unprojectPre( _coords ) ;
			InLatitude = ProjectedY ;
			// Inverse of the forward step: divides by the same cosine that multiplied the
			// longitude.
			InLongitude = ProjectedX/CosStandardParallel ;
			unprojectPost( ref _coords ) ;
		}
		#endregion


		#region internal

        #region Factory
        /// <summary>
        /// Descriptor that records the projection type and its parent descriptor. The static
        /// instance is created when the class is first used.
        /// </summary>
        [
        System.Runtime.InteropServices.ComVisible(false),
        CLSCompliant(false)
        ] 
        public class PlateCarreeFactory : ProjectionDescriptor {      /// <summary>
            ///   Type singleton.
            /// </summary>
            public static PlateCarreeFactory PlateCarreeInstance      = new PlateCarreeFactory();
            
            /// <summary>
            ///   Constructor.
            /// </summary>
            public PlateCarreeFactory( )
            {
                FInstanceTypeHandle = typeof( DRAROVEL_CSProjPlateCarree ).TypeHandle;
                // Links this descriptor under the shared Instance270 parent.
                FClassParent = Instance270;
            }

            public override object CreateAbstract(
         int _epsg  ,
         string _wkt
     )
            {
                // Each call returns a new, independent projection object.
                return new DRAROVEL_CSProjPlateCarree( _epsg, _wkt ) ;
            }
        }
        #endregion Factory
        #endregion 
	}

    /// <summary>
    ///   Equidistant Conic Projection.
    /// </summary>
    public class DRAROVEL_CSProjEquidistantConic : DRAROVEL_CSProjAbstract
	{
		#region protected

		// Some precalulated parameters for specific projection.

		/// <summary>
		///   First Standard parallel.
		/// </summary>
		protected internal double FirstParallel ;
		/// <summary>
		///   Second Standard parallel.
		/// </summary>
		protected internal double SecondParallel ;
		/// <summary>
		///   n = sin(phi1).
		/// </summary>
		protected internal double ConeConstant ;
		/// <summary>
		///   Radius rho.
		/// </summary>
		protected internal double Radius ;
		/// <summary>
		///   Precalculated rho0.
		/// </summary>
		protected internal double OriginRadius ;
		/// <summary>
		///   Precalculated C.
		/// </summary>
		protected internal double CenterConstant ;
		/// <summary>
		///   Eccentricity coefficiensts.
		/// </summary>
		protected internal double[] EnCoefficients ;
		/// <summary>
		///   cos(StdParallal).
		/// </summary>
		protected internal double CosStandardParallel ;

		#endregion

		#region Constructor

        /// <summary>
        ///   Datum changed.
        /// </summary>
        protected internal override void datumChanged()
		{
			base.datumChanged() ;
			FirstParallel = FParameters.StandardParallel_1 ;
			SecondParallel = FParameters.StandardParallel_2 ;
			// If φ1 = −φ2, the parallels are symmetric about the equator and the cone constant
			// would be zero. FError is set to 101, and the constants and the validity range are
			// left as they were.
			if ( System.Math.Abs(FirstParallel+SecondParallel) < 1e-10 )
				FError = 101 ;
			else
			{
				// Series coefficients for meridian arc length, reused by MeridianArcLength here
				// and in Project3D_Ref, and by utInv_mlfn in Unproject3D_Ref.
				EnCoefficients = utEnfn( EccentricitySquared ) ;
				double sinphi = System.Math.Sin( FirstParallel ) ;
				double cosphi = System.Math.Cos( FirstParallel ) ;
				// Tangent-cone default n = sin φ1. It is kept when both parallels coincide.
				ConeConstant = sinphi ;

				// Parallels that differ by at least 1e-10 are treated as a secant cone with two
				// standard parallels.
				bool secant = System.Math.Abs( FirstParallel - SecondParallel ) >= 1e-10 ;
				// Standard Parallels cannot be symmetrical wrt. Eq.
				if ( EccentricitySquared > 0 )
				{
					double ml1, m1 ;

					// Ellipsoidal case: m1 is the ms factor and ml1 the meridian distance at the
					// first parallel. Both feed C and, for a secant cone, n.
					double m1_1 = ComputeMsFactor( sinphi, cosphi, EccentricitySquared ) ;
					ml1 = MeridianArcLength( FirstParallel, sinphi, cosphi, EnCoefficients ) ;
					if ( secant )
					{   /* secant cone */
						sinphi = System.Math.Sin( SecondParallel ) ;
						cosphi = System.Math.Cos( SecondParallel ) ;
						m1     = ComputeMsFactor( sinphi, cosphi, EccentricitySquared ) ;
						// n = (m1 − m2)/(ml2 − ml1): the ms factor difference divided by the
						// meridian distance between the two parallels.
						ConeConstant     = (m1_1 - m1) / (MeridianArcLength( SecondParallel, sinphi, cosphi, EnCoefficients ) - ml1) ;
					}
					// C = ml1 + m1/n. ρ0 for the origin latitude is C minus the meridian distance
					// to that latitude.
					CenterConstant     = ml1 + m1_1/ ConeConstant ;
					OriginRadius = CenterConstant - MeridianArcLength( OriginLatitude, System.Math.Sin( OriginLatitude ), System.Math.Cos( OriginLatitude ), EnCoefficients ) ;
				}
				else
				{
					if ( secant ) /* secant cone */
						ConeConstant = (cosphi - System.Math.Cos( SecondParallel )) / (SecondParallel - FirstParallel) ;
					// C = φ1 + cos φ1/n. Continuing the example: 0.349 + 0.9397/0.630 ≈ 1.841, so
					// ρ0 = 1.841 when the origin latitude is 0.
					CenterConstant    = FirstParallel + System.Math.Cos(FirstParallel) / ConeConstant ;
					OriginRadius = CenterConstant - OriginLatitude ;
				}
				setValidity(
                              FParameters.CentralMeridian,
							  3.1414181206645937,
							  0.0,
							  1.5706217938696971
				) ;
			}
		}

        /// <summary>
        /// <para>
        ///  Constructor.
        /// </para>
        /// <para>
        ///  EPSG and WKT are mutually exclusive.
        /// </para>
        /// </summary>
        /// <param name="_epsg">
        ///  EPSG code
        /// </param>
        /// <param name="_wkt">
        ///  OpenGIS WKT
        /// </param>
        public DRAROVEL_CSProjEquidistantConic( int _epsg, string _wkt )
			:
			base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
			                 DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting     |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing    |
			                 DRAROVEL_CSProjParameterSet.gppStandardParallel_1    |
			                 DRAROVEL_CSProjParameterSet.gppStandardParallel_2
	        ;
			FIsRevertible = true ;
			FIsEllipsoid  = true ;
			FIsSpheroid   = true ;
			FDescription  = "" ;
			// Defaults applied after the base constructor and before datumChanged, so the first
			// precomputation uses a secant cone.
			FParameters.StandardParallel_1 = 0.3490658503988659 ; // 20 degrees
			FParameters.StandardParallel_2 = 1.0471975511965979 ; // 60 degrees

			datumChanged();
		}
		#endregion

		#region public

        /// <summary>
        ///   Project a point to the projection.
        /// </summary>
        /// <param name="_coords">
        ///  input/output coordinates
        /// </param>
        public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			projectPre( _coords ) ;
			if ( EccentricitySquared != 0.0 )
			{
				// ρ = C minus the meridian distance to the point's latitude. Radius is an instance
				// field that each call overwrites.
				Radius = CenterConstant - MeridianArcLength( InLatitude, Math.Sin(InLatitude), Math.Cos(InLatitude), EnCoefficients ) ;
			}
			else
			{
				Radius = CenterConstant - InLatitude ;
			}
			// InLongitude is replaced by θ = n·λ. The field no longer holds the longitude after
			// this line.
			InLongitude *= ConeConstant ;
			ProjectedX = Radius*Math.Sin(InLongitude) ;
			// Spherical example with the constants above: φ = 0.349 and λ = 0 give ρ = 1.492, so x
			// = 0 and y = 1.841 − 1.492 = 0.349.
			ProjectedY = OriginRadius - Radius*Math.Cos(InLongitude) ;
			projectPost( ref _coords ) ;
		}

        /// <summary>
        ///   Unproject a point to the projection..
        /// </summary>
        /// <param name="_coords">
        ///  input/output coordinates
        /// </param>
        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			unprojectPre( _coords ) ;
			// y is rewritten as ρ0 − y, so that ρ and θ can be recovered from x and this value.
			ProjectedY = OriginRadius - ProjectedY ;
			Radius = System.Math.Sqrt(ProjectedX*ProjectedX + ProjectedY*ProjectedY) ;
			if ( Radius != 0.0 )
			{
				// With a negative cone constant, negating ρ, x and y keeps C − ρ and atan2
				// consistent with the negative n and C.
				if ( ConeConstant < 0.0 )
				{
					Radius = -Radius ;
					ProjectedX  = -ProjectedX ;
					ProjectedY  = -ProjectedY ;
				}
				InLatitude = CenterConstant - Radius ;
				if ( EccentricitySquared != 0.0 )
					InLatitude = utInv_mlfn( InLatitude, EccentricitySquared, EnCoefficients ) ;
				// λ = θ/n, where θ comes from atan2 of x against the adjusted y.
				InLongitude = Math.Atan2(ProjectedX, ProjectedY)/ConeConstant ;
			}
			else
			{
				// ρ = 0 is the cone's apex, which maps to the pole on the side n points to (north
				// when n > 0), with longitude 0.
				InLongitude = 0.0 ;
				if ( ConeConstant > 0.0 )
					InLatitude = Math.PI/2.0 ;
				else
					InLatitude = -Math.PI/2.0 ;
			}
			unprojectPost( ref _coords ) ;
		}
		#endregion


		#region internal

        #region Factory
        [
        System.Runtime.InteropServices.ComVisible(false),
        CLSCompliant(false)
        ] 
        public class EquidistantConicFactory : ProjectionDescriptor {      /// <summary>
            ///   Type singleton.
            /// </summary>
            public static EquidistantConicFactory EquidistantConicInstance      = new EquidistantConicFactory();
            
            /// <summary>
            ///   Constructor.
            /// </summary>
            public EquidistantConicFactory( )
            {
                FInstanceTypeHandle = typeof( DRAROVEL_CSProjEquidistantConic ).TypeHandle;
                // Parent descriptor link, as for the other conic and cylindrical factories.
                FClassParent = Instance270;
            }

            public override object CreateAbstract(
         int _epsg  ,
         string _wkt
     )
            {
                return new DRAROVEL_CSProjEquidistantConic( _epsg, _wkt ) ;
            }
        }
        #endregion Factory
        #endregion 
	}

    /// <summary>
    ///   Sinusoidal Projection.
    /// </summary>
    public class DRAROVEL_CSProjSinusoidal : DRAROVEL_CSProjAbstract
	{
		#region protected

		// Some precalulated parameters for specific projection.

		/// <summary>
		///   Eccentricity coefficiensts.
		/// </summary>
		protected internal double[] EnCoefficients ;
		/// <summary>
		///   Setup for M,N parameter.
		/// </summary>
		protected internal double ShapeFactor ;
		/// <summary>
		///   Setup for M,N parameter.
		/// </summary>
		protected internal double SineScale ;
		/// <summary>
		///   Precalculated Cx.
		/// </summary>
		protected internal double ScaleX ;
		/// <summary>
		///   Precalculated Cy.
		/// </summary>
		protected internal double ScaleY ;
		/// <summary>
		///   Setup default spherical for Eckert VI.
		/// </summary>
		protected internal bool IsSpherical ;

		#endregion

		#region Constructor

        /// <summary>
        ///   Datum changed.
        /// </summary>
        protected internal override void datumChanged()
		{
			base.datumChanged() ;
			// Subclasses set IsSpherical so that the eccentricity is forced to zero before the
			// coefficients and scales are derived.
			if ( IsSpherical )
                EccentricitySquared = 0 ;
			EnCoefficients = utEnfn( EccentricitySquared ) ;
			if ( EccentricitySquared == 0.0 )
			{
				// Cy = √((m+1)/n) and Cx = Cy/(m+1), where m is ShapeFactor and n is SineScale.
				// The plain sinusoidal (m = 0, n = 1) gives Cx = Cy = 1. These are only computed
				// in the spherical case, which is the only case that reads them.
				ScaleY = Math.Sqrt((ShapeFactor + 1.0) / SineScale);
				ScaleX = ScaleY/(ShapeFactor + 1.0);
			}

			setValidity(
                          FParameters.CentralMeridian,
						  3.1414181206645937,
						  0.0,
						  1.5706217938696971
			) ;
		}

        /// <summary>
        /// <para>
        ///  Constructor.
        /// </para>
        /// <para>
        ///  EPSG and WKT are mutually exclusive.
        /// </para>
        /// </summary>
        /// <param name="_epsg">
        ///  EPSG code
        /// </param>
        /// <param name="_wkt">
        ///  OpenGIS WKT
        /// </param>
        public DRAROVEL_CSProjSinusoidal( int _epsg, String _wkt )
			:
			base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing
	        ;
			FIsRevertible = true ;
			FIsEllipsoid  = true ;
			FIsSpheroid   = true ;
			FDescription  = "Sinusoidal" ;

			// Plain sinusoidal values. With them, the spherical formulas reduce to x = λ·cos φ and
			// y = φ.
			SineScale = 1.0 ;
			ShapeFactor = 0.0 ;

			IsSpherical = false ;
			// datumChanged is virtual, so a subclass instance runs its own override here, still
			// with these plain values, and again from its own constructor.
			datumChanged();
		}
		#endregion

		#region public

        /// <summary>
        ///   Project a point to the projection.
        /// </summary>
        /// <param name="_coords">
        ///  input/output coordinates
        /// </param>
        public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			projectPre( _coords ) ;
			if ( EccentricitySquared != 0 )
			{
				double s, c ;

				s = Math.Sin(InLatitude) ;
				c = Math.Cos(InLatitude) ;
				// Ellipsoidal case: y is the meridian arc length to φ.
				ProjectedY = MeridianArcLength( InLatitude, s, c, EnCoefficients ) ;
				// x = λ·cos φ/√(1 − e² sin² φ), the longitude times the radius of the parallel.
				ProjectedX = InLongitude*c / Math.Sqrt(1.0 - EccentricitySquared*s*s) ;
			}
			else
			{
				if ( ShapeFactor == 0.0 )
				{
					// With m = 0 and n ≠ 1, the latitude is replaced by asin(n·sin φ) through
					// utAasin.
					if ( SineScale != 1.0 )
						InLatitude = utAasin(SineScale*Math.Sin(InLatitude)) ;
				}
				else
				{
					// The Newton iteration solves m·θ + sin θ = k for θ, starting from θ = φ. At
					// the equator, k = 0 and the first residual is 0.
					double k = SineScale*Math.Sin(InLatitude) ;

					int itr_c = 8 ;
					double V ;
					do
					{
                        itr_c-- ;
						// The residual is measured before each step, so the loop stops after the
						// step that follows a residual below 1e-7, or after 8 steps.
						V = ShapeFactor*InLatitude + Math.Sin(InLatitude) - k ;
						InLatitude -= V/(ShapeFactor + Math.Cos(InLatitude)) ;
					}
					while ( !(Math.Abs(V) < 1e-7) && (itr_c > 0) ) ;

					// When the counter reaches zero, FError is set to 100 and projectPost runs
					// without ProjectedX and ProjectedY being set for this point.
					if ( itr_c == 0 )
					{
					  FError = 100 ;
					  projectPost( ref _coords ) ;
					  return ;
					}
				}
				// x = Cx·λ·(m + cos θ) and y = Cy·θ, where θ is the auxiliary angle now held in
				// InLatitude.
				ProjectedX = ScaleX*InLongitude*(ShapeFactor + Math.Cos(InLatitude)) ;
				ProjectedY = ScaleY*InLatitude ;
			}
			projectPost( ref _coords ) ;
		}

        /// <summary>
        ///   Unproject a point to the projection..
        /// </summary>
        /// <param name="_coords">
        ///  input/output coordinates
        /// </param>
        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			unprojectPre( _coords ) ;
			if ( EccentricitySquared != 0 )
			{
				double s = new double();

				// Latitude from the inverse meridian arc length. Longitude is then x divided by
				// the parallel radius at that latitude.
				InLatitude = utInv_mlfn(ProjectedY, EccentricitySquared, EnCoefficients);
				double fabs = Math.Abs(InLatitude) ;
				if (fabs < Math.PI/2.0)
				{
					s      = Math.Sin(InLatitude) ;
					InLongitude = ProjectedX*Math.Sqrt(1.0 - EccentricitySquared*s*s)/Math.Cos(InLatitude) ;
				}
				else if ( (fabs - 1e-10) < Math.PI/2.0)
				{
					InLongitude = 0.0 ;
				}
				else
				{
					FError = 100 ;
			        unprojectPost( ref _coords ) ;
				    return ;
				}
			}
			else
			{
				// ProjectedY now holds θ, the auxiliary angle that the forward projection
				// multiplied by Cy.
				ProjectedY /= ScaleY ;
				if ( ShapeFactor != 0 )
				{
					// Inverts m·θ + sin θ = n·sin φ: φ = asin((m·θ + sin θ)/n).
					InLatitude = utAasin((ShapeFactor*ProjectedY + Math.Sin(ProjectedY))/SineScale) ;
				}
				else if ( SineScale != 1 )
				{
					InLatitude = utAasin(Math.Sin(ProjectedY)/SineScale) ;
				}
				else
				{
					InLatitude = ProjectedY ;
				}
				// λ = x/(Cx·(m + cos θ)), using θ (held in ProjectedY) rather than the recovered
				// latitude.
				InLongitude = ProjectedX/(ScaleX*(ShapeFactor + Math.Cos(ProjectedY))) ;
			}

			unprojectPost( ref _coords ) ;
		}
		#endregion


		#region internal

        #region Factory
        [
        System.Runtime.InteropServices.ComVisible(false),
        CLSCompliant(false)
        ] 
        public class SinusoidalFactory : ProjectionDescriptor {      /// <summary>
            ///   Type singleton.
            /// </summary>
            public static SinusoidalFactory SinusoidalInstance      = new SinusoidalFactory();
            
            /// <summary>
            ///   Constructor.
            /// </summary>
            public SinusoidalFactory( )
            {
                FInstanceTypeHandle = typeof( DRAROVEL_CSProjSinusoidal ).TypeHandle;
                // The plain sinusoidal descriptor, which the Eckert VI and flat-polar descriptors
                // use as their parent.
                FClassParent = Instance270;
            }

            public override object CreateAbstract(
         int _epsg  ,
         string _wkt
     )
            {
                return new DRAROVEL_CSProjSinusoidal( _epsg, _wkt ) ;
            }
        }
        #endregion Factory
        #endregion 
	}

    /// <summary>
    ///   Eckert VI Projection.
    /// </summary>
    public class DRAROVEL_CSProjEckert_VI : DRAROVEL_CSProjSinusoidal
	{
		#region Constructor

        /// <summary>
        ///   Datum changed.
        /// </summary>
        protected internal override void datumChanged()
		{
			base.datumChanged() ;
			// Re-applies the same validity range after the sinusoidal setup.
			setValidity(
                          FParameters.CentralMeridian,
						  3.1414181206645937,
						  0.0,
						  1.5706217938696971
			) ;
		}

        /// <summary>
        /// <para>
        ///  Constructor.
        /// </para>
        /// <para>
        ///  EPSG and WKT are mutually exclusive.
        /// </para>
        /// </summary>
        /// <param name="_epsg">
        ///  EPSG code
        /// </param>
        /// <param name="_wkt">
        ///  OpenGIS WKT
        /// </param>
        public DRAROVEL_CSProjEckert_VI( int _epsg, String _wkt )
			:
			base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing
	        ;
			FIsRevertible = true ;
			FIsEllipsoid  = false ;
			FIsSpheroid   = true ;
			FDescription  = "" ;

			// Replaces the plain sinusoidal values set by the base constructor. The datumChanged
			// call that follows recomputes Cx and Cy with them on a sphere.
			ShapeFactor = 1.0 ;
			SineScale = 2.570796326794896664 ;
			IsSpherical = true ;

			datumChanged();
		}
		#endregion

		#region public

		#endregion


		#region internal

        #region Factory
        [
        System.Runtime.InteropServices.ComVisible(false),
        CLSCompliant(false)
        ] 
        public class EckertVIFactory : DRAROVEL_CSProjSinusoidal.SinusoidalFactory {      /// <summary>
            ///   Type singleton.
            /// </summary>
            public static EckertVIFactory EckertVIInstance      = new EckertVIFactory();
            
            /// <summary>
            ///   Constructor.
            /// </summary>
            public EckertVIFactory( )
            {
                // The base SinusoidalFactory constructor has already stored the sinusoidal type,
                // and this line overwrites it with the Eckert VI type.
                FInstanceTypeHandle = typeof( DRAROVEL_CSProjEckert_VI ).TypeHandle;
                // Places this descriptor under the sinusoidal singleton rather than under
                // Instance270.
                FClassParent = SinusoidalInstance;
            }

            public override object CreateAbstract(
         int _epsg  ,
         string _wkt
     )
            {
                return new DRAROVEL_CSProjEckert_VI( _epsg, _wkt ) ;
            }
        }
        #endregion Factory
        #endregion 
	}

    /// <summary>
    ///   Flat-Polar Sinusoidal Projection (Boggs).
    /// </summary>
    public class DRAROVEL_CSProjFlatPolarSinusoidal : DRAROVEL_CSProjSinusoidal
	{
		#region Constructor

        /// <summary>
        ///   Datum changed.
        /// </summary>
        protected internal override void datumChanged()
		{
			base.datumChanged() ;
			// Re-applies the same validity range after the sinusoidal setup.
			setValidity(
                          FParameters.CentralMeridian,
						  3.1414181206645937,
						  0.0,
						  1.5706217938696971
			) ;
		}

        /// <summary>
        /// <para>
        ///  Constructor.
        /// </para>
        /// <para>
        ///  EPSG and WKT are mutually exclusive.
        /// </para>
        /// </summary>
        /// <param name="_epsg">
        ///  EPSG code
        /// </param>
        /// <param name="_wkt">
        ///  OpenGIS WKT
        /// </param>
        public DRAROVEL_CSProjFlatPolarSinusoidal( int _epsg, String _wkt )
			:
			base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing
	        ;
			FIsRevertible = true ;
			FIsEllipsoid  = false ;
			FIsSpheroid   = true ;
			FDescription  = "(Boggs/Flat Polar Sinusoidal)" ;
			// m = 0.5 makes the forward projection use the Newton iteration, on a sphere because
			// IsSpherical is set.
			ShapeFactor = 0.5 ;
			SineScale = 1.785398163397448310;
			IsSpherical = true ;

			datumChanged();
		}
		#endregion

		#region public

		#endregion


		#region internal

        #region Factory
        [
        System.Runtime.InteropServices.ComVisible(false),
        CLSCompliant(false)
        ] 
        public class FlatPolarSinusoidalFactory : DRAROVEL_CSProjSinusoidal.SinusoidalFactory {      /// <summary>
            ///   Type singleton.
            /// </summary>
            public static FlatPolarSinusoidalFactory FlatPolarSinusoidalInstance      = new FlatPolarSinusoidalFactory();
            
            /// <summary>
            ///   Constructor.
            /// </summary>
            public FlatPolarSinusoidalFactory( )
            {
                // Overwrites the sinusoidal type stored by the base factory constructor with the
                // flat-polar type.
                FInstanceTypeHandle = typeof( DRAROVEL_CSProjFlatPolarSinusoidal ).TypeHandle;
                FClassParent = SinusoidalInstance;
            }

            public override object CreateAbstract(
         int _epsg  ,
         string _wkt
     )
            {
                return new DRAROVEL_CSProjFlatPolarSinusoidal( _epsg, _wkt ) ;
            }
        }
        #endregion Factory
        #endregion 
	}
}
//==================================== end of file ============================
