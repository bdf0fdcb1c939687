/*
 * Converts between the library's coordinate-system objects and a numeric description made of a
 * projection id, datum id, units id, ellipsoid id and two parameter arrays, and also renders that
 * description as text and parses it back from text. GisMapinfoParseCs turns a coordinate system
 * into ids and degree-valued parameters, and GisMapinfoCsToText formats the result. The string
 * overload of GisMapinfoBuildCs tokenizes text into ids and parameters, then the numeric overload
 * rebuilds the object. Five lazily created lookup maps are shared by all these paths. Each map
 * pairs an EPSG code with an id stored as the entry's WKT text, so parsing looks up ByEPSG and
 * building looks up ByWKT.
 */
namespace LorlaRel.NDK.Units {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;


    /// <summary>
    /// Holds only static members, so all callers share the same map caches and conversion routines.
    /// </summary>
    public sealed class GisCsMapInfo {

        /// <summary>
        /// Degrees per radian; GisMapinfoParseCs multiplies stored radian angles by it, e.g.
        /// 0.5235987755982988 rad * 57.29577951308232 = 30.0 degrees.
        /// </summary>
        private const double RAD2DEG = 57.29577951308232;

        /// <summary>
        /// Radians per degree, the inverse of RAD2DEG; the numeric GisMapinfoBuildCs uses it to
        /// turn parsed degrees back into radians, e.g. 45 * 0.017453292519943295 =
        /// 0.7853981633974483.
        /// </summary>
        private const double DEG2RAD = 0.017453292519943295;

        /// <summary>
        /// Each cache field stays null until its accessor method is first called, then holds that
        /// single instance for the rest of the process; read the caches through the accessors,
        /// never directly, or a null may be seen.
        /// </summary>
        internal static DRAROVEL_CSMapinfoProjectionsMap ProjectionsMapCache = null;

        internal static DRAROVEL_CSMapinfoDatumsMap DatumsMapCache = null;

        internal static DRAROVEL_CSMapinfoUnitsMap UnitsMapCache = null;

        internal static DRAROVEL_CSMapinfoUnits2Map Units2MapCache = null;

        /// <summary>
        /// Consulted when a datum has no entry in the datums map, so only its ellipsoid can be
        /// expressed as an id.
        /// </summary>
        internal static DRAROVEL_CSMapinfoEllipsoidMap EllipsoidMapCache = null;

        /// <summary>
        /// Bundles the datum inputs of the numeric GisMapinfoBuildCs so
        /// PrepareGeographicFromEllipsoid can read them and write TransformMethod back through its
        /// ref parameter.
        /// </summary>
        internal struct MapinfoDatumParams {
            /// <summary>
            /// Must hold at least 8 values for PrepareGeographicFromEllipsoid to build a datum;
            /// with 7 or fewer it returns null.
            /// </summary>
            public double[] ParamsEx;
            public int EllipsoidId;
            public int DatumId;
            /// <summary>
            /// Not set by callers; PrepareGeographicFromEllipsoid overwrites it with 9606 or 9603
            /// depending on DatumId.
            /// </summary>
            public int TransformMethod;
        }

        /// <summary>
        /// Forces the static constructors of the units this class depends on to run before any
        /// member here executes, then runs InitializeStatics last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        static GisCsMapInfo() {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsMapInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            LorlaRel.NDK.Units.GisCsMapInfo.InitializeStatics();
        }

        /// <summary>
        /// Replaces the array with a new one of the requested length, keeping the leading elements
        /// and zero-filling the rest; e.g. [1,2,3] to length 2 gives [1,2], to length 5 gives
        /// [1,2,3,0,0], and null to length 8 gives eight zeros.
        /// </summary>
        private static void ResizeArray(ref double[] _array, int _length) {
            double[] tmp;
            int cnt;

            tmp = new double[_length];
            // A null input skips the copy, so the result is all zeros.
            if (_array != null) {
                cnt = _array.Length;
                // Clamps the copy count to the new length so shrinking does not copy past the end
                // of the new array.
                if (cnt > _length) {
                    cnt = _length;
                }
                if (cnt > 0) {
                    System.Array.Copy(_array, tmp, cnt);
                }
            }
            // Assigning through ref means the caller's variable now points to the fresh array;
            // other references to the old array still see the old contents.
            _array = tmp;
        }

