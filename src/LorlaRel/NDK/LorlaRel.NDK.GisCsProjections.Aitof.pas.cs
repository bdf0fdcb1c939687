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
	///   Concrete class for the Aitof projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjAitof	: DRAROVEL_CSProjAbstract
	{
		/// <summary>
		///   Class fields.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AitoffFactory : ProjectionDescriptor
		{
			/// <summary>
			/// WinkelTripelFactory reads this as its parent. Reading it from there runs this
			/// class's static constructor first.
			/// </summary>
			public static AitoffFactory AitoffInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AitoffFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjAitof ).TypeHandle;
				FClassParent = ProjectionDescriptor.Instance270;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static AitoffFactory() {
				AitoffInstance = new AitoffFactory();
				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjAitof ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract(
				[In] int _epsg,
				[In] String _wkt
			) {
				Object o = new LorlaRel.NDK.DRAROVEL_CSProjAitof(  _epsg, _wkt ) ;
				return o ;
			}
		}
		/// <summary>
		///   Handle to protected field Q_cosphi1.
		/// </summary>
		protected internal double Q_cosphi1;
		/// <summary>
		///   Handle to protected field Q_mode.
		/// </summary>
		protected internal double Q_mode;
		/// <summary>
		///	Setup all projection parameters. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged(
		) {
			base.datumChanged();
			 // Mode 0 gives plain Aitoff. A subclass that wants another mode must set it after
			 // calling this, because this call resets it.
			 Q_mode = 0;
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
			 double c ;
			double b = 0.5 * InLongitude ;
			// c is the angular distance of the point from the centre, using half the longitude.
			// Example: lat 0 and lon pi give b = pi/2, so c = pi/2.
			c = Borland.Vcl.Units.Math.ArcCos( Borland.Delphi.Units.System.Cos( InLatitude ) *
				Borland.Delphi.Units.System.Cos( b ));
			// At the centre c is 0 and 1/sin(c) is undefined, so the origin is used as the limit.
			if( c != 0.0 ) {
				// ProjectedY first holds 1/sin(c) so both outputs can share it. It is then scaled
				// into the real Y.
				ProjectedY = 1.0 / Borland.Delphi.Units.System.Sin( c ) ;
				ProjectedX = 2.0 * c * Borland.Delphi.Units.System.Cos( InLatitude ) * Borland.Delphi.Units.System.Sin( b ) * ProjectedY ;
				ProjectedY *= c * Borland.Delphi.Units.System.Sin( InLatitude ) ;
			} else  ProjectedX = ProjectedY = 0.0;
			// Any nonzero mode averages the Aitoff result with a plain latitude/longitude grid
			// whose X is scaled by Q_cosphi1.
			if( Q_mode != 0 ) {
			  ProjectedX = ( ProjectedX + InLongitude * Q_cosphi1 ) * 0.5 ;
			  ProjectedY = ( ProjectedY + InLatitude ) * 0.5 ;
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
		public DRAROVEL_CSProjAitof(
			[In] int    _epsg,
			[In] String _wkt
		) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous   ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
						  DRAROVEL_CSProjParameterSet.gppFalseEasting	 |
						  DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			FIsRevertible		   = false;
			FIsEllipsoid		   = false;
			FIsSpheroid			   = true;  
			FDescription			   = "";
			datumChanged() ;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjAitof(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
