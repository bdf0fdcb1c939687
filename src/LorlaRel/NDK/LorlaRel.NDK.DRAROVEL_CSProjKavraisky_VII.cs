/*
 * Kavraisky VII is an Eckert III variant with no formulas of its own: the inherited Project3D_Ref
 * and Unproject3D_Ref read the four coefficients it stores. The nested factory builds instances
 * and registers under the Eckert III descriptor. The constructor must overwrite the coefficients
 * after the Eckert III constructor has set its own, then rerun datumChanged.
 */
namespace LorlaRel.NDK
{
	using System;

	using LorlaRel.NDK.Units;

	/*!
	 * Kavraisky VII projection.
	 */
	/// <summary>
	///   Kavraisky VII projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjKavraisky_VII : DRAROVEL_CSProjEckert_III
	{
		/*#region KavraiskyVIIFactory */
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class KavraiskyVIIFactory : DRAROVEL_CSProjEckert_III.EckertIIIFactory
		{
			/// <summary>
			/// Named apart from the inherited SharedFactory so that EckertIIIFactory.SharedFactory,
			/// read in the instance constructor below, stays the Eckert III descriptor.
			/// </summary>
			static public DRAROVEL_CSProjKavraisky_VII.KavraiskyVIIFactory SharedFactory2;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public KavraiskyVIIFactory()
			{
				// The base EckertIIIFactory constructor has already run and set the Eckert III
				// type handle and parent; both are overwritten here, and the parent becomes the
				// Eckert III descriptor rather than Instance270.
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjKavraisky_VII).TypeHandle;
				FClassParent = DRAROVEL_CSProjEckert_III.EckertIIIFactory.SharedFactory;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static KavraiskyVIIFactory()
			{
				SharedFactory2 = new DRAROVEL_CSProjKavraisky_VII.KavraiskyVIIFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjKavraisky_VII).TypeHandle);
			}

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateAbstract([System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				projection = new DRAROVEL_CSProjKavraisky_VII(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- KavraiskyVIIFactory (class) -----*/
		

		/*#region --- Protected / Internal section ---------------------------*/
		
		/// <summary>
		///   Called internally by immutable ParametersEx property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void datumChanged()
		{
			// Runs the Eckert III override first, which sets the same validity window with the
			// same constants.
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
		public DRAROVEL_CSProjKavraisky_VII ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
			: base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid  = true;
			FDescription = "";
			
			// With Offset 0 and CoefficientY 1, the inherited forward formula reduces to Y =
			// latitude and X = 0.8660254037844 * longitude * utAsqrt(1 - 0.3039635509270133 *
			// latitude²); for latitude 0.5 the utAsqrt argument is 1 - 0.0759909 = 0.9240091.
			CoefficientX = 0.8660254037844;
			CoefficientY = 1.0;
			Offset = 0.0;
			Curvature = 0.3039635509270133;
			// Runs again because the call in the Eckert III constructor happened before these
			// coefficients were set.
			datumChanged();
		}
		/*#endregion --- Public section ---------------------------------------*/
		
	}

}
