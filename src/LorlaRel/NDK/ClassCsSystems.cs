using System.Xml.Serialization;
using System.Collections.Generic;
namespace LorlaRel.NDK
{
	///<summary>
	///   Coordinate System definition for Geographic coordinate system.
	///</summary>
	///<remarks>
	///   Represents a coordinate system with positions measured
	///   in degrees east of the prime meridian (longitude and latitude coordinates), and height is normal to the ellipsoid
	///   and whose height values are relative to the ellipsoid.
	///</remarks>
	public class DRAROVEL_CSGeographicCoordinateSystem : DRAROVEL_CSCoordinateSystem
	{
		internal DRAROVEL_CSDatum CsDatum;
		internal DRAROVEL_CSPrimeMeridian CsPrimeMeridian;
		internal DRAROVEL_CSUnits CsUnits;

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <param name="_wkt">WKT</param>
		/// <param name="_datum">datum EPSG number</param>
		/// <param name="_prime_meridian">prime meridian EPSG number</param>
		/// <param name="_units">units EPSG number</param>
		public DRAROVEL_CSGeographicCoordinateSystem( int _epsg, string _wkt, int _datum, int _prime_meridian, int _units ) : base( _epsg, _wkt )
		{
			{
				// Each part is looked up by code, and a missing one throws at once, so Datum,
				// PrimeMeridian and Units are never null on a constructed object.
				CsDatum = LorlaRel.NDK.Units.GisCsBase.CSDatumList().ByEPSG(_datum);
				if (CsDatum == null) {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_PRJ_DATUM_NOEXIST,"", _datum);
				}
				CsPrimeMeridian = LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList().ByEPSG(_prime_meridian);
				if (CsPrimeMeridian == null) {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_PRJ_PRIMEMERIDIAN_NOEXIST,"", _prime_meridian);
				}
				CsUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(_units);
				if (CsUnits == null) {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_PRJ_UNITS_NOEXIST,"", _units);
				}
			}
		}

		/// <inheritdoc/>
		protected internal override string getFullWKT ()
		{
			string res ;

			res = System.String.Format(
				"GEOGCS[{0},{1},{2},{3},{4},{5}{6},{7},{8}{9},{10},{11}{12}{13}]",
				 new object[]{ WKT,
						Datum .WKT,
						Datum .Ellipsoid .WKT,
						LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Datum .Ellipsoid .SemiMajor ),
						LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Datum .Ellipsoid .InverseFlattering ),
						authorityString (Datum .Ellipsoid ),
						authorityString (Datum ),
						PrimeMeridian .WKT,
						LorlaRel.NDK.Units.GisDefs.DotFloatToStr(PrimeMeridian .Longitude / Units .Factor),
						authorityString (PrimeMeridian ),
						Units .WKT,
						LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Units .Factor ),
						authorityString (Units ),
						authorityString (this) 
						} ) ;

			return res ;
		}

		/// <inheritdoc/>
		protected internal override object getBoundings ( bool _wgs )
		{
			object result = default(object) ;

			// The world extent is ±π by ±π/2, so native values here are radians. A degree system
			// carries a Factor of about 0.0174533.
			DRAROVEL_Extent world = LorlaRel.NDK.Units.GisDefs.GisExtent( -System.Math.PI, -System.Math.PI / 2, System.Math.PI, System.Math.PI / 2);
			DRAROVEL_ShapePolygon oShape = new DRAROVEL_ShapePolygon();
			oShape.AddPart();
			oShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(world.XMin, world.YMin));
			oShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(world.XMin, world.YMax));
			oShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(world.XMax, world.YMax));
			oShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(world.XMax, world.YMin));
			oShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(world.XMin, world.YMin));
			result = oShape;
			return result;
		}

		/// <summary>
		///   Transformation of coordinates from the coordinate system to
		///   geographic coordinates.
		/// </summary>
		/// <param name="_coords">Compute coordinates</param>
		/// <returns>Computed coordinates</returns>
		public override DRAROVEL_Point ToGeocs ( DRAROVEL_Point _coords )
		{
			DRAROVEL_Point result = default(DRAROVEL_Point) ;

			{
				// Coordinates are already geographic, so they pass through unchanged; units and
				// meridian are handled only in the WGS methods.
				result = _coords;
				return result;
			}
		}

		/// <summary>
		///   Transformation of 3D coordinates from the coordinate system to
		///   geographic coordinates.
		/// </summary>
		/// <param name="_coords">Compute coordinates</param>
		/// <returns>Computed coordinates</returns>
		public override DRAROVEL_Point3D ToGeocs3D ( DRAROVEL_Point3D _coords )
		{
			DRAROVEL_Point3D result = default(DRAROVEL_Point3D) ;

			{
				result = _coords;
				return result;
			}
		}

		/// <summary>
		///   Inverse transformation of coordinates from geographic coordinates
		///   to the coordinate system.
		/// </summary>
		/// <param name="_coords">Compute coordinates</param>
		/// <returns>Computed coordinates</returns>
		public override DRAROVEL_Point FromGeocs ( DRAROVEL_Point _coords )
		{
			DRAROVEL_Point result = default(DRAROVEL_Point) ;

			{
				result = _coords;
				return result;
			}
		}

		/// <summary>
		///   Inverse transformation of 3D coordinates from geographic
		///   coordinates to this coordinate system.
		/// </summary>
		/// <param name="_coords">Compute coordinates</param>
		/// <returns>Computed coordinates</returns>
		public override DRAROVEL_Point3D FromGeocs3D ( DRAROVEL_Point3D _coords )
		{
			DRAROVEL_Point3D result = default(DRAROVEL_Point3D) ;

			{
				result = _coords;
				return result;
			}
		}

		/// <summary>
		///   Transformation of coordinates from the coordinate system
		///   to WGS84 datum.
		/// </summary>
		/// <param name="_coords">Computed coordinates</param>
		public override void ToWGS3D_Ref ( ref DRAROVEL_Point3D _coords )
		{
			{
				
				// convert unit if neccessary
				_coords .X = _coords .X * Units .Factor ;
				_coords .Y = _coords .Y * Units .Factor ;

				// The datum shift must see coordinates already scaled by Units.Factor. The prime
				// meridian offset is added before the shift, so the shift works on longitudes
				// relative to Greenwich.
				_coords .X = _coords .X + PrimeMeridian .Longitude ;

				Datum .ToWGS3D_Ref( ref _coords );
			}
		}

		/// <summary>
		///   Inverse coordinate transformation from WGS84 to the
		///   coordinate system.
		/// </summary>
		/// <param name="_coords">Inverted transformed coordinates</param>
		public override void FromWGS3D_Ref ( ref DRAROVEL_Point3D _coords )
		{
			{
				
				// Inverse of ToWGS3D_Ref, so the steps run in reverse order: the datum shift comes
				// first, then the prime meridian offset comes off, and the unit scaling is undone
				// last.
				// Reordering them would make a round trip fail to return the starting point.
				Datum .FromWGS3D_Ref( ref _coords );
				_coords .X = _coords .X - PrimeMeridian .Longitude ;

				// revert the units
				_coords .X = _coords .X / Units .Factor ;
				_coords .Y = _coords .Y / Units .Factor ;
		
			}
		}

		/// <summary>
		///   Transformation of extent following WGS84 to the coordinate
		///   system.
		///   <para>
		///     Note that when the extent contains poles, western and eastern
		///     edge cannot be defined precisely. Furthermore eastern edge
		///     generally will not be EASTWARD of western edge. Please refer
		///     to LorlaRel.NDK.DRAROVEL_Extent.
		///   </para>
		/// </summary>
		/// <param name="_extent">Extent following WGS84</param>
		/// <returns>Transformed extent</returns>
		public override DRAROVEL_Extent ExtentFromWGS( DRAROVEL_Extent _extent )
		{
			DRAROVEL_Extent result = default(DRAROVEL_Extent) ;

			{
				//do not wrap the values
				result.XMin = ( _extent .XMin - PrimeMeridian .Longitude ) / Units .Factor ;
				result.YMin = _extent .YMin / Units .Factor ;
				result.XMax = ( _extent .XMax - PrimeMeridian .Longitude ) / Units .Factor ;
				result.YMax = _extent .YMax / Units .Factor ;
				return result;
			}
		}

		/// <inheritdoc/>
		public override DRAROVEL_Extent ExtentToWGS( DRAROVEL_Extent _extent )
		{
			DRAROVEL_Extent result = default(DRAROVEL_Extent) ;

			{
				//do not wrap the values
				result.XMin = _extent .XMin * Units .Factor + PrimeMeridian .Longitude ;
				result.YMin = _extent .YMin * Units .Factor ;
				result.XMax = _extent .XMax * Units .Factor + PrimeMeridian .Longitude ;
				result.YMax = _extent .YMax * Units .Factor ;
				return result;
			}
		}

		/// <summary>
		///   Datum of geographic coordinate system.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public DRAROVEL_CSDatum Datum
		{
			get {
				return CsDatum ;
			}
		}

		/// <summary>
		///   Prime meridian of geographic coordinate system.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public DRAROVEL_CSPrimeMeridian PrimeMeridian
		{
			get {
				return CsPrimeMeridian ;
			}
		}

		/// <summary>
		///   Units of geographic coordinate system.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public DRAROVEL_CSUnits Units
		{
			get {
				return CsUnits ;
			}
		}

		// Builds the EPSG authority clause for WKT
		private static string authorityString( DRAROVEL_CSAbstract a)
		{
			string res;
			// Only codes 1 to 9999 get an AUTHORITY clause. Code 0 and higher codes produce an
			// empty string, so the WKT omits it.
			if ((a.EPSG > 0) && (a.EPSG < 10000))
			{
				res = System.String.Format(",AUTHORITY[\"EPSG\",{0}]", (a.EPSG));
			}
			else
			{
				res = "";
			}
        return res;
		}

		#region Nested classes
		/// <summary>
		///   Build-in type description.
		/// </summary>
		///<exclude/>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class GeographicSystemDescriptor : DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory {
			/// <summary>Instance of this class.</summary>
			public static GeographicSystemDescriptor Instance = new GeographicSystemDescriptor();
			

		public GeographicSystemDescriptor()
		{
			FInstanceTypeHandle= typeof(DRAROVEL_CSGeographicCoordinateSystem).TypeHandle;
			FClassParent = DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory.Instance267;
		}

			
			public virtual object CreateInstance (int _epsg,string _wkt,int _datum,int _prime_meridian,int _units)
			{
				return new DRAROVEL_CSGeographicCoordinateSystem(_epsg,_wkt,_datum,_prime_meridian,_units);
			}

		}
		#endregion
	}

	///<summary>
	///   List of DRAROVEL_CSDatum,
	///</summary>
	public class DRAROVEL_CSDatumList : DRAROVEL_CSAbstractList
	{
		/// <summary>
		///   Constructor.
		/// </summary>
		public DRAROVEL_CSDatumList()
		{

		}

		#region protected

		/// <summary>
		///   Getter for auto property prop.Datum.
		///</summary>
		/// <param name="_idx">index of the found object</param>
		/// <returns>Found datum</returns>
		protected internal DRAROVEL_CSDatum getDatum ( int _idx )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			LockThread();try{
				result = base [ _idx ] as DRAROVEL_CSDatum ;
				return result;
			}
			finally { UnlockThread(); }
		}
		#endregion

		/// <summary>
		///   Add new datum to the list.
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <param name="_wkt">WKT</param>
		/// <param name="_ellipsoid">ellipsoid EPSG number</param>
		/// <param name="_transform">transformation EPSG number</param>
		/// <returns>If _epsg exists already, existing object by EPSG;
		///   Otherwise newly created object
		/// </returns>
		public virtual DRAROVEL_CSDatum Add( int _epsg, string _wkt, int _ellipsoid, int _transform )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			LockThread();try{
				result = null;
				result = new DRAROVEL_CSDatum( _epsg, uniqueWkt( _epsg, _wkt ), _ellipsoid, _transform );
				base.Add(result);
				return result;
			}
			finally { UnlockThread(); }
		}
		
		/// <summary>
		///   Fix new datum to the list.
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <param name="_wkt">WKT</param>
		/// <param name="_ellipsoid">ellipsoid EPSG number</param>
		/// <param name="_transform">transformation EPSG number</param>
		/// <returns>If _epsg exists already, existing object by EPSG;
		///   Otherwise newly created object
		/// </returns>
		public virtual DRAROVEL_CSDatum Fix( int _epsg, string _wkt, int _ellipsoid, int _transform )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			LockThread();try{
				result = null;
				result = new DRAROVEL_CSDatum( _epsg, uniqueWkt( _epsg, _wkt ), _ellipsoid, _transform );
				base.Fix(result);
				return result;
			}
			finally { UnlockThread(); }
		}

		/// <summary>
		///   Return an existing Datum object or create a new one.
		///   <para>
		///     FOR INTERNAL USE ONLY! WILL BE REMOVED!
		///   </para>
		/// </summary>
		/// <param name="_epsg">ID code (if not specified uses model)</param>
		/// <param name="_wkt">WKT (if not specified uses model)</param>
		/// <param name="_ellipsoid">DRAROVEL_CSEllipsoidList EPSG number (if
		///   not specified uses model)
		/// </param>
		/// <param name="_transform">DRAROVEL_CSTransformList EPSG number (if
		///   not specified returns Unknown)
		/// </param>
		/// <returns>Detected factory codes</returns>
		public virtual DRAROVEL_CSDatum Prepare( int _epsg, string _wkt, int _ellipsoid, int _transform )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			App.Records.DataRecord query = new App.Records.DataRecord() ;
			query .Version = _transform ;
			query .Id = _ellipsoid ;

			LockThread();try{
				int i, cnt;
				bool not_detected = true ;
				string upper_wkt ;
				int tail_start ;

				query .IsDeleted = false ;
				query .Comment = LorlaRel.NDK.Units.GisCsBase.fnWKT( _wkt ) ;

				result = null;
				// A positive code is tried first, then the exact WKT, then the WKT with a "*"
				// prefix.
				if (_epsg > 0) {
					result = ByEPSG(_epsg);
				}
				else {
					// The ellipsoid shortcut applies only when no code is given and the
					// transformation is 0.
					if (query .Version  == 0) {
						if (query .Id  == 7030) {
							result = ByEPSG(6326);
						}
						else {
							// With no transformation given, the datum code is derived from the
							// ellipsoid code. Code 7030 maps to 6326; every other code maps to
							// ellipsoid minus 1000, for example 7022 gives 6022.
							result = ByEPSG(query .Id  - 1000);
						}
					}
				};
				if (result == null) {
					result = ByWKT(query .Comment );
				};
				if (result == null) {
					result = ByWKT("*"+query .Comment );
				};
				if (result == null) {
					if (query .Comment  != null) {
						upper_wkt = query .Comment .ToUpper();
					}
					else {
						upper_wkt = "";
					};
					// This applies only when the normalised WKT starts with "WGS84". The lookup is
					// retried on the tail of the string. The Min keeps the Substring length within
					// the string and caps it at 8192 characters.
					if (Borland.Delphi.Units.System.Pos("WGS84", upper_wkt) == LorlaRel.NDK.Units.GisDefs.StringFirst()) {
						tail_start = LorlaRel.NDK.Units.GisDefs.StringFirst() + 1 ;
						result = ByWKT(
							query .Comment .Substring( tail_start, 
							System.Math.Min( 8192, query .Comment .Length - tail_start ) )) ;
					}
				};
				if (result != null) {
					query .IsDeleted = true ;
					// IsDeleted records that a candidate was found by code or WKT. addCustomDatum
					// reads it later, so a rejected candidate's name is not reused for the new
					// datum.
					if (!matchesDatum(ref query , result )) {
						not_detected = true;
					}
					else {
						not_detected = false;
					}
				}
				if( not_detected ) {
					result = null ;
					// A negative transformation skips the scan, so the search falls through to the
					// code lookup and then to creating a custom datum.
					if (query .Version  >= 0) {
						// The scan stops at the first datum that is not an alias and matches both
						// the ellipsoid and the transformation.
						for (i = 1, cnt = Count() - 1; i <= cnt; ++ i) {
							result = unmasteredDatum(this, i);
							if (result != null) {
								if (matchesDatum(ref query , result)) {
									break;
								}
								else {
									result = null;
								}
							}
						}
					};
					if (result == null) {
						result = ByEPSG(_epsg);
						if (result == null) {
							// Reached only when no existing datum matches. The new datum is added
							// to this list, so a later call with the same parameters finds it.
							result = addCustomDatum(this, ref query );
						}
					}
				};
				if (result != null) {
					// Aliases are never returned; the caller always gets the master entry.
					if (result .MasterEPSG  != 0) {
						result = ByEPSG (result .MasterEPSG );
					}
				}
				return result;
			}
			finally { UnlockThread(); }
		}

		/// <summary>
		///   Return an existing Datum object or create a new one.
		///   <para>
		///     FOR INTERNAL USE ONLY! WILL BE REMOVED!
		///   </para>
		/// </summary>
		/// <param name="_epsg">ID - code (if not specified use model)</param>
		/// <param name="_wkt">WKT - detected datum model (if not
		///   specified use model)
		/// </param>
		/// <param name="_ellipsoid">DRAROVEL_CSEllipsoidList EPSG number (if
		///   not specified use model)
		/// </param>
		/// <param name="_method">method number (if not specified use model)</param>
		/// <param name="_area">Area of Use (if not specified use model)</param>
		/// <param name="_a">parameter [0] (value -1 will use default
		///   value)
		/// </param>
		/// <param name="_b">parameter [1] (value -1 will use default value)</param>
		/// <param name="_c">parameter [2] (value -1 will use default value)</param>
		/// <param name="_d">parameter [3] (value -1 will use default value)</param>
		/// <param name="_e">parameter [4] (value -1 will use default value)</param>
		/// <param name="_f">parameter [5] (value -1 will use default value)</param>
		/// <param name="_g">parameter [6] (value -1 will use default value)</param>
		/// <param name="_h">parameter [7] (value -1 will use default value)</param>
		/// <param name="_i">parameter [8] (value -1 will use default value)</param>
		/// <param name="_j">parameter [9] (value -1 will use default value)</param>
		/// <returns>Detected factory codes</returns>
		public virtual DRAROVEL_CSDatum PrepareEx( int _epsg, string _wkt, int _ellipsoid, int _method, int _area, double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			App.Statistics.Summary query = new App.Statistics.Summary() ;
			query .Mean = _a ;
			query .Variance = _b ;
			query .MinimumValue = _c ;
			query .MaximumValue = _d ;
			query .Sum = _e ;
			query .SumOfSquares = _f ;
			query .Median = _g ;
			query .Skew = _h ;
			query .Kurtosis = _i ;
			query .StandardDeviation = _j ;
			query .Count = _method ;
			query .Dimensions = _ellipsoid ;

			LockThread();try{
				int i, cnt;
				bool is_custom = false ;
				string wkt;
				string upper_wkt ;
				int tail_start ;
				bool not_detected = true ;
				DRAROVEL_CSTransformAbstract t;

				wkt = LorlaRel.NDK.Units.GisCsBase.fnWKT( _wkt ) ;

				result = null;
				// A positive code is tried first, then the exact WKT, then the WKT with a "*"
				// prefix.
				if (_epsg > 0) {
					result = ByEPSG(_epsg);
				};
				if (result == null) {
					result = ByWKT(wkt);
				};
				if (result == null) {
					result = ByWKT("*"+wkt);
				};
				if (result == null) {
					if (wkt != null) {
						upper_wkt = wkt.ToUpper();
					}
					else {
						upper_wkt = "";
					};
					if (Borland.Delphi.Units.System.Pos("WGS84", upper_wkt) == LorlaRel.NDK.Units.GisDefs.StringFirst()) {
						tail_start = LorlaRel.NDK.Units.GisDefs.StringFirst() + 1 ;
						result = ByWKT(
							wkt .Substring( tail_start, 
							System.Math.Min( 8192, wkt .Length - tail_start ) )) ;
					}
				};
				if (result != null) {
					// A datum was found by code or name but its transformation may differ. If
					// nothing else matches, the new datum is then named "CUSTOM" so it does not
					// reuse the found datum's WKT.
					is_custom = true ;
					if (result .datumTransform == null || !sameTransform(ref query , result .datumTransform )) {
						not_detected = true;
					}
					else {
						not_detected = false;
					}
				};
				if( not_detected ) {
					for (i = 1, cnt = Count() - 1; i <= cnt; ++ i) {
						result = unmasteredDatumEx(this, i);
						if (result != null) {
							if (result .datumTransform != null) {
								if (sameTransform(ref query , result .datumTransform)) {
									break;
								}
							};
							result = null;
						}
					};
					if (result == null) {
						// Reached only if the scan found nothing. A code that names a datum with a
						// different transformation is still returned here.
						result = ByEPSG(_epsg);
					};
					if (result == null) {
						t = null;
						// When no datum carries matching parameters, an existing transformation
						// with equal method, ellipsoid and all ten parameters is searched for, and
						// the datum that uses it is returned.
						for (i = 0, cnt = LorlaRel.NDK.Units.GisCsBase.CSTransformList().Count() - 1; i <= cnt; ++ i) {
							t = LorlaRel.NDK.Units.GisCsBase.CSTransformList()[ i ];
							if (sameTransform(ref query , t)) {
								result = datumByTransform(this, t .EPSG );
								break;
							}
							else {
								t = null;
							}
						};
						if (result == null) {
							// An empty WKT also falls back to the name "CUSTOM".
							if (is_custom || LorlaRel.NDK.Units.GisDefs.IsStringEmpty(wkt)) {
								wkt = "CUSTOM";
							}
							;
							// A transformation is created only when none matched. If one matched
							// but no datum uses it, that transformation is reused.
							if (t == null) {
								t = LorlaRel.NDK.Units.GisCsBase.CSTransformList().Prepare(
									-1, 
									"Custom", 
									query .Count , 
									query .Dimensions , 
									1, 
									_area,
									query .Mean , 
									query .Variance , 
									query .MinimumValue , 
									query .MaximumValue , 
									query .Sum , 
									query .SumOfSquares , 
									query .Median , 
									query .Skew , 
									query .Kurtosis , 
									query .StandardDeviation ) ;
							}
							;
							// Recursion into Prepare with code -1, so the datum is resolved by
							// WKT, ellipsoid and the transformation's code.
							result = Prepare(-1, wkt, query .Dimensions , t .EPSG);
							if (result != null) {
								// Tags the transformation with the WKT of the datum it was
								// prepared for, followed by " *".
								t .WktText = result .WKT + " *";
							}
						}
					}
				};
				if (result != null) {
					// Aliases are never returned; the caller always gets the master entry.
					if (result .MasterEPSG  != 0) {
						result = ByEPSG (result .MasterEPSG );
					}
				}
				return result;
			}
			finally { UnlockThread(); }
		}

		/// <summary>
		///   Obtain Coordinate System item based on the EPSG value.
		/// </summary>
		/// <param name="_epsg">EPSG value</param>
		/// <returns>Found item or null if not found</returns>
		public virtual DRAROVEL_CSDatum ByEPSG( int _epsg )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			LockThread();try{
				result = base.ByEPSG( _epsg ) as DRAROVEL_CSDatum ;
				return result;
			}
			finally { UnlockThread(); }
		}

		/// <summary>
		///   Obtain Coordinate System item based on the WKT value.
		/// </summary>
		/// <param name="_wkt">WKT value</param>
		/// <returns>Found item or null if not found</returns>
		public virtual DRAROVEL_CSDatum ByWKT( string _wkt )
		{
			DRAROVEL_CSDatum result = default(DRAROVEL_CSDatum) ;

			LockThread();try{
				result = base.ByWKT( _wkt ) as DRAROVEL_CSDatum ;
				return result;
			}
			finally { UnlockThread(); }
		}

		/// <summary>
		///   Initialize all default items.
		/// </summary>
		public override void Init ()
		{

			LockThread();try{
				// Clearing first discards any datum added at run time, including custom ones,
				// before the defaults are reloaded.
				Clear() ;
				LorlaRel.NDK.Units.GisCsBase.LoadDatumList(this) ;
				LorlaRel.NDK.Units.GisCsBase.Initialize(this);
			}
			finally { UnlockThread(); }
		}

		#region Properties

		[System.Runtime.CompilerServices.IndexerName("Datum")]
		/// <summary>
		///   Returns datum at given position.
		/// </summary>
		/// <param name="_idx">index of the object</param>
		/// <returns>Found datum</returns>
		[System.ComponentModel.Browsable( false )]
		public DRAROVEL_CSDatum this[int _idx] { get { return getDatum(_idx); } }

		#endregion

		#region private

		// Checks whether the datum uses the requested ellipsoid and transformation
		private static bool matchesDatum( ref App.Records.DataRecord _query, DRAROVEL_CSDatum _datum )
		{
			bool res ;

			// The ellipsoid must exist, must not be an alias, and must carry exactly the requested
			// code.
			res = _datum .Ellipsoid != null &&
				  _datum .Ellipsoid .MasterEPSG == 0 &&
				  _datum .Ellipsoid .EPSG == _query .Id ;

			// A negative requested transformation ignores the transformation entirely. A datum
			// without a transformation matches only when 0 was requested.
			if (_query .Version >= 0) {
				if (_datum .datumTransform != null) {
					res = res &&
						  _datum .datumTransform .EPSG == _query .Version &&
						  _datum .datumTransform .Number == 1 ;
				}
				else {
					res = res && _query .Version == 0 ;
				}
			}
			return res ;
		}

		// Returns the datum at the position unless it is an alias of another one
		private static DRAROVEL_CSDatum unmasteredDatum( DRAROVEL_CSDatumList _list, int _idx )
		{
			DRAROVEL_CSDatum res ;

			// A positive MasterEPSG marks an alias. Null is returned so the scans skip it.
			if (((DRAROVEL_CSAbstractList)_list)[ _idx ] .MasterEPSG > 0) {
				res = null ;
			}
			else {
				res = ((DRAROVEL_CSAbstractList)_list)[ _idx ] as DRAROVEL_CSDatum ;
			}
			return res ;
		}

		// Adds a custom datum built from the requested parameters
		private static DRAROVEL_CSDatum addCustomDatum( DRAROVEL_CSDatumList _list, ref App.Records.DataRecord _query )
		{
			// The requested WKT is replaced by a resource string when it is empty or already
			// belonged to a candidate that was rejected.
			if (_query .IsDeleted || LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_query .Comment)) {
				_query .Comment = Strings.ResourceStrings.ResolveString(48462) ;
			}
			return _list .Add( -1, _query .Comment, _query .Id, _query .Version ) ;
		}

		// Checks whether the transformation has the requested method, ellipsoid and parameters
		private static bool sameTransform( ref App.Statistics.Summary _query, DRAROVEL_CSTransformAbstract _transform )
		{
			// Parameters are compared with an absolute tolerance of 1e-10. A value read back from
			// text that differs in the eleventh decimal place still counts as the same
			// transformation.
			return _transform .method == _query .Count &&
				   _transform .EllipsoidCode == _query .Dimensions &&
				   System.Math.Abs( _transform .ValueA - _query .Mean ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueB - _query .Variance ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueC - _query .MinimumValue ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueD - _query .MaximumValue ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueE - _query .Sum ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueF - _query .SumOfSquares ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueG - _query .Median ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueH - _query .Skew ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueI - _query .Kurtosis ) < 1e-10 &&
				   System.Math.Abs( _transform .ValueJ - _query .StandardDeviation ) < 1e-10 ;
		}

		// Returns the datum at the position unless it is an alias of another one
		private static DRAROVEL_CSDatum unmasteredDatumEx( DRAROVEL_CSDatumList _list, int _idx )
		{
			DRAROVEL_CSDatum res ;

			// A positive MasterEPSG marks an alias. Null is returned so the scans skip it.
			if (((DRAROVEL_CSAbstractList)_list)[ _idx ] .MasterEPSG > 0) {
				res = null ;
			}
			else {
				res = ((DRAROVEL_CSAbstractList)_list)[ _idx ] as DRAROVEL_CSDatum ;
			}
			return res ;
		}

		// Finds the datum that uses the transformation of given EPSG
		private static DRAROVEL_CSDatum datumByTransform( DRAROVEL_CSDatumList _list, int _epsg )
		{
			DRAROVEL_CSDatum res = null ;
			int i, cnt ;

			// Returns the first datum whose transformation has the given code, or null if none
			// does. Aliases are not excluded here.
			for (i = 0, cnt = _list .Count() - 1; i <= cnt; ++ i) {
				res = ((DRAROVEL_CSAbstractList)_list)[ i ] as DRAROVEL_CSDatum ;
				if (res .datumTransform != null && res .datumTransform .EPSG == _epsg) {
					break;
				}
				res = null ;
			}
			return res ;
		}

		#endregion

		#region Nested classes
		/// <summary>
		///   Build-in type description.
		/// </summary>
		///<exclude/>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DatumListDescriptor : DRAROVEL_CSAbstractList.AbstractListMetaclass {
			/// <summary>Instance of this class.</summary>
			public static DatumListDescriptor Instance52 = new DatumListDescriptor();
			

		public DatumListDescriptor()
		{
			FInstanceTypeHandle= typeof(DRAROVEL_CSDatumList).TypeHandle;
			FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
		}

			
			public virtual object NewInstance ()
			{
				return new DRAROVEL_CSDatumList();
			}

		}
		#endregion
	}

}
//===================================== end of file ============================
