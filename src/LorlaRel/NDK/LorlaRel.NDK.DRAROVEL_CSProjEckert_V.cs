namespace LorlaRel.NDK
{
	using System;

	using LorlaRel.NDK.Units;

	/*!
	 * Eckert V projection.
	 */
	/// <summary>
	///   Eckert V projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjEckert_V : DRAROVEL_CSProjAbstract
	{
		/*#region EckertVFactory */
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EckertVFactory : ProjectionDescriptor
		{
			static public DRAROVEL_CSProjEckert_V.EckertVFactory SharedFactory;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EckertVFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjEckert_V).TypeHandle;
				// Eckert V shares this parent descriptor with Eckert II and Eckert IV.
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EckertVFactory()
			{
				SharedFactory = new DRAROVEL_CSProjEckert_V.EckertVFactory();
				// Runs the projection class's static initialisation once SharedFactory has been
				// assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjEckert_V).TypeHandle);
			}

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateAbstract([System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				projection = new DRAROVEL_CSProjEckert_V(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- EckertVFactory (class) -----*/
		

		/*#region --- Protected / Internal section ---------------------------*/
		
		/// <summary>
		///   Called internally by immutable ParametersEx property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void datumChanged()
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
		public DRAROVEL_CSProjEckert_V ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
			: base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid  = true;
			FDescription = "";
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
			// The X factor runs from 2 at the equator to 1 at the poles. That gives X = 0.882·lon
			// at lat 0 and 0.441·lon at |lat| 1.5708.
			ProjectedX = 0.44101277172455148   * (1 + Borland.Delphi.Units.System.Cos( InLatitude )) * InLongitude;
			// Y is linear in latitude, so the inverse needs no iteration.
			ProjectedY = 2 * 0.44101277172455148   * InLatitude;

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

			// 1.133754013619113 is 1 / (2·0.44101277172455148). It must stay the reciprocal of the
			// forward Y scale, or round trips drift.
			InLatitude = 1.133754013619113 * ProjectedY;
			// 2.267508027238226 is 1 / 0.44101277172455148. Latitude is recovered first because
			// the divisor needs it, and 1 + cos(lat) is at least 1 for |lat| up to 1.5708.
			InLongitude = 2.267508027238226 * ProjectedX / (1 + Borland.Delphi.Units.System.Cos( InLatitude ));

			unprojectPost( ref _coords );
	}
		
		/*#endregion --- Public section ---------------------------------------*/
		
	}

}
