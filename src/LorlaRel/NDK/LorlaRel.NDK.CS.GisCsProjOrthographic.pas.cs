namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Borland.Delphi;
	
	using Borland.Vcl;
	
	using LorlaRel.NDK;
	/// <summary>
	/// Orthographic projection. 
	/// </summary>
	public class DRAROVEL_CSProjOrthographic
		:  DRAROVEL_CSProjAbstract
	{
		
#region internals
		/// <summary>
		/// Mode codes chosen in datumChanged and used by both conversion directions.
		/// </summary>
		private const int MODE_NORTH_POLE = 0 ;
		private const int MODE_SOUTH_POLE = 1 ;
		private const int MODE_EQUATOR    = 2 ;
		private const int MODE_OBLIQUE    = 3 ;

		// used by project and unproject
		/// <summary>
		/// Used by project and unproject
		/// </summary>
		protected internal double Q_sinph0;
		protected internal double Q_cosph0;
		protected internal int Q_mode;
		#endregion // internals
		/// <summary>
		///  Dimensional data for this projection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged()
		{
			base.datumChanged();

			// An origin within 1e-10 rad of +-pi/2 is treated as polar, and its sign picks the
			// pole. An origin within 1e-10 rad of zero is treated as equatorial.
			if ( System.Math.Abs(System.Math.Abs(OriginLatitude) - Math.PI / 2) <= 1e-10)
			{
			  if (OriginLatitude < 0)
				Q_mode = MODE_SOUTH_POLE ;
			  else			
				Q_mode = MODE_NORTH_POLE ;
			}
			else if( System.Math.Abs(OriginLatitude) > 1e-10)
			{
			  Q_mode = MODE_OBLIQUE ;
			  // Set only in oblique mode; only the oblique branches read them.
			  Q_sinph0 = Borland.Delphi.Units.System.Sin(OriginLatitude);	
			  Q_cosph0 = Borland.Delphi.Units.System.Cos(OriginLatitude);	
			}
			else
			  Q_mode = MODE_EQUATOR ;
			
			setValidity(FParameters.CentralMeridian,
						 3.1414181206645937, FParameters.LatitudeOfOrigin, 1.5706217938696971) ;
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
		public DRAROVEL_CSProjOrthographic(            int   _epsg ,
                              String _wkt
		)
			: base(_epsg,_wkt)
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthal ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
							DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
							DRAROVEL_CSProjParameterSet.gppFalseEasting     |
							DRAROVEL_CSProjParameterSet.gppFalseNorthing    
							;
			FIsRevertible     = true ;
			// Sphere formulas only: no eccentricity is used, and no radius factor is applied in
			// the conversions.
			FIsEllipsoid      = false ;
			FIsSpheroid       = true ;
			FDescription		= "" ;
			
			datumChanged();
		}		
		
		#region conversion methods
		/// <summary>
		/// Reference version of Project3D.
		/// </summary>
		/// <param name="_coords">
		/// coordinates placeholder; on exit stores computed values
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double cosphi, coslam, tmp;
				
			
			projectPre( _coords );
    
			cosphi				=  Borland.Delphi.Units.System.Cos(InLatitude);
			coslam				=  Borland.Delphi.Units.System.Cos(InLongitude);
			
			switch (Q_mode)
			{
			  case MODE_EQUATOR:
			    // A point beyond 90 degrees from an equatorial origin is on the hidden hemisphere
			    // and gives error 100. For example, lat 0 and lon 90 lies on the rim (x = 1, y =
			    // 0), while lon 91 fails.
			    if (cosphi * coslam < -1e-10 )
				{
				  FError		=	100;
				  projectPost( ref _coords );
				  return;
				}
			    ProjectedY = Borland.Delphi.Units.System.Sin(InLatitude);
     
				break;
			  case MODE_NORTH_POLE:
			  case MODE_SOUTH_POLE:
			    // At the north pole y = -cos(lat)cos(lon), so the cosine is negated before the
			    // shared formula.
			    if (Q_mode == MODE_NORTH_POLE)
				  coslam = -coslam;
			    // Rejects points more than 90 degrees (plus 1e-10) in latitude from the pole,
			    // which lie on the far side.
			    if  (Math.Abs(InLatitude - OriginLatitude) - 1e-10 > Math.PI / 2)
				{
				  FError		=	100;
				  projectPost( ref _coords );
				  return;
				}
			    ProjectedY = cosphi * coslam;
     
				break;
			  case MODE_OBLIQUE:
			    tmp =  Borland.Delphi.Units.System.Sin(InLatitude);
			    // This sum is the cosine of the angular distance from the origin; a negative value
			    // means the far hemisphere.
			    if ((Q_sinph0 * tmp + Q_cosph0 * cosphi * coslam) <  -1e-10)
				{
				  FError		=	100;
				  projectPost( ref _coords );
				  return;
				}
			    ProjectedY =  Q_cosph0 * tmp - Q_sinph0 * cosphi * coslam;
     
				break;
			}
			
			// x has the same form in every mode.
			ProjectedX = cosphi * Borland.Delphi.Units.System.Sin(InLongitude) ;
			projectPost(ref _coords) ;
		}

		
		/// <summary>
		/// Reference version of Unproject3D.
		/// </summary>
		/// <param name="_coords">
		/// coordinates placeholder; on exit stores computed values
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
		{
			double cosz, rh, sinz;

			unprojectPre(_coords);
			
			// On the unit sphere the distance from the centre equals the sine of the angular
			// distance z.
			rh		= Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);
			sinz	= rh;
			// Values up to 1 + 1e-10 are taken as lying on the rim and clamped to 1. Anything
			// larger is outside the disc and gives error 100.
			if (sinz > 1)
			{
				if (sinz-1 > 1e-10)
				{
					FError		=	100;
					unprojectPost( ref _coords );
					return;
				}
				sinz	= 1;
			}

			// cos z is never negative, so results always lie on the visible hemisphere.
			cosz	= Borland.Delphi.Units.System.Sqrt(1 - sinz * sinz);
			
			// The centre maps to the origin; this also avoids dividing by rh below.
			if (Math.Abs(rh)  <= 1e-10)
			{
				InLatitude		= OriginLatitude;
				InLongitude		= 0;
			}
			else
			{				 			   
			  switch (Q_mode)
			  {
				case MODE_NORTH_POLE:
					// Mirrors the sign flip of y made in the forward north-pole case.
					ProjectedY			= -ProjectedY;
					// acos(sin z) = pi/2 - z, the latitude measured down from the north pole.
					InLatitude			= Borland.Vcl.Units.Math.ArcCos(sinz);
				  break;
				case MODE_SOUTH_POLE:
					InLatitude			= -(Borland.Vcl.Units.Math.ArcCos(sinz));
				  break;
				case MODE_OBLIQUE:
				case MODE_EQUATOR:
					if (Q_mode ==  MODE_EQUATOR) 
						{
							// Since sinz equals rh except when clamped, this is essentially y.
							InLatitude			= ProjectedY *  sinz / rh;
							ProjectedX			*= sinz;
							ProjectedY			= cosz * rh;
						} 
					else 
					{
							InLatitude			= cosz * Q_sinph0 + 
													ProjectedY * sinz * Q_cosph0 / rh;
							ProjectedY			= (cosz - Q_sinph0 * InLatitude) * rh;
							ProjectedX			*= sinz * Q_cosph0;
					}
					// Rounding can push the sine just past +-1; the value is clamped to +-pi/2 to
					// keep ArcSin in its domain.
					if (  Math.Abs(InLatitude) >= 1 ) 
					{
							if (InLatitude<0) 
								InLatitude = -(Math.PI/2) ;
							else 
								InLatitude = (Math.PI/2) ;
					}
					else 
							InLatitude			= Borland.Vcl.Units.Math.ArcSin(InLatitude);
				  break;
			  }

			  // With y exactly zero, the sign of x alone gives the longitude: +-pi/2, or 0 when x
			  // is also zero.
			  if ((ProjectedY ==0) &&
				  ((Q_mode == MODE_OBLIQUE) || 
				   (Q_mode == MODE_EQUATOR)   ))
			  {
				if (ProjectedX == 0)
					InLongitude = 0 ;
				else if ( ProjectedX < 0 )
					InLongitude = -(Math.PI/2) ;
				else
					InLongitude = (Math.PI/2) ;
			  }
			  else
			  {
				double f1, f2, f3 ;
				f1 = ProjectedX ;
				f2 = ProjectedY ;
				// The polar modes also reach here, using the already-negated y for the north pole.
				f3 = Math.Atan2(f1, f2) ;
				InLongitude = f3 ;
			  }			   
			} // else of (fabs(rh) <= EPSLN)
			
			
			
			unprojectPost(ref _coords);
		}
		#endregion

        /// <summary>
		/// Static initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjOrthographic()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
    
		/// <summary>
		/// Update classes in assembly.
		/// </summary>
    	[ComVisible(false)]
		[CLSCompliant(false)]
		public class OrthographicFactory
			: DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			#region Private Classes
			/// <summary>
			///  Runtime structure initializer.
			/// </summary>
			public static OrthographicFactory Instance323 ;
			#endregion // Private Classes
	
			#region Constructors
			
		
			/// <summary>
			/// Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OrthographicFactory()
			: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjOrthographic).TypeHandle;
				// Links this factory under the abstract projection factory instance.
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			}

			/// <summary>
			/// Static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static OrthographicFactory()
			{
				// Builds the shared instance, then forces the projection's static constructor to
				// run.
				Instance323 
					= new OrthographicFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjOrthographic).TypeHandle);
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
			///  new <see cref="DRAROVEL_CSProjOrthographic" /> instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateAbstract(
									  int    _epsg ,
                                      String _wkt
			)
			{
				return
				new DRAROVEL_CSProjOrthographic(
					_epsg , 
					 _wkt 
					) ;
			}
			#endregion // Internals
		}
	}

} // LorlaRel.NDK
