namespace LorlaRel.NDK
{
	using System;

	using LorlaRel.NDK.Units;

	/*!
	 * Eckert II projection.
	 */
	/// <summary>
	///   Eckert II projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjEckert_II : DRAROVEL_CSProjAbstract
	{
		/*#region EckertIIFactory */
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EckertIIFactory : ProjectionDescriptor
		{
			/// <summary>
			/// The one descriptor instance, created by the static constructor below.
			/// </summary>
			static public DRAROVEL_CSProjEckert_II.EckertIIFactory SharedFactory;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EckertIIFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjEckert_II).TypeHandle;
				// Eckert II shares this parent descriptor with the other projections here that
				// derive straight from DRAROVEL_CSProjAbstract.
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EckertIIFactory()
			{
				SharedFactory = new DRAROVEL_CSProjEckert_II.EckertIIFactory();
				// Runs the projection class's static initialisation once SharedFactory has been
				// assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjEckert_II).TypeHandle);
			}

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateAbstract ([System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				// Each call builds a new projection from the code and text given; the descriptor
				// keeps no instance.
				projection = new DRAROVEL_CSProjEckert_II(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- EckertIIFactory (class) -----*/
		

		/*#region --- Protected / Internal section ---------------------------*/
		
		/// <summary>
		///   Called internally by immutable ParametersEx property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void datumChanged()
		{
			base.datumChanged();
			// The valid range is centred on the current central meridian, so it is set again after
			// every base datum update.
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
		public DRAROVEL_CSProjEckert_II ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
			: base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			// Only the central meridian and false easting/northing are accepted as parameters.
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			
			FIsRevertible = true;
			FIsEllipsoid = false;
			// The formulas below are spherical only; no eccentricity term is used.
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

			// This is a temporary term, sqrt(4 - 3·sin|lat|), between 1 and 2: 2 at the equator, 1
			// at a pole. X must be taken from it before ProjectedY is overwritten.
			ProjectedY = Borland.Delphi.Units.System.Sqrt( 4 - 3 * Borland.Delphi.Units.System.Sin( Math.Abs( InLatitude ) ) );
			ProjectedX = 0.46065886596178063  * InLongitude * ProjectedY;
			// Example: lat 0 gives Y = 1.447·(2 - 2) = 0 and X = 0.921·lon. At a pole it gives Y =
			// 1.447 and X = 0.461·lon.
			ProjectedY = 1.4472025091165353   * ( 2 - ProjectedY );
			// The term above used |lat|, so the sign of latitude is restored here.
			if( InLatitude < 0 ) {
				ProjectedY = -ProjectedY;
			}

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

			// This reverses the forward Y step. InLatitude temporarily holds the same 1..2 root
			// term, which the longitude needs next.
			InLatitude = 2 - Math.Abs(ProjectedY) / 1.4472025091165353;
			InLongitude = ProjectedX / (0.46065886596178063 * InLatitude);
			// This gives sin|lat| = (4 - t²)/3. For example, t = 2 gives 0 and t = 1 gives 1.
			InLatitude = (4 - InLatitude * InLatitude) * .33333333333333333333;

			// Values up to 1E-7 past 1 count as rounding at a pole and are clamped to ±π/2. Larger
			// values set FError to 100, and unprojectPost is still called before returning.
			if( Math.Abs( InLatitude ) >= 1 ) {
				if( Math.Abs( InLatitude ) > 1 + 1E-7   ) {
					FError = 100;
					unprojectPost( ref _coords );
					return ;
				}
				if( InLatitude < 0 ) {
					InLatitude = -Math.PI / 2;
				}
				else {
					InLatitude = Math.PI / 2;
				}
			}
			else {
				InLatitude = Borland.Vcl.Units.Math.ArcSin( InLatitude );
			}
			// Only |ProjectedY| was inverted, so the sign comes back from ProjectedY.
			if( ProjectedY < 0 ) {
				InLatitude = -InLatitude;
			}

			unprojectPost( ref _coords );
	}
		
		/*#endregion --- Public section ---------------------------------------*/
		
	}

}
