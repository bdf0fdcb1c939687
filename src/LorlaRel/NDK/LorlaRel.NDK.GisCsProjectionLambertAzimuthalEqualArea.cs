/*
 * Projects latitude and longitude with the Lambert azimuthal equal-area formulas, in both
 * directions, for an ellipsoid or a sphere, plus a nested descriptor that creates instances.
 * datumChanged picks one of four modes from the origin latitude. When EccentricitySquared is
 * non-zero it also precomputes authalic terms and X/Y scale factors; otherwise it caches only the
 * oblique sine and cosine. Project3D_Ref and Unproject3D_Ref branch first on EccentricitySquared
 * and then on Q_mode, so they rely on fields cached for that same eccentricity. Points that cannot
 * be mapped set FError 100 and still pass through projectPost or unprojectPost.
 */
namespace LorlaRel.NDK {
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using Borland.Delphi;
	using Borland.Vcl;

	using LorlaRel.NDK.Units;

	/// <summary>
	/// Lambert Azimuthal Equal Area Projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjLambertAzimuthalEqualArea
		: DRAROVEL_CSProjAbstract
	{
		private const int N_POLE = 0 ;
		private const int S_POLE = 1 ;
		private const int EQUIT  = 2 ;
		private const int OBLIQ  = 3 ;

		/// <summary>
		/// Sine and cosine of the origin's authalic latitude, where the sine is q(φ0)/PolarQ. Only
		/// the ellipsoidal oblique mode uses them.
		/// </summary>
		protected internal double   Q_sinb1;
		protected internal double   Q_cosb1;
		/// <summary>
		/// Ellipsoidal X and Y multipliers. In oblique mode X is RadiusQ·ScaleDenominator and Y is
		/// RadiusQ/ScaleDenominator. In equatorial mode they are 1 and PolarQ/2.
		/// </summary>
		protected internal double   XScaleFactor;
		protected internal double   YScaleFactor;
		protected internal double   HalfInverseEccentricity;
		/// <summary>
		/// Authalic q at the pole, computed by ComputeAuthalicQ with a sine of 1. The polar modes
		/// measure squared radii against it.
		/// </summary>
		protected internal double   PolarQ;
		/// <summary>
		/// 1 in polar modes and 1/RadiusQ in equatorial mode. The ellipsoidal inverse divides X by
		/// it and multiplies Y by it.
		/// </summary>
		protected internal double   ScaleDenominator;
		/// <summary>
		/// sqrt(PolarQ/2), set only in equatorial and oblique modes.
		/// </summary>
		protected internal double   RadiusQ;
		/// <summary>
		/// Coefficients from utAuthset, which utAuthlat uses to turn an authalic latitude back into
		/// a latitude.
		/// </summary>
		protected internal double[] AuthalicCoefficients;
		protected internal double   Q_sinph0;
		protected internal double   Q_cosph0;
		protected internal int      Q_mode;

		/// <summary>
		/// Set projection parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		protected internal override void datumChanged()
		{
			base.datumChanged();

			double t;
			double sinphi;

			t = System.Math.Abs(OriginLatitude);
			if (Math.Abs(t - _GPJ_HALFPI) < 1e-10) {
				if(OriginLatitude < 0)
					Q_mode =  S_POLE;
				else
					Q_mode = N_POLE;
			} else if (Math.Abs(t) < 1e-10)
				Q_mode = EQUIT;
			else
				Q_mode = OBLIQ;
			// Ellipsoidal setup. A zero EccentricitySquared takes the spherical branch, which
			// caches only the oblique sine and cosine.
			if (EccentricitySquared != 0) {
				Eccentricity = System.Math.Sqrt(EccentricitySquared);
				PolarQ = ComputeAuthalicQ(1, Eccentricity, P_one_es);
				HalfInverseEccentricity = 0.5 / (1 - EccentricitySquared);
				AuthalicCoefficients = utAuthset(EccentricitySquared);
				switch (Q_mode) {
				case N_POLE:
				case S_POLE:
					ScaleDenominator = 1;
					break;
				case EQUIT:
					RadiusQ = System.Math.Sqrt(0.5 * PolarQ);
					ScaleDenominator = 1 / RadiusQ;
					XScaleFactor = 1;
					YScaleFactor = 0.5 * PolarQ;
					break;
				case OBLIQ:
					RadiusQ = System.Math.Sqrt(0.5 * PolarQ);
					sinphi = System.Math.Sin(OriginLatitude);
					Q_sinb1 = ComputeAuthalicQ(sinphi, Eccentricity, P_one_es) / PolarQ;
					Q_cosb1 = System.Math.Sqrt(1 - Q_sinb1 * Q_sinb1);
					// Oblique scaling: D = cos φ0 / (sqrt(1 − e²·sin²φ0) · RadiusQ · cos β1).
					ScaleDenominator = System.Math.Cos(OriginLatitude) / (System.Math.Sqrt(1 - EccentricitySquared * sinphi * sinphi) * RadiusQ * Q_cosb1);
					XScaleFactor = RadiusQ;
					// Order matters here: YScaleFactor must be taken from the unscaled RadiusQ
					// before XScaleFactor is multiplied by ScaleDenominator.
					YScaleFactor = (XScaleFactor) / ScaleDenominator;
					XScaleFactor *= ScaleDenominator;
					break;
				} 
			} else {
				if (Q_mode == OBLIQ) {
					Q_sinph0 = Math.Sin(OriginLatitude);
					Q_cosph0 = Math.Cos(OriginLatitude);
				} 
			}

			// The validity extent depends on the mode. The polar modes pass ±_GPJ_QUARTERPI where
			// the other modes pass LatitudeOfOrigin.
			switch (Q_mode) {
				case N_POLE:
					setValidity(
								FParameters.CentralMeridian, 3.1414181206645937, -3.1414181206645937, 3.1414181206645937,
								_GPJ_QUARTERPI, 3.1414181206645937, 0.00017453292519943296, 1.5706217938696971
								)
							;
					break;
				case S_POLE:
					setValidity(
								FParameters.CentralMeridian, 3.1414181206645937, -3.1414181206645937, 3.1414181206645937,
								-(_GPJ_QUARTERPI), 3.1414181206645937, -1.5706217938696971, -0.00017453292519943296
								)
							; 
					break;
				case OBLIQ:
				case EQUIT:
					setValidity(
								FParameters.CentralMeridian, 2.96688519546516120312067200097e0, -3.1414181206645937, 3.1414181206645937,
								FParameters.LatitudeOfOrigin, 1.5706217938696971, -3.1414181206645937, 3.1414181206645937
								)
							;
					break;
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="_epsg">EPSG Coordinate System code</param>
		/// <param name="_wkt">OpenGIS Well-Known Text</param>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		public DRAROVEL_CSProjLambertAzimuthalEqualArea	( 
													int    _epsg,
													string _wkt
													)
			:base( _epsg, _wkt )
		{
			FSubtype      = DRAROVEL_CSProjType.gisProjectionTypeAzimuthal;
			FParametersSet= DRAROVEL_CSProjParameterSet.gppCentralMeridian
							|DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin
							|DRAROVEL_CSProjParameterSet.gppFalseEasting
							|DRAROVEL_CSProjParameterSet.gppFalseNorthing
							;
			FIsRevertible = true;
			FIsEllipsoid  = true;
			FIsSpheroid   = true;
			FDescription  = @"from PROJ.4 9.1" + ": Activated by ESRI";

			// Called last so that the mode and the cached terms exist before any projection.
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjLambertAzimuthalEqualArea()
		{
			// Forces the GisCsProjections unit's type initializer to run before this class is
			// used.
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		} // static constructor

		/// <summary>
		/// Forward projection.
		/// </summary>
		/// <param name="_coords">
		/// coordinates to be projected
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		override public void Project3D_Ref(
							ref DRAROVEL_Point3D _coords
					       )
		{
			double coslam, sinlam;
			double q;
			double sinb = 0, cosb = 0, b = 0;

			projectPre( _coords ) ;

			if (EccentricitySquared != 0) {
				coslam = Math.Cos(InLongitude);
				sinlam = Math.Sin(InLongitude);
				double sinphi = System.Math.Sin(InLatitude);
				// q is the authalic q of the input latitude. Oblique and equatorial modes turn it
				// into the sine and cosine of the authalic latitude; polar modes set those to
				// zero.
				q = ComputeAuthalicQ(sinphi, Eccentricity, P_one_es);
				if (Q_mode == OBLIQ ||
					Q_mode == EQUIT) {
					sinb = q / PolarQ;
					cosb = System.Math.Sqrt(1 - sinb * sinb);
				} else
					sinb = cosb = b = 0;
				switch (Q_mode) {
				case OBLIQ:
					b = 1 + Q_sinb1 * sinb + Q_cosb1 * cosb * coslam;
					break;
				case EQUIT:
					b = 1 + cosb * coslam;
					break;
				case N_POLE:
					// In polar modes b only tests for the opposite pole. q becomes PolarQ ∓ q,
					// whose square root is the radius from the pole.
					b = _GPJ_HALFPI + InLatitude;
					q = PolarQ - q;
					break;
				case S_POLE:
					b = InLatitude - _GPJ_HALFPI;
					q = PolarQ + q;
					break;
				}
				// b near zero means the antipode of the centre in oblique or equatorial mode, or
				// the opposite pole in polar modes. Neither has a finite image.
				if (System.Math.Abs(b) < 1e-10) {
					FError = 100;
				    projectPost( ref _coords ) ;
			return;
				}
				switch (Q_mode) {
				case OBLIQ:
					b = Math.Sqrt(2 / b);
					ProjectedY = YScaleFactor * b * (Q_cosb1 * sinb - Q_sinb1 * cosb * coslam);
					ProjectedX = XScaleFactor * b * cosb * sinlam;
					break;
				case EQUIT:
					b = Math.Sqrt(2 / (1 + cosb * coslam));
					ProjectedY = b * sinb * YScaleFactor;
					ProjectedX = XScaleFactor * b * cosb * sinlam;
					break;
				case N_POLE:
				case S_POLE:
					// A negative q maps the point to (0, 0) rather than taking Sqrt of a negative
					// value, which would give NaN.
					if (q >= 0)
					{
						b = System.Math.Sqrt(q);
						ProjectedX = b * sinlam;
						if (Q_mode == S_POLE)
							ProjectedY = coslam * b;
						else
							ProjectedY = -(coslam) * b;
					} else
						ProjectedX = ProjectedY = 0;
					break;
				}
			} else {
				double sinphi, cosphi;

				sinphi = Math.Sin(InLatitude);
				cosphi = Math.Cos(InLatitude);
				coslam = Math.Cos(InLongitude);
				switch (Q_mode) {
				case EQUIT:
				case OBLIQ:
					if (Q_mode == EQUIT)
						ProjectedY = 1 + cosphi * coslam;
					else
						ProjectedY = 1 + Q_sinph0 * sinphi + Q_cosph0 * cosphi * coslam;
					// 1 + cos c reaches zero only at the antipode of the centre, so such points
					// are rejected.
					if (ProjectedY <= 1e-10) {
						FError = 100;
					    projectPost( ref _coords ) ;
						return;
					}
					// Example in equatorial mode at latitude 0, longitude π/2: 1 + 1·0 = 1 and
					// sqrt(2/1) = 1.4142, so X = 1.4142·1·1 = 1.4142 and Y = 1.4142·0 = 0.
					ProjectedY = Math.Sqrt(2 / ProjectedY);
					ProjectedX = ProjectedY * cosphi * Math.Sin(InLongitude);
					if (Q_mode == EQUIT)
						ProjectedY *= sinphi;
					else
						ProjectedY *= (Q_cosph0 * sinphi - Q_sinph0 * cosphi * coslam);
					break;
				case N_POLE:
				case S_POLE:
					if (Q_mode == N_POLE)
					{
						// North-polar mode flips the cosine so that longitude 0 points toward −Y.
						coslam = -(coslam);
					}
					// Rejects the pole opposite the origin, where InLatitude equals
					// −OriginLatitude.
					if (System.Math.Abs(InLatitude + OriginLatitude) < 1e-10) {
						FError = 100;
					    projectPost( ref _coords ) ;
						return;
					}
					// Example in north-polar mode at latitude 0, longitude 0: the angle is π/4,
					// 2·sin(π/4) = 1.4142, X = 0 and Y = −1.4142.
					ProjectedY = _GPJ_QUARTERPI - InLatitude * .5;
					if (Q_mode == S_POLE)
						ProjectedY = 2 * Math.Cos(ProjectedY);
					else
						ProjectedY = 2 * Math.Sin(ProjectedY);
					ProjectedX = ProjectedY * Math.Sin(InLongitude);
					ProjectedY *= coslam;
					break;
				}
			} 
			projectPost( ref _coords ) ;
		}

		/// <summary>
		/// Inverse projection.
		/// </summary>
		/// <param name="_coords">
		/// coordinates to be unprojected
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		override public void Unproject3D_Ref(
							ref DRAROVEL_Point3D _coords
					       )
		{
			double cosz;
			double rh;
			double sinz;

			unprojectPre( _coords ) ;

			if (EccentricitySquared != 0) {
				double q;
				switch (Q_mode) {
				case EQUIT:
				case OBLIQ:
					{
						// Undoes the oblique or equatorial scaling before the radius is measured.
						ProjectedX /= ScaleDenominator;
						ProjectedY *= ScaleDenominator;
						rh = Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);
						if (rh < 1e-10) {
							InLongitude = 0;
							InLatitude = OriginLatitude;
							unprojectPost( ref _coords ) ;
						return;
						}
						// Beyond a radius of 2 RadiusQ the arcsine has no solution. Such points
						// are rejected with FError 100.
						if (0.5 * rh / RadiusQ > 1) {
							FError = 100;
							InLongitude = 0;
							InLatitude = OriginLatitude;
							unprojectPost( ref _coords ) ;
						return;
						}
						// sinz first holds the angular distance z = 2·asin(rh/(2·RadiusQ)). After
						// cosz is taken, it is overwritten with its own sine.
						sinz = 2 * Borland.Vcl.Units.Math.ArcSin(.5 * rh / RadiusQ);
						cosz = Math.Cos(sinz);
						sinz = Math.Sin(sinz);
						ProjectedX *= sinz;
						if (Q_mode == OBLIQ)
						{
							// q becomes the sine of the authalic latitude. X and Y become the
							// numerator and denominator for Atan2.
							q = cosz * Q_sinb1 + ProjectedY * sinz * Q_cosb1 / rh;
							ProjectedY = rh * Q_cosb1 * cosz - ProjectedY * Q_sinb1 * sinz;
						} else {
							q = ProjectedY * sinz / rh;
							ProjectedY = rh * cosz;
						}
					}
					break;
				case N_POLE:
				case S_POLE:
					if (Q_mode == N_POLE)
					{
						ProjectedY = -(ProjectedY);
					}
					// In polar modes q starts as the squared radius. 1 − ρ²/PolarQ then gives sin
					// β, which is negated for the south pole.
					q = ProjectedX * ProjectedX + ProjectedY * ProjectedY;
					if (q == 0) {
						InLongitude = 0;
						InLatitude = OriginLatitude;
						unprojectPost( ref _coords ) ;
						return;
					}
					q = 1 - q / PolarQ;
					if (Q_mode == S_POLE)
					{
						q = -(q);
						}
					break;
				default:
					// Not reached for Q_mode 0 to 3, but C# requires q to be definitely assigned
					// before ArcSin(q) below.
					q = 0;
					break;
				}
				double x;
				double y;
				double _result;

				x = ProjectedX;
				y = ProjectedY;
				// Atan2(x, y) measures the longitude from +Y. The latitude goes from authalic back
				// to geodetic through utAuthlat.
				_result = Math.Atan2(x, y);

				InLongitude = _result;
				InLatitude = utAuthlat(Borland.Vcl.Units.Math.ArcSin(q), AuthalicCoefficients);
			} else  {
				rh = Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);
				// InLatitude first holds rh/2. Above 1, that is for rh beyond 2, ArcSin has no
				// solution and the point is rejected.
				InLatitude = rh * .5;

				if (InLatitude > 1) {
					FError = 100;
					unprojectPost( ref _coords ) ;
						return;
				}
				// InLatitude now holds the angular distance z from the centre. Polar modes do not
				// use sinz and cosz.
				InLatitude = 2 * Borland.Vcl.Units.Math.ArcSin(InLatitude);
				if (Q_mode == OBLIQ || Q_mode == EQUIT)
				{
					sinz = Math.Sin(InLatitude);
					cosz = Math.Cos(InLatitude);
				} else
					sinz = cosz = 0;
				switch (Q_mode) {
				case EQUIT:
					if (System.Math.Abs(rh) <= 1e-10)
						InLatitude = 0;
					else
						InLatitude = Borland.Vcl.Units.Math.ArcSin(ProjectedY * sinz / rh);
					ProjectedX *= sinz;
					ProjectedY = cosz * rh;
					break;
				case OBLIQ:
					if (System.Math.Abs(rh) <= 1e-10)
						InLatitude = OriginLatitude;
					else
						InLatitude = Borland.Vcl.Units.Math.ArcSin(cosz * Q_sinph0 + ProjectedY * sinz * Q_cosph0 / rh);
					ProjectedX = ProjectedX * sinz * Q_cosph0;
					ProjectedY = (cosz - Math.Sin(InLatitude) * Q_sinph0) * rh;
					break;
				// Example in north-polar mode at x 0, y −1.4142: rh/2 = 0.7071 and z = π/2. Y is
				// flipped to 1.4142, the latitude is 0 and the longitude is Atan2(0, 1.4142) = 0.
				case N_POLE:
					ProjectedY = -(ProjectedY);
					InLatitude = _GPJ_HALFPI - InLatitude;
					break;
				case S_POLE:
					InLatitude -= _GPJ_HALFPI;
					break;
				}
				// When Y is exactly zero in these modes, the longitude is set to 0 and Atan2 is
				// skipped.
				if (ProjectedY == 0 &&
					(Q_mode == EQUIT || Q_mode == OBLIQ)) {
						InLongitude = 0;
						unprojectPost( ref _coords ) ;
						return;
					}

				double x;
				double y;
				double _result;

				x = ProjectedX;
				y = ProjectedY;
				_result = Math.Atan2(x, y);

				InLongitude = _result;
			}
			unprojectPost( ref _coords ) ;
		}

		/// <summary>
		/// Fabric.
		/// </summary>
		[CLSCompliant( false )]
		[System.Runtime.InteropServices.ComVisible( false )]
		public class LambertFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LambertFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjLambertAzimuthalEqualArea ).TypeHandle;
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			} // constructor LambertFactory 

			[MethodImpl(MethodImplOptions.NoInlining)]
			static LambertFactory() 
				
			{
				// Creates the shared descriptor, then forces the projection class's static
				// constructor to run.
				Instance305 = new LambertFactory() ;

				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjLambertAzimuthalEqualArea ).TypeHandle );
			} // static constructor

			/// <param name="_epsg">EPSG Coordinate System code</param>
			/// <param name="_wkt">OpenGIS Well-Known Text</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			override public Object CreateAbstract(
									int _epsg,
									string _wkt
									)
			{
				return new DRAROVEL_CSProjLambertAzimuthalEqualArea( _epsg, _wkt ) ;
			}

			public static LambertFactory Instance305;
		}
	}
}
