using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Concrete class for the Robinson projection: a pseudocylindrical compromise projection
	///   defined by a table of parallel lengths and distances from the equator every 5 degrees
	///   (Snyder, table 41), interpolated by a natural cubic spline.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjRobinson : DRAROVEL_CSProjAbstract
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class RobinsonFactory : ProjectionDescriptor
		{
			public static RobinsonFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RobinsonFactory() {
				FInstanceTypeHandle = typeof( DRAROVEL_CSProjRobinson ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static RobinsonFactory() {
				Instance = new RobinsonFactory();
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjRobinson ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract( [In] int _epsg, [In] String _wkt ) {
				return new DRAROVEL_CSProjRobinson( _epsg, _wkt );
			}
		}

		/// <summary>
		///   Length of the parallel (relative to the equator) at 0, 5, ... 90 degrees.
		/// </summary>
		private static readonly double[] PLEN = {
			1.0000, 0.9986, 0.9954, 0.9900, 0.9822, 0.9730, 0.9600, 0.9427, 0.9216, 0.8962,
			0.8679, 0.8350, 0.7986, 0.7597, 0.7186, 0.6732, 0.6213, 0.5722, 0.5322 };
		/// <summary>
		///   Distance of the parallel from the equator (relative to the pole's) at the same steps.
		/// </summary>
		private static readonly double[] PDFE = {
			0.0000, 0.0620, 0.1240, 0.1860, 0.2480, 0.3100, 0.3720, 0.4340, 0.4958, 0.5571,
			0.6176, 0.6769, 0.7346, 0.7903, 0.8435, 0.8936, 0.9394, 0.9761, 1.0000 };
		private const double FXC = 0.8487;
		private const double FYC = 1.3523;
		private static readonly double[] PLEN2 = splineMoments( PLEN );
		private static readonly double[] PDFE2 = splineMoments( PDFE );

		/// <summary>
		///   Second derivatives of the natural cubic spline through the table (unit step).
		/// </summary>
		private static double[] splineMoments( double[] _v ) {
			int n = _v.Length;
			double[] m = new double[n];
			double[] u = new double[n];
			double p;
			for( int i = 1; i < n - 1; i++ ) {
				p = 0.5 * m[i - 1] + 2.0;
				m[i] = -0.5 / p;
				u[i] = ( 3.0 * ( _v[i + 1] - 2.0 * _v[i] + _v[i - 1] ) - 0.5 * u[i - 1] ) / p;
			}
			m[n - 1] = 0.0;
			for( int k = n - 2; k >= 0; k-- )
				m[k] = m[k] * m[k + 1] + u[k];
			m[0] = 0.0;
			return m;
		}

		/// <summary>
		///   Spline value at _d degrees of latitude (0..90).
		/// </summary>
		private static double interpolate( double[] _v, double[] _m, double _d ) {
			double t = _d / 5.0;
			int i = (int)Math.Floor( t );
			if( i < 0 ) i = 0;
			if( i > _v.Length - 2 ) i = _v.Length - 2;
			double b = t - i;
			double a = 1.0 - b;
			return a * _v[i] + b * _v[i + 1] + ( ( a * a * a - a ) * _m[i] + ( b * b * b - b ) * _m[i + 1] ) / 6.0;
		}

		/// <summary>
		///	Setup all projection parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged() {
			base.datumChanged();
			setValidity( FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971 );
		}

		/// <summary>
		///	Project given latitude and longitude.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Project3D_Ref( ref DRAROVEL_Point3D _coords ) {
			projectPre( _coords );
			if( FError == 0 ) {
				double d = Math.Abs( InLatitude ) * 180.0 / Math.PI;
				ProjectedX = FXC * interpolate( PLEN, PLEN2, d ) * InLongitude;
				ProjectedY = FYC * interpolate( PDFE, PDFE2, d );
				if( InLatitude < 0.0 )
					ProjectedY = -ProjectedY;
			}
			projectPost( ref _coords );
		}

		/// <summary>
		///	Unproject given X and Y coordinates; the latitude is found on the table by bisection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords ) {
			unprojectPre( _coords );
			if( FError == 0 ) {
				double yy = Math.Abs( ProjectedY ) / FYC;
				double d, lo, hi, f;
				int i;
				if( yy >= 1.0 ) {
					if( yy - 1.0 > 1e-10 ) FError = 100;
					d = 90.0;
				}
				else {
					// PDFE grows with latitude, so bisection always closes in on the one root.
					lo = 0.0;
					hi = 90.0;
					d = 45.0;
					for( i = 0; i < 100; i++ ) {
						d = 0.5 * ( lo + hi );
						f = interpolate( PDFE, PDFE2, d ) - yy;
						if( Math.Abs( f ) < 1e-15 || hi - lo < 1e-12 ) break;
						if( f > 0.0 ) hi = d; else lo = d;
					}
				}
				InLatitude = d * Math.PI / 180.0;
				if( ProjectedY < 0.0 )
					InLatitude = -InLatitude;
				InLongitude = ProjectedX / ( FXC * interpolate( PLEN, PLEN2, d ) );
				if( Math.Abs( InLongitude ) - Math.PI > 1e-10 )
					FError = 100;
			}
			unprojectPost( ref _coords );
		}

		/// <summary>
		///   Create a specific handling class instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjRobinson( [In] int _epsg, [In] String _wkt ) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
			                 DRAROVEL_CSProjParameterSet.gppFalseEasting |
			                 DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			FIsRevertible = true;
			// The table is defined for a sphere only.
			FIsEllipsoid  = false;
			FIsSpheroid   = true;
			FDescription  = "";
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjRobinson() {
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
