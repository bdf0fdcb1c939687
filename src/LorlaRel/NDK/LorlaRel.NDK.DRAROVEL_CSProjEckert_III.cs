using System; 
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/*!
	 * Eckert III projection.
	 */
	/// <summary>
	///   Eckert III projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjEckert_III : DRAROVEL_CSProjAbstract
	{
		/*#region --- Protected / Internal section ---------------------------*/
		protected internal double CoefficientX;

		/// <summary>
		/// CoefficientY scales latitude straight into Y, and the inverse divides by it.
		/// </summary>
		protected internal double CoefficientY;

		/// <summary>
		/// Offset is added to the root term of X. With 1 here the X factor is 2 at the equator and
		/// 1 where the root term reaches 0.
		/// </summary>
		protected internal double Offset;

		/// <summary>
		/// The term 1 - Curvature·lat² shrinks with latitude. With 0.4052847345693511 it is about 0
		/// at |lat| 1.5708; with 0.3039635509270133 it is about 0.25 there.
		/// </summary>
		protected internal double Curvature;
		
		/// <summary>
		///   Called internally by immutable ParametersEx property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void datumChanged()
		{
			base.datumChanged();
			// The range follows the central meridian, so it is reset on every datum change after
			// the base update.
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
		public DRAROVEL_CSProjEckert_III( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
			: base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid  = true;
			FDescription = "";
			
			CoefficientX = 0.4222382003157712;
			// The Y scale is twice the X scale, 0.8444764006315424.
			CoefficientY = CoefficientX * 2;
			Offset = 1;
			Curvature = 0.4052847345693511;
			// The coefficients must be assigned before this call. Derived constructors run after
			// this one, replace them and call datumChanged again.
			datumChanged();
		}
		
		/// <summary>
		///   Forward projection. From 3D geographical coordinates to 3D projected.  Same as Project() but accepting Z coordinate.
		/// </summary>
		/// <param name="_coords">
		///   input coordinate in degrees, output coordinate in meters</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  override void Project3D_Ref ( ref DRAROVEL_Point3D _coords )
		{
			projectPre( _coords );

			// The X factor is Offset + sqrt(1 - Curvature·lat²). With these values lat 0 gives X =
			// 0.844·lon and Y = 0.
			ProjectedY = CoefficientY * InLatitude;
			ProjectedX = CoefficientX * InLongitude * (Offset + utAsqrt(1 - Curvature * InLatitude* InLatitude));

			projectPost( ref _coords );
	}
		
		/// <summary>
		///   Inverse projection. From 3D projected coordinates to 3D geographical.  Same as Invert() but accepting Z coordinate.
		/// </summary>
		/// <param name="_coords">
		///   input coordinate in meters, output coordinate in degrees</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  override void Unproject3D_Ref ( ref DRAROVEL_Point3D _coords )
		{
			unprojectPre( _coords );
			// Latitude is recovered first because the longitude divisor depends on it.
			InLatitude = ProjectedY / CoefficientY;
			InLongitude= ProjectedX / (CoefficientX * (Offset + utAsqrt(1 - Curvature * InLatitude* InLatitude)));

			unprojectPost( ref _coords );
	}
		
		/*#endregion --- Public section ---------------------------------------*/

		/*#region EckertIIIFactory */
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EckertIIIFactory : ProjectionDescriptor
		{
			static public EckertIIIFactory SharedFactory;
			
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EckertIIIFactory()
			{
				FInstanceTypeHandle=typeof(DRAROVEL_CSProjEckert_III).TypeHandle;
				// Derived descriptors below replace this parent with SharedFactory.
				FClassParent = ProjectionDescriptor.Instance270;
			}

			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EckertIIIFactory()
			{
				SharedFactory = new EckertIIIFactory();
				// Runs the projection class's static initialisation once SharedFactory has been
				// assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjEckert_III).TypeHandle);
			}

			
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Object CreateAbstract( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				// Each call returns a new projection; nothing is cached.
				projection = new DRAROVEL_CSProjEckert_III(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- EckertIIIFactory (class) -----*/
		

	}

}