        /// <summary>
        /// Thin factory that constructs a DRAROVEL_CSAbstract from an EPSG code and a WKT string
        /// and returns it unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static DRAROVEL_CSAbstract CreateCoordinateSystem(
            [System.Runtime.InteropServices.In] int _epsg, 
            [System.Runtime.InteropServices.In] string _wkt
        ) {
            DRAROVEL_CSAbstract c;
            
            c = new DRAROVEL_CSAbstract(_epsg, _wkt);
            return c;
        }

        /// <summary>
        /// Returns the shared projections map, creating it on the first call; later calls return
        /// that same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSMapinfoProjectionsMap CSMapinfoProjectionsMap() {
            // The null check is what makes the cache lazy; the map is only constructed when first
            // needed.
            if (LorlaRel.NDK.Units.GisCsMapInfo.ProjectionsMapCache == null) {
                LorlaRel.NDK.Units.GisCsMapInfo.ProjectionsMapCache = new DRAROVEL_CSMapinfoProjectionsMap();
            }
            DRAROVEL_CSMapinfoProjectionsMap a;
            
            a = ProjectionsMapCache;
            return a;
        }

        /// <summary>
        /// Returns the shared datums map, creating it on first use; its entries pair a geographic
        /// system's EPSG code with a numeric datum id held as WKT text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSMapinfoDatumsMap CSMapinfoDatumsMap() {
            if (LorlaRel.NDK.Units.GisCsMapInfo.DatumsMapCache == null) {
                LorlaRel.NDK.Units.GisCsMapInfo.DatumsMapCache = new DRAROVEL_CSMapinfoDatumsMap();
            }
            DRAROVEL_CSMapinfoDatumsMap a;
            
            a = DatumsMapCache;
            return a;
        }

        /// <summary>
        /// Returns the shared units map, creating it on first use; GisMapinfoCsToText uses it to
        /// turn a units EPSG code into the units text, and the numeric build uses it as a fallback
        /// lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSMapinfoUnitsMap CSMapinfoUnitsMap() {
            if (LorlaRel.NDK.Units.GisCsMapInfo.UnitsMapCache == null) {
                LorlaRel.NDK.Units.GisCsMapInfo.UnitsMapCache = new DRAROVEL_CSMapinfoUnitsMap();
            }
            DRAROVEL_CSMapinfoUnitsMap a;
            
            a = UnitsMapCache;
            return a;
        }

        /// <summary>
        /// Returns the shared second units map, creating it on first use; it pairs units EPSG codes
        /// with numeric units ids and is tried before the other units map.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSMapinfoUnits2Map CSMapinfoUnits2Map() {
            if (LorlaRel.NDK.Units.GisCsMapInfo.Units2MapCache == null) {
                LorlaRel.NDK.Units.GisCsMapInfo.Units2MapCache = new DRAROVEL_CSMapinfoUnits2Map();
            }
            DRAROVEL_CSMapinfoUnits2Map a;
            
            a = Units2MapCache;
            return a;
        }

        /// <summary>
        /// Returns the shared ellipsoid map, creating it on first use; it pairs ellipsoid EPSG
        /// codes with numeric ellipsoid ids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSMapinfoEllipsoidMap CSMapinfoEllipsoidMap() {
            if (LorlaRel.NDK.Units.GisCsMapInfo.EllipsoidMapCache == null) {
                LorlaRel.NDK.Units.GisCsMapInfo.EllipsoidMapCache = new DRAROVEL_CSMapinfoEllipsoidMap();
            }
            DRAROVEL_CSMapinfoEllipsoidMap a;
            
            a = EllipsoidMapCache;
            return a;
        }

        /// <summary>
        /// Decomposes a coordinate system into numeric ids and parameter arrays. For a projected
        /// system it maps the projection, units and geographic base through the caches, copies
        /// datum-shift values into _paramsEx, and fills _params in degrees in an order chosen by
        /// the projection id. For a geographic system it sets projection id 1 and fills only datum
        /// data. Anything else leaves all ids at 0. The arrays are resized, not cleared, so slots
        /// this method does not write keep the caller's earlier values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static void GisMapinfoParseCs(
            [System.Runtime.InteropServices.In] DRAROVEL_CSCoordinateSystem _cs, 
            ref int _projId, 
            ref int _datumId, 
            ref int _unitsId, 
            ref int _ellipsoidId, 
            ref double[] _params, 
            ref double[] _paramsEx
        ) {
            unchecked {
                DRAROVEL_CSGeographicCoordinateSystem geocs;
                DRAROVEL_CSAbstract abs;
                DRAROVEL_CSProjectedCoordinateSystem prjcs;
                int id;
                int shortProj;
                int shortUnits;
                
                // All four ids are reset first, so any id whose map lookup fails reports 0.
                _projId = 0;
                _datumId = 0;
                _unitsId = 0;
                _ellipsoidId = 0;
                // Projected systems are tested before geographic ones; each type is handled in its
                // own branch.
                if (_cs is DRAROVEL_CSProjectedCoordinateSystem){
                    prjcs = ((DRAROVEL_CSProjectedCoordinateSystem)_cs);
                    geocs = prjcs.Geocs;
                    id = geocs.EPSG;
                    shortProj = prjcs.Projection.EPSG;
                    shortUnits = prjcs.Units.EPSG;
                    // Each map stores its numeric id as the entry's WKT text, so a hit is
                    // converted with StrToInt; a missing entry leaves the id at 0.
                    abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoProjectionsMap().ByEPSG(shortProj);
                    if (abs != null) {
                        _projId = Borland.Vcl.Units.SysUtils.StrToInt(abs.WKT);
                    }
                    abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoUnits2Map().ByEPSG(shortUnits);
                    if (abs != null) {
                        _unitsId = Borland.Vcl.Units.SysUtils.StrToInt(abs.WKT);
                    }
                    // The datum id is looked up by the EPSG code of the whole geographic base
                    // system, not of the datum itself.
                    abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoDatumsMap().ByEPSG(id);
                    if (abs != null) {
                        _datumId = Borland.Vcl.Units.SysUtils.StrToInt(abs.WKT);
                    }
                    else {
                        // Only when no datum id exists is the ellipsoid id filled, so at most one
                        // of _datumId and _ellipsoidId is non-zero from this branch.
                        abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoEllipsoidMap().ByEPSG(geocs.Datum.Ellipsoid.EPSG);
                        if (abs != null) {
                            _ellipsoidId = Borland.Vcl.Units.SysUtils.StrToInt(abs.WKT);
                        }
                    }
                    // Always sized to 8 so callers can index slots 0 to 7; this branch writes
                    // slots 0 to 6 at most, and slot 7 keeps whatever the array held before.
                    ResizeArray(ref _paramsEx, 8);
                    if (geocs.Datum.Transform != null) {
                        // Shift values are copied only for methods 9606 and 9603; any other
                        // method, or no transform at all, leaves slots 0 to 6 unchanged from
                        // before the call.
                        if (geocs.Datum.Transform.Method == 9606 || geocs.Datum.Transform.Method == 9603) {
                            _paramsEx[0] = geocs.Datum.Transform.Parameter1;
                            _paramsEx[1] = geocs.Datum.Transform.Parameter2;
                            _paramsEx[2] = geocs.Datum.Transform.Parameter3;
                            _paramsEx[3] = geocs.Datum.Transform.Parameter4;
                            _paramsEx[4] = geocs.Datum.Transform.Parameter5;
                            _paramsEx[5] = geocs.Datum.Transform.Parameter6;
                            _paramsEx[6] = geocs.Datum.Transform.Parameter7;
                        }
                    }
                    // The projection id obtained above selects how many parameters are written and
                    // in which order; an id not listed here, including 0 from a failed lookup,
                    // leaves _params untouched and may still be null.
                    switch (_projId) {
                        case 3:
                        case 6:
                        case 9:
                        case 19:
                            {
                                ResizeArray(ref _params, 6);
                                // Angles are stored in radians and converted to degrees here;
                                // distances such as false easting and northing are copied as they
                                // are.
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                _params[1] = prjcs.Projection.LatitudeOfOrigin * RAD2DEG;
                                _params[2] = prjcs.Projection.StandardParallel_1 * RAD2DEG;
                                _params[3] = prjcs.Projection.StandardParallel_2 * RAD2DEG;
                                _params[4] = prjcs.Projection.FalseEasting;
                                _params[5] = prjcs.Projection.FalseNorthing;
                                break;
                            }
                        case 4:
                        case 5:
                            {
                                ResizeArray(ref _params, 3);
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                _params[1] = prjcs.Projection.LatitudeOfOrigin * RAD2DEG;
                                // Slot 2 is set to the constant 90.0 rather than read from the
                                // projection.
                                _params[2] = 90.0d;
                                break;
                            }
                        case 2:
                        case 26:
                            {
                                ResizeArray(ref _params, 2);
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                _params[1] = prjcs.Projection.StandardParallel_1 * RAD2DEG;
                                break;
                            }
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                            {
                                ResizeArray(ref _params, 1);
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                break;
                            }
                        case 7:
                            {
                                ResizeArray(ref _params, 6);
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                _params[1] = prjcs.Projection.LatitudeOfOrigin * RAD2DEG;
                                _params[2] = prjcs.Projection.Azimuth * RAD2DEG;
                                _params[3] = prjcs.Projection.ScaleFactor;
                                _params[4] = prjcs.Projection.FalseEasting;
                                _params[5] = prjcs.Projection.FalseNorthing;
                                break;
                            }
                        case 18:
                        case 25:
                        case 27:
                            {
                                ResizeArray(ref _params, 4);
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                _params[1] = prjcs.Projection.LatitudeOfOrigin * RAD2DEG;
                                _params[2] = prjcs.Projection.FalseEasting;
                                _params[3] = prjcs.Projection.FalseNorthing;
                                break;
                            }
                        case 8:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                            {
                                ResizeArray(ref _params, 5);
                                _params[0] = prjcs.Projection.CentralMeridian * RAD2DEG;
                                _params[1] = prjcs.Projection.LatitudeOfOrigin * RAD2DEG;
                                _params[2] = prjcs.Projection.ScaleFactor;
                                _params[3] = prjcs.Projection.FalseEasting;
                                _params[4] = prjcs.Projection.FalseNorthing;
                                break;
                            }
                    }
                }
                else if (_cs is DRAROVEL_CSGeographicCoordinateSystem){
                    // A geographic system always reports projection id 1, which GisMapinfoCsToText
                    // and the numeric GisMapinfoBuildCs both treat as the geographic case.
                    geocs = ((DRAROVEL_CSGeographicCoordinateSystem)_cs);
                    id = geocs.EPSG;
                    _projId = 1;
                    abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoDatumsMap().ByEPSG(id);
                    if (abs != null) {
                        _datumId = Borland.Vcl.Units.SysUtils.StrToInt(abs.WKT);
                    }
                    else {
                        abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoEllipsoidMap().ByEPSG(geocs.Datum.Ellipsoid.EPSG);
                        if (abs != null) {
                            _ellipsoidId = Borland.Vcl.Units.SysUtils.StrToInt(abs.WKT);
                        }
                    }
                    // Same datum handling as the projected branch: 8 slots, with 0 to 6 filled
                    // only for transform methods 9606 and 9603.
                    ResizeArray(ref _paramsEx, 8);
                    if (geocs.Datum.Transform != null) {
                        if (geocs.Datum.Transform.Method == 9606 || geocs.Datum.Transform.Method == 9603) {
                            _paramsEx[0] = geocs.Datum.Transform.Parameter1;
                            _paramsEx[1] = geocs.Datum.Transform.Parameter2;
                            _paramsEx[2] = geocs.Datum.Transform.Parameter3;
                            _paramsEx[3] = geocs.Datum.Transform.Parameter4;
                            _paramsEx[4] = geocs.Datum.Transform.Parameter5;
                            _paramsEx[5] = geocs.Datum.Transform.Parameter6;
                            _paramsEx[6] = geocs.Datum.Transform.Parameter7;
                        }
                    }
                }
                else {
                    // For an unrecognised system both arrays are still sized, 5 and 8, so callers
                    // can index them without a null check while all ids stay 0.
                    ResizeArray(ref _params, 5);
                    ResizeArray(ref _paramsEx, 8);
                }
            }
        }

        /// <summary>
        /// Renders a coordinate system as text by parsing it with GisMapinfoParseCs and formatting
        /// the ids, the units text and the joined parameters into a resource format string.
        /// Projection id 0, a failed units lookup or any exception during formatting yields a fixed
        /// fallback string instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static string GisMapinfoCsToText(
            [System.Runtime.InteropServices.In] DRAROVEL_CSCoordinateSystem _cs
        ) {
            unchecked {
                int paramCount;
                string str;
                bool fnd;
                DRAROVEL_CSAbstract abs;
                string units;
                int projId = 0;
                int datumId = 0;
                int unitsId = 0;
                int ellipsoidId = 0;
                int prj;
                double[] _params = null;
                double[] _paramsEx = null;
                
                // The local arrays start null, so after this call they hold only what the parse
                // wrote; _params is still null when the projection id had no matching case.
                LorlaRel.NDK.Units.GisCsMapInfo.GisMapinfoParseCs(_cs, ref projId, ref datumId, ref unitsId, ref ellipsoidId, ref _params, ref _paramsEx);
                str = "";
                {
                    paramCount = 0;
                    // Joins every parameter with a resource-string separator placed before each
                    // value after the first; a null array gives an empty string, e.g. three values
                    // give value, separator, value, separator, value.
                    while (paramCount <= (_params != null ? _params.Length - 1 : -1)) {
                        if (paramCount > 0){
                            str += Strings.ResourceStrings.ResolveString(752642);
                        }
                        str += LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_params[paramCount]);
                        ++paramCount;
                    }
                }
                // Stays false unless a format call succeeds, which decides between the formatted
                // text and the fallback.
                fnd = false;
                try {
                    // The geographic format uses only the projection and datum ids, so the
                    // parameter text built above is discarded here.
                    if (projId == 1){
                        str = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(752648), new object[]{projId, datumId});
                        fnd = true;
                    }
                    else if (projId > 1){
                        // The units id is turned back into text by chaining both units maps: the
                        // numeric id finds an EPSG code in the second map, and that code finds the
                        // units text in the first.
                        abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoUnits2Map().ByWKT(System.Convert.ToString(unitsId));
                        if (abs != null) {
                            prj = abs.EPSG;
                            abs = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoUnitsMap().ByEPSG(prj);
                            if (abs != null) {
                                units = abs.WKT;
                                str = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(752718), new object[]{projId, datumId, units, str});
                                fnd = true;
                            }
                        }
                    }
                }
                catch (System.Exception ex){
                    Borland.Delphi.Units.System.ExceptionObject = ex;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                if (!fnd) {
                    str = Strings.ResourceStrings.ResolveString(752808);
                }
                return str;
            }
        }

        /// <summary>
        /// Reads the token at _index as a number through GisDefs.DotStrToFloat, returning 0.0 when
        /// _index is greater than the token count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static double GetTokenAsFloat(
            [System.Runtime.InteropServices.In] ref TokenizerHolderModels.TokenizerWrapper _tokens, 
            [System.Runtime.InteropServices.In] int _index
        ) {
            double value;
            
            value = 0.0d;
            if (_index <= _tokens.Tokenizer.Result.Count) {
                value = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(_tokens.Tokenizer.Result.get_Strings(_index));
            }
            return value;
        }

        /// <summary>
        /// Returns true only when a token exists at _index and differs from one specific resource
        /// string; callers use it as the stop condition for loops that read consecutive numeric
        /// tokens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static bool TokenMatches(
            [System.Runtime.InteropServices.In] ref TokenizerHolderModels.TokenizerWrapper _tokens, 
            [System.Runtime.InteropServices.In] int _index
        ) {
            bool result;
            int c;
            
            // An index at or past the end returns false, so a reading loop that reaches the end of
            // the tokens stops there.
            if ((_index >= _tokens.Tokenizer.Result.Count) || (Borland.Delphi.Units.System.CompareStrings(_tokens.Tokenizer.Result.get_Strings(_index), Strings.ResourceStrings.ResolveString(752868)) == 0)) {
                c = 0;
            }
            else {
                c = 1;
            }
            result = c != 0;
            return result;
        }

        /// <summary>
        /// Parses a textual description into a coordinate system. The text is upper-cased, split
        /// into tokens, and the leading tokens are matched against resource strings to find the
        /// projection id, datum id, units, optional ellipsoid and an optional list of datum-shift
        /// values. The index where projection parameters begin depends on the form that matched. Up
        /// to six parameters are then read and everything is passed to the numeric overload. The
        /// tokenizer is always freed in the finally block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSCoordinateSystem GisMapinfoBuildCs(
            [System.Runtime.InteropServices.In] string _projection
        ) {
            unchecked {
                string prjid = null;
                string dtmid = null;
                string ell = null;
                DRAROVEL_CSCoordinateSystem result;
                TokenizerHolderModels.TokenizerWrapper a;
                int cnt;
                double[] _params = null;
                double[] _paramsEx = null;
                int i;
                string unt;
                
                a = new TokenizerHolderModels.TokenizerWrapper();
                // Starts as the unknown system, which is what is returned when the input yields no
                // tokens.
                result = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
                {
                    a.Tokenizer = new DRAROVEL_Tokenizer();
                    try {
                        // Null input is replaced by an empty string; the text is upper-cased and
                        // split on space, tab, parentheses and commas, so a value and its
                        // enclosing brackets become separate tokens.
                        a.Tokenizer.Execute(Borland.Delphi.Units.System.CompareStrings(_projection, null) != 0 ? _projection.ToUpper() : "", new char[]{' ', '\u0009', '(', ')', ','}, true);
                        // No tokens means nothing to parse; result keeps the unknown system set
                        // above.
                        if (a.Tokenizer.Result.Count == 0) {
                            Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                        else {
                            unt = Strings.ResourceStrings.ResolveString(752884);
                            // Defaults used when no branch overrides them: a resource units
                            // string, and projection parameters starting at token 6.
                            cnt = 6;
                            if (Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(0), Strings.ResourceStrings.ResolveString(752892)) == 0){
                                // In this form tokens 3 and 4 carry the projection and datum ids.
                                if ((Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(1), Strings.ResourceStrings.ResolveString(752912)) == 0) && (Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(2), Strings.ResourceStrings.ResolveString(752926)) == 0)){
                                    prjid = a.Tokenizer.Result.get_Strings(3);
                                    dtmid = a.Tokenizer.Result.get_Strings(4);
                                    ell = "";
                                    // When neither the projection nor the datum id is one of the
                                    // special values, token 5 is an optional ellipsoid and the
                                    // projection parameters start at the default index 6.
                                    if ((Borland.Delphi.Units.System.CompareStrings(prjid, Strings.ResourceStrings.ResolveString(752950)) != 0) && (Borland.Delphi.Units.System.CompareStrings(dtmid, Strings.ResourceStrings.ResolveString(752956)) != 0) && (Borland.Delphi.Units.System.CompareStrings(dtmid, Strings.ResourceStrings.ResolveString(752966)) != 0)){
                                        if (a.Tokenizer.Result.Count > 5) {
                                            ell = a.Tokenizer.Result.get_Strings(5);
                                        }
                                    }
                                    else{
                                        // This datum form carries units in token 5, up to eight
                                        // shift values in tokens 6 to 13, the ellipsoid in token
                                        // 14, and projection parameters from token 15.
                                        if (Borland.Delphi.Units.System.CompareStrings(dtmid, Strings.ResourceStrings.ResolveString(752978)) == 0){
                                            if (a.Tokenizer.Result.Count > 14) {
                                                ell = a.Tokenizer.Result.get_Strings(14);
                                            }
                                            cnt = 15;
                                            unt = a.Tokenizer.Result.get_Strings(5);
                                            ResizeArray(ref _paramsEx, 8);
                                            {
                                                i = 6;
                                                // Reads tokens 6 to 13 into shift slots 0 to 7; the
                                                // loop stops early at the first token for which
                                                // TokenMatches is false, leaving the remaining slots
                                                // at zero.
                                                while (LorlaRel.NDK.Units.GisCsMapInfo.TokenMatches(ref a, i)) {
                                                    _paramsEx[i - 6] = LorlaRel.NDK.Units.GisCsMapInfo.GetTokenAsFloat(ref a, i);
                                                    ++i;
                                                    if (i >= 14) break;
                                                }
                                            }
                                        }
                                        else {
                                            if (Borland.Delphi.Units.System.CompareStrings(dtmid, Strings.ResourceStrings.ResolveString(752990)) == 0){
                                                // In this shorter datum form the ellipsoid token is
                                                // read from index 9, only when that many tokens
                                                // exist.
                                                if (a.Tokenizer.Result.Count > 9) {
                                                    ell = a.Tokenizer.Result.get_Strings(9);
                                                }
                                                cnt = 10;
                                                unt = a.Tokenizer.Result.get_Strings(5);
                                                ResizeArray(ref _paramsEx, 8);
                                                {
                                                    i = 6;
                                                    // Reads tokens 6 to 8 into shift slots 0 to 2, so
                                                    // this form supplies three values and slots 3 to 7
                                                    // stay zero.
                                                    while (LorlaRel.NDK.Units.GisCsMapInfo.TokenMatches(ref a, i)) {
                                                        _paramsEx[i - 6] = LorlaRel.NDK.Units.GisCsMapInfo.GetTokenAsFloat(ref a, i);
                                                        ++i;
                                                        if (i >= 9) break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else {
                                    // This form sets the projection and datum ids to fixed
                                    // resource values, takes the ellipsoid from token 3 only when
                                    // token 2 matches, and starts projection parameters at token
                                    // 4.
                                    if (Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(1), Strings.ResourceStrings.ResolveString(753000)) == 0){
                                        prjid = Strings.ResourceStrings.ResolveString(753020);
                                        dtmid = Strings.ResourceStrings.ResolveString(753026);
                                        if (Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(2), Strings.ResourceStrings.ResolveString(753032)) == 0) {
                                            ell = a.Tokenizer.Result.get_Strings(3);
                                        }
                                        cnt = 4;
                                    }
                                }
                            }
                            else {
                                if (a.Tokenizer.Result.Count > 0){
                                    // When the first token is not the leading keyword, token 0 is
                                    // the projection id and token 1 the datum id; if token 1 is
                                    // one of two special values, token 2 is the units and up to
                                    // eight shift values follow from token 3.
                                    if ((Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(1), Strings.ResourceStrings.ResolveString(753046)) == 0) || (Borland.Delphi.Units.System.CompareStrings(a.Tokenizer.Result.get_Strings(1), Strings.ResourceStrings.ResolveString(753058)) == 0)){
                                        prjid = a.Tokenizer.Result.get_Strings(0);
                                        dtmid = a.Tokenizer.Result.get_Strings(1);
                                        unt = a.Tokenizer.Result.get_Strings(2);
                                        cnt = 3;
                                        ResizeArray(ref _paramsEx, 8);
                                        {
                                            i = 3;
                                            // Reads tokens 3 to 10 into shift slots 0 to 7,
                                            // stopping at the first token rejected by
                                            // TokenMatches.
                                            while (LorlaRel.NDK.Units.GisCsMapInfo.TokenMatches(ref a, i)) {
                                                _paramsEx[i - 3] = LorlaRel.NDK.Units.GisCsMapInfo.GetTokenAsFloat(ref a, i);
                                                ++i;
                                                if (i >= 11) break;
                                            }
                                        }
                                    }
                                    else {
                                        // Without shift values, units fall back to a resource
                                        // string and token 2, if present, is the ellipsoid.
                                        prjid = a.Tokenizer.Result.get_Strings(0);
                                        dtmid = a.Tokenizer.Result.get_Strings(1);
                                        unt = Strings.ResourceStrings.ResolveString(753068);
                                        cnt = 3;
                                        if (a.Tokenizer.Result.Count > 2) {
                                            ell = a.Tokenizer.Result.get_Strings(2);
                                        }
                                    }
                                }
                            }
                            // Projection parameters are read from index cnt into at most six
                            // slots, e.g. with cnt = 3 tokens 3 to 8 fill slots 0 to 5; a token
                            // rejected by TokenMatches ends the run and later slots stay zero.
                            i = 0;
                            ResizeArray(ref _params, 6);
                            try {
                                if (i < 6) {
                                    while (LorlaRel.NDK.Units.GisCsMapInfo.TokenMatches(ref a, cnt)) {
                                        _params[i] = LorlaRel.NDK.Units.GisCsMapInfo.GetTokenAsFloat(ref a, cnt);
                                        ++i;
                                        ++cnt;
                                        if (i >= 6) break;
                                    }
                                }
                            }
                            catch (System.Exception ex){
                                Borland.Delphi.Units.System.ExceptionObject = ex;
                                Borland.Delphi.Units.System.ExceptionObject = null;
                            }
                            // The id strings are converted with StrToInt here, outside the inner
                            // try, so a conversion failure propagates to the caller after the
                            // finally block frees the tokenizer.
                            result = LorlaRel.NDK.Units.GisCsMapInfo.GisMapinfoBuildCs(Borland.Vcl.Units.SysUtils.StrToInt(prjid), Borland.Vcl.Units.SysUtils.StrToInt(dtmid), Borland.Vcl.Units.SysUtils.StrToInt(unt), ell, _params, _paramsEx);
                        }
                    }
                    finally {
                        // FreeObject takes an Object by ref, so the tokenizer is passed through a
                        // temporary and the result is copied back into the wrapper.
                        System.Object tempTokenizer = a.Tokenizer;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempTokenizer);
                        a.Tokenizer = (DRAROVEL_Tokenizer)tempTokenizer;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Builds a geographic system from an ellipsoid id and eight datum-shift values when no
        /// datum id is known. It resolves the ellipsoid through the ellipsoid map, chooses a
        /// transform method from the datum id, prepares a new datum and then a geographic system
        /// named from that datum's WKT. It returns null when the ellipsoid is unknown or fewer than
        /// eight shift values are given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static DRAROVEL_CSGeographicCoordinateSystem PrepareGeographicFromEllipsoid(
            [System.Runtime.InteropServices.In] ref MapinfoDatumParams _datumParams
        ) {
            unchecked {
                DRAROVEL_CSMapinfoEllipsoidMap map;
                DRAROVEL_CSEllipsoid el;
                DRAROVEL_CSAbstract abs;
                int id;
                DRAROVEL_CSGeographicCoordinateSystem result;
                
                result = null;
                map = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoEllipsoidMap();
                id = _datumParams.EllipsoidId;
                // The numeric ellipsoid id is matched against the map's WKT text, and the entry's
                // EPSG code then selects the ellipsoid object.
                abs = map.ByWKT(System.Convert.ToString(id));
                if (abs != null) {
                    el = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().ByEPSG(abs.EPSG);
                }
                else {
                    el = null;
                }
                // Datum id 9999 or 0 selects method 9606, any other id selects 9603; the choice is
                // written back to the caller's struct before the ellipsoid check, so it is set
                // even when null is returned.
                if ((_datumParams.DatumId == 9999) || (_datumParams.DatumId == 0)) {
                    _datumParams.TransformMethod = 9606;
                }
                else {
                    _datumParams.TransformMethod = 9603;
                }
                if (el != null) {
                    // All eight shift slots are passed to PrepareEx, so at least eight values are
                    // required; shorter arrays give a null result.
                    if ((_datumParams.ParamsEx != null ? _datumParams.ParamsEx.Length : 0) > 7) {
                        abs = LorlaRel.NDK.Units.GisCsBase.CSDatumList().PrepareEx(-1, "", el.EPSG, _datumParams.TransformMethod, 1, _datumParams.ParamsEx[0], _datumParams.ParamsEx[1], _datumParams.ParamsEx[2], _datumParams.ParamsEx[3], _datumParams.ParamsEx[4], _datumParams.ParamsEx[5], _datumParams.ParamsEx[6], _datumParams.ParamsEx[7], 0.0d, 0.0d);
                        // The new geographic system is prepared from the new datum's EPSG code
                        // with the fixed values 8901 and 9122, under a name built from a resource
                        // prefix and the datum's WKT.
                        result = (LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().Prepare(-1, Strings.ResourceStrings.ResolveString(753076) + abs.WKT, abs.EPSG, 8901, 9122));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Rebuilds a coordinate system from numeric ids and parameter arrays. Projection id 0
        /// gives the unknown system and 1 gives a geographic system. Any other id fills projection
        /// parameters from _params, converting degrees to radians, then resolves datum, units and
        /// projection through the caches and prepares a projected system. If any of the three
        /// lookups fails, the unknown system is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static DRAROVEL_CSCoordinateSystem GisMapinfoBuildCs(
            [System.Runtime.InteropServices.In] int _projId, 
            [System.Runtime.InteropServices.In] int _datumId, 
            [System.Runtime.InteropServices.In] int _ellipsoidId, 
            [System.Runtime.InteropServices.In] string _unitsId, 
            [System.Runtime.InteropServices.In] double[] _params, 
            [System.Runtime.InteropServices.In] double[] _paramsEx
        ) {
            MapinfoDatumParams datumParams = new MapinfoDatumParams();
            DRAROVEL_CSAbstract res;
            DRAROVEL_CSAbstract datum;
            DRAROVEL_CSProjParameters prjpar;
            DRAROVEL_CSCoordinateSystem result;
            DRAROVEL_CSAbstract fact;
            DRAROVEL_CSUnits units;
            
            // Packed into a struct so PrepareGeographicFromEllipsoid can receive it by ref and
            // record the chosen transform method.
            datumParams.ParamsEx = _paramsEx;
            datumParams.EllipsoidId = _ellipsoidId;
            datumParams.DatumId = _datumId;
            result = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
            // Starts from the projection's default parameters when the id is mapped, or from empty
            // ones otherwise, so fields that a case below does not set keep those defaults.
            res = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoProjectionsMap().ByWKT(System.Convert.ToString(_projId));
            if (res != null) {
                prjpar = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(res.EPSG);
            }
            else {
                prjpar = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().EmptyParams();
            }
            // Each case reads a fixed number of _params slots without a length check, so the array
            // must be at least that long, e.g. six entries for case 7; the string overload always
            // supplies six.
            switch (_projId) {
                case 0:
                    {
                        result = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
                        break;
                    }
                case 1:
                    {
                        // A geographic id resolves through the datums map first; only when it is
                        // missing is a system built from the ellipsoid and shift values, and a
                        // null from that gives the unknown system.
                        res = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoDatumsMap().ByWKT(System.Convert.ToString(datumParams.DatumId));
                        if (res == null) {
                            res = LorlaRel.NDK.Units.GisCsMapInfo.PrepareGeographicFromEllipsoid(ref datumParams);
                            if (res == null) {
                                result = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
                            }
                            else {
                                result = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(res.EPSG);
                            }
                        }
                        else {
                            result = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(res.EPSG);
                        }
                        break;
                    }
                case 2:
                    {
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.StandardParallel_1 = _params[1] * DEG2RAD;
                        prjpar.FalseEasting = _params[2];
                        prjpar.FalseNorthing = _params[3];
                        break;
                    }
                case 3:
                case 6:
                case 9:
                case 19:
                    {
                        // Angles arrive in degrees and are converted to radians; distances stay in
                        // the source units until converted below.
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.LatitudeOfOrigin = _params[1] * DEG2RAD;
                        prjpar.StandardParallel_1 = _params[2] * DEG2RAD;
                        prjpar.StandardParallel_2 = _params[3] * DEG2RAD;
                        prjpar.FalseEasting = _params[4];
                        prjpar.FalseNorthing = _params[5];
                        break;
                    }
                case 4:
                case 5:
                    {
                        // Slot 2 holds the fixed angle for these ids, not a false easting.
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.LatitudeOfOrigin = _params[1] * DEG2RAD;
                        break;
                    }
                case 18:
                case 27:
                case 28:
                case 29:
                case 30:
                    {
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.LatitudeOfOrigin = _params[1] * DEG2RAD;
                        prjpar.FalseEasting = _params[2];
                        prjpar.FalseNorthing = _params[3];
                        break;
                    }
                case 7:
                    {
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.LatitudeOfOrigin = _params[1] * DEG2RAD;
                        prjpar.Azimuth = _params[2] * DEG2RAD;
                        prjpar.ScaleFactor = _params[3];
                        prjpar.FalseEasting = _params[4];
                        prjpar.FalseNorthing = _params[5];
                        break;
                    }
                case 8:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 31:
                    {
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.LatitudeOfOrigin = _params[1] * DEG2RAD;
                        prjpar.ScaleFactor = _params[2];
                        prjpar.FalseEasting = _params[3];
                        prjpar.FalseNorthing = _params[4];
                        break;
                    }
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    {
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.FalseEasting = _params[1];
                        prjpar.FalseNorthing = _params[2];
                        break;
                    }
                // This id sets the center longitude and latitude instead of the central meridian
                // and forces the scale factor to 1.
                case 25:
                    {
                        prjpar.LongitudeOfCenter = _params[0] * DEG2RAD;
                        prjpar.LatitudeOfCenter = _params[1] * DEG2RAD;
                        prjpar.FalseEasting = _params[2];
                        prjpar.FalseNorthing = _params[3];
                        prjpar.ScaleFactor = 1.0d;
                        break;
                    }
                // Same slot layout as case 2, but also forces the scale factor to 1.
                case 26:
                    {
                        prjpar.CentralMeridian = _params[0] * DEG2RAD;
                        prjpar.StandardParallel_1 = _params[1] * DEG2RAD;
                        prjpar.FalseEasting = _params[2];
                        prjpar.FalseNorthing = _params[3];
                        prjpar.ScaleFactor = 1.0d;
                        break;
                    }
            }
            // Ids 0 and 1 are already complete; every other id, including ones without a case
            // above, goes through the projected build.
            if ((_projId != 1) && (_projId != 0)) {
                datum = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoDatumsMap().ByWKT(System.Convert.ToString(datumParams.DatumId));
                if (datum == null) {
                    datum = LorlaRel.NDK.Units.GisCsMapInfo.PrepareGeographicFromEllipsoid(ref datumParams);
                }
                // The units id string is tried in the second units map first and then in the
                // first, so an id present in both resolves through the second.
                fact = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoUnits2Map().ByWKT(_unitsId);
                if (fact == null) {
                    fact = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoUnitsMap().ByWKT(_unitsId);
                }
                res = LorlaRel.NDK.Units.GisCsMapInfo.CSMapinfoProjectionsMap().ByWKT(System.Convert.ToString(_projId));
                // All three lookups must succeed; if datum, units or projection is missing, the
                // unknown system is returned.
                if (((datum != null) && (fact != null)) && (res != null)) {
                    units = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(fact.EPSG);
                    if (units != null) {
                        // False easting and northing are converted from the given units into base
                        // units, e.g. a value of 1000 in a unit whose ToBase multiplies by 0.3048
                        // becomes 304.8; angles are not touched.
                        prjpar.FalseEasting = units.ToBase(prjpar.FalseEasting);
                        prjpar.FalseNorthing = units.ToBase(prjpar.FalseNorthing);
                    }
                    // The name is formatted from the projection's WKT and the base geographic
                    // system's WKT; the datum entry's EPSG code is used directly as the geographic
                    // system's EPSG.
                    result = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare(-1, Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(753088), new object[]{LorlaRel.NDK.Units.GisCsProjections.CSProjList().ByEPSG(res.EPSG).WKT, LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(datum.EPSG).WKT}), datum.EPSG, fact.EPSG, res.EPSG, prjpar);
                }
                else {
                    result = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
                }
            }
            return result;
        }

        /// <summary>
        /// Called last by the static constructor; its body is empty, so it performs no
        /// initialisation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static void InitializeStatics() {
        }
    }
}
