/*
 * Maintains the list of registered projected coordinate systems, which Init fills from the
 * GisCsSystems unit, and resolves a request to an entry of it. Prepare is the main path. Under the
 * thread lock it looks an entry up by EPSG code and by several forms of the WKT text, then checks
 * it with MatchesParameters against the requested datum, unit, projection and parameters. When
 * that check fails it scans the whole list, then falls back to the EPSG entry or adds a
 * user-defined entry through Add. EmptyParams, DefaultParams and DefaultParamsForUTM build
 * parameter records, with NaN marking unset values, and ProjectedListInfo creates list instances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/*-------------------------------------------------------------------------*/
	/// <summary>
    /// Class containing all predefined projected coordinate systems (2195).
    /// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsSystems")]
	public class DRAROVEL_CSProjectedCoordinateSystemList : DRAROVEL_CSAbstractList
	{
		/*static constructor*/static DRAROVEL_CSProjectedCoordinateSystemList()
		{
             // Forces the static initialization of the GisCsSystems unit before this list type is
             // used, since Init calls its registration routines.
             RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
		}


		/*==================================================================================
        // public routines
		==================================================================================*/
		/*-----------------------------------------------------------------------*/
		/// <summary>
		/// Add a new coordinate system.
		/// </summary>
		/// <param name="_epsg">
		/// EPSG code (2195)
		/// </param>
		/// <param name="_wkt">
		/// WKT definition of the projected coordinate system
		/// </param>
		/// <param name="_geogcs">
		/// EPSG of the underlying GeogCS (4019)
		/// </param>
		/// <param name="_units">
		/// EPSG of the underlying Unit (xxxx)
		/// </param>
		/// <param name="_projection">
		/// EPSG of the underlying Projection (9807)
		/// </param>
		/// <param name="_parameters">
		/// Projection parameters
		/// </param>
		/// <returns>
		/// Coordinate system object.
		/// </returns>
		public virtual DRAROVEL_CSProjectedCoordinateSystem Add(  int    _epsg,
															    string  _wkt,
															    int    _geogcs,
															    int    _units,
															    int    _projection,
															    DRAROVEL_CSProjParameters _parameters
															   )
		{
			DRAROVEL_CSProjectedCoordinateSystem	prj;
			{
			// The WKT is passed through uniqueWkt together with the code before the entry is
			// built. The new entry is appended to the base list and also returned, so Prepare can
			// hand it straight back.
			prj = new DRAROVEL_CSProjectedCoordinateSystem(
					_epsg,
					this.uniqueWkt (_epsg, _wkt),
					_geogcs,
					_units,
					_projection,
					_parameters );
			base.Add( prj );
			return prj;
			}
		} // end of Add

		/*-----------------------------------------------------------------------*/
		/// <summary>
		/// Find a projected coordinate system based on given parameters.
		/// </summary>
		/// <param name="_epsg">
		/// EPSG code (2195)
		/// </param>
		/// <param name="_wkt">
		/// WKT definition of the projection coordinate system
		/// </param>
		/// <param name="_geogcs">
		/// EPSG of the underlying GeogCS (4019)
		/// </param>
		/// <param name="_units">
		/// EPSG of the underlying Unit (xxxx)
		/// </param>
		/// <param name="_projection">
		/// EPSG of the underlying Projection (9807)
		/// </param>
		/// <param name="_parameters">
		/// Projection parameters
		/// </param>
		/// <returns>
		/// Coordinate system object.
		/// </returns>
		public virtual DRAROVEL_CSProjectedCoordinateSystem Prepare(  int    _epsg,
																	string  _wkt,
																	int    _geogcs,
																	int    _units,
																	int    _projection,
																	DRAROVEL_CSProjParameters _parameters
																   )
		{
			// state carries the request through the helpers. Datum, Units and Zone hold the
			// GeogCS, unit and projection codes that MatchesParameters compares, Code is the scan
			// index, and IsValid records whether a direct lookup found a candidate.
			ProjectionParams.ProjectionParams2 state = default(ProjectionParams.ProjectionParams2);
			DRAROVEL_CSProjectedCoordinateSystem  prj = null;
			bool                              search;
			int                               last;
			string                            upper;

			state.Parameters = _parameters;
			state.Zone = _projection;
			state.Units = _units;
			state.Datum = _geogcs;

			// All lookups and a possible Add run under the lock, and the finally block releases it
			// even when a lookup throws.
			LockThread();
			try
			{
				state.IsValid = false;
				search = true;
				state.Name = LorlaRel.NDK.Units.GisCsBase.fnWKT(_wkt);

				prj = null;
				// Lookups run from most to least specific: EPSG code (only when positive), the
				// normalized WKT, the same text behind a PROJCS unknown header, and the text from
				// an EPSG authority clause. Each one runs only while nothing has been found.
				if(_epsg > 0)
					prj = ByEPSG(_epsg);
				if(prj == null)
					prj = ByWKT(state.Name);

				if(prj == null)
				    prj = ByWKT("PROJCS[\"unknown\","+state.Name);

				if(prj == null)
				{
					// A Name comparing equal to null is replaced by an empty string, so ToUpper is
					// never called on it.
					if(Borland.Delphi.Units.System.CompareStrings(state.Name, null) != 0)
						upper = state.Name.ToUpper();
					else
						upper = "";

					// Only when the authority clause starts the text is the rest of it, cut from
					// StringFirst()+4 and at most 8192 characters long, tried as WKT.
					if(Borland.Delphi.Units.System.Pos("AUTHORITY[\"EPSG\",\"", upper) == LorlaRel.NDK.Units.GisDefs.StringFirst())
					    prj = ByWKT(Borland.Delphi.Units.System.CopyStringPart(state.Name, LorlaRel.NDK.Units.GisDefs.StringFirst()+4, 8192));
				}

				if(prj != null)
				{
					// A found entry is kept only if its datum, unit, projection and parameters
					// agree with the request. Otherwise search stays true, and IsValid tells
					// AddUserDefined that the name belonged to a different system.
					state.IsValid = true;
					search = !MatchesParameters(ref state, prj);
				}

				if (search) {
					last = Count()-1;
					// Linear scan for the first entry that matches the requested parameters. An
					// empty list skips the loop, and prj is cleared after each miss, so it is null
					// when no entry matched.
					for ( state.Code=0; state.Code<=last; state.Code++)
					{
						prj = ItemAt(ref state, this, state.Code);
						if( MatchesParameters(ref state, prj) )
						{ break; }
						prj = null;
					}

					// With no match, an entry registered under _epsg is returned even though its
					// parameters differ. Only when there is none is a new entry added.
					if(prj == null ) { prj = ByEPSG(_epsg);
					if(prj == null ) { prj = AddUserDefined(this, ref state); }}
				}
			}
			finally
			{
				UnlockThread();
			}
			return prj;
		} // end of Prepare

		/*-----------------------------------------------------------------------*/
		public virtual DRAROVEL_CSProjectedCoordinateSystem ByEPSG(
                int    _epsg
		)
		{
			return ( base.ByEPSG(_epsg) as DRAROVEL_CSProjectedCoordinateSystem );
		} // end of ByEPSG

		/*-----------------------------------------------------------------------*/
		public virtual DRAROVEL_CSProjectedCoordinateSystem ByWKT(
		String  _wkt
		)
		{
			return ( base.ByWKT(_wkt) as DRAROVEL_CSProjectedCoordinateSystem );
		} // end of ByWKT

		/*-----------------------------------------------------------------------*/
		/// <summary>
		/// Create empty projection parameters.
		/// </summary>
		/// <returns>
		/// Parameters structure of empty parameters.
		/// </returns>
		public DRAROVEL_CSProjParameters EmptyParams (
		)
		{
			DRAROVEL_CSProjParameters		prm;
			{
			// NaN marks each value as unset. Any difference with NaN is NaN and fails every
			// tolerance test in MatchesParameters, so a flagged parameter left NaN never matches.
			// Zone is an integer and defaults to 0.
			prm.CentralMeridian = Double.NaN;
			prm.LatitudeOfOrigin = Double.NaN;
			prm.FalseEasting = Double.NaN;
			prm.FalseNorthing = Double.NaN;
			prm.StandardParallel_1 = Double.NaN;
			prm.StandardParallel_2 = Double.NaN;
			prm.PseudoStandardParallel_1 = Double.NaN;
			prm.Zone = 0;
			prm.ScaleFactor = Double.NaN;
			prm.LongitudeOfCenter = Double.NaN;
			prm.LatitudeOfCenter = Double.NaN;
			prm.Azimuth = Double.NaN;
			prm.LongitudeOfPoint_1 = Double.NaN;
			prm.LatitudeOfPoint_1 = Double.NaN;
			prm.LongitudeOfPoint_2 = Double.NaN;
			prm.LatitudeOfPoint_2 = Double.NaN;
			prm.XScale = Double.NaN;
			prm.YScale = Double.NaN;
			prm.XYPlaneRotation = Double.NaN;
			return prm;
			}
		} // end of EmptyParams

		/*-----------------------------------------------------------------------*/
		/// <summary>
		/// Create projection parameters based on underlying projection.
		/// </summary>
		/// <param name="_proj_epsg">
		/// EPSG of projection
		/// </param>
		/// <returns>
		/// Parameters structure.
		/// </returns>
		public DRAROVEL_CSProjParameters DefaultParams(
                int    _proj_epsg
		)
		{
			DRAROVEL_CSProjParameters				    defprm = new DRAROVEL_CSProjParameters();
			DRAROVEL_CSProjAbstract                               lBasePrjCS;
			     
			{
			// Starts from all-unset values, which are returned unchanged when _proj_epsg is not a
			// registered projection. Otherwise the projection's own parameters replace them in
			// full.
			defprm = this.EmptyParams();
			
			lBasePrjCS = GisCsProjections.CSProjList().ByEPSG(_proj_epsg);
			if(lBasePrjCS != null) {
			    defprm = lBasePrjCS.Parameters;
			}
			}
		return defprm;
		} // end of DefaultParams

		/*-----------------------------------------------------------------------*/
		/// <summary>
		/// Create projection parameters based on UTM zone.
		/// </summary>
		/// <param name="_zone">
		/// UTM zone value
		/// </param>
		/// <returns>
		/// Parameters structure.
		/// </returns>
		public DRAROVEL_CSProjParameters DefaultParamsForUTM(
                int    _zone
		)
		{
			int                               idx;
			DRAROVEL_CSProjParameters parms = this.DefaultParams(9807);
			
			// Zones 1 to 60 and -1 to -60 are accepted, and the sign chooses the false northing.
			// Zone 0, or any zone beyond 60 either way, returns the projection 9807 defaults
			// untouched.
			if((Math.Abs(_zone)<=60) && (_zone != 0))
			{
			    idx = Math.Abs(_zone)-1;
			    if(_zone < 0) {
			            // A negative zone gets a false northing of 10000000, following the UTM
			            // southern-hemisphere convention.
			            parms.FalseNorthing = 10000000;
			    } else {
			            parms.FalseNorthing = 0;
			    }
			    parms.FalseEasting = 500000;
			    // Central meridian in radians, 6 degrees per zone counted from -180. Zone 31 gives
			    // idx 30 and 30.5·π/30 − π = π/60, i.e. 3 degrees; zone 1 gives −177 degrees.
			    parms.CentralMeridian = ((idx+0.5)*Math.PI/30-Math.PI);
			    parms.LatitudeOfOrigin = 0;
			    parms.ScaleFactor = 0.9996;
			}
		return parms;
		} // end of DefaultParamsForUTM
		/*-----------------------------------------------------------------------*/
		public override void Init(
		)
		{
			// Clearing first keeps a repeated Init from registering every system twice. The
			// special systems are registered after the standard ones.
			this.Clear();
			LorlaRel.NDK.Units.GisCsSystems.RegisterProjectedSystems (this);
			LorlaRel.NDK.Units.GisCsSystems.RegisterSpecialProjectedSystems (this);
		}
		/*-----------------------------------------------------------------------*/
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ProjectedListInfo : DRAROVEL_CSAbstractList.AbstractListMetaclass
		{
			/// <summary>
			/// Shared metaclass instance. As a static field initializer it is created before the
			/// static constructor body runs.
			/// </summary>
			public static ProjectedListInfo SharedInstance = new ProjectedListInfo();

			static ProjectedListInfo()
			{
				// Running the list's class constructor also triggers the GisCsSystems unit
				// initialization through the list's own static constructor.
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjectedCoordinateSystemList).TypeHandle);
			}

			public ProjectedListInfo() 
			{ 
				// Binds this metaclass to the list type and chains it to the abstract list's
				// metaclass.
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjectedCoordinateSystemList).TypeHandle; 
				FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
			}

			public virtual Object NewInstance (
			)
			{
				// Each call creates a new list instance rather than returning a shared one.
				object obj = new DRAROVEL_CSProjectedCoordinateSystemList();
				return obj;
			}

		}
	
		#region helpers
		private static bool MatchesParameters(
			ref  ProjectionParams.ProjectionParams2  state ,
			DRAROVEL_CSProjectedCoordinateSystem  prj 
			)
		{
			bool result;
			DRAROVEL_CSProjAbstract basePrj;
			DRAROVEL_CSProjAbstract proj;

			// The identity check comes first. Entries lacking a GeogCS, unit or projection, or
			// whose codes differ from state.Datum, state.Units or state.Zone, fail before any
			// parameter is compared.
			result = !(prj.Geocs == null || prj.Units == null || prj.Projection == null
			           || prj.Geocs.EPSG != state.Datum
			           || prj.Units.EPSG != state.Units
			           || prj.Projection.EPSG != state.Zone);
			if (!result)
				return result;

			// The registered base projection for state.Zone defines which parameters matter. An
			// unknown code, or a ParametersSet that differs from it, fails the match.
			basePrj = GisCsProjections.CSProjList().ByEPSG(state.Zone);
			if (basePrj == null)
				return false;

			proj = prj.Projection;
			if (proj.ParametersSet != basePrj.ParametersSet)
				return false;

			// Only parameters flagged in ParametersSet are compared, and a single miss keeps
			// result false. Angles and scale-like values use 1e-07, so a central meridian off by
			// 5e-08 matches but one off by 2e-07 does not. False easting and northing use 0.01, so
			// 500000.005 matches 500000.
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0)
				result = result && Math.Abs(proj.CentralMeridian - state.Parameters.CentralMeridian) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0)
				result = result && Math.Abs(proj.LatitudeOfOrigin - state.Parameters.LatitudeOfOrigin) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0)
				result = result && Math.Abs(proj.FalseEasting - state.Parameters.FalseEasting) < 0.01;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0)
				result = result && Math.Abs(proj.FalseNorthing - state.Parameters.FalseNorthing) < 0.01;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0)
				result = result && Math.Abs(proj.StandardParallel_1 - state.Parameters.StandardParallel_1) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0)
				result = result && Math.Abs(proj.StandardParallel_2 - state.Parameters.StandardParallel_2) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0)
				result = result && Math.Abs(proj.PseudoStandardParallel_1 - state.Parameters.PseudoStandardParallel_1) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone) != 0)
				result = result && Math.Abs(proj.Zone - state.Parameters.Zone) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0)
				result = result && Math.Abs(proj.ScaleFactor - state.Parameters.ScaleFactor) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0)
				result = result && Math.Abs(proj.LongitudeOfCenter - state.Parameters.LongitudeOfCenter) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0)
				result = result && Math.Abs(proj.LatitudeOfCenter - state.Parameters.LatitudeOfCenter) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0)
				result = result && Math.Abs(proj.Azimuth - state.Parameters.Azimuth) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0)
				result = result && Math.Abs(proj.LongitudeOfPoint_1 - state.Parameters.LongitudeOfPoint_1) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0)
				result = result && Math.Abs(proj.LatitudeOfPoint_1 - state.Parameters.LatitudeOfPoint_1) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0)
				result = result && Math.Abs(proj.LongitudeOfPoint_2 - state.Parameters.LongitudeOfPoint_2) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0)
				result = result && Math.Abs(proj.LatitudeOfPoint_2 - state.Parameters.LatitudeOfPoint_2) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale) != 0)
				result = result && Math.Abs(proj.XScale - state.Parameters.XScale) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale) != 0)
				result = result && Math.Abs(proj.YScale - state.Parameters.YScale) < 1e-07;
			if ((proj.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0)
				result = result && Math.Abs(proj.XYPlaneRotation - state.Parameters.XYPlaneRotation) < 1e-07;

			return result;
		}
		
		
		private static DRAROVEL_CSProjectedCoordinateSystem ItemAt(
			ref  ProjectionParams.ProjectionParams2  state ,
			DRAROVEL_CSProjectedCoordinateSystemList  list ,
			int  index 
			)
		{
			DRAROVEL_CSProjectedCoordinateSystem result;
			// Reads the entry at state.Code, the loop counter that Prepare advances, cast to the
			// projected coordinate system type.
			result = (object)list[state.Code] as DRAROVEL_CSProjectedCoordinateSystem;
			return result;
		}

		private static DRAROVEL_CSProjectedCoordinateSystem AddUserDefined(
			DRAROVEL_CSProjectedCoordinateSystemList  list ,
			ref  ProjectionParams.ProjectionParams2  state 
			)
		{
			DRAROVEL_CSProjectedCoordinateSystem result;
			// When a direct lookup had found a candidate whose parameters differed, its WKT is not
			// reused as the name, and the entry gets a LOCAL_CS header instead. The new entry is
			// added with code -1 rather than the requested code.
			if (state.IsValid)
				state.Name = "LOCAL_CS[\"gu\"";
			result = list.Add(-1, state.Name, state.Datum, state.Units, state.Zone, state.Parameters);
			return result;
		}
		#endregion
	}

}
/*==================================== END =====================================*/
