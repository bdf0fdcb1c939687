/*
 * Projects latitude and longitude on a sphere with the gnomic azimuthal formulas, and back again,
 * plus a nested descriptor that creates instances from an EPSG code and WKT. datumChanged sorts
 * the origin latitude into one of four modes and caches its sine and cosine. The constructor calls
 * it last, so Project3D_Ref and Unproject3D_Ref can switch on Q_mode. Both transforms work on
 * InLatitude, InLongitude, ProjectedX and ProjectedY between the base class's pre and post calls.
 * A new origin takes effect only when datumChanged runs again.
 */
namespace LorlaRel.NDK {
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using LorlaRel.NDK;

	using Borland.Delphi;
	using Borland.Vcl;

	using LorlaRel.NDK.Units;

	/// <summary>
	/// Gnomic Azimuthal Cobinator.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjGnomic
		: DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Mode codes for Q_mode. datumChanged assigns the same values as bare literals, so
		/// renumbering these constants would put it out of step with both switches.
		/// </summary>
		private const int N_POLE = 0 ;
		private const int S_POLE = 1 ;
		private const int EQUIT  = 2 ;
		private const int OBLIQ  = 3 ;

		/// <summary>
		/// Sine and cosine of OriginLatitude. They are set only in oblique mode and read only by
		/// the oblique cases.
		/// </summary>
		protected internal double Q_sinph0;
		protected internal double Q_cosph0;
		protected internal int    Q_mode;

