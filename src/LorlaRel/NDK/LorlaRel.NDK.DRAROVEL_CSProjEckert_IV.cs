namespace LorlaRel.NDK
{
	using System;

	using LorlaRel.NDK.Units;

	/*!
	 * Eckert IV projection.
	 */
	/// <summary>
	///   Eckert IV projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjEckert_IV : DRAROVEL_CSProjAbstract
	{
		/*#region EckertIVFactory */
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class EckertIVFactory : ProjectionDescriptor
		{
			static public DRAROVEL_CSProjEckert_IV.EckertIVFactory SharedFactory;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EckertIVFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjEckert_IV).TypeHandle;
				// Eckert IV shares this parent descriptor with Eckert II and Eckert V.
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EckertIVFactory()
			{
				SharedFactory = new DRAROVEL_CSProjEckert_IV.EckertIVFactory();
				// Runs the projection class's static initialisation once SharedFactory has been
				// assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjEckert_IV).TypeHandle);
			}

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateAbstract([System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt)
			{
				Object projection;
				projection = new DRAROVEL_CSProjEckert_IV(_epsg, _wkt);
				return projection;
			}

		}
		/*#endregion ----- EckertIVFactory (class) -----*/
		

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
		public DRAROVEL_CSProjEckert_IV ( [System.Runtime.InteropServices.In]int _epsg, [System.Runtime.InteropServices.In]string _wkt )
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
		public  override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			projectPre( _coords );

			double S, Mlp, c, P;
			int i;

			// P is the right side of the equation solved below for an auxiliary angle θ. From the
			// next step on, InLatitude holds θ, not latitude.
			P = 3.5707963267948966 * Borland.Delphi.Units.System.Sin( InLatitude );
			c = InLatitude * InLatitude;
			// This polynomial gives the start value for θ.
			InLatitude *= 0.895168 + c * (0.0218849 + c * 0.00826809);
			// At most five passes run, because i is decremented before each pass and the loop
			// stops at 0.
			i = 6;
			do {
				i--;
				c = Borland.Delphi.Units.System.Cos( InLatitude );
				S = Borland.Delphi.Units.System.Sin( InLatitude );
				// This is a Newton step for θ + sinθ·(cosθ + 2) = P, and the denominator is its
				// derivative. It tends to 0 near θ = ±1.5708 (c = 0, S = 1), where convergence
				// slows. A NaN step never passes the test, so the loop then runs until i is 0.
				Mlp = (InLatitude + S * (c + 2) - P) / (1 + c * (c + 2) - S * S);
				InLatitude -= Mlp;
			} while( !( Math.Abs( Mlp ) < 1E-7 ) && i > 0 );

			// Ending with i at 0 gives the polar values, cos θ = 0 and sin θ = ±1, with the sign
			// taken from θ.
			if( i == 0 ) {
				ProjectedX = 0.4222382003157712   * InLongitude;
				if( InLatitude < 0 ) {
					ProjectedY = -1.3265004281770023;
				}
				else {
					ProjectedY = 1.3265004281770023;
				}
			}
			else {
				// Example: lat 0 converges on the first pass with θ = 0, giving X = 0.844·lon and
				// Y = 0.
				ProjectedX = 0.4222382003157712   * InLongitude * (1.0 + Borland.Delphi.Units.System.Cos( InLatitude ));
				ProjectedY = 1.3265004281770023   * Borland.Delphi.Units.System.Sin( InLatitude );
			}

			projectPost( ref _coords );
	}
		
		/// <summary>
		///   Inverse projection. From 3D projected coordinates to 3D geographical.  Same as Invert() but accepting Z coordinate.
		/// </summary>
		/// <param name="_coords">
		///   input coordinate in meters, output coordinate in degrees</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
			unprojectPre( _coords );

			// InLatitude holds θ here, and cos θ must be taken before latitude overwrites it.
			InLatitude = utAasin( ProjectedY / 1.3265004281770023   );
			double c = Borland.Delphi.Units.System.Cos( InLatitude );
			// For θ within ±1.5708 the divisor 1 + c lies between 1 and 2.
			InLongitude = ProjectedX / (0.4222382003157712   * (1 + c));
			// The constant here must match the one used for P in the forward step, or round trips
			// drift.
			InLatitude = utAasin( (InLatitude + Borland.Delphi.Units.System.Sin( InLatitude ) * (c + 2)) / 3.5707963267948966   );

			unprojectPost( ref _coords );
	}
		
		/*#endregion --- Public section ---------------------------------------*/
		
	}

}
