namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Borland.Delphi;
	
	using Borland.Vcl;
	
	using LorlaRel.NDK;
	/// <summary>
	/// PolarStereographic (variant B). Hemisphere is taken from the sign of standard parallel 1.
	/// </summary>
	public class DRAROVEL_CSProjPolarStereographic_B
		:  DRAROVEL_CSProjStereographic
	{
		/// <summary>
		///  Dimensional data for this projection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged()
		{
			
			
			// The hemisphere follows the sign of standard parallel 1: negative gives the south
			// pole, zero or positive gives the north pole. Any latitude of origin supplied earlier
			// is overwritten.
			if(FParameters.StandardParallel_1 < 0 )
			 FParameters.LatitudeOfOrigin   = -Math.PI/2;
			else	
			 FParameters.LatitudeOfOrigin   = Math.PI/2;
			
			// A sphere (zero eccentricity squared, read from the datum since base setup has not run
			// yet) is rejected with error 102. Base setup and the validity window are then skipped.
			if ( FDatum.Ellipsoid.EcntrMajor == 0 )
				FError	= 102 ;
			else {
				// Runs after the pole is chosen so the base setup sees a polar latitude of origin.
				base.datumChanged();
				// Variant C (9830) counts the false northing at the false origin on the standard
				// parallel, rhoF = a cos(phiF) / sqrt(1 - e^2 sin^2(phiF)) from the pole.
				if ( EPSG == 9830 )
					OriginNorthing += Math.Sign( FParameters.LatitudeOfOrigin ) * SemiMajorAxis * Math.Cos( FParameters.StandardParallel_1 ) /
						Math.Sqrt( 1.0 - EccentricitySquared * Math.Pow( Math.Sin( FParameters.StandardParallel_1 ), 2 ) ) ;
				
				// force initialization for proper  world boundary
				if ( FParameters.LatitudeOfOrigin > 0 )
					setValidity(FParameters.CentralMeridian,
								3.1414181206645937, -3.1414181206645937, 3.1414181206645937,
								0, 3.1414181206645937, -1.0470230182713982, 1.5706217938696971) ;
				else
					setValidity(FParameters.CentralMeridian,
								3.1414181206645937, -3.1414181206645937, 3.1414181206645937,
								0, 3.1414181206645937, -1.5706217938696971, 1.0470230182713982) ;
 
			}
		}

		
		/// <summary>
		/// Our constructor.
		/// </summary>
		/// <param name="_epsg">
		/// the EPSG code; if -1 one of a parameter or _wkt is required ()
		/// </param>
		/// <param name="_wkt">
		/// wkt string representing PCS; if null one of a parameter or _epsg is required
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjPolarStereographic_B(            int   _epsg ,
                              String _wkt
		)
			: base(_epsg,_wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthal ;
			// Latitude of origin is not offered as a parameter, since it is always derived from
			// standard parallel 1.
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
							DRAROVEL_CSProjParameterSet.gppFalseEasting |
							DRAROVEL_CSProjParameterSet.gppFalseNorthing |
							DRAROVEL_CSProjParameterSet.gppStandardParallel_1
							;
			FIsRevertible     = true ;
			FIsEllipsoid      = true ;
			FIsSpheroid       = false ;
			FDescription		= "" ;

			// datumChanged below replaces this value from the sign of standard parallel 1, so it
			// does not decide the hemisphere.
			FParameters.LatitudeOfOrigin = -Math.PI/2;
			FParameters.ScaleFactor = 1.0;
			
			// Must follow the defaults above so the derived pole and base setup use them.
			datumChanged();
		}

        /// <summary>
		/// Static initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjPolarStereographic_B()
		{
			// Forces the GisCsProjections class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		/// <summary>
		/// <see cref="DRAROVEL_CSProjPolarStereographic_B" />
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PolarStereographicBFactory
			: DRAROVEL_CSProjStereographic.StereographicFactory
		{
			#region Private Classes
			/// <summary>
			///  Runtime structure initializer.
			/// </summary>
			public static PolarStereographicBFactory Instance327 ;
			#endregion // Private Classes

			#region Constructors
			
		
			/// <summary>
			/// Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PolarStereographicBFactory()
			: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjPolarStereographic_B).TypeHandle;
				// Links this factory under the plain stereographic factory instance.
				FClassParent = DRAROVEL_CSProjStereographic.StereographicFactory.Instance325;
			}

			/// <summary>
			/// Static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PolarStereographicBFactory()
			{
				// Builds the shared instance, then forces the projection's static constructor to
				// run.
				Instance327 
					= new PolarStereographicBFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPolarStereographic_B).TypeHandle);
			}
			#endregion // constructor

			#region Internals
			/// <summary>
			///  <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor"/>
			/// </summary>
			/// <param name="_epsg">
			/// the EPSG code; if -1 one of a parameter or _wkt is required ()
			/// </param>
			/// <param name="_wkt">
			/// wkt string representing PCS; if null one of a parameter or _epsg is required
			/// </param>
			/// <returns>
			///  new <see cref="DRAROVEL_CSProjPolarStereographic_B" /> instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateAbstract(
									  int    _epsg ,
	                                  String _wkt 
			)
			{
				return
				new DRAROVEL_CSProjPolarStereographic_B(
					_epsg , 
					 _wkt 
					) ;
			}
			#endregion // Internals
		}
    } 
	//##############################################################################
	//##############################################################################

} // LorlaRel.NDK
