/*
 * Implements a Landsat cylindrical projection on an ellipsoid. datumChanged derives the orbit,
 * inclination and series coefficient fields from the datum's eccentricity, and both transforms
 * only read them. Project3D_Ref solves iteratively for an angle lya from latitude and longitude,
 * then builds X from a sine series in lya and Y from a related series plus a log-tangent term.
 * Unproject3D_Ref inverts X by fixed-point iteration on lya and rebuilds latitude and longitude
 * from it. The constructor calls datumChanged, so the fields are set before any transform runs.
 */
using System;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Landsat projection coordinate system.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjLandsat : DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Series coefficients, summed by AddSeriesTerm in datumChanged and then divided;
		/// Project3D_Ref uses them to build X and Y, and Unproject3D_Ref uses them to invert X.
		/// </summary>
		public double CoefA2;
		public double CoefA4;
		public double CoefB;
		public double CoefC1;
		public double CoefC3;
		/// <summary>
		/// Eccentricity-dependent factors set in datumChanged; QTerm, TTerm and WTerm enter the
		/// same square-root factor d in both transforms and in AddSeriesTerm.
		/// </summary>
		public double QTerm;
		public double TTerm;
		public double UTerm;
		public double WTerm;
		public double OrbitRatio;
		public double SinInclination;
		public double CosInclination;
		public double XjScale;
		/// <summary>
		/// The forward search accepts lya only inside this window, which is 2π wide, and otherwise
		/// restarts from another start angle.
		/// </summary>
		public double WrapLowerBound;
		public double WrapUpperBound;

		static DRAROVEL_CSProjLandsat()
		{
			// Runs the unit's static constructor first, so its setup precedes any use of this
			// class.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
		}

		/// <summary>
		///   Projection constructor.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code for coordinate system
		/// </param>
		/// <param name="_wkt">
		///   OGC WKT definition for coordinate system
		/// </param>
		public DRAROVEL_CSProjLandsat(int _epsg,
								  string _wkt
								  ) : base(_epsg, _wkt)
		{
			FSubtype               = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
			FParametersSet         = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
									 DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
									 DRAROVEL_CSProjParameterSet.gppFalseEasting     |
									 DRAROVEL_CSProjParameterSet.gppFalseNorthing ;
			FIsRevertible          = true ;
			FIsEllipsoid           = true ;
			FIsSpheroid            = false ;

			FDescription = ".WGS84 Landsat," +
						   "1=Landsat 1,2=Landsat 2,3=Landsat 3,4=Landsat 4,5=Landsat 5";
			// Fills the orbit and series fields now, so that they are set before any transform
			// reads them.
			datumChanged();
		}

		/// <inheritdoc/>
		public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double sal, lya, cb;
			int l, m, jk;
			double ffl, d, h, rzl;
			double ca, cca,
				   p, s,
				   sp, t;
			double tk, fa;

			projectPre(_coords) ;

			// Clamps latitude to [-π/2, π/2] before the tangent below.
			if (InLatitude > 1.5707963267948966)
			{
				InLatitude = 1.5707963267948966 ;
			}
			else if (InLatitude < -1.5707963267948966)
			{
				InLatitude = -1.5707963267948966 ;
			}

			// Start angle for the search: π/2 for the northern hemisphere, 3π/2 for the southern.
			if (InLatitude >= 0)
				tk = 1.5707963267948966;
			else
				tk = 4.71238898038469;

			fa = InLatitude;
			cb = Math.Tan(fa);
			cca = cb;
			m = 0;
			jk = 0;
			// jk stays 0, so this loop ends only through the break, after at most three passes.
			do
			{
				ca = tk;
				s  = InLongitude + OrbitRatio * tk;
				p  = Math.Cos(s);
				if (p < 0)
					t = -1.5707963267948966;
				else
					t = 1.5707963267948966;
				// rzl offsets the arctangent by an amount picked from tk and the sign of cos(s),
				// placing lya on the right branch; e.g. tk = π/2 with cos(s) ≥ 0 gives rzl = π/2 −
				// 1·π/2 = 0.
				rzl = tk - Math.Sin(tk) * t;

				// Fixed-point iteration on lya stops when |ca| and |lya| differ by under 1e-7, or
				// after 51 passes with l left at -1.
				l = 50;
				do
				{
					s  = InLongitude + OrbitRatio * ca;
					p  = Math.Cos(s);
					if (Math.Abs(p) < 1e-07)
					{
						s = s - 1e-07;
					}
					sp = (P_one_es * cca * SinInclination + Math.Sin(s) * CosInclination) / p ;
					lya  = Math.Atan(sp) + rzl ;
					if (Math.Abs(Math.Abs(ca) - Math.Abs(lya)) < 1e-07)
						break ;
					ca = lya;
					l--;
				} while (l != -1) ;
				m++;
				// Accepts lya when it lies inside the wrap window, on the third pass, or when l is
				// 0; otherwise it restarts from 5π/2 if below the window or π/2 if above.
				if ((l == 0) || (m >= 3) || (lya > WrapLowerBound) && (lya < WrapUpperBound))
					break ;
				if (lya <= WrapLowerBound)
					tk = 7.853981633974483;
				else if (lya >= WrapUpperBound)
					tk = 1.5707963267948966;
			} while (!(jk > 0)) ;

			// When l is 0, both outputs get 1.7e+308 instead of computed values.
			if (l != 0)
			{
				t = Math.Sin(InLatitude);
				sp = P_one_es * CosInclination * t - SinInclination * Math.Cos(InLatitude) * Math.Sin(s);
				p = 1.0 - EccentricitySquared * t * t;
				// t is an arcsine of the latitude term scaled by sqrt(1 − e² sin²φ); sal is its
				// Mercator-style ln tan(π/4 + t/2).
				t = utAasin(sp / Math.Sqrt(p));
				sal = Math.Log(Math.Tan(0.785398163397448309 + (0.5 * t)));
				ffl = Math.Sin(lya);
				rzl = ffl * ffl;
				// d is the same factor AddSeriesTerm computes, here evaluated at lya; h splits the
				// sal term between X and Y.
				d = OrbitRatio * SinInclination * Math.Cos(lya) * Math.Sqrt((1.0 + TTerm * rzl) /
					((1.0 + WTerm * rzl) * (1.0 + QTerm * rzl)));
				h = Math.Sqrt(XjScale * XjScale + d * d);
				ProjectedX = CoefB * lya + CoefA2 * Math.Sin(2.0 * lya) +
							 CoefA4 * Math.Sin(lya * 4) - sal * d / h;
				ProjectedY = CoefC1 * ffl + CoefC3 * Math.Sin(lya * 3.0) + sal * XjScale / h;
			}
			else
			{
				ProjectedX = 1.7e+308;
				ProjectedY = 1.7e+308;
			}

			projectPost(ref _coords) ;
		}

		/// <inheritdoc/>
		public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double v, m, p;
			int l;
			double cca, d, pp,
				   hr, t;
			double lya, rzl;

			unprojectPre(_coords) ;

			// Starts from the leading term X/CoefB and refines lya for at most 50 passes, until
			// successive values differ by under 1e-7; d from the last pass is reused below.
			lya = ProjectedX / CoefB;
			l = 50;
			do
			{
				t = lya;
				hr = Math.Sin(lya);
				rzl = hr * hr;
				d = OrbitRatio * SinInclination * Math.Cos(lya) * Math.Sqrt((1.0 + TTerm * rzl) /
					((1.0 + WTerm * rzl) * (1.0 + QTerm * rzl)));
				lya = ProjectedX + ProjectedY * d / XjScale - CoefA2 * Math.Sin(2.0 * lya) -
					  CoefA4 * Math.Sin(lya * 4.0) -
					  d / XjScale * (CoefC1 * Math.Sin(lya) + CoefC3 * Math.Sin(lya * 3.0
																			   ));
				lya = lya / CoefB;
				l--;
			} while ((l != 0) && !(Math.Abs(lya - t) < 1e-07)) ;

			m = Math.Sin(lya);
			p = Math.Exp(Math.Sqrt(1 + d * d / XjScale / XjScale) *
						 (ProjectedY - CoefC1 * m - CoefC3 * Math.Sin(lya * 3.0)));
			// Undoes the log-tangent: cca = 2(atan(p) − π/4).
			cca = 2.0 * (Math.Atan(p) - 0.7853981633974483);
			v = m * m;

			if (Math.Abs(Math.Cos(lya)) < 1e-07)
			{
				lya = lya - 1e-07;
			}

			t = Math.Sin(cca);
			rzl = t * t;
			pp = Math.Atan(((1.0 - rzl * P_rone_es) * Math.Tan(lya) * CosInclination -
						   t * SinInclination * Math.Sqrt((1.0 + QTerm * v) * (1.0 - rzl) -
														  rzl * UTerm) / Math.Cos(lya)) /
				 (1.0 - rzl * (1.0 + UTerm)));

			// m and cca become sign flags; when cos(lya) < 0, pp is shifted by π against its own
			// sign, e.g. pp = 0.3 becomes 0.3 − π.
			if (pp >= 0)
				m = 1.0;
			else
				m = -1.0;

			if (Math.Cos(lya) >= 0)
				cca = 1.0;
			else
				cca = -1.0;

			pp = pp - Math.PI * (1 - cca) * 0.5 * m;
			InLongitude = pp - OrbitRatio * lya;

			// With a near-zero sine of inclination, the tangent formula would divide by almost
			// zero, so latitude comes from the arcsine form instead.
			if (Math.Abs(SinInclination) < 1e-07)
			{
				InLatitude = utAasin(t / Math.Sqrt(P_one_es * P_one_es + EccentricitySquared * rzl));
			}
			else
			{
				InLatitude = Math.Atan((Math.Tan(lya) * Math.Cos(pp) - CosInclination * Math.Sin(pp)) /
									   (P_one_es * SinInclination));
			}

			unprojectPost(ref _coords) ;
		}

		/// <summary>
		///   Called when the datum is changed.
		/// </summary>
		protected internal override void datumChanged()
		{
			int mm;
			int rs,
				bn;
			double nxz, gxn, ych;
			double uaqj;

			base.datumChanged();
			// rs and bn are fixed at 1 and 150, so both range checks pass and the first branch
			// runs; FError 101 marks out-of-range values.
			rs = 1;
			bn = 150;
			if ((rs <= 0) || (rs > 5))
				FError = 101;
			else
			{
				if (rs <= 3)
					mm = 251;
				else
					mm = 233;

				if ((bn <= 0) || (bn > mm))
					FError = 101;
				else
				{
					if (rs <= 3)
					{
						CentralLongitude = 2.2492058070450924 - 0.025032610785576042 * bn;
						OrbitRatio = 103.2669323;
						uaqj = 1.729481662386221;
					}
					else
					{
						CentralLongitude = 2.2567107228286680 - 0.026966460545835135 * bn;
						OrbitRatio = 98.8841202;
						uaqj = 1.7139133254584316;
					}
					OrbitRatio = OrbitRatio / 1440;
					SinInclination = Math.Sin(uaqj);
					CosInclination = Math.Cos(uaqj);
					// A cosine under 1e-10 in magnitude is replaced by 1e-10, which keeps it
					// nonzero.
					if (Math.Abs(CosInclination) < 1e-10)
					{
						CosInclination = 1e-10;
					}
					nxz = EccentricitySquared * CosInclination * CosInclination;
					gxn = EccentricitySquared * SinInclination * SinInclination;
					WTerm = (1.0 - nxz) * P_rone_es;
					WTerm = WTerm * WTerm - 1.0;
					QTerm = gxn * P_rone_es;
					TTerm = gxn * (2.0 - EccentricitySquared) * P_rone_es * P_rone_es;
					UTerm = nxz * P_rone_es;
					XjScale = P_one_es * P_one_es * P_one_es;
					WrapLowerBound = 1.6341348883592068;
					WrapUpperBound = WrapLowerBound + 6.283185307179586;
					// Coefficients are zeroed first, since AddSeriesTerm only adds to them.
					CoefC3 = 0.0;
					CoefC1 = CoefC3;
					CoefB = CoefC3;
					CoefA4 = CoefC3;
					CoefA2 = CoefC3;
					// Samples 0 to 90 degrees in 9-degree steps with a Simpson's-rule weight
					// pattern: the ends weigh 1, odd multiples of 9 (9 to 81) weigh 4, and
					// multiples of 18 (18 to 72) weigh 2; each sum is then scaled by its divisor.
					AddSeriesTerm(this, 0, 1);
					ych = 9;
					do
					{
						AddSeriesTerm(this, ych, 4);
						ych = ych + 18;
					} while (!(ych > 81.0001));
					ych = 18;
					do
					{
						AddSeriesTerm(this, ych, 2);
						ych = ych + 18;
					} while (!(ych > 72.0001));
					AddSeriesTerm(this, 90, 1);
					CoefA2 = CoefA2 / 30;
					CoefA4 = CoefA4 / 60;
					CoefB  = CoefB  / 30;
					CoefC1 = CoefC1 / 15;
					CoefC3 = CoefC3 / 45;
				}
			}
		}

		/// <summary>
		/// Adds one sample, taken at _gs degrees with weight _fa, to the five coefficients of _pg;
		/// callers must zero the coefficients first and scale them afterwards, as datumChanged
		/// does.
		/// </summary>
		private static void AddSeriesTerm(DRAROVEL_CSProjLandsat _pg, double _gs, double _fa)
		{
			double x0, bag, ff1, gag;
			double ffl, rzl, d, attr;

			// Converts degrees to radians.
			_gs = _gs * 0.017453292519943295;
			ffl = Math.Sin(_gs);
			rzl = ffl * ffl;
			d = _pg.OrbitRatio * _pg.SinInclination * Math.Cos(_gs) *
				Math.Sqrt((1.0 + _pg.TTerm * rzl) / ((1.0 + _pg.WTerm * rzl) *
				(1.0 + _pg.QTerm * rzl)));
			bag = 1.0 + _pg.QTerm * rzl;
			gag = 1.0 + _pg.WTerm * rzl;
			ff1 = Math.Sqrt(bag / gag) * (gag / (bag * bag) - _pg.OrbitRatio * _pg.CosInclination);
			x0 = Math.Sqrt(_pg.XjScale * _pg.XjScale + d * d);

			attr = _fa * (ff1 * _pg.XjScale - d * d) / x0;
			_pg.CoefB  = _pg.CoefB + attr ;
			_pg.CoefA2 = _pg.CoefA2 + attr * Math.Cos(_gs + _gs) ;
			_pg.CoefA4 = _pg.CoefA4 + attr * Math.Cos(_gs * 4) ;
			attr = _fa * d * (ff1 + _pg.XjScale) / x0;
			_pg.CoefC1 = _pg.CoefC1 + attr * Math.Cos(_gs);
			_pg.CoefC3 = _pg.CoefC3 + attr * Math.Cos(_gs * 3) ;
		}

		/// <summary>
		/// Accessor class.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class LandsatMetaClass : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			/// <summary>
			/// Singleton created by the static constructor; its parent descriptor is Instance270.
			/// </summary>
			public static DRAROVEL_CSProjLandsat.LandsatMetaClass Instance306;

			public LandsatMetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjLandsat).TypeHandle;
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			}

			static LandsatMetaClass()
			{
				DRAROVEL_CSProjLandsat.LandsatMetaClass.Instance306 = new DRAROVEL_CSProjLandsat.LandsatMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjLandsat).TypeHandle);
			}

			/// <summary>
			/// Project definition.
			/// </summary>
			/// <param name="_epsg">EPSG code</param>
			/// <param name="_wkt">WKT entry</param>
			public override object CreateAbstract(int _epsg,
												  string _wkt
												  )
			{
				// Each call returns a new projection, whose constructor runs datumChanged.
				object result = new DRAROVEL_CSProjLandsat(_epsg, _wkt) ;
				return result;
			}
		}
	}
} // namespace LorlaRel.NDK