		/// <summary>
		/// Set projection parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		protected internal override void datumChanged()
		{
			base.datumChanged();

			// An origin within 1e-10 of either pole selects a polar mode. For example,
			// OriginLatitude = -π/2 gives a difference of 0 and a negative sign, so Q_mode becomes
			// 1 (S_POLE).
			if( Math.Abs(Math.Abs(OriginLatitude) - _GPJ_HALFPI) < 1e-10 ) {
				if(OriginLatitude < 0)
					Q_mode = 1;
				else
					Q_mode = 0;
			}
			else if( Math.Abs(OriginLatitude) < 1e-10 ) {
				Q_mode = 2;
			}
			else {
				Q_mode = 3;
				Q_sinph0 = System.Math.Sin(OriginLatitude);
				Q_cosph0 = System.Math.Cos(OriginLatitude);
			}

			setValidity(FParameters.CentralMeridian, 1.5706217938696971, FParameters.LatitudeOfOrigin, 1.5706217938696971);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="_epsg">EPSG Coordinate System code</param>
		/// <param name="_wkt">OpenGIS Well-Known Text</param>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		public DRAROVEL_CSProjGnomic	( 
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
			FIsEllipsoid  = false;
			FIsSpheroid   = true;
			FDescription  = "";

			// Runs last so that Q_mode and the cached sine and cosine are set before any
			// projection call.
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjGnomic()
		{
			// Forces the GisCsProjections unit's type initializer to run before this class is
			// first used.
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
			double coslam;
			double cosphi ;
			double sinphi ;

			projectPre( _coords ) ;

			// The first switch leaves the cosine of the angular distance from the projection
			// centre in ProjectedY. It has no default because datumChanged assigns only 0 to 3.
			sinphi = Math.Sin(InLatitude);
			cosphi = Math.Cos(InLatitude);
			coslam = Math.Cos(InLongitude);
			switch (Q_mode) {
			case EQUIT:
				ProjectedY = cosphi * coslam;
				break;
			case OBLIQ:
				ProjectedY = Q_sinph0 * sinphi + Q_cosph0 * cosphi * coslam;
				break;
			case S_POLE:
				ProjectedY = -sinphi;
				break;
			case N_POLE:
				ProjectedY = sinphi;
				break;
			}
			// Points whose cosine falls below this fixed threshold get FError 100. This includes
			// every point on or beyond the horizon. They leave through projectPost with the cosine
			// still in ProjectedY.
			if (ProjectedY < 0.17453292519943295) {
				FError = 100;
			    projectPost( ref _coords ) ;
				return;
			}

			// Example in equatorial mode at latitude 0, longitude π/4: the cosine is 0.7071 and
			// its inverse 1.4142, so X = 1.4142·0.7071 = 1.0 and Y = 1.4142·0 = 0.
			ProjectedY = 1.0 / ProjectedY;
			ProjectedX = ProjectedY * cosphi * Math.Sin(InLongitude);
			switch (Q_mode) {
			case EQUIT:
				ProjectedY *= sinphi;
				break;
			case OBLIQ:
				ProjectedY *= Q_cosph0 * sinphi - Q_sinph0 * cosphi * coslam;
				break;
			case N_POLE:
				ProjectedY = -(ProjectedY) * cosphi * coslam;
				break;
			case S_POLE:
				ProjectedY *= (cosphi * coslam);
				break;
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

			rh = Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);

			// InLatitude briefly holds the angular distance z = atan(rh). cosz is the non-negative
			// root because z lies in [0, π/2).
			InLatitude = Math.Atan(rh);

			sinz = Math.Sin(InLatitude);
			cosz = Math.Sqrt(1 - sinz * sinz);

			if (Math.Abs(rh) <= 1e-10) {
				InLatitude = OriginLatitude;
				InLongitude = 0;
			} else {
				switch (Q_mode) {
				case EQUIT:
					InLatitude = ProjectedY * sinz / rh;
					// Quotients that rounding pushes to ±1 or beyond are clamped to ±_GPJ_HALFPI
					// rather than passed to ArcSin.
					if (Math.Abs(InLatitude) >= 1)
						if (InLatitude > 0)
							InLatitude = _GPJ_HALFPI;
						else
							InLatitude = -_GPJ_HALFPI;
					else
						InLatitude = Borland.Vcl.Units.Math.ArcSin(InLatitude);
					// X and Y are rewritten as the numerator and denominator of the longitude's
					// tangent for the Atan2 below.
					ProjectedY = cosz * rh;
					ProjectedX *= sinz;
					break;
				case S_POLE:
					InLatitude -= _GPJ_HALFPI;
					break;
				// Example: x 0, y -1 gives rh 1, z π/4 and latitude π/4. Y is flipped to 1, so the
				// longitude is Atan2(0, 1) = 0, which matches the forward result for that point.
				case N_POLE:
					InLatitude = _GPJ_HALFPI - InLatitude;
					ProjectedY = -ProjectedY;
					break;
				case OBLIQ:
					InLatitude = cosz * Q_sinph0 + ProjectedY * sinz * Q_cosph0 / rh;
					if (Math.Abs(InLatitude) >= 1)
						if (InLatitude > 0)
							InLatitude = _GPJ_HALFPI;
						else
							InLatitude = -_GPJ_HALFPI;
					else
						InLatitude = Borland.Vcl.Units.Math.ArcSin(InLatitude);
					ProjectedY = (cosz - Q_sinph0 * Math.Sin(InLatitude)) * rh;
					ProjectedX = ProjectedX * sinz * Q_cosph0;
					break;
				} 

				double x;
				double y;
				double _result;

				x = ProjectedX;
				y = ProjectedY;
				// The arguments are passed as (x, y), so the angle is measured from +Y toward +X.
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
		public class GnomicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GnomicFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjGnomic ).TypeHandle;
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			} // constructor GnomicFactory 

			[MethodImpl(MethodImplOptions.NoInlining)]
			static GnomicFactory() 
				
			{
				// Creates the single shared descriptor, then forces the projection class's static
				// constructor to run.
				Instance294 = new GnomicFactory() ;

				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjGnomic ).TypeHandle );
			} // static constructor

			/// <param name="_epsg">EPSG Coordinate System code</param>
			/// <param name="_wkt">OpenGIS Well-Known Text</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			override public Object CreateAbstract(
									int _epsg,
									string _wkt
									)
			{
				return new DRAROVEL_CSProjGnomic( _epsg, _wkt ) ;
			}

			public static GnomicFactory Instance294;
		}
	}
}
