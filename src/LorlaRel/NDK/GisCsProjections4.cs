/*
 * Defines five map projections: a spherical Mercator, Miller cylindrical, Miller oblated
 * stereographic, and two classes built on the last (Lee and GS48). Each has a nested factory that
 * holds a singleton. Every projection constructor fills the capability fields, sets default
 * parameters and coefficients, and then calls the virtual datumChanged. That method derives cached
 * values and validity bounds, and each override calls its base first. Forward and inverse
 * overrides run between projectPre/projectPost and unprojectPre/unprojectPost, and they exchange
 * data through the shared InLongitude, InLatitude, ProjectedX and ProjectedY fields. The oblated
 * stereographic family projects onto a unit-sphere stereographic plane, then applies a complex
 * polynomial over Q_zcoeff, which the inverse undoes by Newton iteration.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK {
	
	/// <summary>
			/// Class representing custom projection Mercator 1SP spherical.
			/// </summary>
			[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisCsProjections" )]
			public class DRAROVEL_CSProjMercator_1SP_Spherical :
				DRAROVEL_CSProjMercator
			{
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <seealso cref="T:LorlaRel.NDK.DRAROVEL_CSProjMercator"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void  datumChanged(
				)
				{
					
					// The semi-minor axis is also taken from the ellipsoid's semi-major axis, so
					// both axes are equal and the figure becomes a sphere of that radius.
					semiMajor = Datum.Ellipsoid.SemiMajor;
					semiMinor = Datum.Ellipsoid.SemiMajor;
					
					// Called only after the axes are made equal, so the inherited datum handling
					// runs with the spherical values already in place.
					base.datumChanged();
					// Validity bounds are set last, so every call re-derives them from the central
					// meridian as it stands now.
					setValidity( FParameters.CentralMeridian , 3.1414181206645937 , 0.0 , 1.4833553312699808 );
				} // datumChanged
	
				/// <summary>
				/// Create an object.
				/// </summary>
				/// <param name="_epsg">
				/// EPSG code
				/// </param>
				/// <param name="_wkt">
				/// well-known text
				/// </param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_CSProjMercator_1SP_Spherical(
					[In]int _epsg,
					[In]string _wkt
				)
					: base( _epsg , _wkt  )
				{
					
					// This body runs after the Mercator base constructor and overrides its
					// capability fields; unlike Miller cylindrical below, the scale factor is one
					// of the listed parameters.
					FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
					FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
									 DRAROVEL_CSProjParameterSet.gppFalseEasting |
									 DRAROVEL_CSProjParameterSet.gppFalseNorthing |
									 DRAROVEL_CSProjParameterSet.gppScaleFactor ;
					FIsRevertible = true ;
					FIsEllipsoid = true ;
					FIsSpheroid = true ;
					FDescription = "" ;
					// A unit scale factor and a zero standard parallel are set before
					// datumChanged, so the values it derives start from these defaults.
					FParameters.ScaleFactor = 1.0;
					FParameters.StandardParallel_1 = 0 ;
					// Called last so the spherical axes and validity bounds reflect the defaults
					// just assigned; being virtual, it dispatches to the most derived override.
					datumChanged() ;
				} 

				/// <summary>
				/// Static constructor.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				static DRAROVEL_CSProjMercator_1SP_Spherical (
				)
				{
					// Runs the type initializer of LorlaRel.NDK.Units.GisCsProjections, if it has
					// not run yet, before members of this projection class are used.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
				} // Static DRAROVEL_CSProjMercator_1SP_Spherical

				/// <summary>
				/// Class representing {@link DRAROVEL_CSProjMercator_1SP_Spherical DRAROVEL_CSProjMercator_1SP_Spherical}
				/// factory.
				/// </summary>
				/// <remarks>
				/// Factory for creating 
				/// {@link DRAROVEL_CSProjection DRAROVEL_CSProjection} object by:
				/// {@link DRAROVEL_CSProjMercator_1SP_Spherical DRAROVEL_CSProjMercator_1SP_Spherical}.
				/// </remarks>
				[ComVisible(false)]		  		  
				[CLSCompliant(false)]
				public class MercatorSphericalFactory 
					: LorlaRel.NDK.DRAROVEL_CSProjMercator.MercatorFactory
				{
					/// <summary>
					/// Singleton object
					/// </summary>
					public static DRAROVEL_CSProjMercator_1SP_Spherical.MercatorSphericalFactory SphericalInstance   ;
			
					/// <summary>
					/// Factory constructor.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public MercatorSphericalFactory (
					)
					{
						// The base MercatorFactory constructor runs first; these two assignments
						// replace its values, so this factory records the spherical type's handle
						// and names MercatorFactory.Default as its parent.
						FInstanceTypeHandle = typeof(DRAROVEL_CSProjMercator_1SP_Spherical).TypeHandle;
						FClassParent = DRAROVEL_CSProjMercator.MercatorFactory.Default;
					}

					/// <summary>
					/// Creates the singleton object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					static MercatorSphericalFactory (
					)
					{
						// The singleton is built inside the static constructor, so the first read
						// of SphericalInstance triggers its creation.
						SphericalInstance = new DRAROVEL_CSProjMercator_1SP_Spherical.MercatorSphericalFactory( );
						// Then forces the projection class's own static constructor, which in turn
						// initialises the GisCsProjections unit.
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjMercator_1SP_Spherical ).TypeHandle ) ;
					}
			
					/// <summary>
					/// Create a projection object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override object CreateAbstract (
						[In]int _epsg,
						[In]string _wkt
					)
					{
						// Each call builds a new projection from the EPSG code and WKT; nothing is
						// cached, and the instance is returned as plain object.
						object result = new DRAROVEL_CSProjMercator_1SP_Spherical( 
							 _epsg, 
							 _wkt
						 ) ;
						return result;
					}
			
				} // class MercatorSphericalFactory 
			} // Class DRAROVEL_CSProjMercator_1SP_Spherical

	
	/// <summary>
			/// Class representing custom projection Miller Cylindrical.
			/// </summary>
			[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisCsProjections" )]
			public class DRAROVEL_CSProjMillerCylindrical :
				DRAROVEL_CSProjAbstract
			{
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <seealso cref="T:LorlaRel.NDK.DRAROVEL_CSProjAbstract"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void  datumChanged(
				)
				{
					
					// Only the base datum handling plus validity bounds around the central
					// meridian; this projection caches no constants of its own.
					base.datumChanged();
					setValidity( FParameters.CentralMeridian , 3.1414181206645937 , 0.0 , 1.5706217938696971 );
				} // datumChanged
	
				/// <summary>
				/// Create an object.
				/// </summary>
				/// <param name="_epsg">
				/// EPSG code
				/// </param>
				/// <param name="_wkt">
				/// well-known text
				/// </param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_CSProjMillerCylindrical(
					[In]int _epsg,
					[In]string _wkt
				)
					: base( _epsg , _wkt  )
				{
					
					// The formulas below use no eccentricity, which matches FIsEllipsoid false
					// with FIsSpheroid true; the scale factor is not among the parameters.
					FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
					FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
									 DRAROVEL_CSProjParameterSet.gppFalseEasting |
									 DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
					FIsRevertible = true ;
					FIsEllipsoid = false ;
					FIsSpheroid = true ;
					FDescription = "" ;
					// Called at the end so the validity bounds use the final central meridian.
					datumChanged() ;
				} 
				
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <param name="_coords">
				/// _x, _y and _z are in [m] for all projections.
				/// </param>
				/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_CSProjAbstract.Project3D_Ref(LorlaRel.NDK.DRAROVEL_Point3D)"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void  Project3D_Ref(
					 ref DRAROVEL_Point3D _coords
				)
				{
					
					double tmp ;
					// projectPre must come first because the formulas read InLongitude and
					// InLatitude after it; projectPost then receives _coords by ref after
					// ProjectedX and ProjectedY are set.
					projectPre( _coords ) ;
					// X is the longitude as held in InLongitude, with no scaling in this method.
					ProjectedX = InLongitude;
					// Miller's form Y = 1.25 * ln(tan(pi/4 + 0.4 * lat)). At lat 0 the tangent is
					// tan(pi/4) = 1 and Y = 0. At lat pi/2 the argument is 0.45*pi, still below
					// pi/2, so the poles stay finite.
					tmp = 0.7853981633974483 + InLatitude * 0.4;
					tmp = Math.Tan(tmp ) ;
					ProjectedY = 1.25 *  System.Math.Log(tmp 
						
						);
					
					projectPost( ref _coords ) ;
				} 
				
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <param name="_coords">
				/// _x, _y and _z are in [m] for all projections.
				/// </param>
				/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref(LorlaRel.NDK.DRAROVEL_Point3D)"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void  Unproject3D_Ref(
					 ref DRAROVEL_Point3D _coords
				)
				{
					
					// Exactly inverts the forward formula: exp(0.8 * Y) undoes 1.25 * ln, arctan
					// undoes tan, and subtracting pi/4 and multiplying by 2.5 undoes the 0.4
					// scaling. For example, Y = 0 gives arctan(1) - pi/4 = 0, which is latitude 0.
					unprojectPre( _coords ) ;
					// Longitude is copied back unchanged, mirroring the forward step.
					InLongitude = ProjectedX;
					InLatitude = 2.5 * ( Borland.Delphi.Units.System.ArcTan( Borland.Delphi.Units.System.Exp( 0.8 * ProjectedY ) ) - 0.7853981633974483 
						);
					unprojectPost( ref _coords ) ;
				} 

				/// <summary>
				/// Static constructor.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				static DRAROVEL_CSProjMillerCylindrical (
				)
				{
					// Same unit initialisation as the other projection classes here.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
				} // Static DRAROVEL_CSProjMillerCylindrical

				/// <summary>
				/// Class representing {@link DRAROVEL_CSProjMillerCylindrical DRAROVEL_CSProjMillerCylindrical}
				/// factory.
				/// </summary>
				/// <remarks>
				/// Factory for creating 
				/// {@link DRAROVEL_CSProjection DRAROVEL_CSProjection} object by:
				/// {@link DRAROVEL_CSProjMillerCylindrical DRAROVEL_CSProjMillerCylindrical}.
				/// </remarks>
				[CLSCompliant(false)]
				[ComVisible(false)]
				public class MillerCylindricalFactory 
					: LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor
				{
					/// <summary>
					/// Singleton object
					/// </summary>
					public static DRAROVEL_CSProjMillerCylindrical.MillerCylindricalFactory CylindricalInstance   ;
			
					/// <summary>
					/// Factory constructor.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public MillerCylindricalFactory (
					)
					{
						// Reading ProjectionDescriptor.Instance270 makes sure that type is
						// initialised before its value is stored as this factory's parent.
						FInstanceTypeHandle = typeof(DRAROVEL_CSProjMillerCylindrical).TypeHandle;
						FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
					}

					/// <summary>
					/// Creates the singleton object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					static MillerCylindricalFactory (
					)
					{
						// Creates the singleton on first use of the factory class, then forces the
						// projection's static constructor.
						CylindricalInstance = new DRAROVEL_CSProjMillerCylindrical.MillerCylindricalFactory( );
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjMillerCylindrical ).TypeHandle ) ;
					}
			
					/// <summary>
					/// Create a projection object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override object CreateAbstract (
						[In]int _epsg,
						[In]string _wkt
					)
					{
						// Returns a fresh Miller cylindrical projection for every call.
						object result = new DRAROVEL_CSProjMillerCylindrical( 
							 _epsg, 
							 _wkt
						 ) ;
						return result;
					}
			
				} // class MillerCylindricalFactory 
			} // Class DRAROVEL_CSProjMillerCylindrical

	
	/// <summary>
			/// Class representing custom projection Miller Oblated Stereographic.
			/// </summary>
			[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisCsProjections" )]
			public class DRAROVEL_CSProjMillerOblatedStereographic :
				DRAROVEL_CSProjAbstract
			{
				/// <summary>
				/// Polynomial coefficients.
				/// </summary>
				protected internal DRAROVEL_Complex[] Q_zcoeff ;

				/// <summary>
				/// Cosine of the conformal latitude of origin.
				/// </summary>
				protected internal double Q_cchio ;

				/// <summary>
				/// Sine of the conformal latitude of origin.
				/// </summary>
				protected internal double Q_schio ;

				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <seealso cref="T:LorlaRel.NDK.DRAROVEL_CSProjAbstract"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void  datumChanged(
				)
				{
					
					// Derives the conformal latitude of origin and caches its sine and cosine in
					// Q_schio and Q_cchio, which both transforms read.
					double ts ;
					
					base.datumChanged();
					// On an ellipsoid, chi0 = 2*atan(tan(pi/4 + phi0/2) * ((1 - e sin phi0)/(1 + e
					// sin phi0))^(e/2)) - pi/2. The expression (pi/2 + phi0) * 0.5 is the same as
					// pi/4 + phi0/2.
					if ( EccentricitySquared != 0 )
					{
						ts = Eccentricity * Borland.Delphi.Units.System.Sin(OriginLatitude 
							);
						ts = ( 2 * Borland.Delphi.Units.System.ArcTan( 
								Math.Tan( ( 1.5707963267948966 + OriginLatitude ) * 0.5 ) * Math.Pow( ( 1 - ts ) / ( 1.0 + ts )
									, Eccentricity * 0.5 ) ) - 1.5707963267948966 );
					}
					else
					{
						// On a sphere the conformal latitude equals the geodetic one. For example,
						// OriginLatitude 0 gives Q_schio 0 and Q_cchio 1.
						ts = OriginLatitude;
					} 
					Q_schio = Borland.Delphi.Units.System.Sin(ts);
					Q_cchio = Borland.Delphi.Units.System.Cos(ts);
					// The bounds use both central meridian and latitude of origin, so they are
					// refreshed whenever this method runs.
					setValidity( FParameters.CentralMeridian , 1.5706217938696971 , FParameters.LatitudeOfOrigin
						 , 1.5706217938696971 , -1.5706217938696971 , 1.5706217938696971 );
				} // datumChanged
	
				/// <summary>
				/// Create an object.
				/// </summary>
				/// <param name="_epsg">
				/// EPSG code
				/// </param>
				/// <param name="_wkt">
				/// well-known text
				/// </param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_CSProjMillerOblatedStereographic(
					[In]int _epsg,
					[In]string _wkt
				)
					: base( _epsg , _wkt  )
				{
					
					// The latitude of origin is a parameter here, because the stereographic step
					// is centred on it.
					FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthalModified ;
					FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
									 DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
									 DRAROVEL_CSProjParameterSet.gppFalseEasting |
									 DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
					FIsRevertible = true ;
					FIsEllipsoid = false ;
					FIsSpheroid = true ;
					FDescription = "" ;
					// Default centre, set before datumChanged so the cached origin terms are
					// derived from it.
					FParameters.CentralMeridian = 0.3490658503988659 ;
					FParameters.LatitudeOfOrigin = 0.3141592653589793 ;
					DRAROVEL_Complex[] __arr_0;
					
					// Resizes Q_zcoeff to three slots, copying at most three earlier entries when
					// the field is non-null; every slot is then assigned below, so the final
					// contents come from those assignments.
					__arr_0 = Q_zcoeff;
					Q_zcoeff = new DRAROVEL_Complex[ 3 ] ; 
					if ( __arr_0 != null ) {
					int __max_2 = __arr_0.Length;
					if ( __max_2 > 3 ) __max_2 = 3;
					if ( __max_2 > 0 ) Array.Copy( __arr_0, Q_zcoeff, __max_2 ) ;
					}
					;
					// Three real coefficients with index 1 zero. The forward and inverse
					// transforms both read this same array, so editing an entry changes both
					// directions together.
					Q_zcoeff[ 0 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.9245 , 0.0 ) ;
					
					Q_zcoeff[ 1 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.0 , 0.0 ) ;
					
					Q_zcoeff[ 2 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.01943 , 0.0 ) ;
					
					// Being virtual, this dispatches to a Lee or GS48 override when such an
					// instance is built, before that subclass's constructor has set its own
					// parameters; each subclass constructor calls it again at its end.
					datumChanged() ;
				} 
				
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <param name="_coords">
				/// _x, _y and _z are in [m] for all projections.
				/// </param>
				/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_CSProjAbstract.Project3D_Ref(LorlaRel.NDK.DRAROVEL_Point3D)"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void  Project3D_Ref(
					 ref DRAROVEL_Point3D _coords
				)
				{
					
					// Forward path: geodetic latitude to conformal latitude chi, then an oblique
					// stereographic on a unit sphere about the cached origin terms, then the
					// complex polynomial.
					projectPre( _coords ) ;
					var _sinlam = Borland.Delphi.Units.System.Sin(InLongitude);
					double _yc;
					// _yc holds cos(lambda), not a coordinate.
					_yc = Borland.Delphi.Units.System.Cos(InLongitude);
					var _esinphi = Eccentricity * Borland.Delphi.Units.System.Sin(InLatitude);
					double _R,_cosc,_sinphi;
					DRAROVEL_Complex xy_c = new DRAROVEL_Complex();
					// Same conformal-latitude formula as datumChanged, but with no eccentricity
					// check. With Eccentricity 0 the power term is 1, and chi equals InLatitude.
					var _chi = ( 2 * Borland.Delphi.Units.System.ArcTan( 
							Math.Tan( ( 1.5707963267948966 + InLatitude ) * 0.5 ) * Math.Pow( ( 1 - _esinphi ) / ( 1 + _esinphi )
								, Eccentricity * 0.5 ) ) - 1.5707963267948966 );
					// Despite their names, _sinphi and _cosc hold sin(chi) and cos(chi).
					_sinphi = Borland.Delphi.Units.System.Sin(_chi);
					_cosc = Borland.Delphi.Units.System.Cos(_chi);
					// Stereographic factor 2/(1 + cos c), where cos c = sin chi0 sin chi + cos
					// chi0 cos chi cos lambda. At the origin itself (chi = chi0, lambda 0) the
					// denominator is 2, R is 1, and x and y both come out 0. At the point opposite
					// the origin the denominator reaches 0.
					_R = 2.0 / ( 1 + Q_schio * _sinphi + Q_cchio * _cosc * _yc );
					xy_c.Real = _R * _cosc * _sinlam;
					// x and y are packed as the real and imaginary parts of one complex value for
					// the polynomial step.
					xy_c.Imaginary = _R * ( Q_cchio * _sinphi - Q_schio * _cosc * _yc );
					// utZpoly1 applies Q_zcoeff to the stereographic point; its real and imaginary
					// parts become ProjectedX and ProjectedY.
					var _z = utZpoly1( xy_c , Q_zcoeff );
					ProjectedX = _z.Real;
					ProjectedY = _z.Imaginary;
					projectPost( ref _coords ) ;
				} 
				
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <param name="_coords">
				/// _x, _y and _z are in [m] for all projections.
				/// </param>
				/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref(LorlaRel.NDK.DRAROVEL_Point3D)"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void  Unproject3D_Ref(
					 ref DRAROVEL_Point3D _coords
				)
				{
					// The inverse runs in two iterative stages: Newton's method undoes the complex
					// polynomial, then a fixed-point loop turns conformal latitude back into
					// geodetic latitude.
					DRAROVEL_Complex z = new DRAROVEL_Complex(), tp = new DRAROVEL_Complex(), fz, dz = new DRAROVEL_Complex();
					
					unprojectPre( _coords ) ;
					int i;
					double r,rh,rho,sinz,cosz;
					// Newton starts from the projected point itself as its first guess.
					z.Real = ProjectedX;
					z.Imaginary = ProjectedY;
					// i counts down from 20 through the loop; reaching 0 is what the checks after
					// the loop treat as non-convergence.
					i = 20 ;
					rh = 0.0;
					rho = 0.0;
					sinz = 0.0;
					cosz = 0.0;
					{
						do
						{
							i--;
							// fz is the polynomial value at z and tp its derivative, both from the
							// Q_zcoeff used forward; subtracting the target turns fz into the
							// residual.
							fz = EvaluateComplexPolynomialWithDerivative( z , Q_zcoeff , ref tp ) ;
							fz.Real = fz.Real - ProjectedX ;
							fz.Imaginary = fz.Imaginary - ProjectedY ;
							// Complex Newton step dz = -fz/tp, written out as fz * conj(tp) /
							// |tp|^2 with r = |tp|^2.
							r = tp.Real * tp.Real + tp.Imaginary * tp.Imaginary ;
							dz.Real = -( fz.Real * tp.Real + fz.Imaginary * tp.Imaginary ) / r ;
							dz.Imaginary = -( fz.Imaginary * tp.Real - fz.Real * tp.Imaginary ) / r ;
							z.Real = z.Real + dz.Real ;
							z.Imaginary = z.Imaginary + dz.Imaginary ;
						}
						while ( !( ( Math.Abs(dz.Real) + Math.Abs(dz.Imaginary) ) <= 1e-10 ) && ( i > 0 ) );
					}
					// Entered only with passes left. Otherwise this block is skipped, i stays 0,
					// and the error branch below runs.
					if ( i != 0 )
					{
						// Undoes the unit-sphere stereographic: forward rho = 2 tan(c/2), so c = 2
						// atan(rho/2). For example, rho 0 gives c 0, which is the origin.
						rho = Borland.Vcl.Units.Math.Hypot( z.Real , z.Imaginary ) ;
						rh = 2.0 * Borland.Delphi.Units.System.ArcTan( 0.5 * rho );
						sinz = Borland.Delphi.Units.System.Sin(rh);
						cosz = Borland.Delphi.Units.System.Cos(rh);
						// The longitude defaults to the central longitude, so the origin case
						// below returns it.
						InLongitude = CentralLongitude ;
						// At the origin the direction is undefined, so the latitude becomes the
						// origin latitude and the method exits early, still through unprojectPost.
						if ( Math.Abs( rho ) <= 1e-10 )
						{
							InLatitude = OriginLatitude;
							unprojectPost( ref _coords ) ;
							return;
						} 
						double temp ;
						// utAasin of cos c sin chi0 + y sin c cos chi0 / rho gives the conformal
						// latitude chi. It is kept fixed in temp and also used as the first
						// estimate rh.
						temp = utAasin(cosz * Q_schio + z.Imaginary * sinz * Q_cchio / rho);
						rh = temp ;
						// A fresh budget of 20 passes for the second loop.
						i = 20 ;
						double esinphi, dif ;
						do
						{
							i--;
							esinphi = Eccentricity * Borland.Delphi.Units.System.Sin(rh);
							// Fixed-point update phi = 2 atan(tan(pi/4 + chi/2) * ((1 + e sin
							// phi)/(1 - e sin phi))^(e/2)) - pi/2, where dif is the change from
							// the current estimate. With Eccentricity 0 the first pass gives dif 0
							// and the loop stops.
							dif = ( 2 * Borland.Delphi.Units.System.ArcTan( 
									Math.Tan( ( 1.5707963267948966 + temp ) * 0.5 ) * Math.Pow( ( 1 + esinphi ) / ( 1 - esinphi )
										, Eccentricity * 0.5 ) ) - 1.5707963267948966 - rh );
							rh = rh + dif ;
						}
						while ( !(Math.Abs(dif) <= 1e-10)  && ( i > 0 ) );
					}
					// i is 0 here if either loop ran out of passes, so this single test covers
					// both failures.
					if ( i != 0 )
					{
						InLatitude = rh;
						// Longitude is the azimuth of the point about the origin: atan2(x sin c,
						// rho cos chi0 cos c - y sin chi0 sin c).
						InLongitude = Math.Atan2( z.Real * sinz , rho * Q_cchio * cosz - z.Imaginary * Q_schio * sinz );
					}
					else
					{
						// Error code 100 is recorded and unprojectPost still runs. No computed
						// latitude is stored: after a Newton failure both In fields keep what
						// unprojectPre left, and after a latitude-loop failure InLongitude holds
						// the central longitude.
						FError = 100;
						unprojectPost( ref _coords ) ;
						return;
					} 
					unprojectPost( ref _coords ) ;
				} 

				/// <summary>
				/// Static constructor.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				static DRAROVEL_CSProjMillerOblatedStereographic (
				)
				{
					// Same unit initialisation as the other projection classes here.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
				} // Static DRAROVEL_CSProjMillerOblatedStereographic

				/// <summary>
				/// Class representing
				/// {@link DRAROVEL_CSProjMillerOblatedStereographic DRAROVEL_CSProjMillerOblatedStereographic}
				/// factory.
				/// </summary>
				/// <remarks>
				/// Factory for creating 
				/// {@link DRAROVEL_CSProjection DRAROVEL_CSProjection} object by:
				/// {@link DRAROVEL_CSProjMillerOblatedStereographic
				/// DRAROVEL_CSProjMillerOblatedStereographic}.
				/// </remarks>
				[ComVisible(false)]		  		  
				[CLSCompliant(false)]
				public class MillerOblatedStereographicFactory 
					: LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor
				{
					/// <summary>
					/// Singleton object
					/// </summary>
					public static DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory OblatedStereographicInstance   ;
			
					/// <summary>
					/// Factory constructor.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public MillerOblatedStereographicFactory (
					)
					{
						// Records this projection's type handle and takes Instance270 as parent,
						// as the Miller cylindrical factory does.
						FInstanceTypeHandle = typeof(DRAROVEL_CSProjMillerOblatedStereographic).TypeHandle;
						FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
					}

					/// <summary>
					/// Creates the singleton object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					static MillerOblatedStereographicFactory (
					)
					{
						// Creates the singleton that the Lee and GS48 factories read as their
						// parent.
						OblatedStereographicInstance = new DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory( );
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjMillerOblatedStereographic ).TypeHandle ) ;
					}
			
					/// <summary>
					/// Create a projection object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override object CreateAbstract (
						[In]int _epsg,
						[In]string _wkt
					)
					{
						// Returns a fresh Miller oblated stereographic projection for every call.
						object result = new DRAROVEL_CSProjMillerOblatedStereographic( 
							 _epsg, 
							 _wkt
						 ) ;
						return result;
					}
			
				} // class MillerOblatedStereographicFactory 
			} // Class DRAROVEL_CSProjMillerOblatedStereographic

	
	/// <summary>
			/// Class representing custom projection Lee Oblated Stereographic.
			/// </summary>
			[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisCsProjections" )]
			public class DRAROVEL_CSProjLeeOblatedStereographic :
				DRAROVEL_CSProjMillerOblatedStereographic
			{
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <seealso cref="T:LorlaRel.NDK.DRAROVEL_CSProjMillerOblatedStereographic"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void  datumChanged(
				)
				{
					
					// The full oblated-stereographic setup runs first; this eight-value
					// setValidity call then comes after the one made in the base.
					base.datumChanged();
					setValidity( FParameters.CentralMeridian , 1.5706217938696971 , -3.1414181206645937
						 , 3.1414181206645937 , FParameters.LatitudeOfOrigin , 1.5706217938696971 , -1.5706217938696971
						 , 1.5706217938696971 ) ;
				} // datumChanged
	
				/// <summary>
				/// Create an object.
				/// </summary>
				/// <param name="_epsg">
				/// EPSG code
				/// </param>
				/// <param name="_wkt">
				/// well-known text
				/// </param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_CSProjLeeOblatedStereographic(
					[In]int _epsg,
					[In]string _wkt
				)
					: base( _epsg , _wkt  )
				{
					
					// This body runs after the parent constructor has already filled the Miller
					// defaults and called datumChanged once.
					FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthalModified ;
					FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
									 DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
									 DRAROVEL_CSProjParameterSet.gppFalseEasting |
									 DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
					FIsRevertible = true ;
					FIsEllipsoid = false ;
					FIsSpheroid = true ;
					FDescription = "" ;
					// Lee's default centre replaces the Miller one before the final datumChanged.
					FParameters.CentralMeridian = -2.879793265790644 ;
					FParameters.LatitudeOfOrigin = -0.17453292519943295 ;
					DRAROVEL_Complex[] __arr_0;
					
					// Q_zcoeff already holds the parent's three coefficients here; they are copied
					// over, and then every slot is overwritten.
					__arr_0 = Q_zcoeff;
					Q_zcoeff = new DRAROVEL_Complex[ 3 ] ; 
					if ( __arr_0 != null ) {
					int __max_2 = __arr_0.Length;
					if ( __max_2 > 3 ) __max_2 = 3;
					if ( __max_2 > 0 ) Array.Copy( __arr_0, Q_zcoeff, __max_2 ) ;
					}
					;
					Q_zcoeff[ 0 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.721316 , 0.0 ) ;
					
					Q_zcoeff[ 1 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.0 , 0.0 ) ;
					
					// Unlike the Miller set, this coefficient has a nonzero imaginary part.
					Q_zcoeff[ 2 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( -0.0088162 , -0.00617325
						 ) ;
					
					// Re-derives the origin terms and validity bounds from the Lee parameters and
					// coefficients.
					datumChanged() ;
				} 

				/// <summary>
				/// Static constructor.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				static DRAROVEL_CSProjLeeOblatedStereographic (
				)
				{
					// Same unit initialisation as the other projection classes here.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
				} // Static DRAROVEL_CSProjLeeOblatedStereographic

				/// <summary>
				/// Class representing {@link DRAROVEL_CSProjLeeOblatedStereographic
				/// DRAROVEL_CSProjLeeOblatedStereographic} factory.
				/// </summary>
				/// <remarks>
				/// Factory for creating 
				/// {@link DRAROVEL_CSProjection DRAROVEL_CSProjection} object by:
				/// {@link DRAROVEL_CSProjLeeOblatedStereographic
				/// DRAROVEL_CSProjLeeOblatedStereographic}.
				/// </remarks>
				[ComVisible(false)]		  		  
				[CLSCompliant(false)]
				public class LeeOblatedStereographicFactory 
					: LorlaRel.NDK.DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory
				{
					/// <summary>
					/// Singleton object
					/// </summary>
					public static DRAROVEL_CSProjLeeOblatedStereographic.LeeOblatedStereographicFactory LeeInstance   ;
			
					/// <summary>
					/// Factory constructor.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public LeeOblatedStereographicFactory (
					)
					{
						// The inherited Miller factory constructor runs first and sets the Miller
						// type and parent; both are overwritten here, with the Miller factory
						// singleton as the new parent.
						FInstanceTypeHandle = typeof(DRAROVEL_CSProjLeeOblatedStereographic).TypeHandle;
						FClassParent = DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory.OblatedStereographicInstance;
					}

					/// <summary>
					/// Creates the singleton object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					static LeeOblatedStereographicFactory (
					)
					{
						// Creates the Lee singleton on first use, then forces the projection's
						// static constructor.
						LeeInstance = new DRAROVEL_CSProjLeeOblatedStereographic.LeeOblatedStereographicFactory( );
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjLeeOblatedStereographic ).TypeHandle ) ;
					}
			
					/// <summary>
					/// Create a projection object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override object CreateAbstract (
						[In]int _epsg,
						[In]string _wkt
					)
					{
						// Returns a fresh Lee projection for every call.
						object result = new DRAROVEL_CSProjLeeOblatedStereographic( 
							 _epsg, 
							 _wkt
						 ) ;
						return result;
					}
			
				} // class LeeOblatedStereographicFactory 
			} // Class DRAROVEL_CSProjLeeOblatedStereographic

	
	/// <summary>
			/// Class representing custom projection Gauss-Schreiber Rectus Oblique
			/// (Swiss Oblique Mercator).
			/// </summary>
			[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisCsProjections" )]
			public class DRAROVEL_CSProjGS48 :
				DRAROVEL_CSProjMillerOblatedStereographic
			{
				/// <summary>
				/// See ancestor.
				/// </summary>
				/// <seealso cref="T:LorlaRel.NDK.DRAROVEL_CSProjMillerOblatedStereographic"/>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void  datumChanged(
				)
				{
					
					// The base setup runs first, and the assignments after it replace
					// datum-derived values, so they are the ones left when this method returns.
					base.datumChanged();
					// Eccentricity squared is zeroed and the semi-major axis fixed at 6370997,
					// with its reciprocal recomputed to match; P_one_es and P_rone_es are zeroed
					// as well.
					EccentricitySquared = 0.0;
					SemiMajorAxis = 6370997;
					ReciprocalSemiMajorAxis = 1.0 / SemiMajorAxis;
					P_one_es = 0.0;
					P_rone_es = 0.0;
					double _tmp;
					// The origin terms are recomputed straight from OriginLatitude, replacing any
					// conformal values the base cached; with no eccentricity, chi0 equals phi0.
					_tmp = OriginLatitude;
					Q_schio = Borland.Delphi.Units.System.Sin(_tmp);
					Q_cchio = Borland.Delphi.Units.System.Cos(_tmp);
					// The bounds use both centre values, like the parent's four-value call.
					setValidity( FParameters.CentralMeridian , 0.7852236304722489 , FParameters.LatitudeOfOrigin
						 , 0.7852236304722489 ) ;
				} // datumChanged
	
				/// <summary>
				/// Create an object.
				/// </summary>
				/// <param name="_epsg">
				/// EPSG code
				/// </param>
				/// <param name="_wkt">
				/// well-known text
				/// </param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_CSProjGS48(
					[In]int _epsg,
					[In]string _wkt
				)
					: base( _epsg , _wkt  )
				{
					
					FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthalModified ;
					// Only false easting and northing are listed as parameters; the centre is
					// fixed by the assignments below.
					FParametersSet = DRAROVEL_CSProjParameterSet.gppFalseEasting |
									 DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
					FIsRevertible = true ;
					FIsEllipsoid = false ;
					FIsSpheroid = true ;
					FDescription = Strings.ResourceStrings.ResolveString( 54356 ) ;
					FParameters.CentralMeridian = -1.6755160819145565 ;
					FParameters.LatitudeOfOrigin = 0.6806784082777886 ;
					DRAROVEL_Complex[] __arr_0;
					
					// Grows the array from the parent's three entries to five; slots 0 to 4 are
					// all assigned below.
					__arr_0 = Q_zcoeff;
					Q_zcoeff = new DRAROVEL_Complex[ 5 ] ; 
					if ( __arr_0 != null ) {
					int __max_2 = __arr_0.Length;
					if ( __max_2 > 5 ) __max_2 = 5;
					if ( __max_2 > 0 ) Array.Copy( __arr_0, Q_zcoeff, __max_2 ) ;
					}
					;
					Q_zcoeff[ 0 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.98879 , 0.0 ) ;
					
					Q_zcoeff[ 1 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.0 , 0.0 ) ;
					
					Q_zcoeff[ 2 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( -0.050909 , 0.0
						 ) ;
					
					Q_zcoeff[ 3 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.0 , 0.0 ) ;
					
					// Five real coefficients, with zeros at indexes 1 and 3.
					Q_zcoeff[ 4 ] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex( 0.075528 , 0.0 ) ;
					
					// Re-derives the sphere settings, origin terms and bounds from the GS48
					// centre.
					datumChanged() ;
				} 

				/// <summary>
				/// Static constructor.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				static DRAROVEL_CSProjGS48 (
				)
				{
					// Same unit initialisation as the other projection classes here.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
				} // Static DRAROVEL_CSProjGS48

				/// <summary>
				/// Class representing {@link DRAROVEL_CSProjGS48 DRAROVEL_CSProjGS48} factory.
				/// </summary>
				/// <remarks>
				/// Factory for creating 
				/// {@link DRAROVEL_CSProjection DRAROVEL_CSProjection} object by:
				/// {@link DRAROVEL_CSProjGS48 DRAROVEL_CSProjGS48}.
				/// </remarks>
				[CLSCompliant(false)]
				[ComVisible(false)]
				public class GS48Factory 
					: LorlaRel.NDK.DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory
				{
					/// <summary>
					/// Singleton object
					/// </summary>
					public static DRAROVEL_CSProjGS48.GS48Factory GS48Instance   ;
			
					/// <summary>
					/// Factory constructor.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public GS48Factory (
					)
					{
						// Overwrites the values the inherited Miller factory constructor set, so
						// the parent is the Miller oblated stereographic singleton.
						FInstanceTypeHandle = typeof(DRAROVEL_CSProjGS48).TypeHandle;
						FClassParent = DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory.OblatedStereographicInstance;
					}

					/// <summary>
					/// Creates the singleton object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					static GS48Factory (
					)
					{
						// Creates the GS48 singleton on first use, then forces the projection's
						// static constructor.
						GS48Instance = new DRAROVEL_CSProjGS48.GS48Factory( );
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjGS48 ).TypeHandle ) ;
					}
			
					/// <summary>
					/// Create a projection object.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override object CreateAbstract (
						[In]int _epsg,
						[In]string _wkt
					)
					{
						// Returns a fresh GS48 projection for every call.
						object result = new DRAROVEL_CSProjGS48( 
							 _epsg, 
							 _wkt
						 ) ;
						return result;
					}
			
				} // class GS48Factory 
			} // Class DRAROVEL_CSProjGS48
}
