/*
 * Defines the Bonne conic projection for both ellipsoid and sphere, invertible, with its
 * descriptor factory. datumChanged reads StandardParallel_1 and rejects values near zero with
 * FError 101. Otherwise it caches either ellipsoid terms (the Q_en series, meridian arc Q_m1 and
 * apex term Q_am1) or the spherical cotangent Q_cphi1. Project3D_Ref and Unproject3D_Ref branch on
 * EccentricitySquared in the same way, so they read whichever fields that branch filled. The
 * constructor assigns a default standard parallel before calling datumChanged.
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
	///   Concrete class for the Bonne projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjBonne	: DRAROVEL_CSProjAbstract
	{
		/// <summary>
		///   Class fields.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class BonneFactory : ProjectionDescriptor
		{
			public static BonneFactory BonneInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BonneFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjBonne ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static BonneFactory() {
				BonneInstance = new BonneFactory();
				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjBonne ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract(
				[In] int _epsg,
				[In] String _wkt
			) {
				Object o = new LorlaRel.NDK.DRAROVEL_CSProjBonne(  _epsg, _wkt ) ;
				return o ;
			}
		}
		/// <summary>
		///   Handle to protected field Q_phi1.
		/// </summary>
		protected internal double Q_phi1;
		/// <summary>
		///   Handle to protected field Q_cphi1.
		/// </summary>
		protected internal double Q_cphi1;
		/// <summary>
		///   Handle to protected field Q_am1.
		/// </summary>
		protected internal double Q_am1;
		/// <summary>
		///   Handle to protected field Q_m1.
		/// </summary>
		protected internal double Q_m1;
		/// <summary>
		///   Handle to protected field Q_en.
		/// </summary>
		protected internal double[] Q_en;
		/// <summary>
		///	Setup all projection parameters. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged(
		) {
			base.datumChanged();
			 Q_phi1 = FParameters.StandardParallel_1;
			 // A near-zero standard parallel sets error 101 and skips every Q_ assignment and
			 // setValidity.
			 if( Math.Abs( Q_phi1 ) < 1e-10 )
			FError = 101 ; 
			 else {
			  if( EccentricitySquared != 0.0 ) {
				 // Q_en holds the series coefficients shared by MeridianArcLength here and
				 // utInv_mlfn in the inverse.
				 Q_en = utEnfn( EccentricitySquared );
				 Q_am1 = Borland.Delphi.Units.System.Sin( Q_phi1 ) ;
				 double t = Borland.Delphi.Units.System.Cos( Q_phi1 );
				 Q_m1 = MeridianArcLength( Q_phi1, Q_am1, t, Q_en );
				 // Q_am1 first holds sin φ1, then is replaced by cos φ1 / (sqrt(1 - e²·sin²φ1)·sin
				 // φ1).
				 Q_am1 = t / ( Borland.Delphi.Units.System.Sqrt( 1.0 - EccentricitySquared * Q_am1 * Q_am1 ) * Q_am1 );
			  }
			  else if( Math.Abs( Q_phi1 ) + 1e-10 >= 1.5707963267948966 )
				 Q_cphi1 = 0;
			  else {
				 double tan1 = System.Math.Tan( Q_phi1 );
				 // With the constructor's default φ1 ≈ 0.5236, tan ≈ 0.5774 and Q_cphi1 ≈ 1.7321.
				 Q_cphi1 = 1.0 / tan1;
			  }
			  setValidity( FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971 );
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
			 projectPre( _coords ) ;
			 double a, rh ;
			 if( EccentricitySquared != 0.0 ) {
				a = Borland.Delphi.Units.System.Sin( InLatitude ) ;
				double t = Borland.Delphi.Units.System.Cos( InLatitude ) ;
				// rh is the distance from the cone apex: the apex term plus the arc to φ1, minus
				// the arc to the point.
				rh = Q_am1 + Q_m1 - MeridianArcLength( InLatitude, a, t, Q_en );
				a = t * InLongitude / ( rh * Borland.Delphi.Units.System.Sqrt( 1.0 - EccentricitySquared * a * a ));
				ProjectedX = rh * Borland.Delphi.Units.System.Sin( a );
				ProjectedY = Q_am1 - rh * Borland.Delphi.Units.System.Cos( a );
			 }
			 else {
				// Worked case: φ = φ1 and λ = 0 give rh = Q_cphi1 and a = 0, so X = 0 and Y = 0.
				rh = Q_cphi1 + Q_phi1 - InLatitude ;
				// A point at the apex (rh about 0) maps to (0, 0), which avoids dividing by rh.
				if( Math.Abs( rh ) > 1e-10 ) {
				   a = InLongitude * Borland.Delphi.Units.System.Cos( InLatitude ) / rh;
				   ProjectedX = rh * Borland.Delphi.Units.System.Sin( a );
				   ProjectedY = Q_cphi1 - rh * Borland.Delphi.Units.System.Cos( a );
				}
				 else ProjectedX = ProjectedY = 0.0;
			 }
			 projectPost( ref _coords ) ;
		}
		/// <summary>
		///	Unroject given X and Y coordinates. Clients may call this method only
		///	if projection type is invertible.
		/// </summary>
		/// <param name="_coords">
		///	X,Y coordinates.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unproject3D_Ref(
			 ref DRAROVEL_Point3D _coords
		) {
			 unprojectPre( _coords ) ;
			 double rh ;

			 if( EccentricitySquared != 0.0 ) {
				// The inverse first shifts Y to be relative to the apex, then takes rh as the
				// distance and recovers latitude from the inverse meridian arc.
				ProjectedY = Q_am1 - ProjectedY;
				rh = global::Borland.Vcl.Units.Math.Hypot( ProjectedX, ProjectedY );
				InLatitude = utInv_mlfn( Q_am1 + Q_m1 - rh, EccentricitySquared, Q_en );
				double s = Math.Abs( InLatitude );
				// Longitude comes from atan2(X, Y) rescaled by rh and the local radius; exactly at
				// a pole it is 0; anything beyond pi/2 is error 100.
				if( s < 1.5707963267948966 ) {
				   s = Borland.Delphi.Units.System.Sin( InLatitude );
				   {
					  double P0 = ProjectedX;
					  double P1 = ProjectedY;
					  double Result;
					   Result =  System.Math.Atan2( P0 , P1 );
					  double temp = Result;
					  InLongitude = rh * temp *
						Borland.Delphi.Units.System.Sqrt( 1.0 - EccentricitySquared * s * s ) / Borland.Delphi.Units.System.Cos( InLatitude );
				   }
				}
				 else if( Math.Abs( s - 1.5707963267948966 ) <= 1e-10 )
					InLongitude = 0.0 ;
				 else {
					FError = 100 ;  
					unprojectPost( ref _coords ) ;
					return ;
				} 
			 } else {
				ProjectedY = Q_cphi1 - ProjectedY;
				rh = global::Borland.Vcl.Units.Math.Hypot( ProjectedX, ProjectedY );
				InLatitude = Q_cphi1 + Q_phi1 - rh ;
				// A latitude beyond pi/2 means the point lies outside the projected area and is
				// rejected before the cosine division.
				if( Math.Abs( InLatitude ) > 1.5707963267948966 ) {
				   FError = 100 ;  
				   unprojectPost( ref _coords ) ;
				   return ;
				}
				// Within 1e-10 of a pole cos φ is about 0, so longitude is fixed at 0 instead.
				if( Math.Abs( Math.Abs( InLatitude ) - 1.5707963267948966 ) <= 1e-10 )
				   InLongitude = 0.0 ;
				 else {
					double P0 = ProjectedX;
					double P1 = ProjectedY;
				   double Result;
				    Result =  System.Math.Atan2( P0 , P1 );
				   double temp = Result;
				   InLongitude = rh * temp / 
					 Borland.Delphi.Units.System.Cos( InLatitude );
				}
			 }
			 unprojectPost( ref _coords ) ;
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
		public DRAROVEL_CSProjBonne(
			[In] int    _epsg,
			[In] String _wkt
		) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic   ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
						  DRAROVEL_CSProjParameterSet.gppFalseEasting	 |
						  DRAROVEL_CSProjParameterSet.gppFalseNorthing	 |
						  DRAROVEL_CSProjParameterSet.gppStandardParallel_1;
			FIsRevertible		   = true;
			FIsEllipsoid		   = true;
			FIsSpheroid			   = true;  
			FDescription			   = "";
			// The default is non-zero, so the datumChanged call below does not hit error 101.
			FParameters.StandardParallel_1 = 0.5235987755982989 ;
			datumChanged() ;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjBonne(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
