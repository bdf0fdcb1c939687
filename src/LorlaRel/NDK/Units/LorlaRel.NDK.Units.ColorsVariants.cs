/*
 * Static helpers on the partial GisDefs class: path rewriting against a forced directory, colour
 * conversion between packed RGB and HSL, gradient interpolation, thin Windows API wrappers, float
 * parsing and formatting with swapped separators, variant type mapping, proxy storage, character
 * set tests, and setup and teardown of shared globals. GradientColor drives the colour path: it
 * converts both end colours with ColorToHSL, interpolates in HSL, then rebuilds a colour through
 * HSLToColor, which calls HueToChannel once per channel and packs the bytes with RGBToColor. The
 * Dot float helpers change the shared SysUtils separators and restore them in finally blocks.
 * InitializeGlobals creates the shared objects that Finalization frees.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using LorlaRel.NDK.Units;
using App.Ranges;
using Interop;
using Strings;
namespace LorlaRel.NDK.Units
{
	#pragma warning disable 1591

	public sealed partial class GisDefs
	{

		/// <summary>
		/// Leaves the path unchanged when ForcedRTreePath is empty or the file already exists.
		/// Otherwise it applies four replace-all substitutions from resource strings, then prefixes
		/// ForcedRTreePath as returned by GetPathDirSep.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String ExpandForcedRTreePath (
			[In] String _path
		)
		{
			String result = _path;

			if ((Borland.Delphi.Units.System.CompareStrings( ForcedRTreePath , "" ) != 0) && (! GisDefs.SafeFileExists( result ))) {

				result = _path ;

				result = SysUtils.StringReplace( result ,
					ResourceStrings.ResolveString(1028240) ,
					ResourceStrings.ResolveString(1028248) ,
					TReplaceFlags.rfReplaceAll
					)
				;

				result = SysUtils.StringReplace( result ,
					ResourceStrings.ResolveString(1028254) ,
					ResourceStrings.ResolveString(1028260) ,
					TReplaceFlags.rfReplaceAll
					)
				;

				result = SysUtils.StringReplace( result ,
					ResourceStrings.ResolveString(1028266) ,
					ResourceStrings.ResolveString(1028272) ,
					TReplaceFlags.rfReplaceAll
					)
				;

				result = SysUtils.StringReplace( result ,
					ResourceStrings.ResolveString(1028278) ,
					ResourceStrings.ResolveString(1028284) ,
					TReplaceFlags.rfReplaceAll
					)
				;

				// The prefix is added after the substitutions, so they only ever touch the
				// caller's path text.
				result = GisDefs.GetPathDirSep( ForcedRTreePath ) + result ;
			}

			return result ;
		}

		/// <summary>
		/// Red goes in the low byte, green in bits 8 to 15 and blue in bits 16 to 23; r=255, g=128,
		/// b=0 packs to 0x0080FF (33023).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TColor RGBToColor (
			[In] byte _r ,
			[In] byte _g ,
			[In] byte _b
		)
		{
			return (TColor  )((  (uint )_b << 16) + (  (uint )_g << 8) + (  _r));
		}

		/// <summary>
		/// Writes hue, saturation and lightness, each in the range 0 to 1. Feeding the results to
		/// HSLToColor reproduces the colour, within byte rounding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ColorToHSL (
			[In] TColor  _color ,
			ref double  _h ,
			ref double  _s ,
			ref double  _l
		)
		{
			double max3;
			double min3;

			// ColorToRGB turns a system colour constant into a real RGB value before the bytes are
			// extracted.
			int value = Graphics.ColorToRGB( _color ) ;

			double r = (1.0 * (byte)(  (uint )value ) / 255.0) ;

			double g = (1.0 * (byte)(  (uint )value >> 8) / 255.0) ;

			double b = (1.0 * (byte)(  (uint )value >> 16) / 255.0) ;

			double max1 = System.Math.Max( g , b ) ;

			double max2 = System.Math.Max( r , max1 ) ;

			max3 = max2 ;

			double min1 = System.Math.Min( g , b ) ;

			double min2 = System.Math.Min( r , min1 ) ;

			min3 = min2 ;

			_l = ((max3 + min3) / 2.0) ;

			// A grey has no hue or saturation, and this check also avoids dividing by a zero delta
			// below.
			if (max3 == min3) {
				_h = 0.0 ;
				_s = 0.0 ;
			}
			else {

				double delta = (max3 - min3) ;

				// Saturation uses a different divisor in each half of lightness. For r=1, g=0.5,
				// b=0: l=0.5, which is not below 0.5, so s=1/(2-1)=1.
				if (_l < 0.5f) {
					_s = (  (double ) delta / (max3 + min3)) ;
				}
				else {
					_s = (  (double ) delta / (2.0 - max3 - min3)) ;
				}

				// The hue sector comes from the largest channel. In the example above red is
				// largest, so h=(0.5-0)/1=0.5, and dividing by 6 gives about 0.0833.
				if (r == max3) {
					_h = ((g - b) / delta) ;
				}
				else {
					if (g == max3) {
						_h = (2.0 + (b - r) / delta) ;
					}
					else {
						_h = (4.0 + (r - g) / delta) ;
					}
				}

				_h = (  (double ) _h / 6.0) ;

				// Hue goes negative only when red is largest and blue exceeds green. For r=1, g=0,
				// b=0.5: h=-0.5/6≈-0.0833, which wraps to about 0.9167.
				if (_h < 0f) {
					_h = _h + 1.0 ;
				}

			}
		}

		/// <summary>
		/// Returns one channel from a hue, following a piecewise-linear curve. It rises from
		/// Minimum to Maximum over the first sixth, holds Maximum until one half, falls back by two
		/// thirds, then holds Minimum. The range is only read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte HueToChannel (
			[In] 		ref Range2D range,
			[In] Double hue
		)
		{
			// Only one wrap is applied, so the result stays in 0..1 only for hues between -1 and
			// 2. HSLToColor's offsets of plus or minus one third stay inside that span.
			if (hue < 0.0) hue = hue + (1.0
			)
			;
			else if (hue > 1.0) hue = hue - (1.0
			)
			;

			Double tmp1 ;

			if (6.0 * hue < 1.0) {
				tmp1 = (   range.Minimum + (range.Maximum - range.Minimum) * hue * 6.0
				)
				;
			}
			else {
				if (2.0 * hue < 1.0) {
					tmp1 = (   range.Maximum
					)
					;
				}
				else {
					if (3.0 * hue < 2.0) {
						tmp1 = (   range.Minimum + (range.Maximum - range.Minimum) * (0.6666666666666666 - hue) * 6.0
						)
						;
					}
					else {
						tmp1 = (   range.Minimum
						)
						;
					}
				}
			}

			// Clamping to 0..1 before scaling keeps the rounded value within a byte. With Minimum
			// 0, Maximum 1 and hue 0.0833 the curve gives 0.5, and Math.Round(127.5) yields 128.
			Double tmp2 = System.Math.Min( 1.0 , tmp1 ) ;

			Double tmp3 = System.Math.Max( 0.0 , tmp2 ) ;

			Double tmp4 = System.Math.Round( 255.0 * tmp3 ) ;

			return (Byte  )((Int64)(tmp4));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TColor HSLToColor (
			[In] double _h ,
			[In] double _s ,
			[In] double _l
		)
		{
			Range2D range = default(Range2D);

			Byte red ;
			Byte green ;
			Byte blue ;

			// With zero saturation, all three channels take the clamped lightness, and hue is
			// ignored.
			if (_s == 0.0) {

				Double tmp1 = System.Math.Min( 1.0 , _l ) ;

				Double tmp2 = System.Math.Max( 0.0 , tmp1 ) ;

				Double tmp3 = System.Math.Round( 255.0 * tmp2 ) ;

				Byte t = (Byte  )((Int64)(tmp3)) ;

				blue = t ;

				green = t ;

				red = t ;

			} else {

				// The upper channel level depends on the lightness half, and the lower level
				// mirrors it around the lightness. For h≈0.0833, s=1, l=0.5: Maximum=1 and
				// Minimum=0.
				if (_l <= 0.5) {
					range.Maximum = (   _l * (1.0 + _s)
					)
					;
				}
				else {
					range.Maximum = (   _l + _s - _l * _s
					)
					;
				}

				range.Minimum = (   2.0 * _l - range.Maximum
				)
				;

				// Red reads the hue one third ahead and blue one third behind. For the example,
				// red gets hue 0.4167 → 255, green gets 0.0833 → 128, and blue gets -0.25 wrapped
				// to 0.75 → 0, which gives back the colour ColorToHSL started from.
				red = GisDefs.HueToChannel( ref range , _h + 0.3333333333333333) ;

				green = GisDefs.HueToChannel( ref range , _h ) ;

				blue  = GisDefs.HueToChannel( ref range , _h - 0.3333333333333333) ;

			}

			return GisDefs.RGBToColor( red , green , blue );
		}

		/// <summary>
		/// Maps a value clamped to min..max onto a colour between start and end. Each of hue,
		/// saturation and lightness is interpolated linearly, so min=0, max=10, value=5 lands
		/// halfway between the two HSL triples.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TColor GradientColor (
			[In] TColor  _start ,
			[In] TColor  _end ,
			[In] double _min ,
			[In] double _max ,
			[In] double _value
		)
		{
			double _hStart = 0.0 ;
			double _hEnd = 0.0;
			double factor ;
			double factorExtent;

			double V3 ;

			if (_value < _min) V3 = (_min); else if (_value > _max) V3 = (_max); else V3 = (_value);

			double corrected = V3 ;

			double sStart = 0.0 ;
			double sEnd = 0.0;
			double sCorrect;

			double lStart = 0.0 ;
			double lEnd = 0.0;
			double lCorrect;

			GisDefs.ColorToHSL( _start , ref _hStart , ref sStart , ref lStart ) ;

			GisDefs.ColorToHSL( _end , ref _hEnd , ref sEnd , ref lEnd ) ;

			factor = corrected - _min ;

			factorExtent = (_max - _min) ;

			// When min equals max, a zero extent becomes 1 to avoid dividing by zero. Because the
			// value was clamped, factor is then 0 and the start colour is returned.
			if (factorExtent == 0.0) factorExtent = 1.0 ;

			_hEnd = (factor * (_hEnd - _hStart)) / factorExtent + _hStart ;

			sCorrect = (factor * (sEnd - sStart)) / factorExtent + sStart ;

			lCorrect = (factor * (lEnd - lStart)) / factorExtent + lStart ;

			return GisDefs.HSLToColor( _hEnd , sCorrect , lCorrect );
		}

		/// <summary>
		/// GetTickCount gives milliseconds since the system started, held in a uint that wraps
		/// after about 49.7 days.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static uint SystemTickCount (

		)
		{
			uint result = NativeMethods.GetTickCount();

			return result ;
		}

		/// <summary>
		/// A zero handle counts as success with nothing deleted. Otherwise the handle is cleared
		/// whatever DeleteObject returns, so calling again is a no-op.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DeleteWinObject (
			[THandle] ref IntPtr  _hnd
		)
		{
			bool result = true;

			if (! THandleHelper.op_Equality(_hnd , 0L)) {

				result = (int)NativeMethods.DeleteObject( _hnd ) != 0 ;
				_hnd = IntPtr.Zero ;

			}

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GisSystemCodePage (

		)
		{
			// GetACP returns the system's active ANSI code page.
			return (int)NativeMethods.GetACP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TFontCharset GisCharset (
			[In] int _codepage
		)
		{
			TFontCharset result ;

			UInt32 codepage = (UInt32)_codepage ;

			tagCHARSETINFO info = default(tagCHARSETINFO);
			info.__Initialize__() ;

			// Flag 2 is TCI_SRCCODEPAGE, which asks Windows for the charset of a code page. If the
			// lookup fails, the result falls back to charset 1, DEFAULT_CHARSET.
			if (   GisDefs.TranslateCharsetInfo( codepage , ref info , 2 ) != 0
			)
			{
				result = (TFontCharset  )((byte )info.ciCharset) ;
			}
			else {
				result = (TFontCharset  )((byte )1) ;
			}

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String SystemErrorMessage (

		)
		{
			// Reads the last error code, so it must be called before any other API call can
			// overwrite it. The error text and the code are both passed into the resource format
			// string.
			int err = Borland.Delphi.Units.System.GetLastError();

			return SysUtils.Format( ResourceStrings.ResolveString(1028290) ,
				new Object[] { SysUtils.SysErrorMessage(err) , err }
				);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended()]
		public static double DotStrToFloat (
			[In] String _val
		)
		{
			// The first call seeds the cache from the current separators. Later calls start from
			// whatever pair last parsed.
			if (GisDefs.IsStringEmpty( GisDefs.CachedDecimalSeparator )) {
				GisDefs.CachedDecimalSeparator = SysUtils.DecimalSeparator ; GisDefs.CachedThousandSeparator = SysUtils.ThousandSeparator ;
			}

			double result ;

			String t1 = SysUtils.DecimalSeparator ; SysUtils.DecimalSeparator = GisDefs.CachedDecimalSeparator ; 
			String t2 = SysUtils.ThousandSeparator ; SysUtils.ThousandSeparator = GisDefs.CachedThousandSeparator ; 
			try {

				double t ;

				// The first attempt uses the cached separators. On failure, the code switches to
				// one of two resource-string separator pairs, chosen by comparing against the
				// current decimal separator. If that parse also fails, StrToFloat throws, and the
				// finally block still runs.
				if (SysUtils.TryStrToFloat( _val , out t))
				{
					result = SysUtils.StrToFloat( _val ) ;
				}
				else {

					if (Borland.Delphi.Units.System.CompareStrings( SysUtils.DecimalSeparator , ResourceStrings.ResolveString(1028320) ) == 0) {

						SysUtils.DecimalSeparator = ResourceStrings.ResolveString(1028326) ;
						SysUtils.ThousandSeparator = ResourceStrings.ResolveString(1028332) ;
					}
					else {

						SysUtils.DecimalSeparator = ResourceStrings.ResolveString(1028338) ;
						SysUtils.ThousandSeparator = ResourceStrings.ResolveString(1028344) ;
					}

					result = SysUtils.StrToFloat( _val ) ;

				}

			}
			
			finally {
				// The cache keeps the separators in force at the end, even after a failed parse,
				// and the caller's separators are restored.
				GisDefs.CachedDecimalSeparator = SysUtils.DecimalSeparator ; SysUtils.DecimalSeparator = t1 ; 
				GisDefs.CachedThousandSeparator = SysUtils.ThousandSeparator ; SysUtils.ThousandSeparator = t2 ; 
			}

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String DotFloatToStr (
			[In, Extended()] double _val
		)
		{
			String result ;

			String t = SysUtils.DecimalSeparator ;
			try {

				// Formats in general format with 15 significant digits using a fixed
				// resource-string decimal separator. The caller's separator is restored even if
				// formatting throws.
				SysUtils.DecimalSeparator = ResourceStrings.ResolveString(1028350) ;
				result = SysUtils.FloatToStrF( _val , TFloatFormat.ffGeneral , 15 , 
					0 
				)
				;

			}
			
			finally {
				SysUtils.DecimalSeparator = t ;
			}

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_VariantType GetVariantType (
			[In, Variant()] Object _var
		)
		{
			DRAROVEL_VariantType result ;

			// Groups VarType codes into DRAROVEL_VariantType. Codes 0 and 1 both give
			// gisVarNothing, and any code not listed falls to gisVarUnsupported.
			switch (Variants.VarType( _var ) )
			{ 
				case 0 :
					result = DRAROVEL_VariantType.gisVarNothing ; return result ;

				case 1 :
					result = DRAROVEL_VariantType.gisVarNothing ; return result ;

				case 2 :
					result = DRAROVEL_VariantType.gisVarInt ; return result ;

				case 3 :
					result = DRAROVEL_VariantType.gisVarInt ; return result ;

				case 4 :
					result = DRAROVEL_VariantType.gisVarFloat ; return result ;

				case 5 :
					result = DRAROVEL_VariantType.gisVarFloat ; return result ;

				case 6 :
					result = DRAROVEL_VariantType.gisVarFixed ; return result ;

				case 7 :
					result = DRAROVEL_VariantType.gisVarDateTime ; return result ;

				case 8 :
					result = DRAROVEL_VariantType.gisVarWideString ; return result ;

				case 10 :
					result = DRAROVEL_VariantType.gisVarUnsupported ; return result ;

				case 11 :
					result = DRAROVEL_VariantType.gisVarBoolean ; return result ;

				case 12 :
					result = DRAROVEL_VariantType.gisVarUnsupported ; return result ;

				case 14 :
					result = DRAROVEL_VariantType.gisVarFixed ; return result ;

				case 16 :
					result = DRAROVEL_VariantType.gisVarInt ; return result ;

				case 17 :
					result = DRAROVEL_VariantType.gisVarUInt ; return result ;

				case 18 :
					result = DRAROVEL_VariantType.gisVarUInt ; return result ;

				case 19 :
					result = DRAROVEL_VariantType.gisVarUInt ; return result ;

				case 20 :
					result = DRAROVEL_VariantType.gisVarInt64 ; return result ;

				case 21 :
					result = DRAROVEL_VariantType.gisVarUInt64 ; return result ;

				case 22 :
					result = DRAROVEL_VariantType.gisVarWideString ; return result ;

				case 23 :
					result = DRAROVEL_VariantType.gisVarDateTime ; return result ;

				case 4095 :
					result = DRAROVEL_VariantType.gisVarUnsupported ; return result ;

				case 8192 :
					result = DRAROVEL_VariantType.gisVarUnsupported ; return result ;

				default :
					result = DRAROVEL_VariantType.gisVarUnsupported ; return result ;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsVariantString (
			[In, Variant()] Object _var
		)
		{
			bool result ;

			// Returns true only for codes 8 and 22, the same two codes GetVariantType maps to
			// gisVarWideString.
			switch (Variants.VarType( _var ) )
			{ 
				case 8 :
					result = true ; return result ;

				case 22 :
					result = true ; return result ;

				default :
					result = false ; return result ;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GetVariantAsString (
			[In, Variant()] Object _var
		)
		{
			// Converts through VarAsType with code 8, the first of the codes IsVariantString
			// treats as a string.
			String result = VariantHelper.op_Implicit(Variants.VarAsType( _var , 8 
			)
			)
			;

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisSetProxySettings (
			[In] String _server ,
			[In] int _port ,
			[In] String _user ,
			[In] String _pass ,
			[In] String _domain
		)
		{
			// Overwrites all five fields of the shared GisProxySettings. No value is checked.
			GisDefs.GisProxySettings.Server = _server ;
			GisDefs.GisProxySettings.Port = _port ;
			GisDefs.GisProxySettings.User = _user ;
			GisDefs.GisProxySettings.Pass = _pass ;
			GisDefs.GisProxySettings.Domain = _domain ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CharInSet (
			AnsiChar _c ,
			[In] byte[] _set
		)
		{
			// The set is a 32-byte bitmap of 256 bits, indexed by the character's byte value.
			return Borland.Delphi.Units.System.SetContains( _set , (byte)_c, 32 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CharInSet (
			char _c ,
			[In] byte[] _set
		)
		{
			bool result ;

			// Code units above 255 are rejected before the byte cast, so a character such as 0x141
			// cannot truncate to 0x41 and match.
			result = (_c < 256) && Borland.Delphi.Units.System.SetContains( _set , (byte  )_c , 32 ) ;

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Finalization (

		)
		{
			// Each nullable shared object is freed and then set to null, so a repeated call skips
			// it.
			DRAROVEL_EnvironmentInfo.Free() ;
			if (GisDefs.DefaultPasswordList != null) { GisDefs.DefaultPasswordList.Free(); GisDefs.DefaultPasswordList = null; }
			if (GisDefs.AlternatePasswordList != null) { GisDefs.AlternatePasswordList.Free(); GisDefs.AlternatePasswordList = null; }
			if (GisDefs.SharedResource != null) { GisDefs.SharedResource.Free(); GisDefs.SharedResource = null; }
			if (GisDefs.WorkerThread != null) { GisDefs.WorkerThread.Free(); GisDefs.WorkerThread = null; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeGlobals (

		)
		{
			// Creates the environment info object first, then runs the key, password and alias
			// list setup and the defaults. Finalization frees the objects these leave in the
			// shared fields.
			GisDefs.DRAROVEL_EnvironmentInfo = new DRAROVEL_EnvironmentInfo_Class() ;

			GisDefs.GisKeyList() ;

			GisDefs.GisPasswordList() ;

			GisDefs.GisAliasList() ;

			GisDefs.InitializeDefaults() ;

			GisDefs.GisDeveloperKernelType = DRAROVEL_DeveloperKernelTypes.gisDeveloperKernelNET ;
		}

	} // GisDefs class

	#pragma warning restore 1591
} // namespace LorlaRel.NDK.Units
