namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Borland.Delphi;
	
	using Borland.Vcl;
	
	using LorlaRel.NDK;
	/// <summary>
	/// UniversalPolarStereographic (used for UPS). Input latitude of origin [-90|90] required.
	/// </summary>
	/// <remarks>
	/// Values set during initialization are: false easting:2000000|false northing:2000000|scale:0.994|central meridian:0|latitude of origin:90
	/// </remarks>
	public class DRAROVEL_CSProjUniversalPolarStereographic
		:  DRAROVEL_CSProjStereographic
	{
		/// <summary>
		///  Dimensional data for this projection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged()
		{
			
			// Snaps to a pole by sign: negative gives -pi/2, and zero or positive gives +pi/2.
			if ( FParameters.LatitudeOfOrigin < 0 )
			 FParameters.LatitudeOfOrigin = -Math.PI/2;
			else	
			 FParameters.LatitudeOfOrigin   = Math.PI/2;
			
			// Zero eccentricity squared of the datum (base setup has not run yet) sets error 102
			// and skips base setup and the validity window.
			if ( FDatum.Ellipsoid.EcntrMajor == 0 )
				FError	= 102 ;
			else {
				// Runs after snapping so the base setup sees a polar latitude.
				base.datumChanged();
				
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
		public DRAROVEL_CSProjUniversalPolarStereographic(            int   _epsg ,
                              String _wkt
		)
			: base(_epsg,_wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthal ;
			// Only the latitude of origin is exposed; the remaining values are fixed below.
			FParametersSet = DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin ;
			FIsRevertible     = true ;
			FIsEllipsoid      = true ;
			FIsSpheroid       = true ;
			FDescription		= DRAROVEL_CSProjections.GetGisResourceTranslationSafe( NDKStringsTable.NDK_Name, "DRAROVEL_CSProjUniversalPolarStereographic" ) ;
			// Snaps whatever latitude of origin the base constructor left, so only its sign
			// matters.
			if ( FParameters.LatitudeOfOrigin < 0 )
			 FParameters.LatitudeOfOrigin = -Math.PI/2;
			else
			 FParameters.LatitudeOfOrigin = Math.PI/2;
			// Fixed values overwrite anything set earlier: scale 0.994 and a false origin of
			// 2,000,000 on both axes. The pole therefore projects to (2000000, 2000000).
			FParameters.CentralMeridian = 0.0;
			FParameters.ScaleFactor = 0.994;
			FParameters.FalseEasting = 2000000;
			FParameters.FalseNorthing = 2000000;
			// Set to the north pole for both hemispheres; this class's datumChanged does not read
			// it.
			FParameters.StandardParallel_1 = Math.PI/2;
			
			// Runs last so the snapping and base setup see the fixed values.
			datumChanged();
		}
    
		
        /// <summary>
		/// Static initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjUniversalPolarStereographic()
		{
			// Forces the GisCsProjections class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		/// <summary>
		/// <see cref="DRAROVEL_CSProjUniversalPolarStereographic" />
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class UniversalPolarStereographicFactory
			: DRAROVEL_CSProjStereographic.StereographicFactory
		{
			#region Private Classes
			/// <summary>
			///  Runtime structure initializer.
			/// </summary>
			public static UniversalPolarStereographicFactory Instance343 ;
			#endregion // Private Classes

			#region Constructors
			
		
			/// <summary>
			/// Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UniversalPolarStereographicFactory()
			: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjUniversalPolarStereographic).TypeHandle;
				FClassParent = DRAROVEL_CSProjStereographic.StereographicFactory.Instance325;
			}

			/// <summary>
			/// Static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static UniversalPolarStereographicFactory()
			{
				// Builds the shared instance, then forces the projection's static constructor to
				// run.
				Instance343 
					= new UniversalPolarStereographicFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjUniversalPolarStereographic).TypeHandle);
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
			///  new <see cref="DRAROVEL_CSProjUniversalPolarStereographic" /> instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateAbstract(
									  int    _epsg ,
	                                  String _wkt
			)
			{
				return
				new DRAROVEL_CSProjUniversalPolarStereographic(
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
