/*
 * Putnins P'1 is an Eckert III variant that inherits both projection directions and differs only
 * in the coefficient values it stores. Its nested factory, a subclass of the Eckert III factory,
 * creates instances and places its descriptor under the Eckert III one.
 */
namespace LorlaRel.NDK
{
	using System;



	using LorlaRel.NDK.Units;

	/*!
	 * Putnins P'1 projection.
	 */
	/// <summary>
	///   Putnins P'1 projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjPutnins_P1 : DRAROVEL_CSProjEckert_III
	{
		/*#region PutninsP1Factory */
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PutninsP1Factory : DRAROVEL_CSProjEckert_III.EckertIIIFactory
		{
			/// <summary>
			/// Kept distinct from the inherited SharedFactory so the Eckert III descriptor read in
			/// the instance constructor is not hidden.
			/// </summary>
			static public DRAROVEL_CSProjPutnins_P1.PutninsP1Factory SharedFactory3;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PutninsP1Factory()
			{
				// Overwrites the type handle and parent that the base EckertIIIFactory constructor
				// has just set.
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P1).TypeHandle;
				FClassParent = DRAROVEL_CSProjEckert_III.EckertIIIFactory.SharedFactory;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PutninsP1Factory()
			{
				SharedFactory3 = new DRAROVEL_CSProjPutnins_P1.PutninsP1Factory();
				// Makes sure the projection class's static initialisation has run as soon as the
				// factory type initialises.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPutnins_P1).TypeHandle);
			}

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateAbstract ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				projection = new DRAROVEL_CSProjPutnins_P1(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- PutninsP1Factory (class) -----*/
		

		/*#region --- Protected / Internal section ---------------------------*/
		
		/// <summary>
		///   Called internally by immutable ParametersEx property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void datumChanged()
		{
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
		public DRAROVEL_CSProjPutnins_P1 ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
			: base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid  = true;
			FDescription = "";
			
			// CoefficientX is exactly twice CoefficientY, and the negative Offset is added to
			// utAsqrt(1 - Curvature * latitude²) in the inherited formulas; for latitude 1 radian,
			// Y = 0.94745, and the inverse recovers latitude as 0.94745 / 0.94745 = 1.
			CoefficientX = 1.894900;
			CoefficientY =0.94745;
			Offset = -0.5;
			Curvature = 0.3039635509270133;
			// Called again because the first datumChanged call, made inside the Eckert III
			// constructor, ran before these values replaced the Eckert III ones.
			datumChanged();
		}
		/*#endregion --- Public section ---------------------------------------*/
		
	}

}
