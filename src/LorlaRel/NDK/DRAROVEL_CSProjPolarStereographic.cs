namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Borland.Delphi;
	
	using Borland.Vcl;
	
	using LorlaRel.NDK;
	/// <summary>
	/// PolarStereographic. Input latitude of origin [-90|90] required.
	/// </summary>
	public class DRAROVEL_CSProjPolarStereographic
		:  DRAROVEL_CSProjStereographic
	{
		/// <summary>
		///  Dimensional data for this projection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged()
		{
			
			
			// The latitude of origin only selects a hemisphere and is snapped to a pole. Zero or a
			// positive value becomes +pi/2 and a negative value becomes -pi/2, so the constructor
			// default of 0 gives the north pole.
			if(FParameters.LatitudeOfOrigin >= 0 )
			 FParameters.LatitudeOfOrigin   = Math.PI/2;
			else	
			 FParameters.LatitudeOfOrigin   = -Math.PI/2;
			// Variant A has no standard parallel: the base setup takes the pole, where the scale
			// is the scale factor at the natural origin.
			FParameters.StandardParallel_1 = FParameters.LatitudeOfOrigin;
			
			// A sphere (zero eccentricity squared, read from the datum since base setup has not run
			// yet) is rejected with error 102. Base setup and the validity window are then skipped.
			if ( FDatum.Ellipsoid.EcntrMajor == 0 )
				FError	= 102 ;
			else {
				// Runs after the snapping so the base stereographic setup sees the polar latitude.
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
		public DRAROVEL_CSProjPolarStereographic(            int   _epsg ,
                              String _wkt
		)
			: base(_epsg,_wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthal ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
							DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
							DRAROVEL_CSProjParameterSet.gppFalseEasting     |
							DRAROVEL_CSProjParameterSet.gppFalseNorthing    |
							DRAROVEL_CSProjParameterSet.gppScaleFactor
							;
			FIsRevertible     = true ;
			FIsEllipsoid      = true ;
			FIsSpheroid       = false ;
			FDescription		= "" ;

			// Zero is not kept; datumChanged below turns it into +pi/2.
			FParameters.LatitudeOfOrigin = 0.0;
			FParameters.ScaleFactor = 1.0;

			
			// Must follow the defaults above so the snapping and base setup use them.
			datumChanged();
		}

        /// <summary>
		/// Static initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjPolarStereographic()
		{
			// Forces the GisCsProjections class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

		/// <summary>
		/// <see cref="DRAROVEL_CSProjPolarStereographic" />
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PolarStereographicFactory
			: DRAROVEL_CSProjStereographic.StereographicFactory
		{
			#region Private Classes
			/// <summary>
			///  Runtime structure initializer.
			/// </summary>
			public static PolarStereographicFactory Instance326 ;
			#endregion // Private Classes

			#region Constructors
			
		
			/// <summary>
			/// Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PolarStereographicFactory()
			: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjPolarStereographic).TypeHandle;
				// Links this factory under the plain stereographic factory instance.
				FClassParent = DRAROVEL_CSProjStereographic.StereographicFactory.Instance325;
			}

			/// <summary>
			/// Static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PolarStereographicFactory()
			{
				// The shared instance is built first, then the projection's static constructor is
				// forced to run.
				Instance326 
					= new PolarStereographicFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPolarStereographic).TypeHandle);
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
			///  new <see cref="DRAROVEL_CSProjPolarStereographic" /> instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateAbstract(
									  int    _epsg ,
	                                  String _wkt
			)
			{
				return
				new DRAROVEL_CSProjPolarStereographic(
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
