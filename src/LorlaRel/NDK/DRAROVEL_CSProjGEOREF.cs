/*
 * Converts between geographic coordinates in radians and a text code of four letters followed by
 * digits. ProjectedTxt shifts longitude and latitude to start at zero and splits each into
 * 15-degree zones, whole degrees within a zone, and thousandths of a minute. It maps the four
 * integers to letters through ZoneLetter and appends a chosen number of leading minute digits.
 * UnprojectedTxt maps the letters back through ZoneIndex and rebuilds the south-west corner of the
 * cell. Both methods catch every failure, whether raised through Abort or by a conversion, set
 * FError to 100 and return a fallback result.
 */
namespace LorlaRel.NDK {
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjGEOREF : DRAROVEL_CSProjGridAbstract {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            base.datumChanged();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjGEOREF([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) : base(_epsg, _wkt) {
            Bootstrap.RuntimeInitializer.Initialize();
            // The fields are set before the final datumChanged call, so anything run there reads
            // this type's values rather than whatever the base constructor left.
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
            FParametersSet = 0u;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FIsGrid = true;
            FDescription = "";
            datumChanged();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ProjectedTxt([System.Runtime.InteropServices.In] DRAROVEL_Point _coords) {
            // Uses five digits per coordinate, the most the two-argument form allows.
            return ProjectedTxt(_coords, 5);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ProjectedTxt([System.Runtime.InteropServices.In] DRAROVEL_Point _coords, [System.Runtime.InteropServices.In] int _prec) {
            double lon, lat;
            int prec = _prec;
            // Precision is the number of minute characters kept for each coordinate and is clamped
            // to 0–5; at 0 the code is only the four letters.
            if (prec < 0) {
                prec = 0;
            }
            if (prec > 5) {
                prec = 5;
            }
            int lonZone;
            string result;
            try {
                int lonDegree;
                string lonMinutes;
                int latZone, latDegree;
                string latMinutes;
                // X passes through utAdjlon first, and both values go from radians to degrees
                // through 180/pi. Adding 180 and 90 moves the ranges to start at zero, so -1.8°
                // longitude becomes 178.2 and 51.5667° latitude becomes 141.5667.
                double adjustedLon = utAdjlon(_coords.X);
                double lonDeg = adjustedLon * 57.29577951308232;
                lon = lonDeg + 180d;
                double latRad = _coords.Y;
                double latDeg = latRad * 57.29577951308232;
                lat = latDeg + 90d;
                // Rounding to five decimals absorbs floating error from the radian conversion. A
                // value such as 14.9999999999 lands on 15 and is not truncated into the zone or
                // degree below.
                lon = (long)System.Math.Round(lon * 100000d) / 100000d;
                lat = (long)System.Math.Round(lat * 100000d) / 100000d;
                // A latitude of 180 or a longitude of 360 after the shift would truncate into a
                // zone past the last one. Each is pulled back by 1/60000 of a degree, one
                // thousandth of a minute, into the last cell.
                if (System.Math.Abs(lat - 180d) < 1e-07) {
                    lat = 179.99998333333335;
                }
                if (System.Math.Abs(lon - 360d) < 1e-07) {
                    lon = 359.9999833333333;
                }
                // Abort raises an exception, so a value outside these bounds goes straight to the
                // catch block below.
                if (lon < 0f || lon > 360f) {
                    Borland.Vcl.Units.SysUtils.Abort();
                }
                if (lat < 0f || lat > 360f) {
                    Borland.Vcl.Units.SysUtils.Abort();
                }
                // Worked through for 178.2: the zone is trunc(178.2/15) = 11, the degree is
                // trunc(178.2 - 165) = 13, and the fraction 0.2 gives round(0.2*60*1000) = 12000
                // thousandths of a minute. The resource format then turns that number into text.
                lonZone = (int)Borland.Delphi.Units.System.TruncToInt64(lon / 15d);
                lonDegree = (int)Borland.Delphi.Units.System.TruncToInt64(lon - lonZone * 15);
                string lonFormat = Strings.ResourceStrings.ResolveString(55324);
                object[] lonArgs = new object[1];
                lonArgs[0] = (long)System.Math.Round(Borland.Delphi.Units.System.Frac(lon) * 60d * 1000d);
                lonMinutes = Borland.Vcl.Units.SysUtils.Format(lonFormat, lonArgs);
                // Latitude follows the same steps: 141.5667 gives zone 9, degree 6 and
                // round(0.5667*60000) = 34002.
                latZone = (int)Borland.Delphi.Units.System.TruncToInt64(lat / 15d);
                latDegree = (int)Borland.Delphi.Units.System.TruncToInt64(lat - latZone * 15);
                string latFormat = Strings.ResourceStrings.ResolveString(55336);
                object[] latArgs = new object[1];
                latArgs[0] = (long)System.Math.Round(Borland.Delphi.Units.System.Frac(lat) * 60d * 1000d);
                latMinutes = Borland.Vcl.Units.SysUtils.Format(latFormat, latArgs);
                // The order is longitude zone, latitude zone, longitude degree, latitude degree,
                // then the first prec characters of each minutes text. Because the digits are cut
                // and not rounded, the code names the cell that contains the point.
                result = string.Concat(new string[]{ZoneLetter(lonZone), ZoneLetter(latZone), ZoneLetter(lonDegree), ZoneLetter(latDegree), Borland.Delphi.Units.System.CopyStringPart(lonMinutes, LorlaRel.NDK.Units.GisDefs.StringFirst(), prec), Borland.Delphi.Units.System.CopyStringPart(latMinutes, LorlaRel.NDK.Units.GisDefs.StringFirst(), prec)});
            } catch (System.Exception ex) {
                // Any exception ends here, including the aborts above and one from ZoneLetter. The
                // result becomes a resource string, FError is set to 100, and the shared
                // ExceptionObject holds the exception only while the handler runs.
                object exceptObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptObject;
                result = Strings.ResourceStrings.ResolveString(55348);
                FError = 100;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override DRAROVEL_Point UnprojectedTxt([System.Runtime.InteropServices.In] string _coords) {
            // Reverses ProjectedTxt: longitude zone, latitude zone, longitude degree and latitude
            // degree letters, then an even count of digits, the first half for the longitude
            // minutes and the second for the latitude minutes, each the leading characters of
            // thousandths of a minute. The result is the south-west corner of the cell, in
            // radians; for example MKPG1234 gives 1.8 W, 51.5667 N.
            DRAROVEL_Point result;
            try {
                string txt = _coords.Trim().ToUpperInvariant();
                // For MKPG1234 the length 8 gives prec 2. An odd length such as 9 also gives prec
                // 2 through integer division, and the third test rejects it.
                int prec = (txt.Length - 4) / 2;
                if (txt.Length < 4 || prec > 5 || txt.Length != 4 + 2 * prec) {
                    Borland.Vcl.Units.SysUtils.Abort();
                }
                int lonZone = ZoneIndex(txt[0]);
                int latZone = ZoneIndex(txt[1]);
                int lonDegree = ZoneIndex(txt[2]);
                int latDegree = ZoneIndex(txt[3]);
                double lonMinutes = 0d;
                double latMinutes = 0d;
                if (prec > 0) {
                    // The scale turns the digit string into minutes. For prec 2 it is 10^3/1000 =
                    // 1, so 12 means 12 minutes; for prec 5 it is 0.001, so 12000 also means 12
                    // minutes. StrToInt raises on non-numeric text, which the catch handles.
                    double scale = System.Math.Pow(10d, 5 - prec) / 1000d;
                    lonMinutes = Borland.Vcl.Units.SysUtils.StrToInt(txt.Substring(4, prec)) * scale;
                    latMinutes = Borland.Vcl.Units.SysUtils.StrToInt(txt.Substring(4 + prec, prec)) * scale;
                }
                // The same ranges as ProjectedTxt writes: 24 longitude zones, 12 latitude zones, 15
                // degrees to a zone and minutes below 60.
                if (latZone > 11 || lonDegree > 14 || latDegree > 14 || lonMinutes < 0d || lonMinutes >= 60d || latMinutes < 0d || latMinutes >= 60d) {
                    Borland.Vcl.Units.SysUtils.Abort();
                }
                // This undoes the shifts in ProjectedTxt: zone 11, degree 13 and 12 minutes give
                // 165 + 13 + 0.2 - 180 = -1.8 degrees. Dividing by 180/pi then returns radians.
                result.X = (lonZone * 15 + lonDegree + lonMinutes / 60d - 180d) / 57.29577951308232;
                result.Y = (latZone * 15 + latDegree + latMinutes / 60d - 90d) / 57.29577951308232;
            } catch (System.Exception ex) {
                object exceptObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptObject;
                // As in ProjectedTxt, a failure sets FError to 100; the point holds 1.7e+308, the
                // value the projections write for "no result".
                result.X = 1.7e+308;
                result.Y = 1.7e+308;
                FError = 100;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjGEOREF() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the GisCsProjections unit's static setup to run before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ZoneLetter([System.Runtime.InteropServices.In] int index) {
            string letter;
            switch ((MgrsBands.LatitudeBand)(byte)index) {
            case 0:
                letter = Strings.ResourceStrings.ResolveString(55354);
                break;
            case (MgrsBands.LatitudeBand)1:
                letter = Strings.ResourceStrings.ResolveString(55360);
                break;
            case (MgrsBands.LatitudeBand)2:
                letter = Strings.ResourceStrings.ResolveString(55366);
                break;
            case (MgrsBands.LatitudeBand)3:
                letter = Strings.ResourceStrings.ResolveString(55372);
                break;
            case (MgrsBands.LatitudeBand)4:
                letter = Strings.ResourceStrings.ResolveString(55378);
                break;
            case (MgrsBands.LatitudeBand)5:
                letter = Strings.ResourceStrings.ResolveString(55384);
                break;
            case (MgrsBands.LatitudeBand)6:
                letter = Strings.ResourceStrings.ResolveString(55390);
                break;
            case (MgrsBands.LatitudeBand)7:
                letter = Strings.ResourceStrings.ResolveString(55396);
                break;
            case (MgrsBands.LatitudeBand)8:
                letter = Strings.ResourceStrings.ResolveString(55402);
                break;
            case (MgrsBands.LatitudeBand)9:
                letter = Strings.ResourceStrings.ResolveString(55408);
                break;
            case (MgrsBands.LatitudeBand)10:
                letter = Strings.ResourceStrings.ResolveString(55414);
                break;
            case (MgrsBands.LatitudeBand)11:
                letter = Strings.ResourceStrings.ResolveString(55420);
                break;
            case (MgrsBands.LatitudeBand)12:
                letter = Strings.ResourceStrings.ResolveString(55426);
                break;
            case (MgrsBands.LatitudeBand)13:
                letter = Strings.ResourceStrings.ResolveString(55432);
                break;
            case (MgrsBands.LatitudeBand)14:
                letter = Strings.ResourceStrings.ResolveString(55438);
                break;
            case (MgrsBands.LatitudeBand)15:
                letter = Strings.ResourceStrings.ResolveString(55444);
                break;
            case (MgrsBands.LatitudeBand)16:
                letter = Strings.ResourceStrings.ResolveString(55450);
                break;
            case (MgrsBands.LatitudeBand)17:
                letter = Strings.ResourceStrings.ResolveString(55456);
                break;
            case (MgrsBands.LatitudeBand)18:
                letter = Strings.ResourceStrings.ResolveString(55462);
                break;
            case (MgrsBands.LatitudeBand)19:
                letter = Strings.ResourceStrings.ResolveString(55468);
                break;
            case (MgrsBands.LatitudeBand)20:
                letter = Strings.ResourceStrings.ResolveString(55474);
                break;
            case (MgrsBands.LatitudeBand)21:
                letter = Strings.ResourceStrings.ResolveString(55480);
                break;
            case (MgrsBands.LatitudeBand)22:
                letter = Strings.ResourceStrings.ResolveString(55486);
                break;
            case (MgrsBands.LatitudeBand)23:
                letter = Strings.ResourceStrings.ResolveString(55492);
                break;
            default:
                letter = Strings.ResourceStrings.ResolveString(55498);
                Borland.Vcl.Units.SysUtils.Abort();
                break;
            }
            return letter;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int ZoneIndex([System.Runtime.InteropServices.In] char letter) {
            MgrsBands.LatitudeBand band;
            switch (letter) {
            case 'A':
                band = MgrsBands.LatitudeBand.A;
                break;
            case 'B':
                band = MgrsBands.LatitudeBand.B;
                break;
            case 'C':
                band = MgrsBands.LatitudeBand.C;
                break;
            case 'D':
                band = MgrsBands.LatitudeBand.D;
                break;
            case 'E':
                band = MgrsBands.LatitudeBand.E;
                break;
            case 'F':
                band = MgrsBands.LatitudeBand.F;
                break;
            case 'G':
                band = MgrsBands.LatitudeBand.G;
                break;
            case 'H':
                band = MgrsBands.LatitudeBand.H;
                break;
            case 'J':
                band = MgrsBands.LatitudeBand.J;
                break;
            case 'K':
                band = MgrsBands.LatitudeBand.K;
                break;
            case 'L':
                band = MgrsBands.LatitudeBand.L;
                break;
            case 'M':
                band = MgrsBands.LatitudeBand.M;
                break;
            case 'N':
                band = MgrsBands.LatitudeBand.N;
                break;
            case 'P':
                band = MgrsBands.LatitudeBand.P;
                break;
            case 'Q':
                band = MgrsBands.LatitudeBand.Q;
                break;
            case 'R':
                band = MgrsBands.LatitudeBand.R;
                break;
            case 'S':
                band = MgrsBands.LatitudeBand.S;
                break;
            case 'T':
                band = MgrsBands.LatitudeBand.T;
                break;
            case 'U':
                band = MgrsBands.LatitudeBand.U;
                break;
            case 'V':
                band = MgrsBands.LatitudeBand.V;
                break;
            case 'W':
                band = MgrsBands.LatitudeBand.W;
                break;
            case 'X':
                band = MgrsBands.LatitudeBand.X;
                break;
            case 'Y':
                band = MgrsBands.LatitudeBand.Y;
                break;
            case 'Z':
                band = MgrsBands.LatitudeBand.Z;
                break;
            default:
                band = 0;
                Borland.Vcl.Units.SysUtils.Abort();
                break;
            }
            // The band becomes an int through byte and then sbyte, the reverse of the byte cast in
            // ZoneLetter.
            int result = (sbyte)(byte)band;
            return result;
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class GEOREFFactory : DRAROVEL_CSProjGridAbstract.GridAbstractFactory {
            /// <summary>
            /// The single shared descriptor, created in the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjGEOREF.GEOREFFactory Instance58;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GEOREFFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjGEOREF).TypeHandle;
                // The parent is the grid base descriptor, matching the class inheritance.
                FClassParent = DRAROVEL_CSProjGridAbstract.GridAbstractFactory.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static GEOREFFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The descriptor instance is created first, then the projection class's static
                // constructor is forced to run.
                Instance58 = new DRAROVEL_CSProjGEOREF.GEOREFFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjGEOREF).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) {
                object result = new DRAROVEL_CSProjGEOREF(_epsg, _wkt);
                return result;
            }
        }
    }
} // namespace LorlaRel.NDK
