/*
 * Implements six map projections between geographic latitude/longitude and planar coordinates,
 * each as a subclass of DRAROVEL_CSProjAbstract. Every projection follows the same cycle:
 * datumChanged derives constants from the datum and parameters, Project3D_Ref and Unproject3D_Ref
 * bracket their formulas with the pre/post helpers, and errors go into FError rather than being
 * thrown. Behrmann and Gall Orthographic reuse the equal-area cylindrical formulas with a fixed
 * standard parallel. Each projection also has a nested ClassInfo descriptor that holds a
 * singleton, points to its parent descriptor and creates instances from an EPSG code and WKT
 * string.
 */
namespace LorlaRel.NDK
{
	using System;
	using LorlaRel.NDK.Units;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using DK = LorlaRel.NDK;
	using Borland.Delphi;
	using Borland.Vcl;

	#region DRAROVEL_CSProjCassini

	/// <summary>
	///   Coordinate transformation Cassini.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjCassini : DRAROVEL_CSProjAbstract
	{

		#region create/free/dispose/virtual

		/// <inheritdoc/>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected internal override void datumChanged(
		 )
		{
			base.datumChanged(
			);
			// Only the ellipsoidal branches use the meridian-arc series and M0, so a sphere (zero
			// eccentricity squared) skips this and leaves both fields as they were; the spherical
			// formulas use OriginLatitude directly instead.
			if ( EccentricitySquared != 0.0 )
			{
				ArcSeriesCoefficients = utEnfn( EccentricitySquared );
				// M0 is the meridian arc length from the equator to the origin latitude. The
				// forward projection subtracts it from the point's arc, and the inverse adds it
				// back to the northing before looking up the footpoint latitude.
				MeridianDistanceAtOrigin = MeridianArcLength( OriginLatitude, Math.Sin( OriginLatitude ),
												Math.Cos( OriginLatitude ), ArcSeriesCoefficients ) ;
			}
			// The validity window is set for both ellipsoid and sphere, after any series update,
			// using the constants exactly as given.
			setValidity( FParameters.CentralMeridian, 1.57062179386969710,
						 0.00000000000000000, 1.57062179386969710 ) ;
		}

		#endregion

		#region public

