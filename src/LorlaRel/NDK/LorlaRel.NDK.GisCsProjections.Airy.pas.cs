/*
 * Defines a spherical-only, non-invertible map projection and the descriptor factory that creates
 * it. The constructor declares the accepted parameters and then calls datumChanged. datumChanged
 * turns the azimuth into the constant Q_Cb and uses the origin latitude to pick one of four modes:
 * north polar, south polar, equatorial or oblique. Project3D_Ref reads InLatitude and InLongitude,
 * writes ProjectedX and ProjectedY, and sets FError 100 for points more than a quarter-circle from
 * the centre.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	using LorlaRel.NDK.Units;

	/// <summary> 
	///   Concrete class for the Airy projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjAiry	: DRAROVEL_CSProjAbstract
	{
		/// <summary>
		///   Class fields.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AiryFactory : ProjectionDescriptor
		{
			/// <summary>
			/// The single descriptor instance, created by the static constructor below.
			/// </summary>
			public static AiryFactory AiryInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AiryFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjAiry ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static AiryFactory() {
				AiryInstance = new AiryFactory();
				// Running the projection class's type initializer here also runs its own static
				// constructor, which in turn initializes GisCsProjections.
				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjAiry ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract(
				[In] int _epsg,
				[In] String _wkt
			) {
				Object o = new LorlaRel.NDK.DRAROVEL_CSProjAiry(  _epsg, _wkt ) ;
				return o ;
			}
		}
		/// <summary>
		///   Handle to protected field Q_p_halfpi.
		/// </summary>
		protected internal double Q_p_halfpi;
		/// <summary>
		///   Handle to protected field Q_sinph0.
		/// </summary>
		protected internal double Q_sinph0;
		/// <summary>
		///   Handle to protected field Q_cosph0.
		/// </summary>
		protected internal double Q_cosph0;
		/// <summary>
		///   Handle to protected field Q_Cb.
		/// </summary>
		protected internal double Q_Cb;
		/// <summary>
		///   Handle to protected field Q_am1.
		/// </summary>
		protected internal double Q_am1;
		/// <summary>
		///   Handle to protected field Q_mode.
		/// </summary>
		protected internal int Q_mode;
		/// <summary>
		///	Setup all projection parameters. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged(
		) {
				base.datumChanged();
				// The azimuth is compared against pi/4 and pi/2 values, so it is treated as
				// radians.
				Q_am1 = FParameters.Azimuth;
				double lat;
				// Azimuths strictly between 0 and pi/4 also use the halved
				// complement.
				if( ( Q_am1 > 0.0 ) &&
					( Q_am1 < 0.7853981633974483 ) ) {
					lat = 0.5 * ( 1.5707963267948966 - Q_am1 ) ;
				}
				else {
					lat =                       0.5 * ( 1.5707963267948966 - Q_am1 ) ;
				}
				// A near-zero lat (azimuth close to pi/2) would make the cotangent blow up, so the
				// fixed value -0.5 is used instead.
				if( Math.Abs( lat ) < 1e-07 )
					Q_Cb = -0.5 ;
				else {
					// Q_Cb = cot²(lat)·ln(cos lat); for azimuth 0, lat = pi/4, cot = 1 and
					// ln(0.7071) ≈ -0.3466, so Q_Cb ≈ -0.3466.
					Q_Cb =  1.0/Math.Tan( lat ) ;
					Q_Cb = Q_Cb * Q_Cb * Borland.Delphi.Units.System.Ln( Borland.Delphi.Units.System.Cos( lat ) ) ;
				}
				// An origin within 1e-7 of a pole selects polar mode 0 (north) or 1 (south), with
				// Q_p_halfpi holding the signed pole latitude.
				if( Math.Abs( Math.Abs( OriginLatitude ) - 1.5707963267948966 ) <
					1e-07 ) {
					if( OriginLatitude < 0.0 ) {
						Q_p_halfpi = -1.5707963267948966 ;
						Q_mode = 1 ;
					}
					else {
						Q_p_halfpi =  1.5707963267948966 ;
						Q_mode = 0 ;
					}
				}
				else if( Math.Abs( OriginLatitude ) < 1e-07 )
					Q_mode = 2 ;
				else {
					// Oblique mode caches the sine and cosine of the origin latitude for
					// Project3D_Ref; the other modes leave these fields unset.
					Q_mode = 3 ;
					Q_sinph0 = Borland.Delphi.Units.System.Sin( OriginLatitude ) ;
					Q_cosph0 = Borland.Delphi.Units.System.Cos( OriginLatitude ) ;
				}
			 
		}
		/// <summary>
		///	Project given latitude and longitude.
		/// </summary>
		/// <param name="_coords">
		///	Lat,Long coordinates.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Project3D_Ref(
			 ref DRAROVEL_Point3D _coords
		) {
			 // Every exit, including both error returns, goes through projectPost(ref _coords).
			 projectPre( _coords ) ;
			 double t, z ;
				double sinlam = Borland.Delphi.Units.System.Sin( InLongitude ) ;
				double coslam = Borland.Delphi.Units.System.Cos( InLongitude ) ;
				switch( Q_mode ) {
					case 0:
					case 1:
						// In polar modes InLatitude becomes the angular distance from the pole;
						// beyond pi/2 plus 1e-7 the point lies in the far hemisphere and is
						// rejected.
						InLatitude = Math.Abs( Q_p_halfpi - InLatitude ) ;
						if( InLatitude - 1e-07 > 1.5707963267948966 ) {
							 FError = 100;  
							 projectPost( ref _coords ) ;
							 return ;
						}
						InLatitude *= 0.5 ;
						// At the pole itself, tan of the half distance is about zero, so the point
						// maps straight to the origin instead of being divided by it.
						if( InLatitude > 1e-07 ) {
							double n = InLatitude ;
							double Tan = System.Math.Tan( n ) ;
							z = Tan ;
							// With h as half the polar distance, t = -2(ln(cos h)/tan h + tan
							// h·Q_Cb) is the radius, split by the sine and cosine of the
							// longitude.
							t = - 2.0 * ( Borland.Delphi.Units.System.Ln( Borland.Delphi.Units.System.Cos( InLatitude ) ) / z + z * Q_Cb );
							ProjectedX = t * sinlam ;
							ProjectedY = t * coslam ;
							if( Q_mode ==0 )
								ProjectedY = - ProjectedY ;
						}
						else ProjectedX = ProjectedY = 0.0;
					break  ;
					case 2:
					case 3: {
						double sinph = Borland.Delphi.Units.System.Sin( InLatitude ) ;
						double cosph = Borland.Delphi.Units.System.Cos( InLatitude );
						// t is the cosine of the angular distance from the centre: cos φ·cos λ
						// when equatorial, sinφ0·sinφ + cosφ0·cosφ·cosλ when oblique; the centre
						// itself gives t = 1.
						t = cosph * coslam ;
						if( Q_mode == 3 ) 
							t = Q_sinph0 * sinph + Q_cosph0 * t ;
						if( t < -1e-07 ) {
							 FError = 100 ;  
							 projectPost( ref _coords ) ;
							 return ;
						}
						double omt = 1.0 - t ;
						// At the centre omt is about 0, so the limit z = 0.5 - Q_Cb replaces the
						// division.
						if( Math.Abs( omt ) > 1e-07 ) {
							double cosz = 0.5 * ( 1.0 + t ) ;
							z = - Borland.Delphi.Units.System.Ln( cosz ) / omt - Q_Cb / cosz ;
						}
						else z = 0.5 - Q_Cb;
						ProjectedX = z * cosph * sinlam ;
						ProjectedY = Q_mode == 3 ? z * ( Q_cosph0 * sinph - Q_sinph0 * cosph * coslam ) :
						   z * sinph ;
						break ;
					}
				}
			 projectPost( ref _coords ) ;
		}
		/// <summary> 
		///   Create a specific handling class instance.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code of the projection.
		/// </param>
		/// <param name="_wkt">
		///   WKT of the projection.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjAiry(
			[In] int    _epsg,
			[In] String _wkt
		) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous   ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
						  DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
						  DRAROVEL_CSProjParameterSet.gppFalseEasting	 |
						  DRAROVEL_CSProjParameterSet.gppFalseNorthing	 |
						  DRAROVEL_CSProjParameterSet.gppAzimuth;
			FIsRevertible		   = false;
			FIsEllipsoid		   = false;
			FIsSpheroid			   = true;  
			FDescription			   = "";
			// datumChanged must run last so that every Q_ field is derived before any projection
			// call.
			datumChanged() ;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjAiry(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
