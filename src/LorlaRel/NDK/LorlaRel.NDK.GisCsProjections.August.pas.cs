/*
 * Defines a spherical-only, non-invertible projection and its descriptor factory. datumChanged
 * adds nothing beyond the base, so projection depends only on the input point. Project3D_Ref uses
 * the tangent of half the latitude and half the longitude to form intermediate plane coordinates
 * x1 and y1. It then maps these through a cubic polynomial scaled by 4/3, bracketed by projectPre
 * and projectPost.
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
	///   Concrete class for the August Epicycloidal projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjAugust	: DRAROVEL_CSProjAbstract
	{
		/// <summary>
		///   Class fields.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AugustFactory : ProjectionDescriptor
		{
			public static AugustFactory AugustInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AugustFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjAugust ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static AugustFactory() {
				AugustInstance = new AugustFactory();
				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjAugust ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract(
				[In] int _epsg,
				[In] String _wkt
			) {
				Object o = new LorlaRel.NDK.DRAROVEL_CSProjAugust(  _epsg, _wkt ) ;
				return o ;
			}
		}
		/// <summary>
		///	Setup all projection parameters. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged(
		) {
				base.datumChanged();
			 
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
			 double t, c1, c, x1, y1, x12, y12 ;
			// t = tan(φ/2) stays within [-1, 1] for |φ| ≤ pi/2, which keeps 1 - t² non-negative
			// for the square root.
			double l = 0.5 * InLatitude;
			double Tan = System.Math.Tan(l);
			t = Tan;
			c1 = Borland.Delphi.Units.System.Sqrt( 1.0 - t * t );
			// The shared InLongitude field is halved in place before projectPost runs.
			InLongitude *= 0.5 ;
			// Worked case: φ = 0 and λ = 0 give t = 0, c1 = 1 and c = 2, so x1 = y1 = 0 and the
			// point maps to (0, 0).
			c = 1.0 + c1 * Borland.Delphi.Units.System.Cos( InLongitude );
			x1 = Borland.Delphi.Units.System.Sin( InLongitude ) * c1 / c ;
			y1 = t / c;
			x12 = x1 * x1 ;
			y12 = y1 * y1 ;
			// X = 4/3·x1·(3 + x1² - 3y1²) and Y = 4/3·y1·(3 + 3x1² - y1²), which are symmetric in
			// the swapped roles of x1 and y1.
			ProjectedX = 1.3333333333333333 * x1 * ( 3.0 + x12 - 3.0 * y12 ) ;
			ProjectedY = 1.3333333333333333 * y1 * ( 3.0 + 3.0 * x12 - y12 ) ;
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
		public DRAROVEL_CSProjAugust(
			[In] int    _epsg,
			[In] String _wkt
		) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous   ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
						  DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
						  DRAROVEL_CSProjParameterSet.gppFalseEasting	 |
						  DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			FIsRevertible		   = false;
			FIsEllipsoid		   = false;
			FIsSpheroid			   = true;  
			FDescription			   = "";
			// The constructor lists the latitude of origin among the accepted parameters, but only
			// the base datumChanged runs.
			datumChanged() ;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjAugust(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
