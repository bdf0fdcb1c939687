using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Concrete class for the Laborde oblique Mercator projection used for the grid of
	///   Madagascar (EPSG method 9813): the ellipsoid is mapped conformally onto a sphere at the
	///   centre of projection, projected by an oblique Mercator along the azimuth of the initial
	///   line and corrected by series in the complex plane.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjLabordeMadagaskar : DRAROVEL_CSProjAbstract
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class LabordeMadagaskarFactory : ProjectionDescriptor
		{
			public static LabordeMadagaskarFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LabordeMadagaskarFactory() {
				FInstanceTypeHandle = typeof( DRAROVEL_CSProjLabordeMadagaskar ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static LabordeMadagaskarFactory() {
				Instance = new LabordeMadagaskarFactory();
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjLabordeMadagaskar ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract( [In] int _epsg, [In] String _wkt ) {
				return new DRAROVEL_CSProjLabordeMadagaskar( _epsg, _wkt );
			}
		}

		/// <summary>
		///   Constants of the projection set up by datumChanged: the sphere's latitude of the
		///   centre, the conformal exponent and constant, the radius times the scale factor and the
		///   four coefficients of the complex correction.
		/// </summary>
		protected internal double Q_p0s, Q_A, Q_C, Q_kRg, Q_Ca, Q_Cb, Q_Cc, Q_Cd;

		/// <summary>
		///	Setup all projection parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged() {
			double az, sinp, r, n, t;
			base.datumChanged();
			// The origin of this projection is its centre.
			CentralLongitude = FParameters.LongitudeOfCenter;
			OriginLatitude   = FParameters.LatitudeOfCenter;
			az   = FParameters.Azimuth;
			sinp = Math.Sin( OriginLatitude );
			t = 1.0 - EccentricitySquared * sinp * sinp;
			n = 1.0 / Math.Sqrt( t );
			r = ( 1.0 - EccentricitySquared ) * n / t;
			Q_kRg = FParameters.ScaleFactor * Math.Sqrt( n * r );
			Q_p0s = Math.Atan( Math.Sqrt( r / n ) * Math.Tan( OriginLatitude ) );
			Q_A   = sinp / Math.Sin( Q_p0s );
			t = Eccentricity * sinp;
			Q_C = 0.5 * Eccentricity * Q_A * Math.Log( ( 1.0 + t ) / ( 1.0 - t ) )
			      - Q_A * Math.Log( Math.Tan( _GPJ_QUARTERPI + 0.5 * OriginLatitude ) )
			      + Math.Log( Math.Tan( _GPJ_QUARTERPI + 0.5 * Q_p0s ) );
			t = az + az;
			Q_Cb = 1.0 / ( 12.0 * Q_kRg * Q_kRg );
			Q_Ca = ( 1.0 - Math.Cos( t ) ) * Q_Cb;
			Q_Cb *= Math.Sin( t );
			Q_Cc = 3.0 * ( Q_Ca * Q_Ca - Q_Cb * Q_Cb );
			Q_Cd = 6.0 * Q_Ca * Q_Cb;
			setValidity( CentralLongitude, 0.1745329251994330, OriginLatitude, 0.1745329251994330 );
		}

		/// <summary>
		///	Project given latitude and longitude.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Project3D_Ref( ref DRAROVEL_Point3D _coords ) {
			projectPre( _coords );
			if( FError == 0 ) {
				double v1, v2, ps, sinps, cosps, sinps2, cosps2, i1, i2, i3, i4, i5, i6, x2, y2, t;
				// Latitude on the conformal sphere.
				v1 = Q_A * Math.Log( Math.Tan( _GPJ_QUARTERPI + 0.5 * InLatitude ) );
				t  = Eccentricity * Math.Sin( InLatitude );
				v2 = 0.5 * Eccentricity * Q_A * Math.Log( ( 1.0 + t ) / ( 1.0 - t ) );
				ps = 2.0 * ( Math.Atan( Math.Exp( v1 - v2 + Q_C ) ) - _GPJ_QUARTERPI );
				i1 = ps - Q_p0s;
				cosps = Math.Cos( ps ); cosps2 = cosps * cosps;
				sinps = Math.Sin( ps ); sinps2 = sinps * sinps;
				i4 = Q_A * cosps;
				i2 = 0.5 * Q_A * i4 * sinps;
				i3 = i2 * Q_A * Q_A * ( 5.0 * cosps2 - sinps2 ) / 12.0;
				i6 = i4 * Q_A * Q_A;
				i5 = i6 * ( cosps2 - sinps2 ) / 6.0;
				i6 *= Q_A * Q_A * ( 5.0 * cosps2 * cosps2 + sinps2 * ( sinps2 - 18.0 * cosps2 ) ) / 120.0;
				t = InLongitude * InLongitude;
				ProjectedX = Q_kRg * InLongitude * ( i4 + t * ( i5 + t * i6 ) );
				ProjectedY = Q_kRg * ( i1 + t * ( i2 + t * i3 ) );
				// Rotation to the azimuth of the initial line, as a correction in the complex plane.
				x2 = ProjectedX * ProjectedX;
				y2 = ProjectedY * ProjectedY;
				v1 = 3.0 * ProjectedX * y2 - ProjectedX * x2;
				v2 = ProjectedY * y2 - 3.0 * x2 * ProjectedY;
				ProjectedX += Q_Ca * v1 + Q_Cb * v2;
				ProjectedY += Q_Ca * v2 - Q_Cb * v1;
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
				double x2, y2, v1, v2, v3, v4, t, t2, ps, pe, tpe, s, i7, i8, i9, i10, i11, d, re;
				int i;
				x2 = ProjectedX * ProjectedX;
				y2 = ProjectedY * ProjectedY;
				v1 = 3.0 * ProjectedX * y2 - ProjectedX * x2;
				v2 = ProjectedY * y2 - 3.0 * x2 * ProjectedY;
				v3 = ProjectedX * ( 5.0 * y2 * y2 + x2 * ( -10.0 * y2 + x2 ) );
				v4 = ProjectedY * ( 5.0 * x2 * x2 + y2 * ( -10.0 * x2 + y2 ) );
				ProjectedX += -Q_Ca * v1 - Q_Cb * v2 + Q_Cc * v3 + Q_Cd * v4;
				ProjectedY +=  Q_Cb * v1 - Q_Ca * v2 - Q_Cd * v3 + Q_Cc * v4;
				ps = Q_p0s + ProjectedY / Q_kRg;
				pe = ps + OriginLatitude - Q_p0s;
				// The ellipsoid latitude whose conformal latitude is ps.
				for( i = 20; i > 0; --i ) {
					v1  = Q_A * Math.Log( Math.Tan( _GPJ_QUARTERPI + 0.5 * pe ) );
					tpe = Eccentricity * Math.Sin( pe );
					v2  = 0.5 * Eccentricity * Q_A * Math.Log( ( 1.0 + tpe ) / ( 1.0 - tpe ) );
					t   = ps - 2.0 * ( Math.Atan( Math.Exp( v1 - v2 + Q_C ) ) - _GPJ_QUARTERPI );
					pe += t;
					if( Math.Abs( t ) < 1e-10 ) break;
				}
				t  = Eccentricity * Math.Sin( pe );
				t  = 1.0 - t * t;
				re = ( 1.0 - EccentricitySquared ) / ( t * Math.Sqrt( t ) );
				t  = Math.Tan( ps );
				t2 = t * t;
				s  = Q_kRg * Q_kRg;
				d  = re * FParameters.ScaleFactor * Q_kRg;
				i7 = t / ( 2.0 * d );
				i8 = t * ( 5.0 + 3.0 * t2 ) / ( 24.0 * d * s );
				d  = Math.Cos( ps ) * Q_kRg * Q_A;
				i9 = 1.0 / d;
				d *= s;
				i10 = ( 1.0 + 2.0 * t2 ) / ( 6.0 * d );
				i11 = ( 5.0 + t2 * ( 28.0 + 24.0 * t2 ) ) / ( 120.0 * d * s );
				x2 = ProjectedX * ProjectedX;
				InLatitude  = pe + x2 * ( -i7 + i8 * x2 );
				InLongitude = ProjectedX * ( i9 + x2 * ( -i10 + x2 * i11 ) );
			}
			unprojectPost( ref _coords );
		}

		/// <summary>
		///   Create a specific handling class instance; the defaults are those of the Laborde
		///   grid of Madagascar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjLabordeMadagaskar( [In] int _epsg, [In] String _wkt ) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter |
			                 DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter |
			                 DRAROVEL_CSProjParameterSet.gppAzimuth |
			                 DRAROVEL_CSProjParameterSet.gppScaleFactor |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid  = true;
			FIsSpheroid   = false;
			FDescription  = "";
			// Centre 18.9 S 46.4372291667 E, azimuth 18.9 degrees, scale 0.9995, false origin
			// 400000 m, 800000 m.
			FParameters.LongitudeOfCenter = 46.4372291666667 * DEG_TO_RAD;
			FParameters.LatitudeOfCenter  = -18.9 * DEG_TO_RAD;
			FParameters.Azimuth           = 18.9 * DEG_TO_RAD;
			FParameters.ScaleFactor       = 0.9995;
			FParameters.FalseEasting      = 400000;
			FParameters.FalseNorthing     = 800000;
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjLabordeMadagaskar() {
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
