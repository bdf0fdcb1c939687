using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Concrete class for the American Polyconic projection (EPSG method 9818): every parallel
	///   is the arc of its own tangent cone, true to scale along the central meridian and along
	///   every parallel.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjPolyconicAmerican : DRAROVEL_CSProjAbstract
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PolyconicAmericanFactory : ProjectionDescriptor
		{
			public static PolyconicAmericanFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PolyconicAmericanFactory() {
				FInstanceTypeHandle = typeof( DRAROVEL_CSProjPolyconicAmerican ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PolyconicAmericanFactory() {
				Instance = new PolyconicAmericanFactory();
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjPolyconicAmerican ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract( [In] int _epsg, [In] String _wkt ) {
				return new DRAROVEL_CSProjPolyconicAmerican( _epsg, _wkt );
			}
		}

		/// <summary>
		///   Meridian arc coefficients (ellipsoid only).
		/// </summary>
		protected internal double[] Q_en;
		/// <summary>
		///   Meridian distance of the latitude of origin on the ellipsoid; minus that latitude on
		///   the sphere.
		/// </summary>
		protected internal double Q_ml0;

		/// <summary>
		///	Setup all projection parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged() {
			base.datumChanged();
			if( EccentricitySquared != 0.0 ) {
				Q_en  = utEnfn( EccentricitySquared );
				Q_ml0 = MeridianArcLength( OriginLatitude, Math.Sin( OriginLatitude ), Math.Cos( OriginLatitude ), Q_en );
			}
			else
				Q_ml0 = -OriginLatitude;
			setValidity( FParameters.CentralMeridian, 1.5706217938696971, 0, 1.5706217938696971 );
		}

		/// <summary>
		///	Project given latitude and longitude.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Project3D_Ref( ref DRAROVEL_Point3D _coords ) {
			projectPre( _coords );
			if( FError == 0 ) {
				double sp, cp, ms, e;
				if( Math.Abs( InLatitude ) <= 1e-10 ) {
					// On the equator the parallel is a straight line.
					ProjectedX = InLongitude;
					ProjectedY = EccentricitySquared != 0.0 ? -Q_ml0 : Q_ml0;
				}
				else if( EccentricitySquared != 0.0 ) {
					sp = Math.Sin( InLatitude );
					cp = Math.Cos( InLatitude );
					// ms is the radius of the parallel's cone, N·cotφ for a semi-major axis of 1.
					ms = Math.Abs( cp ) > 1e-10 ? ComputeMsFactor( sp, cp, EccentricitySquared ) / sp : 0.0;
					e = InLongitude * sp;
					ProjectedX = ms * Math.Sin( e );
					ProjectedY = ( MeridianArcLength( InLatitude, sp, cp, Q_en ) - Q_ml0 ) + ms * ( 1.0 - Math.Cos( e ) );
				}
				else {
					ms = 1.0 / Math.Tan( InLatitude );
					e = InLongitude * Math.Sin( InLatitude );
					ProjectedX = Math.Sin( e ) * ms;
					ProjectedY = InLatitude + Q_ml0 + ms * ( 1.0 - Math.Cos( e ) );
				}
			}
			projectPost( ref _coords );
		}

		/// <summary>
		///	Unproject given X and Y coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords ) {
			unprojectPre( _coords );
			if( FError == 0 ) {
				double x = ProjectedX, y, r, sp, cp, s2ph, mlp, c, ml, mlb, dphi, tp;
				int i;
				if( EccentricitySquared != 0.0 ) {
					y = ProjectedY + Q_ml0;
					if( Math.Abs( y ) <= 1e-10 ) {
						InLongitude = x;
						InLatitude = 0.0;
					}
					else {
						// Newton iteration on the latitude (Snyder, eq. 18-17 and 18-18).
						r = y * y + x * x;
						InLatitude = y;
						for( i = 20; i > 0; --i ) {
							sp = Math.Sin( InLatitude );
							cp = Math.Cos( InLatitude );
							s2ph = sp * cp;
							if( Math.Abs( cp ) < 1e-12 ) { i = 0; break; }
							mlp = Math.Sqrt( 1.0 - EccentricitySquared * sp * sp );
							c = sp * mlp / cp;
							ml = MeridianArcLength( InLatitude, sp, cp, Q_en );
							mlb = ml * ml + r;
							mlp = ( 1.0 - EccentricitySquared ) / ( mlp * mlp * mlp );
							dphi = ( ml + ml + c * mlb - 2.0 * y * ( c * ml + 1.0 ) ) /
							       ( EccentricitySquared * s2ph * ( mlb - 2.0 * y * ml ) / c +
							         2.0 * ( y - ml ) * ( c * mlp - 1.0 / s2ph ) - mlp - mlp );
							InLatitude += dphi;
							if( Math.Abs( dphi ) <= 1e-12 ) break;
						}
						if( i == 0 )
							FError = 100;
						else {
							c = Math.Sin( InLatitude );
							InLongitude = utAasin( x * Math.Tan( InLatitude ) * Math.Sqrt( 1.0 - EccentricitySquared * c * c ) ) / c;
						}
					}
				}
				else {
					y = ProjectedY - Q_ml0;
					if( Math.Abs( y ) <= 1e-10 ) {
						InLongitude = x;
						InLatitude = 0.0;
					}
					else {
						r = x * x + y * y;
						InLatitude = y;
						i = 20;
						do {
							tp = Math.Tan( InLatitude );
							dphi = ( y * ( InLatitude * tp + 1.0 ) - InLatitude - 0.5 * ( InLatitude * InLatitude + r ) * tp ) /
							       ( ( InLatitude - y ) / tp - 1.0 );
							InLatitude -= dphi;
						} while( Math.Abs( dphi ) > 1e-12 && --i > 0 );
						if( i == 0 )
							FError = 100;
						else
							InLongitude = utAasin( x * Math.Tan( InLatitude ) ) / Math.Sin( InLatitude );
					}
				}
			}
			unprojectPost( ref _coords );
		}

		/// <summary>
		///   Create a specific handling class instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjPolyconicAmerican( [In] int _epsg, [In] String _wkt ) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
			                 DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid  = true;
			FIsSpheroid   = true;
			FDescription  = "";
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjPolyconicAmerican() {
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
