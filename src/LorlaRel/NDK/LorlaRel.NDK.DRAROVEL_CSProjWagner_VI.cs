/*
 * Wagner VI reuses the Eckert III forward and inverse code with equal X and Y coefficients and a
 * zero Offset, so only the utAsqrt term shapes X. The nested factory mirrors the Eckert III
 * factory, recording this type and pointing its parent at the Eckert III descriptor.
 */
namespace LorlaRel.NDK
{
	using System;

	using LorlaRel.NDK.Units;

	/*!
	 * Wagner VI projection.
	 */
	/// <summary>
	///   Wagner VI projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjWagner_VI : DRAROVEL_CSProjEckert_III
	{
		/*#region WagnerVIFactory */
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class WagnerVIFactory : DRAROVEL_CSProjEckert_III.EckertIIIFactory
		{
			/// <summary>
			/// A separate static name avoids hiding EckertIIIFactory.SharedFactory, which the
			/// instance constructor reads.
			/// </summary>
			static public DRAROVEL_CSProjWagner_VI.WagnerVIFactory SharedFactory4;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WagnerVIFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjWagner_VI).TypeHandle;
				// The parent is the Eckert III descriptor, not Instance270 as for projections
				// deriving straight from DRAROVEL_CSProjAbstract; it replaces what the base
				// constructor set.
				FClassParent = DRAROVEL_CSProjEckert_III.EckertIIIFactory.SharedFactory;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WagnerVIFactory()
			{
				SharedFactory4 = new DRAROVEL_CSProjWagner_VI.WagnerVIFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjWagner_VI).TypeHandle);
			}

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateAbstract([System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				projection = new DRAROVEL_CSProjWagner_VI(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- WagnerVIFactory (class) -----*/
		

		/*#region --- Protected / Internal section ---------------------------*/
		
		/// <summary>
		///   Called internally by immutable ParametersEx property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void datumChanged()
		{
			// Chains to Eckert III, so the validity window set there and here uses the same
			// constants and central meridian.
			base.datumChanged();
			setValidity( FParameters.CentralMeridian, 3.1414181206645937, 0.0, 1.5706217938696971 );
		}
		
		/*#endregion --- Protected / Internal section ------------------------*/

		/*#region --- Public section ------------------------------------------*/
		
		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG_CRS_CODE 
		///   WKT_coordinate_system</param>
		/// <param name="_wkt">
		///   EPSG_CRS_CODE 
		///   WKT_coordinate_system</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjWagner_VI ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
			: base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid  = true;
			FDescription = "";
			
			// Equal coefficients give Y = 0.94745 * latitude; at latitude 0 the X factor is
			// 0.94745 * longitude * utAsqrt(1). Curvature matches Kavraisky VII and Putnins P'1.
			CoefficientX = 0.947450;
			CoefficientY = 0.947450;
			Offset = 0.0;
			Curvature = 0.3039635509270133;
			// Recomputes after the coefficients are final, since the Eckert III constructor's call
			// ran with its own values.
			datumChanged();
		}
		/*#endregion --- Public section ---------------------------------------*/
		
	}

}
