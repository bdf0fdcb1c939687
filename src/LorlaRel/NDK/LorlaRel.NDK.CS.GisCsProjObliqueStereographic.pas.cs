namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Borland.Delphi;
	
	using Borland.Vcl;
	
	using LorlaRel.NDK;
	/// <summary>
	/// ObliqueStereographic. Forms the basis of the Double Stereographic projection.
	/// </summary>
	public class DRAROVEL_CSProjObliqueStereographic
		:  DRAROVEL_CSProjAbstract
	{
#region internals
		
		// used by datumChanged
		/// <summary>
		/// Used by datumChanged
		/// </summary>
		protected internal double Q_phic0;
		
		// used by project and unproject
		/// <summary>
		/// Used by project and unproject
		/// </summary>
		protected internal double Q_cosc0;
		protected internal double Q_sinc0;
		protected internal double SphereDiameter;
				
		// used by ComputeConformalConstants, project and unproject
		/// <summary>
		/// Used by ComputeConformalConstants, project and unproject
		/// </summary>
		protected internal double ConformalExponent;
		/// <summary>
		/// Used by ComputeConformalConstants, project and unproject
		/// </summary>
		protected internal double ConformalConstantK;

		// used by the conformal sphere conversions
		/// <summary>
		/// Used by the conformal sphere conversions
		/// </summary>
		protected internal double Eccentricity2;
		/// <summary>
		/// Used by the conformal sphere conversions
		/// </summary>
		protected internal double Q_en_ratexp;
		#endregion // internals
		#region project
		/// <summary>
		/// Computes ((1-x)/(1+x))^y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double EccentricPowerRatio(double _x, double _y)
		{
			// _x is e*sin(lat), which stays inside (-1, 1) for an ellipsoid, so the denominator is
			// positive. With _x = 0 the result is 1.
			return Math.Pow((1-_x)/(1+_x),_y) ;
		}
		
		/// <summary>
		/// Calculate oblique stereographic setup parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ComputeConformalConstants(double _eccentricity, double _latitude, ref double _valChi, ref double _valR)
		{
			double ess2, sLat, cosLat;

			ess2	= _eccentricity * _eccentricity;
			// Eccentricity2 receives e itself, not e squared; later code uses it as e in
			// e*sin(lat) and in the e/2 exponents.
			Eccentricity2 = _eccentricity;
			
			sLat	= Borland.Delphi.Units.System.Sin(_latitude);
			cosLat	= Borland.Delphi.Units.System.Cos(_latitude);
			cosLat	*= cosLat;
			
			// Radius of the conformal sphere; no semi-major axis factor is applied here.
			_valR	= Borland.Delphi.Units.System.Sqrt(1 - ess2) / (1 - ess2 * sLat * sLat);

			// Conformal exponent n = sqrt(1 + e^2 cos^4(lat0) / (1 - e^2)). It is at least 1 and
			// equals 1 when e = 0.
			ConformalExponent	= Borland.Delphi.Units.System.Sqrt(1 + ess2 * cosLat * cosLat / (1 - ess2));

			// Conformal latitude of the origin, chi0 = asin(sin(lat0) / n).
			_valChi	= Borland.Vcl.Units.Math.ArcSin(sLat / ConformalExponent);

			// Exponent n*e/2 for the eccentricity factor in the forward conversion.
			Q_en_ratexp = 0.5 * ConformalExponent * _eccentricity ;

			double val1, val2, val3, val4;
			val1	= 0.5 * _valChi + Math.PI/4;
			val2	= Math.Tan(val1);
			
			val4	= Math.Tan(0.5 * _latitude + Math.PI/4);

			double f;
			f = ConformalExponent;
			val3 = Math.Pow(val4, f);

			// K is chosen so the origin maps exactly to chi0. On a sphere e = 0 gives n = 1, chi0
			// = lat0 and K = 1.
			ConformalConstantK  = val2 / (val3 * EccentricPowerRatio(Eccentricity2 * sLat, Q_en_ratexp));
		}
		
		/// <summary>
		/// Convert ellipsoidal coordinates to the conformal sphere.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ToConformalSphere(ref double _theLon, ref double _lat)
		{
			double val1, val2, val3, f;
			val1	= 0.5 * _lat + Math.PI/4;
			val2	= Math.Tan(val1);

			f	= ConformalExponent;
			val3	= Math.Pow(val2, f);

			// Both uses of _lat, in val2 and in the sine, read the ellipsoidal latitude; it is
			// replaced only when this whole expression has been evaluated.
			_lat	= 2 * Borland.Delphi.Units.System.ArcTan(ConformalConstantK * val3 * EccentricPowerRatio(Eccentricity2 * Borland.Delphi.Units.System.Sin(_lat), Q_en_ratexp)) - Math.PI/2;
			// Longitude is stretched by n on the conformal sphere; FromConformalSphere divides it
			// back.
			_theLon	= ConformalExponent * _theLon;
		}
		#endregion // project
		#region datumChanged
		/// <summary>
		///  Dimensional data for this projection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged()
		{	
			double Q_r = 0;

			// Must run first so Eccentricity and OriginLatitude are current.
			base.datumChanged();
			
			ScaleAtOrigin	= FParameters.ScaleFactor;
			// Fills Q_phic0 with chi0 and Q_r with the sphere radius.
			ComputeConformalConstants(Eccentricity, OriginLatitude, ref Q_phic0, ref Q_r);

			// for ellipsoids , see project and unproject
			Q_sinc0 = Borland.Delphi.Units.System.Sin(Q_phic0);
			Q_cosc0 = Borland.Delphi.Units.System.Cos(Q_phic0);
			// Stored as 2R because both the forward and inverse formulas use the diameter.
			SphereDiameter	= 2 * Q_r;

			setValidity(FParameters.CentralMeridian,
						  1.5706217938696971, -3.1414181206645937, 3.1414181206645937,
						  0,       1.5706217938696971, -3.1414181206645937, 3.1414181206645937) ;
		}
		#endregion // datumChanged
		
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
		public DRAROVEL_CSProjObliqueStereographic(            int   _epsg ,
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
			FDescription		= DRAROVEL_CSProjections.GetGisResourceTranslationSafe( NDKStringsTable.NDK_Name, "DRAROVEL_CSProjObliqueStereographic" ) ;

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
			double cosc, sinc, cosl;
			double k;
			
			projectPre(_coords);

			// Converts in place; from here on InLatitude and InLongitude are conformal-sphere
			// angles.
			ToConformalSphere(ref InLongitude, ref InLatitude);
			
			sinc	= Borland.Delphi.Units.System.Sin(InLatitude);
			cosc	= Borland.Delphi.Units.System.Cos(InLatitude);
			cosl	= Borland.Delphi.Units.System.Cos(InLongitude);
			// The denominator reaches zero only at the point opposite the origin.
			k = ScaleAtOrigin * SphereDiameter / (1 + Q_sinc0 * sinc + Q_cosc0 * cosc * cosl);

			ProjectedX	= k * cosc * Borland.Delphi.Units.System.Sin(InLongitude);
			ProjectedY	= k * (Q_cosc0 * sinc - Q_sinc0 * cosc * cosl);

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
			double rho, c, sinc, cosc;

			unprojectPre(_coords);

			// The scale factor is removed before the sphere geometry so that it mirrors the
			// forward k.
			ProjectedX = ProjectedX / ScaleAtOrigin ;
			ProjectedY = ProjectedY / ScaleAtOrigin ;
			
			rho		= Borland.Vcl.Units.Math.Hypot(ProjectedX, ProjectedY);
			
			// At rho = 0 the point is the origin. This branch avoids dividing by rho and returns
			// chi0 with zero longitude.
			if (rho != 0)
			{
				// c is the angular distance from the origin on the conformal sphere.
				c		= 2 * Math.Atan2(rho, SphereDiameter) ;
				sinc	= Borland.Delphi.Units.System.Sin(c);
				cosc	= Borland.Delphi.Units.System.Cos(c);
				InLatitude	= Borland.Vcl.Units.Math.ArcSin(cosc * Q_sinc0 + ProjectedY * sinc * Q_cosc0 / rho);
				double f1, f2, f3;
				f1 = ProjectedX * sinc ;
				f2 = rho * Q_cosc0 * cosc - ProjectedY * Q_sinc0 * sinc ;
				f3 = Math.Atan2(f1, f2) ;
				InLongitude = f3;
			}
			else
			{
				InLatitude	= Q_phic0;
				InLongitude	= 0;
			}

			// On non-convergence this sets error 100 and leaves the angles as conformal values.
			FromConformalSphere(ref _coords, this, ref InLongitude, ref InLatitude);
			
			unprojectPost(ref _coords) ;
		}

        /// <summary>
		/// Static initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjObliqueStereographic()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        #endregion

		/// <summary>
		/// Computes ((1-x)/(1+x))^y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double PowerRatio( 
							  double _x    ,
		                      double _y
					  ) 
		{
							  return Math.Pow((1-_x)/(1+_x), _y);
		}

		/// <summary>
		/// Convert coordinates from the conformal sphere back to the ellipsoid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void FromConformalSphere( 
		                      ref  DRAROVEL_Point3D       _p    ,                      
		                      DRAROVEL_CSProjObliqueStereographic   _ptr  ,
		                      ref  double _theLon,
		                      ref  double _lat
					  ) 
		{
							  double val,ts,tmp,lon;
							  int  i ;
				
							  // Undoes the n stretch applied in ToConformalSphere.
							  lon = _theLon / _ptr.ConformalExponent;
							  val = Math.Pow(Math.Tan(0.5*_lat+Math.PI/4) / _ptr.ConformalConstantK, 1/_ptr.ConformalExponent);
							  
							  // Iteration starts from the conformal latitude itself.
							  tmp = _lat;
							  i = 20;
							  ts = 0;
							  do 
							  {
										// Fixed-point step lat = 2 atan(val * ((1 - e sin lat) /
										// (1 + e sin lat))^(-e/2)) - pi/2. With e = 0 the first
										// step returns the input, so it converges at once.
										ts = 2 * Borland.Delphi.Units.System.ArcTan(val*PowerRatio(_ptr.Eccentricity2*Borland.Delphi.Units.System.Sin(tmp),-0.5* _ptr.Eccentricity2)) - Math.PI / 2;
								
									// A break leaves i above zero, even on the twentieth pass,
									// because the decrement comes after the test.
									if (Math.Abs(ts - tmp)< 1e-14)
										break ;
										
										tmp = ts ;
									
									i-- ;
							   }
							   while(i > 0);
					
							   // i reaches zero only if all 20 passes miss the 1e-14 radian
							   // tolerance. Error 100 is then set and the outputs are left
							   // untouched.
							   if (i == 0) 
							   {		
											_ptr.FError = 100;
											_ptr.projectPost(ref _p);
											return ;
							   }
									
							   // Outputs are written only after convergence.
							   _theLon = lon;
							   _lat = ts;
		}

		/// <summary>
		/// Update classes in assembly.
		/// </summary>
    	[ComVisible(false)]
		[CLSCompliant(false)]
		public class ObliqueStereographicFactory
			: DRAROVEL_CSProjAbstract.ProjectionDescriptor
		{
			#region Private Classes
			/// <summary>
			///  Runtime structure initializer.
			/// </summary>
			public static ObliqueStereographicFactory Instance321 ;
			#endregion // Private Classes
	
			#region Constructors
			
		
			/// <summary>
			/// Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObliqueStereographicFactory()
			: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjObliqueStereographic).TypeHandle;
				// Links this factory under the abstract projection factory instance.
				FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
			}

			/// <summary>
			/// Static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ObliqueStereographicFactory()
			{
				// Builds the shared instance, then forces the projection's static constructor to
				// run.
				Instance321 
					= new ObliqueStereographicFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjObliqueStereographic).TypeHandle);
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
			///  new <see cref="DRAROVEL_CSProjObliqueStereographic" /> instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateAbstract(
									  int    _epsg ,
                                      String _wkt 
			)
			{
				return
				new DRAROVEL_CSProjObliqueStereographic(
					_epsg , 
					 _wkt 
					) ;
			}
			#endregion // Internals
		}
	}

} // LorlaRel.NDK
