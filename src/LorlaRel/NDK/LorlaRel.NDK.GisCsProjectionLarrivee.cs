/*
 * Projects longitude and latitude on a sphere with closed-form formulas that need no cached state.
 * datumChanged only runs the base update, and the constructor flags the projection as not
 * revertible and spherical only. Project3D_Ref reads InLatitude and InLongitude after projectPre
 * and writes ProjectedX and ProjectedY before projectPost. The nested descriptor creates instances
 * from an EPSG code and WKT.
 */
namespace LorlaRel.NDK {
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using Borland.Delphi;
	using Borland.Vcl;

	using LorlaRel.NDK.Units;

	/// <summary>
	/// Miscellaneous projections.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjLarrivee
		: DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Set projection parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		protected internal override void datumChanged()
		{
			base.datumChanged();
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="_epsg">EPSG Coordinate System code</param>
		/// <param name="_wkt">OpenGIS Well-Known Text</param>
		[MethodImpl(MethodImplOptions.NoInlining)] // avoid CodeCoverage problem
		public DRAROVEL_CSProjLarrivee	( 
									int    _epsg,
									string _wkt
									)
			:base( _epsg, _wkt )
		{
			FSubtype      = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
			FParametersSet= DRAROVEL_CSProjParameterSet.gppCentralMeridian
							|DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin
							|DRAROVEL_CSProjParameterSet.gppFalseEasting
							|DRAROVEL_CSProjParameterSet.gppFalseNorthing
							;
			// Flags the projection as not revertible. FIsEllipsoid false and FIsSpheroid true mark
			// it as spherical only.
			FIsRevertible = false ;
			FIsEllipsoid  = false;
			FIsSpheroid   = true;
			FDescription  = @"from PROJ.4 9.1" + ": Activated by ESRI";

			// Runs the base update; this class caches nothing of its own.
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjLarrivee()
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
			projectPre( _coords ) ;

			// X = ½·λ·(1 + √cos φ). A latitude with a negative cosine makes Math.Sqrt return NaN.
			// Example: φ 0, λ 1 gives X = 0.5·1·2 = 1.
			ProjectedX = .5 * InLongitude * (1 + Math.Sqrt(Math.Cos(InLatitude)));
			// Y = φ / (cos(φ/2)·cos(λ/6)). Example: φ 1, λ 0 gives 1/0.8776 ≈ 1.1395. At φ 0, Y is
			// 0 for any λ.
			ProjectedY = InLatitude / (Math.Cos(.5 * InLatitude) * Math.Cos(.16666666666666666 * InLongitude));

			projectPost( ref _coords ) ;
		}

		/// <summary>
		/// Fabric.
		/// </summary>
		[CLSCompliant( false )]
		[System.Runtime.InteropServices.ComVisible( false )]
		public class LarriveeFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LarriveeFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjLarrivee ).TypeHandle;
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			} // constructor LarriveeFactory 

			[MethodImpl(MethodImplOptions.NoInlining)]
			static LarriveeFactory() 
				
			{
				// Creates the shared descriptor, then forces DRAROVEL_CSProjLarrivee's static
				// constructor to run.
				Instance307 = new LarriveeFactory() ;

				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjLarrivee ).TypeHandle );
			} // static constructor

			/// <param name="_epsg">EPSG Coordinate System code</param>
			/// <param name="_wkt">OpenGIS Well-Known Text</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			override public Object CreateAbstract(
									int _epsg,
									string _wkt
									)
			{
				return new DRAROVEL_CSProjLarrivee( _epsg, _wkt ) ;
			}

			public static LarriveeFactory Instance307;
		}
	}
}