			/// <summary>
			///   Creates an object instance.
			/// </summary>
			/// <param name="_epsg">
			///   EPSG code
			/// </param>
			/// <param name="_wkt">
			///   WKT string
			/// </param>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_CSProjCassini( [In] int    _epsg,
									   [In] string _wkt
									 ) : base( _epsg, _wkt )
			{
				FSubtype             = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
				// Only central meridian, origin latitude and false offsets apply; no standard
				// parallel enters the formulas.
				FParametersSet       = DRAROVEL_CSProjParameterSet.gppCentralMeridian
									 | DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin
									 | DRAROVEL_CSProjParameterSet.gppFalseEasting
									 | DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
				// Both shape flags are true because Project3D_Ref and Unproject3D_Ref each have an
				// ellipsoidal branch and a spherical branch.
				FIsRevertible        = true ;
				FIsEllipsoid         = true ;
				FIsSpheroid          = true ;
				FDescription         = "" ;

				// Recomputes the series coefficients, M0 and validity after the flags are set, so
				// a new instance can project without a separate setup call.
				this.datumChanged( ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				// After projectPre the math reads InLatitude/InLongitude and leaves results in
				// ProjectedX/ProjectedY, which projectPost writes back through the ref parameter.
				this.projectPre  ( _coords ) ;

				if ( EccentricitySquared != 0 )
				{
					// Fields serve as scratch space: PrimeVerticalRadius holds sin φ and
					// EccentricityTerm holds cos φ until the arc length below has used both, after
					// which each is overwritten.
					PrimeVerticalRadius = Math.Sin( InLatitude ) ;
					EccentricityTerm = Math.Cos( InLatitude ) ;
					this.ProjectedY = MeridianArcLength( InLatitude, PrimeVerticalRadius, EccentricityTerm, ArcSeriesCoefficients ) ;
					// Turns sin φ into N = 1/√(1 − e² sin²φ) on a unit semi-major axis. For e² =
					// 0.00669438 and φ = 45°, sin²φ = 0.5, so N = 1/√0.99665281 ≈ 1.0016778.
					PrimeVerticalRadius = 1.0 / Math.Sqrt( 1.0 - EccentricitySquared * ( PrimeVerticalRadius * PrimeVerticalRadius ) ) ;
					TanPhi = Math.Tan( InLatitude ) ;
					TanSquared = ( TanPhi * TanPhi ) ;
					// A = λ·cos φ has to be taken here, while EccentricityTerm still holds cos φ;
					// the next line replaces it.
					LambdaCosPhi = InLongitude * EccentricityTerm ;
					// Multiplies cos φ by e²·cos φ/(1 − e²), leaving C = e² cos²φ/(1 − e²).
					EccentricityTerm *= ( EccentricitySquared * EccentricityTerm / ( 1 - EccentricitySquared ) ) ;
					LambdaSquared = LambdaCosPhi * LambdaCosPhi ;
					// Expanded, X = N·A·(1 − T·A²/6 + (8 − T + 8C)·T·A⁴/120), a series in A = λ
					// cos φ that is accurate near the central meridian.
					this.ProjectedX = PrimeVerticalRadius * LambdaCosPhi * ( 1 - LambdaSquared * TanSquared *
							  ( 1.0 / 6.0 - ( 8 - TanSquared + 8 * EccentricityTerm ) *
											LambdaSquared * ( 1.0 / 120.0 )
							   )
							 );
					// ProjectedY holds M(φ) here, so the result is Y = M − M0 + N·tan φ·A²·(1/2 +
					// (5 − T + 6C)·A²/24).
					this.ProjectedY -= MeridianDistanceAtOrigin -
								 ( PrimeVerticalRadius * TanPhi * LambdaSquared *
								   ( 1 / 2.0 + ( 5 - TanSquared + 6 * EccentricityTerm ) *
											   LambdaSquared * ( 1 / 24.0 )
								   )
								 ) ;
				}
				else
				{
					// The spherical case uses closed forms. Example: φ = 0, λ = 0.5 gives X =
					// asin(sin 0.5) = 0.5 and Y = atan2(0, cos 0.5) − φ0 = −φ0.
					this.ProjectedX = Math.Asin( Math.Cos( InLatitude ) * Math.Sin( InLongitude ) ) ;
					this.ProjectedY = Math.Atan2( Math.Tan( InLatitude ),
											Math.Cos( InLongitude )
										  ) - OriginLatitude ;
				}

				this.projectPost ( ref _coords ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				// unprojectPre supplies ProjectedX/ProjectedY; the branches below fill
				// InLatitude/InLongitude for unprojectPost.
				this.unprojectPre( _coords ) ;

				if ( EccentricitySquared != 0 )    // ellipsoidal
				{
					// Footpoint latitude φ1 is the latitude whose meridian arc equals the northing
					// plus M0, found by inverting the same series used in the forward projection.
					double ba = utInv_mlfn( MeridianDistanceAtOrigin + this.ProjectedY, EccentricitySquared, ArcSeriesCoefficients ) ;

					TanPhi = Math.Tan( ba ) ;
					TanSquared  = ( TanPhi * TanPhi ) ;
					// PrimeVerticalRadius briefly holds sin φ1. CurvatureRatio becomes 1/(1 − e²
					// sin²φ1), its root gives N, and the multiply on the next line turns
					// CurvatureRatio into (1 − e²)·N³, the meridian radius of curvature ρ.
					PrimeVerticalRadius  = Math.Sin( ba ) ;
					CurvatureRatio  = 1.0 / ( 1.0 - EccentricitySquared * ( PrimeVerticalRadius * PrimeVerticalRadius )) ;
					PrimeVerticalRadius  = Math.Sqrt( CurvatureRatio ) ;
					CurvatureRatio *= ( 1.0 - EccentricitySquared ) * PrimeVerticalRadius ;
					// D = X/N is the easting scaled by the prime-vertical radius; the latitude and
					// longitude series below are in powers of D².
					ScaledEasting = this.ProjectedX / PrimeVerticalRadius ;
					ScaledEastingSquared = ScaledEasting * ScaledEasting ;

					// φ = φ1 − (N tan φ1/ρ)·D²·(1/2 − (1 + 3T)·D²/24), where T = tan²φ1.
					this.InLatitude = ba - PrimeVerticalRadius * TanPhi / CurvatureRatio * ScaledEastingSquared *
								  ( 0.5 - ( 1 + 3 * TanSquared ) *
										  ScaledEastingSquared * ( 1 / 24.0 ) ) ;
					// λ = D·(1 − T·D²/3 + T(1 + 3T)·D⁴/15)/cos φ1. The division by cos φ1 grows
					// without limit as φ1 nears a pole.
					this.InLongitude = ScaledEasting *
								( 1.0 - TanSquared *
									    ScaledEastingSquared * ( 1.0 / 3.0 -
											     ( 1 + 3 * TanSquared ) * ScaledEastingSquared * ( 1 / 15.0 )
											   ))
								/ Math.Cos( ba ) ;
				}
				else                // sphere
				{
					// ScaledEasting is reused here to hold Y + φ0, the spherical counterpart of
					// the footpoint latitude.
					ScaledEasting = this.ProjectedY + OriginLatitude ;
					this.InLatitude = Math.Asin( Math.Sin( ScaledEasting ) * Math.Cos( this.ProjectedX ) ) ;
					this.InLongitude = Math.Atan2( Math.Tan( this.ProjectedX ),
											  Math.Cos( ScaledEasting )
											) ;
				}

				this.unprojectPost( ref _coords ) ;
			}
		#endregion

		#region protected

				/// <summary>
				///   M0 constant.
				/// </summary>
				protected internal double MeridianDistanceAtOrigin  ;

				/// <summary>
				///   N.
				/// </summary>
				protected internal double PrimeVerticalRadius   ;

				/// <summary>
				///   T.
				/// </summary>
				protected internal double TanSquared   ;

				/// <summary>
				///   a1
				/// </summary>
				protected internal double LambdaCosPhi  ;

				/// <summary>
				///   C coefficient
				/// </summary>
				protected internal double EccentricityTerm   ;

				/// <summary>
				///   R
				/// </summary>
				protected internal double CurvatureRatio   ;

				/// <summary>
				///   dd.
				/// </summary>
				protected internal double ScaledEasting  ;

				/// <summary>
				///   d2.
				/// </summary>
				protected internal double ScaledEastingSquared  ;

				/// <summary>
				///   a2.
				/// </summary>
				protected internal double LambdaSquared  ;

				/// <summary>
				///   tn.
				/// </summary>
				protected internal double TanPhi  ;

				/// <summary>
				///   Meridian coefficients.
				/// </summary>
				protected internal double[]
						ArcSeriesCoefficients ;

		#endregion
		#region singleton
		#pragma warning disable 1591

		/// <summary>
		/// Forces the GisCsProjections unit's class constructor to run before this class is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjCassini(
		)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
		}


		/// <summary>
		/// A descriptor that pairs the projection's runtime type handle with its parent descriptor
		/// and a factory for new instances.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CassiniClassInfo : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			/// <summary>
			/// Set once by the static constructor below and shared by all callers.
			/// </summary>
			static public DK.DRAROVEL_CSProjCassini.CassiniClassInfo CassiniInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CassiniClassInfo(
			)
			{
				this.FInstanceTypeHandle = typeof( DRAROVEL_CSProjCassini ).TypeHandle ;
				// Instance270 is the parent descriptor for every projection that derives directly
				// from DRAROVEL_CSProjAbstract.
				this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CassiniClassInfo(
			)
			{
				// Creates the singleton first, then makes sure the projection class's own static
				// initialisation (and so the unit's) has run.
				CassiniInstance = new DK.DRAROVEL_CSProjCassini.CassiniClassInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjCassini ).TypeHandle ) ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
					CreateAbstract(
					   [System.Runtime.InteropServices.In] int _epsg,
					   [System.Runtime.InteropServices.In] string _wkt
					)
			{
				object tmp ;
				// Returned as object so the abstract descriptor API can create any projection
				// type.
				tmp = new DRAROVEL_CSProjCassini( _epsg,_wkt ) ;
				return tmp;
			}
		}

		#pragma warning restore 1591
		#endregion
	}
	#endregion

	#region DRAROVEL_CSProjCentralCylindrical

	/// <summary>
	///   Coordinate transformation Central Cylindrical.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjCentralCylindrical : DRAROVEL_CSProjAbstract
	{
		#region create/free/dispose/virtual

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected internal override void datumChanged(
			)
			{
				base.datumChanged() ;
				// The window is set without any datum-dependent step, because this projection has
				// only a spherical formula.
				setValidity( FParameters.CentralMeridian,
							 3.141418120664593700,
							 0.000000000000000000, 1.396088868670264200
						   ) ;
			}
		#endregion

		#region public

			/// <summary>
			///   Creates an object instance.
			/// </summary>
			/// <param name="_epsg">
			///   EPSG code
			/// </param>
			/// <param name="_wkt">
			///   WKT string
			/// </param>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_CSProjCentralCylindrical(
									 [In] int    _epsg,
									 [In] string _wkt
								   ) : base( _epsg, _wkt )
			{
				FSubtype             = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
				FParametersSet       = DRAROVEL_CSProjParameterSet.gppCentralMeridian
									 | DRAROVEL_CSProjParameterSet.gppFalseEasting
									 | DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
				FIsRevertible        = true ;
				// FIsEllipsoid is false because Project3D_Ref and Unproject3D_Ref ignore
				// eccentricity altogether.
				FIsEllipsoid         = false ;
				FIsSpheroid          = true ;
				FDescription         = "" ;

				this.datumChanged( ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			 public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				this.projectPre( _coords ) ;

				// Rejects latitudes within 0.17453 rad of ±1.5708, where tan φ grows without
				// bound. Example: φ = 1.45 gives |1.45 − 1.5708| ≈ 0.121 < 0.1745, so FError =
				// 100. projectPost still runs so the output goes through the usual path, and the
				// early return stops it running a second time.
				if ( Math.Abs( Math.Abs( InLatitude ) - 1.57079632679489660 ) <
					 0.17453292519943295
				   )
				{
					this.FError = 100;
					this.projectPost( ref _coords ) ;
					return ;
				}

				// X = λ and Y = tan φ on a unit sphere; for example φ = π/4 gives Y = 1.
				this.ProjectedX = InLongitude ;
				this.ProjectedY = Math.Tan( InLatitude ) ;

				this.projectPost(  ref _coords ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				this.unprojectPre( _coords ) ;

				// Atan always returns a value inside (−π/2, π/2), so any northing inverts and no
				// error code is needed.
				InLatitude = Math.Atan( ProjectedY ) ;
				InLongitude = ProjectedX ;

				this.unprojectPost( ref _coords ) ;
			}
		#endregion

		#region singleton
		#pragma warning disable 1591

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjCentralCylindrical(
		)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CentralCylindricalClassInfo : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			static public DK.DRAROVEL_CSProjCentralCylindrical.CentralCylindricalClassInfo CentralCylindricalInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CentralCylindricalClassInfo(
			)
			{
				this.FInstanceTypeHandle = typeof( DRAROVEL_CSProjCentralCylindrical ).TypeHandle ;
				this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CentralCylindricalClassInfo(
			)
			{
				CentralCylindricalInstance = new DK.DRAROVEL_CSProjCentralCylindrical.CentralCylindricalClassInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjCentralCylindrical ).TypeHandle ) ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
					CreateAbstract(
					   [System.Runtime.InteropServices.In] int _epsg,
					   [System.Runtime.InteropServices.In] string _wkt
					)
			{
				object tmp ;
				tmp = new DRAROVEL_CSProjCentralCylindrical( _epsg,_wkt ) ;
				return tmp;
			}
		}

		#pragma warning restore 1591
		#endregion
	}
	#endregion

	#region DRAROVEL_CSProjEqualAreaCylindrical

	/// <summary>
	///   Coordinate transformation Equal Area Cylindrical.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjEqualAreaCylindrical : DRAROVEL_CSProjAbstract
	{

		#region create/free/dispose/virtual

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected internal override void datumChanged(
			)
			{
				double tmp ;
				base.datumChanged() ;

				// k0 starts as cos of the standard parallel; the projection stretches X by k0 and
				// shrinks Y by 1/k0, which keeps areas equal.
				tmp = FParameters.StandardParallel_1 ;
				ScaleAtOrigin = Math.Cos( tmp ) ;
				// A negative cosine means the parallel lies beyond ±π/2 (e.g. 2.0 rad gives cos ≈
				// −0.416). That sets FError = 101 and skips the ellipsoid set-up and setValidity.
				if ( ScaleAtOrigin < 0 )
				{
					FError = 101 ;
				}
				else
				{
					if ( EccentricitySquared != 0 )
					{
						tmp = Math.Sin( tmp ) ;
						// On the ellipsoid k0 becomes cos φ1/√(1 − e² sin²φ1), which is the
						// parallel's radius relative to the semi-major axis.
						ScaleAtOrigin /= Math.Sqrt( 1.0 - EccentricitySquared * tmp * tmp ) ;
						Eccentricity = Math.Sqrt( EccentricitySquared ) ;

						// Authalic-latitude coefficients for the inverse, then qp = q at sin φ =
						// 1, the pole value that scales the inverse arcsine. A sphere leaves both
						// unchanged because its branches do not read them.
						AuthalicCoefficients = utAuthset( EccentricitySquared ) ;
						PolarQ  = ComputeAuthalicQ( 1.0, Eccentricity, P_one_es ) ;
					}
					setValidity( FParameters.CentralMeridian,
								 3.141418120664593700,
								 0.000000000000000000, 1.570621793869697100
							   ) ;
				}
			}
		#endregion

		#region public

			/// <summary>
			///   Creates an object instance.
			/// </summary>
			/// <param name="_epsg">
			///   EPSG code
			/// </param>
			/// <param name="_wkt">
			///   WKT string
			/// </param>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_CSProjEqualAreaCylindrical(
											[In] int    _epsg,
											[In] string _wkt
										   ) : base( _epsg, _wkt )
			{
				FSubtype             = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
				// Unlike the two subclasses below, this class lists StandardParallel_1 among its
				// parameters, so the caller supplies it.
				FParametersSet       = DRAROVEL_CSProjParameterSet.gppCentralMeridian
									 | DRAROVEL_CSProjParameterSet.gppFalseEasting
									 | DRAROVEL_CSProjParameterSet.gppFalseNorthing
									 | DRAROVEL_CSProjParameterSet.gppStandardParallel_1 ;
				FIsRevertible        = true ;
				FIsEllipsoid         = true ;
				FIsSpheroid          = true ;
				FDescription         = "" ;

				this.datumChanged() ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				this.projectPre( _coords ) ;

				if ( EccentricitySquared != 0 )    // ellipsoidal
				{
					this.ProjectedX = ScaleAtOrigin * InLongitude ;
					// Y = q(sin φ)/(2·k0), where q is the authalic function from ComputeAuthalicQ;
					// halving q brings it to the scale of sin φ used for the sphere.
					this.ProjectedY = 0.5 * ComputeAuthalicQ( Math.Sin( InLatitude ), Eccentricity, P_one_es)/ScaleAtOrigin ;
				}
				else                // sphere
				{
					this.ProjectedX = ScaleAtOrigin * InLongitude ;
					// Example: k0 = cos(π/4) ≈ 0.7071 and φ = π/2 give X = 0.7071·λ and Y =
					// 1/0.7071 ≈ 1.4142.
					this.ProjectedY = Math.Sin( InLatitude )/ScaleAtOrigin ;
				}

				this.projectPost( ref _coords ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				this.unprojectPre( _coords ) ;

				// Undoes the 1/k0 scaling, so ProjectedY holds sin φ (sphere) or q/2 (ellipsoid)
				// before its range is checked.
				this.ProjectedY *= ScaleAtOrigin ;
				double zz = Math.Abs( this.ProjectedY ) ;
				// The 1e-7 slack accepts values a little above 1 that come from rounding; anything
				// larger is out of range.
				if ( zz - 1e-7 <= 1.0 )
				{
					if ( EccentricitySquared != 0 )    // ellipsoidal
					{
						// asin(2y/qp) gives the authalic latitude, and utAuthlat converts it to
						// geodetic latitude using the coefficients from datumChanged.
						this.InLatitude = utAuthlat( Math.Asin( 2.0 * this.ProjectedY / PolarQ ), AuthalicCoefficients );
						this.InLongitude = this.ProjectedX / ScaleAtOrigin;
					}
					else                // sphere
					{
						// Values inside the tolerance but at or above 1 snap to ±π/2 so Asin never
						// sees an argument above 1. Example: Y = 1.00000005 passes the check above
						// and gives φ = +π/2.
						if ( zz >= 1.0 )
						{
							if ( ProjectedY < 0.0 )
								InLatitude = -1.57079632679489660 ;
							else
								InLatitude = 1.57079632679489660 ;
						}
						else
						{
							this.InLatitude = Math.Asin( this.ProjectedY ) ;
						}
						this.InLongitude = this.ProjectedX / ScaleAtOrigin;
					}
				}
				else
				{
					// Out-of-range northing sets FError = 100; unprojectPost still runs once, and
					// the return keeps it from running again.
					this.FError = 100 ;
					this.unprojectPost( ref _coords ) ;
					return ;
				}

				this.unprojectPost( ref _coords ) ;
			}

		#endregion

		#region protected

			/// <summary>
			///    Parameter QP.
			/// </summary>
			protected internal double PolarQ ;

			/// <summary>
			///    Area Parameters.
			/// </summary>
			protected internal double[]
					AuthalicCoefficients  ;
		#endregion

		#region singleton
		#pragma warning disable 1591
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjEqualAreaCylindrical(
		)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EqualAreaCylindricalClassInfo : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			static public DK.DRAROVEL_CSProjEqualAreaCylindrical.EqualAreaCylindricalClassInfo EqualAreaCylindricalInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EqualAreaCylindricalClassInfo(
			)
			{
				this.FInstanceTypeHandle = typeof( DRAROVEL_CSProjEqualAreaCylindrical ).TypeHandle ;
				this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
			}


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EqualAreaCylindricalClassInfo(
			)
			{
				EqualAreaCylindricalInstance = new DK.DRAROVEL_CSProjEqualAreaCylindrical.EqualAreaCylindricalClassInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjEqualAreaCylindrical ).TypeHandle ) ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
					CreateAbstract(
					   [System.Runtime.InteropServices.In] int _epsg,
					   [System.Runtime.InteropServices.In] string _wkt
					)
			{
				object tmp ;
				tmp = new DRAROVEL_CSProjEqualAreaCylindrical( _epsg, _wkt ) ;
				return tmp;
			}
		}
		#pragma warning restore 1591
		#endregion
	}
	#endregion

	#region DRAROVEL_CSProjBehrmann

	/// <summary>
	///   Coordinate transformation Behrmann.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjBehrmann : DRAROVEL_CSProjEqualAreaCylindrical
	{

		#region create/free/dispose/virtual

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected internal override void datumChanged(
			)
			{
				base.datumChanged() ;

				// Sets the same window as the base, but here it also runs when the base skipped it
				// after FError = 101.
				setValidity( FParameters.CentralMeridian,
							 3.141418120664593700,
							 0.000000000000000000, 1.570621793869697100
						   ) ;
			}
		#endregion

		#region public

			/// <summary>
			///   Creates an object instance.
			/// </summary>
			/// <param name="_epsg">
			///   EPSG code
			/// </param>
			/// <param name="_wkt">
			///   WKT string
			/// </param>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_CSProjBehrmann(
										  [In] int    _epsg,
										  [In] string _wkt
									  ) : base( _epsg, _wkt )
			{
				FSubtype             = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
				// StandardParallel_1 is left out of the parameter set because the constructor
				// fixes it.
				FParametersSet       = DRAROVEL_CSProjParameterSet.gppCentralMeridian
									 | DRAROVEL_CSProjParameterSet.gppFalseEasting
									 | DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
				FIsRevertible        = true ;
				FIsEllipsoid         = true ;
				FIsSpheroid          = true ;
				FDescription         = "" ;

				// Fixed standard parallel 0.5235987755982989 rad; on the sphere this makes k0 =
				// cos ≈ 0.8660.
				FParameters.StandardParallel_1 = 0.5235987755982989  ;

				// The base constructor has already called the virtual datumChanged, which
				// dispatched to this override before the parallel was assigned. This second call
				// recomputes k0 and the authalic values from the fixed parallel.
				this.datumChanged() ;
			}
		#endregion

		#region singleton
		#pragma warning disable 1591
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjBehrmann(
		)
		{
			// Forces the GisCsProjections unit's class constructor to run before this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class BehrmannClassInfo : DRAROVEL_CSProjEqualAreaCylindrical.EqualAreaCylindricalClassInfo
		{
			static public DK.DRAROVEL_CSProjBehrmann.BehrmannClassInfo BehrmannInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public BehrmannClassInfo(
			)
			{
				this.FInstanceTypeHandle = typeof( DRAROVEL_CSProjBehrmann ).TypeHandle ;
				// The base descriptor constructor has already set both fields for the equal-area
				// class; these two assignments overwrite them so the entry names Behrmann and
				// points to the equal-area singleton as parent.
				this.FClassParent = DRAROVEL_CSProjEqualAreaCylindrical.EqualAreaCylindricalClassInfo.EqualAreaCylindricalInstance ;
			}


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static BehrmannClassInfo(
			)
			{
				// Creates the singleton, then runs the projection class's static constructor.
				BehrmannInstance = new DK.DRAROVEL_CSProjBehrmann.BehrmannClassInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjBehrmann ).TypeHandle ) ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
					CreateAbstract(
					   [System.Runtime.InteropServices.In] int _epsg,
					   [System.Runtime.InteropServices.In] string _wkt
					)
			{
				object tmp ;
				// Each call returns a new projection built from the given EPSG code and WKT
				// string.
				tmp =  new DRAROVEL_CSProjBehrmann( _epsg, _wkt ) ;
				return tmp;
			}
		}

		#pragma warning restore 1591
		#endregion
	}
	#endregion

	#region DRAROVEL_CSProjGallOrthographic

	/// <summary>
	///   Coordinate transformation Gall Orthographic.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjGallOrthographic : DRAROVEL_CSProjEqualAreaCylindrical
	{

		#region create/free/dispose/virtual

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected internal override void datumChanged(
			)
			{
				base.datumChanged() ;

				// Same window as the base, also set when the base reported FError = 101.
				setValidity( FParameters.CentralMeridian,
							 3.141418120664593700,
							 0.000000000000000000, 1.570621793869697100
						   ) ;
			}
		#endregion
		#region public

			/// <summary>
			///   Creates an object instance.
			/// </summary>
			/// <param name="_epsg">
			///   EPSG code
			/// </param>
			/// <param name="_wkt">
			///   WKT string
			/// </param>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_CSProjGallOrthographic(
											 [In] int    _epsg,
											 [In] string _wkt
										   ) : base( _epsg, _wkt )
			{
				FSubtype             = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
				// StandardParallel_1 is omitted because the constructor below fixes it.
				FParametersSet       = DRAROVEL_CSProjParameterSet.gppCentralMeridian
									 | DRAROVEL_CSProjParameterSet.gppFalseEasting
									 | DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
				FIsRevertible        = true ;
				FIsEllipsoid         = true ;
				FIsSpheroid          = true ;
				FDescription         = "" ;

				// Fixed parallel π/4, so the spherical k0 = cos(π/4) ≈ 0.7071, which gives the X
				// stretch and 1/k0 Y scale traced in the base projection.
				FParameters.StandardParallel_1 = (45.0/180.0) * Math.PI  ;

				// As in Behrmann, this repeats the call that the base constructor made before the
				// parallel was set, so the derived values use π/4.
				this.datumChanged() ;
			}
			#endregion
		#region singleton
		#pragma warning disable 1591
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjGallOrthographic(
		)
		{
			// Forces the GisCsProjections unit's class constructor to run before this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GallOrthographicClassInfo : DRAROVEL_CSProjEqualAreaCylindrical.EqualAreaCylindricalClassInfo
		{
			static public DK.DRAROVEL_CSProjGallOrthographic.GallOrthographicClassInfo GallOrthographicInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GallOrthographicClassInfo(
			)
			{
				this.FInstanceTypeHandle = typeof( DRAROVEL_CSProjGallOrthographic ).TypeHandle ;
				// Replaces the equal-area values written by the base descriptor constructor with
				// this projection's type handle and the equal-area singleton as parent.
				this.FClassParent = DRAROVEL_CSProjEqualAreaCylindrical.EqualAreaCylindricalClassInfo.EqualAreaCylindricalInstance ;
			}


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static GallOrthographicClassInfo(
			)
			{
				// Creates the singleton, then runs the projection class's static constructor.
				GallOrthographicInstance = new DK.DRAROVEL_CSProjGallOrthographic.GallOrthographicClassInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjGallOrthographic ).TypeHandle ) ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
					CreateAbstract(
					   [System.Runtime.InteropServices.In] int _epsg,
					   [System.Runtime.InteropServices.In] string _wkt
					)
			{
				object tmp ;
				// Each call returns a new projection built from the given EPSG code and WKT
				// string.
				tmp = new DRAROVEL_CSProjGallOrthographic( _epsg, _wkt ) ;
				return tmp;
			}
		}
		#pragma warning restore 1591
		#endregion
	}
	#endregion

	#region DRAROVEL_CSProjEckert_I

	/// <summary>
	///   Coordinate transformation Eckert_I.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjEckert_I : DRAROVEL_CSProjAbstract
	{
		#region create/free/dispose/virtual

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected internal override void datumChanged(
			)
			{
				base.datumChanged() ;

				setValidity( FParameters.CentralMeridian,
							 3.141418120664593700,
							 0.000000000000000000, 1.570621793869697100
						   ) ;
			}
		#endregion

		#region public

			/// <summary>
			///   Creates an object instance.
			/// </summary>
			/// <param name="_epsg">
			///   EPSG code
			/// </param>
			/// <param name="_wkt">
			///   WKT string
			/// </param>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_CSProjEckert_I(
										  [In] int    _epsg,
										  [In] string _wkt
									  ) : base( _epsg, _wkt )
			{
				FSubtype             = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical ;
				FParametersSet       = DRAROVEL_CSProjParameterSet.gppCentralMeridian
									 | DRAROVEL_CSProjParameterSet.gppFalseEasting
									 | DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
				FIsRevertible        = true ;
				// Spherical only: both directions use one fixed constant and never read the
				// eccentricity.
				FIsEllipsoid         = false ;
				FIsSpheroid          = true ;
				FDescription         = "" ;

				datumChanged( ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				this.projectPre( _coords ) ;

				// X = F·λ·(1 − 0.3183…·|φ|). At |φ| = π/2 the bracket is 1 − 0.5 = 0.5, so
				// meridians close in linearly to half their equatorial spacing at the poles.
				this.ProjectedX = 0.92131773192356130 * InLongitude *
						  ( 1 - 0.3183098861837907 * Math.Abs( InLatitude ) ) ;
				// Y is linear in latitude, so parallels are equally spaced.
				this.ProjectedY = 0.92131773192356130 * InLatitude ;

				this.projectPost( ref _coords ) ;
			}

			/// <inheritdoc/>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
			{
				unprojectPre( _coords ) ;

				// Latitude must be recovered first because the longitude divisor depends on it.
				// For |φ| ≤ π/2 the bracket stays at or above 0.5, so the divisor is never zero.
				InLatitude = ProjectedY / 0.92131773192356130 ;
				InLongitude = ProjectedX / ( 0.92131773192356130 *
								 ( 1 - 0.3183098861837907 * Math.Abs( InLatitude ) )
								) ;

				unprojectPost( ref _coords ) ;
			}
		#endregion

		#region singleton
		#pragma warning disable 1591
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjEckert_I(
		)
		{
			// Forces the GisCsProjections unit's class constructor to run before this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle ) ;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class Eckert1ClassInfo : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			static public DK.DRAROVEL_CSProjEckert_I.Eckert1ClassInfo Eckert1Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Eckert1ClassInfo(
			)
			{
				this.FInstanceTypeHandle = typeof( DRAROVEL_CSProjEckert_I ).TypeHandle ;
				// Parent is Instance270, as for the other projections that derive directly from
				// the abstract class.
				this.FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270 ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static Eckert1ClassInfo(
			)
			{
				// Creates the singleton, then runs the projection class's static constructor.
				Eckert1Instance = new DK.DRAROVEL_CSProjEckert_I.Eckert1ClassInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjEckert_I ).TypeHandle ) ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
					CreateAbstract(
					   [System.Runtime.InteropServices.In] int _epsg,
					   [System.Runtime.InteropServices.In] string _wkt
					)
			{
				object tmp ;
				tmp = new DRAROVEL_CSProjEckert_I( _epsg, _wkt ) ;
				return tmp;
			}
		}

		#pragma warning restore 1591
		#endregion
	}
	#endregion
}
