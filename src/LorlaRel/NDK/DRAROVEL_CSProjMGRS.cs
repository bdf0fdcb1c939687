/*
 * Converts geographic positions in radians to and from military grid reference text. ProjectedTxt
 * uses Universal Transverse Mercator between 80° south and 84° north and Universal Polar
 * Stereographic elsewhere. It projects the point through one of two helper projections held in
 * fields and builds the code from a zone, a lettered 100 km column and row, and up to five digits
 * per axis. UnprojectedTxt parses such a code back to projected metres and unprojects it with the
 * same helpers. Both methods set a zone or origin on a helper and call its datumChanged before
 * projecting, so every call rewrites that shared helper state, while LetterDesignator and
 * LetterNumber map between indices and letters.
 */
using System;
using System.Runtime.CompilerServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{

	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjMGRS : DRAROVEL_CSProjGridAbstract
	{
		/// <summary>
		/// Helper that does the actual transverse Mercator maths; its Zone parameter is overwritten
		/// on every conversion, with a negative zone meaning the southern hemisphere.
		/// </summary>
		internal DRAROVEL_CSProjUniversalTransverseMercator UtmProjection;

		/// <summary>
		/// Helper for the polar caps; its LatitudeOfOrigin is set to 1 or -1 on each conversion to
		/// choose the north or south pole.
		/// </summary>
		internal DRAROVEL_CSProjUniversalPolarStereographic UpsProjection;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged() 
		{
			base.datumChanged();
		} // datumChanged

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjMGRS(int _epsg, string _wkt) : base(_epsg  , _wkt)
		{
			// Both helpers start with code 0 and empty text; their real parameters are filled in
			// per call by ProjectedTxt and UnprojectedTxt.
			UtmProjection = new DRAROVEL_CSProjUniversalTransverseMercator(0,"");
			UpsProjection = new DRAROVEL_CSProjUniversalPolarStereographic(0,"");

			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;

			FParametersSet = 0;
			FIsRevertible = true;
			FIsEllipsoid = true;
			FIsSpheroid = true;

			FIsGrid = true;

			FDescription = "";
			// Runs only after every field above is set, so the base class sees the final flags.
			datumChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ guard makes a second Dispose a no-op, so the helpers are freed once.
			if (!Disposed_) {
				UtmProjection.Free();
				UpsProjection.Free();

				base.Dispose();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ProjectedTxt(DRAROVEL_Point _coords)
		{
			// Defaults to five digits per axis, the most ProjectedTxt accepts.
			return ProjectedTxt(_coords, 5);
		}// ProjectedTxt (2)


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ProjectedTxt(DRAROVEL_Point _coords, int _prec)
		{
			int prec = _prec;
			int row, zonenumber, easting_temp_int;
			string result;
			DRAROVEL_Point3D p;
			double easting_100k, northing_100k;
			string sDigit;
			string sNorthing;
			int zoneletternumber;

			// Precision is clamped to 0..5 digits per axis, so 9 becomes 5 and -1 becomes 0, which
			// gives only the zone and letters.
			if (prec < 0) prec = 0;
			if (prec > 5) prec = 5;

			// The bounds are -80° and 84° in radians; latitudes outside them go to the polar
			// branch.
			if ((_coords.Y >= -1.3962634015954636) && (_coords.Y <= 1.4660765716752369)) {
				double lon = utAdjlon(_coords.X) + System.Math.PI;
				double lat = _coords.Y;
				// Longitude shifted into 0..2π is split into 60 zones of 6°: longitude 0 gives π,
				// floor(30) + 1 = zone 31.
				zonenumber = Convert.ToInt32(System.Math.Floor(lon * 30.0 / System.Math.PI) + 1);
				if (zonenumber < 1) zonenumber = 1;
				if (zonenumber > 60) zonenumber = 60;
				// The sign of the zone carries the hemisphere into the helper projection; the
				// absolute value is used for all text and letter offsets.
				if (_coords.Y < 0) zonenumber = -zonenumber;
				// Latitude in degrees from 80° south in 8° steps: 0° gives (0 + 80) / 8 = row 10.
				row = (int)System.Math.Floor((lat * 57.29577951308232 + 80.0) / 8.0);
				// Band X spans 72°N to 84°N, so rows above 19 belong to it.
				if (row > 19) row = 19;
				UtmProjection.FParameters.Zone = zonenumber;
				// datumChanged must follow the zone change so the helper recomputes its central
				// meridian before Project3D_Ref.
				UtmProjection.datumChanged();
				p = GisDefs.GisPoint3DFrom2D(_coords);
				UtmProjection.Project3D_Ref( ref p);
				result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(55060), new object[]{System.Math.Abs(zonenumber), LetterDesignator(row, 2, 0)});
				sDigit = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(55076), new object[]{(long)Math.Round(p.X)});
				// The first character of the formatted easting is the 100 km digit used for the
				// column letter.
				easting_temp_int = Borland.Vcl.Units.SysUtils.StrToInt(sDigit[GisDefs.StringFirst() - 1].ToString());
				// The column offset cycles over three zones, -1, 7 or 15, so zone 1 with digit 1
				// gives index 0 and zone 2 with digit 1 gives index 8, wrapped at 24 positions.
				result = result + LetterDesignator(easting_temp_int, ((System.Math.Abs(zonenumber) - 1) % 3) * 8 - 1, 0);
				// Whole 2,000 km cycles are removed from the northing, so only its remainder picks
				// the row letter.
				sNorthing = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(55088), new object[]{(long)Math.Round(p.Y) - Borland.Delphi.Units.System.TruncToInt64(p.Y / 2000000.0) * 2000000L
    });
				// The leading two characters of the northing text are read as the 100 km row
				// count.
				easting_temp_int = Borland.Vcl.Units.SysUtils.StrToInt(sNorthing.Substring(GisDefs.StringFirst() - 1, 2));
				// Row letters repeat every 20 positions and shift by 5 in even zones: a count of
				// 17 in zone 2 gives (17 + 5) % 20 = 2.
				result = result + LetterDesignator(easting_temp_int, ((System.Math.Abs(zonenumber) - 1) % 2) * 5, 20);
				// The easting digits skip the one character turned into the column letter and the
				// northing digits skip the two turned into the row letter; prec characters of each
				// follow.
				result = result + sDigit.Substring(GisDefs.StringFirst() 
     + 1 - 1, prec) + sNorthing.Substring(GisDefs.StringFirst() 
     + 2 - 1, prec);
			}// end Universal Transverse Mercator
			else {
				// Universal Polar Stereographic
				if (_coords.Y > 0) {
					// Positive X, eastern longitudes, start the column index at 0 from a 2,000,000
					// m base, while western ones start at 8 from 800,000 m.
					if (_coords.X > 0) {
						easting_temp_int = 0;
						easting_100k = 2000000.0;
						northing_100k = 1300000.0;
						zonenumber = 1;
						result = Strings.ResourceStrings.ResolveString(55100);
					}
					else // (_coords.X <= 0)
					{
						easting_temp_int = 8;
						easting_100k = 800000.0;
						northing_100k = 1300000.0;
						zonenumber = 1;
						result = Strings.ResourceStrings.ResolveString(55106);
					}
				}// end (_coords.Y > 0)
				else // (_coords.Y <=0)
				{
					if (_coords.X > 0) {
						easting_temp_int = 0;
						easting_100k = 2000000.0;
						northing_100k = 800000.0;
						zonenumber = -1;
						result = Strings.ResourceStrings.ResolveString(55112);
					}
					else //(_coords.X <= 0)
					{
						easting_temp_int = 8;
						easting_100k = 800000.0;
						northing_100k = 800000.0;
						zonenumber = -1;
						result = Strings.ResourceStrings.ResolveString(55118);
					}
				}// end (_coords.Y <=0)
				// LatitudeOfOrigin 1 or -1 selects the pole; datumChanged must run before
				// projecting.
				UpsProjection.FParameters.LatitudeOfOrigin = zonenumber;
				UpsProjection.datumChanged();
				p = GisDefs.GisPoint3DFrom2D(_coords);
				UpsProjection.Project3D_Ref( ref p);
				// Points projected at or east of 2,000,000 m replace the prefix chosen from the
				// longitude sign with the pole's other prefix.
				if (p.X >= 2000000.0) {
					if (zonenumber > 0) result = Strings.ResourceStrings.ResolveString(55124);
					else result = Strings.ResourceStrings.ResolveString(55130);
				}
				// The row index counts 100 km steps north of the base: a northing of 1,750,000 m
				// in the north gives trunc(450,000 / 100,000) = 4.
				zoneletternumber = (int)Borland.Delphi.Units.System.TruncToInt64(((long)Math.Round(p.Y) - northing_100k) / 100000.0);
				// The column index is the base index plus 100 km steps east of the false easting
				// base.
				row = (int)(easting_temp_int + Borland.Delphi.Units.System.TruncToInt64(((long)Math.Round(p.X) - easting_100k) / 100000.0));
				if (p.X < 2000000.0) {
					// Each +2 skips two letter positions west of the 2,000,000 m line: base 8 with
					// 7 steps gives 15, then 17 after the first skip.
					if (row > 10) row += 2;
					if (row > 18) row += 2;
				}
				else {
					// East of the line the thresholds differ: 0 + 3 steps gives 3, then 5 after
					// the first skip.
					if (row > 2) row += 2;
					if (row > 10) row += 2;
				}
				result = result + LetterDesignator(row, 0, 0) + LetterDesignator(zoneletternumber, 0, 0);
				sDigit = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(55136), new object[]{(long)Math.Round(p.X)});
				sNorthing = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(55148), new object[]{(long)Math.Round(p.Y) - Borland.Delphi.Units.System.TruncToInt64(p.Y / 2000000.0) * 2000000L
    });
				// Unlike the UTM branch, both digit runs skip two leading characters before taking
				// prec digits.
				result = result + sDigit.Substring(GisDefs.StringFirst() 
     + 2 - 1, prec) + sNorthing.Substring(GisDefs.StringFirst() 
     + 2 - 1, prec);
			}// end Universal Polar Stereographic

			return result;
		}// ProjectedTxt (c)

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DRAROVEL_Point UnprojectedTxt(string _coords)
		{
			// Reverses ProjectedTxt. A code that starts with a zone number is UTM: zone, latitude
			// band, 100 km column and row letters, then an even count of digits, the first half
			// easting and the second northing within the 100 km square. A code that starts with
			// a letter is UPS: A or B for the south, Y or Z for the north, the second of each
			// pair for eastings from 2,000,000 m up, then column, row and digits. The result is
			// the south-west corner of the square given by the digits, in radians.
			DRAROVEL_Point result;
			// Doubles as the grid point fed to Unproject3D_Ref and, for UTM, the southern edge of
			// the band.
			DRAROVEL_Point3D p;
			int pos, zonenumber, row, column, digits;
			double easting, northing, scale;
			try {
				// Spaces and case are ignored, so "31n aa 1234 5678" reads the same as
				// "31NAA12345678".
				string txt = _coords.Replace(" ", "").ToUpperInvariant();
				pos = 0;
				while ((pos < txt.Length) && (pos < 2) && char.IsDigit(txt[pos])) pos++;
				if (txt.Length < pos + 3) Borland.Vcl.Units.SysUtils.Abort();
				// After the zone and three letters the rest must be an even count of at most 10
				// digits: "31NAA12345678" gives pos 2 and digits 4.
				digits = (txt.Length - pos - 3) / 2;
				if ((digits > 5) || (txt.Length - pos - 3 != 2 * digits)) Borland.Vcl.Units.SysUtils.Abort();
				// Fewer digits mean coarser units: four digits give scale 10, so 1234 becomes
				// 12,340 m.
				scale = System.Math.Pow(10.0, 5 - digits);
				easting = 0;
				northing = 0;
				if (digits > 0) {
					easting = Borland.Vcl.Units.SysUtils.StrToInt(txt.Substring(pos + 3, digits)) * scale;
					northing = Borland.Vcl.Units.SysUtils.StrToInt(txt.Substring(pos + 3 + digits, digits)) * scale;
				}
				if (pos > 0) {
					// Universal Transverse Mercator
					zonenumber = Borland.Vcl.Units.SysUtils.StrToInt(txt.Substring(0, pos));
					// Bands are lettered from C at 80 S; N (band 10) and above are north.
					row = LetterNumber(txt[pos], 2, 0);
					// Abort raises an exception that the handler below turns into the no-result
					// value.
					if ((zonenumber < 1) || (zonenumber > 60) || (row < 0) || (row > 19)) Borland.Vcl.Units.SysUtils.Abort();
					// Undoes the column offset of ProjectedTxt; only indices 1..8 are 100 km
					// easting steps.
					column = LetterNumber(txt[pos + 1], ((zonenumber - 1) % 3) * 8 - 1, 0);
					if ((column < 1) || (column > 8)) Borland.Vcl.Units.SysUtils.Abort();
					easting = easting + column * 100000.0;
					column = LetterNumber(txt[pos + 2], ((zonenumber - 1) % 2) * 5, 20);
					// C# remainder keeps the sign of the dividend, so a letter below the zone's
					// offset gives a negative value that is moved back into 0..19.
					if (column < 0) column += 20;
					northing = northing + column * 100000.0;
					// Bands below N give a negative zone, so the helper projects and unprojects in
					// the southern hemisphere.
					if (row < 10) zonenumber = -zonenumber;
					UtmProjection.FParameters.Zone = zonenumber;
					UtmProjection.datumChanged();
					// Row letters repeat every 2,000 km: the northing is raised by whole cycles
					// until it reaches the band's southern edge on the central meridian.
					p = GisDefs.GisPoint3D(UtmProjection.FParameters.CentralMeridian, (row * 8 - 80) / 57.29577951308232, 0, 0);
					// The band edge is projected with the helper already set to this zone, so the
					// comparison below uses the same northing frame.
					UtmProjection.Project3D_Ref(ref p);
					while (northing < p.Y - 100000.0) northing += 2000000.0;
				}
				else {
					// Universal Polar Stereographic
					column = LetterNumber(txt[1], 0, 0);
					// Any other first letter leaves zonenumber 0 and aborts.
					if ((txt[0] == 'A') || (txt[0] == 'B')) zonenumber = -1;
					else if ((txt[0] == 'Y') || (txt[0] == 'Z')) zonenumber = 1;
					else { zonenumber = 0; Borland.Vcl.Units.SysUtils.Abort(); }
					// The column skips of ProjectedTxt undone in reverse order.
					if ((txt[0] == 'B') || (txt[0] == 'Z')) {
						if (column > 10) column -= 2;
						if (column > 2) column -= 2;
						easting = easting + 2000000.0 + column * 100000.0;
					}
					else {
						if (column > 18) column -= 2;
						if (column > 10) column -= 2;
						easting = easting + 800000.0 + (column - 8) * 100000.0;
					}
					// The northern base is 1,300,000 m and the southern 800,000 m, as in
					// ProjectedTxt.
					if (zonenumber > 0) northing = northing + 1300000.0;
					else northing = northing + 800000.0;
					northing = northing + LetterNumber(txt[2], 0, 0) * 100000.0;
					UpsProjection.FParameters.LatitudeOfOrigin = zonenumber;
					UpsProjection.datumChanged();
				}
				p = GisDefs.GisPoint3D(easting, northing, 0, 0);
				// pos still tells which helper was configured above, so each branch unprojects
				// with the projection it set up.
				if (pos > 0) UtmProjection.Unproject3D_Ref(ref p);
				else UpsProjection.Unproject3D_Ref(ref p);
				result.X = p.X;
				result.Y = p.Y;
			}
			catch (Exception ex) {
				object exceptObject = ex;
				// The exception is published while the handler runs and cleared before returning.
				Borland.Delphi.Units.System.ExceptionObject = exceptObject;
				// A code that cannot be read sets FError to 100 and gives 1.7e+308, the value the
				// projections write for "no result".
				result.X = 1.7e+308;
				result.Y = 1.7e+308;
				FError = 100;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}// UnprojectedTxt

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string LetterDesignator(int value, int offset, int modulus) 
		{
			string Result;
			// Index is value plus offset, wrapped at modulus when positive and otherwise at 24:
			// value 10 with offset 2 gives 12.
			int index = value + offset;
			// A negative sum stays negative under C# remainder and falls to the default case.
			if (modulus > 0) index %= modulus;
			else index %= 24;
			// Each LatitudeBand position maps to its letter text; positions outside the listed
			// cases abort after setting Result.
			switch ((MgrsBands.LatitudeBand)(byte)index) {
				case MgrsBands.LatitudeBand.A:
					Result = Strings.ResourceStrings.ResolveString(55166);
					break;
				case MgrsBands.LatitudeBand.B:
					Result = Strings.ResourceStrings.ResolveString(55172);
					break;
				case MgrsBands.LatitudeBand.C:
					Result = Strings.ResourceStrings.ResolveString(55178);
					break;
				case MgrsBands.LatitudeBand.D:
					Result = Strings.ResourceStrings.ResolveString(55184);
					break;
				case MgrsBands.LatitudeBand.E:
					Result = Strings.ResourceStrings.ResolveString(55190);
					break;
				case MgrsBands.LatitudeBand.F:
					Result = Strings.ResourceStrings.ResolveString(55196);
					break;
				case MgrsBands.LatitudeBand.G:
					Result = Strings.ResourceStrings.ResolveString(55202);
					break;
				case MgrsBands.LatitudeBand.H:
					Result = Strings.ResourceStrings.ResolveString(55208);
					break;
				case MgrsBands.LatitudeBand.J:
					Result = Strings.ResourceStrings.ResolveString(55214);
					break;
				case MgrsBands.LatitudeBand.K:
					Result = Strings.ResourceStrings.ResolveString(55220);
					break;
				case MgrsBands.LatitudeBand.L:
					Result = Strings.ResourceStrings.ResolveString(55226);
					break;
				case MgrsBands.LatitudeBand.M:
					Result = Strings.ResourceStrings.ResolveString(55232);
					break;
				case MgrsBands.LatitudeBand.N:
					Result = Strings.ResourceStrings.ResolveString(55238);
					break;
				case MgrsBands.LatitudeBand.P:
					Result = Strings.ResourceStrings.ResolveString(55244);
					break;
				case MgrsBands.LatitudeBand.Q:
					Result = Strings.ResourceStrings.ResolveString(55250);
					break;
				case MgrsBands.LatitudeBand.R:
					Result = Strings.ResourceStrings.ResolveString(55256);
					break;
				case MgrsBands.LatitudeBand.S:
					Result = Strings.ResourceStrings.ResolveString(55262);
					break;
				case MgrsBands.LatitudeBand.T:
					Result = Strings.ResourceStrings.ResolveString(55268);
					break;
				case MgrsBands.LatitudeBand.U:
					Result = Strings.ResourceStrings.ResolveString(55274);
					break;
				case MgrsBands.LatitudeBand.V:
					Result = Strings.ResourceStrings.ResolveString(55280);
					break;
				case MgrsBands.LatitudeBand.W:
					Result = Strings.ResourceStrings.ResolveString(55286);
					break;
				case MgrsBands.LatitudeBand.X:
					Result = Strings.ResourceStrings.ResolveString(55292);
					break;
				case MgrsBands.LatitudeBand.Y:
					Result = Strings.ResourceStrings.ResolveString(55298);
					break;
				case MgrsBands.LatitudeBand.Z:
					Result = Strings.ResourceStrings.ResolveString(55304);
					break;
				default:
					// Abort raises an exception, so this text is not returned; in the conversions
					// that exception ends up in UnprojectedTxt's handler or leaves ProjectedTxt.
					Result = Strings.ResourceStrings.ResolveString(55310);
					Borland.Vcl.Units.SysUtils.Abort();
					break;
			}
			return Result;
		}// LetterDesignator

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int LetterNumber(char letter, int offset, int modulus) 
		{
			int Result;

			MgrsBands.LatitudeBand booleanTemp;
			// Inverse of LetterDesignator: the letter becomes its LatitudeBand position. I, O,
			// digits and other characters abort.
			switch (letter) {
				case 'A':
					booleanTemp = MgrsBands.LatitudeBand.A;
					break;
				case 'B':
					booleanTemp = MgrsBands.LatitudeBand.B;
					break;
				case 'C':
					booleanTemp = MgrsBands.LatitudeBand.C;
					break;
				case 'D':
					booleanTemp = MgrsBands.LatitudeBand.D;
					break;
				case 'E':
					booleanTemp = MgrsBands.LatitudeBand.E;
					break;
				case 'F':
					booleanTemp = MgrsBands.LatitudeBand.F;
					break;
				case 'G':
					booleanTemp = MgrsBands.LatitudeBand.G;
					break;
				case 'H':
					booleanTemp = MgrsBands.LatitudeBand.H;
					break;
				case 'J':
					booleanTemp = MgrsBands.LatitudeBand.J;
					break;
				case 'K':
					booleanTemp = MgrsBands.LatitudeBand.K;
					break;
				case 'L':
					booleanTemp = MgrsBands.LatitudeBand.L;
					break;
				case 'M':
					booleanTemp = MgrsBands.LatitudeBand.M;
					break;
				case 'N':
					booleanTemp = MgrsBands.LatitudeBand.N;
					break;
				case 'P':
					booleanTemp = MgrsBands.LatitudeBand.P;
					break;
				case 'Q':
					booleanTemp = MgrsBands.LatitudeBand.Q;
					break;
				case 'R':
					booleanTemp = MgrsBands.LatitudeBand.R;
					break;
				case 'S':
					booleanTemp = MgrsBands.LatitudeBand.S;
					break;
				case 'T':
					booleanTemp = MgrsBands.LatitudeBand.T;
					break;
				case 'U':
					booleanTemp = MgrsBands.LatitudeBand.U;
					break;
				case 'V':
					booleanTemp = MgrsBands.LatitudeBand.V;
					break;
				case 'W':
					booleanTemp = MgrsBands.LatitudeBand.W;
					break;
				case 'X':
					booleanTemp = MgrsBands.LatitudeBand.X;
					break;
				case 'Y':
					booleanTemp = MgrsBands.LatitudeBand.Y;
					break;
				case 'Z':
					booleanTemp = MgrsBands.LatitudeBand.Z;
					break;
				default:
					booleanTemp = MgrsBands.LatitudeBand.A;
					Borland.Vcl.Units.SysUtils.Abort();
					break;
			}
			// The offset is subtracted before wrapping, and the result may be negative, for
			// example when the letter's position is below the offset, so callers check or correct
			// the range.
			if (modulus > 0) Result = ((int)booleanTemp - offset) % modulus;
			else Result = ((int)booleanTemp - offset) % 24;

			return Result;
		}// LetterNumber

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MgrsDescriptor : DRAROVEL_CSProjGridAbstract.GridAbstractFactory
		{
			/// <summary>
			/// Single shared descriptor, created once by the static constructor.
			/// </summary>
			public static DRAROVEL_CSProjMGRS.MgrsDescriptor Instance56;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MgrsDescriptor() 
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjMGRS).TypeHandle;
				// Links this descriptor to the base grid factory's instance as its parent.
				FClassParent = DRAROVEL_CSProjGridAbstract.GridAbstractFactory.Instance;
			} // Create

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MgrsDescriptor() 
			{
				Instance56 = new DRAROVEL_CSProjMGRS.MgrsDescriptor();
			} // Create

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateAbstract(int _epsg, string _wkt) 
			{
				// Builds a new MGRS projection with the given EPSG code and WKT.
				object Result = new DRAROVEL_CSProjMGRS(_epsg, _wkt);

				return Result;
			}// CreateInstance
		}// MgrsDescriptor class
	}
} // end of unit GisCsProjections 
