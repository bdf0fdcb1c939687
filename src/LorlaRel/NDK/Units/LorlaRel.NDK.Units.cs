namespace LorlaRel.NDK.Units {

    using System;
    using System.Text;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

public sealed partial class GisDefs
{
    #region Angle conversion
    /// <summary>
    ///  Calculate radians for given angles (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <param name="_sec">
    ///  seconds
    /// </param>
    /// <returns>
    ///  radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeAngle(
        [In] double _deg, [In] double _min, [In] double _sec
    )
    {
        double result;
        // The default sign is positive, so a negative result comes only from a negative _deg.
        result = GisEncodeAngle(_deg, _min, _sec, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given angles (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <param name="_sec">
    ///  seconds
    /// </param>
    /// <param name="_sign">
    ///  sign
    /// </param>
    /// <returns>
    ///  radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeAngle(
        [In] double _deg, [In] double _min, [In] double _sec, [In] TValueSign _sign
    )
    {
        // The sign comes from _sign unless _deg is negative, and a negative _deg always wins. The
        // result must stay within ±2π (±360°). Exactly 360° passes because the comparisons are
        // strict. Out-of-range values raise EGIS_Exception with the value shown in degrees to 15
        // significant digits.
        double result;
        TValueSign sign;
        // calculate directional sign
        if ( _deg < 0 ) {
            sign = Borland.Vcl.TValueSign.MinValue;
        } else {
            sign = _sign;
        }
        // A zero sign is treated as positive, so the result is never forced to zero.
        if ( (sign) == 0 ) {
            sign = Borland.Vcl.TValueSign.MaxValue;
        }
        // The signs of _min and _sec are ignored, so a negative value below one degree needs a
        // negative _sign, because -0 is not below 0. Example: 10°30'36" gives 10 + 0.5 + 0.01 =
        // 10.51°, and 10.51 × π/180 ≈ 0.18343 rad.
        double base_ = System.Math.Abs(_deg) + System.Math.Abs(_min / 60) + System.Math.Abs(_sec / 60 / 60);
        double rad = base_ * 0.017453292519943295;
        // calculate angle in radians
        result = (sbyte)(sign) * rad;
        // if angle > 360 degrees
        if ( result > 6.283185307179586 ) {
            // then bad coordinate
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID,
                                     SysUtils.FloatToStrF(result / 0.017453292519943295, TFloatFormat.ffGeneral, 15, 0), 0
                                    );
        }
        // if angle < -360 degrees or angle > 360 degrees
        if ( result < -6.283185307179586 || result > 6.283185307179586 ) {
            // then bad coordinate
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID,
                                     SysUtils.FloatToStrF(result / 0.017453292519943295, TFloatFormat.ffGeneral, 15, 0), 0
                                    );
        }
        return result;
    }

    /// <summary>
    ///  Calculate radians for given latitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <returns>
    ///  latitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLatitude(
        [In] double _deg
    )
    {
        double result;
        // Minutes and seconds default to 0 and the sign to positive. Range checks are the same as
        // in the full overload.
        result = GisEncodeLatitude(_deg, 0, 0, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given latitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <returns>
    ///  latitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLatitude(
        [In] double _deg, [In] double _min
    )
    {
        double result;
        result = GisEncodeLatitude(_deg, _min, 0, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given latitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <param name="_sec">
    ///  seconds
    /// </param>
    /// <returns>
    ///  latitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLatitude(
        [In] double _deg, [In] double _min, [In] double _sec
    )
    {
        double result;
        result = GisEncodeLatitude(_deg, _min, _sec, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given latitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <param name="_sec">
    ///  seconds
    /// </param>
    /// <param name="_sign">
    ///  sign
    /// </param>
    /// <returns>
    ///  latitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLatitude(
        [In] double _deg, [In] double _min, [In] double _sec, [In] TValueSign _sign
    )
    {
        double result;
        // GisEncodeAngle has already rejected anything beyond ±360° with the same error. This call
        // narrows the range to ±90°, and exactly ±90° is allowed.
        result = GisEncodeAngle(_deg, _min, _sec, _sign);
        // if angle < -90 degrees or angle > 90 degrees
        if ( result < -1.5707963267948966 || result > 1.5707963267948966 ) {
            // then bad coordinate
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID,
                                     SysUtils.FloatToStrF(result / 0.017453292519943295, TFloatFormat.ffGeneral, 15, 0), 0
                                    );
        }
        return result;
    }

    /// <summary>
    ///  Calculate radians for given longitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <returns>
    ///  longitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLongitude(
        [In] double _deg
    )
    {
        double result;
        // Minutes and seconds default to 0 and the sign to positive. Inputs from 180° to 360° are
        // wrapped to negative longitudes.
        result = GisEncodeLongitude(_deg, 0, 0, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given longitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <returns>
    ///  longitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLongitude(
        [In] double _deg, [In] double _min
    )
    {
        double result;
        result = GisEncodeLongitude(_deg, _min, 0, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given longitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <param name="_sec">
    ///  seconds
    /// </param>
    /// <returns>
    ///  longitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLongitude(
        [In] double _deg, [In] double _min, [In] double _sec
    )
    {
        double result;
        result = GisEncodeLongitude(_deg, _min, _sec, (Borland.Vcl.TValueSign)( (sbyte)(1) ));
        return result;
    }

    /// <summary>
    ///  Calculate radians for given longitude values (DMS).
    /// </summary>
    /// <param name="_deg">
    ///  degrees
    /// </param>
    /// <param name="_min">
    ///  minutes
    /// </param>
    /// <param name="_sec">
    ///  seconds
    /// </param>
    /// <param name="_sign">
    ///  sign
    /// </param>
    /// <returns>
    ///  longitude radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisEncodeLongitude(
        [In] double _deg, [In] double _min, [In] double _sec, [In] TValueSign _sign
    )
    {
        double result;
        // Values above 180° and up to 360° are wrapped into the negative half. Values below -180°
        // are not wrapped and are rejected below.
        result = GisEncodeAngle(_deg, _min, _sec, _sign);
        // if angle > 180 degrees
        if ( result > 3.141592653589793 ) {
            // Examples: 270° becomes -90° and 360° becomes 0. Exactly 180° is kept as it is.
            result = result - 6.283185307179586;
        }
        // if angle < -180 degrees or angle > 180 degrees
        if ( result < -3.141592653589793 || result > 3.141592653589793 ) {
            // then bad coordinate
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID,
                                     SysUtils.FloatToStrF(result / 0.017453292519943295, TFloatFormat.ffGeneral, 15, 0), 0
                                    );
        }
        return result;
    }

    /// <summary>
    ///  Convert radians to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_switch">
    ///  which radian type
    /// </param>
    /// <param name="_spaces">
    ///  add spaces
    /// </param>
    /// <param name="_prec">
    ///  how many digits after decimal point
    /// </param>
    /// <param name="_leading">
    ///  true if leading designator
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string FormatCoordinate(
        [In] double _val, [In] int _switch, [In] bool _spaces, [In] int _prec, [In] bool _leading
    )
    {
        // _switch selects the output: 0 is a plain angle, 1 is longitude and 2 is latitude. Every
        // branch passes its arguments in the order deg, min, sec, then prec and frac only when
        // _prec > 0, then the designator for coordinates. The resource format strings depend on
        // that order.
        string result;
        int deg = 0, min = 0, sec = 0, frac = 0;
        string dir;
        TValueSign sign = default(TValueSign);
        string out_ = null;
        switch (_switch) {
        case 0:
        {
            GisDecodeAngle(_val, ref deg, ref min, ref sec, ref frac, ref sign, _prec);
            // A plain angle has no designator, so the sign is carried by the degree number itself.
            if ( (sbyte)(sign) < 0 ) {
                deg = -deg;
            }
            dir = "";
            // With _prec > 0 the format also receives the digit count and the fractional part
            // returned by the decoder, which was asked for the same precision.
            if ( _prec > 0 ) {
                string fmt;
                if ( _leading ) {
                    fmt = Strings.ResourceStrings.ResolveString(1020212);
                } else {
                    fmt = Strings.ResourceStrings.ResolveString(1020260);
                }
                object[] args = new object[5];
                args[0] = deg;
                args[1] = min;
                args[2] = sec;
                args[3] = _prec;
                args[4] = frac;
                out_ = SysUtils.Format(fmt, args);
            } else {
                string fmt;
                if ( _leading ) {
                    fmt = Strings.ResourceStrings.ResolveString(1020308);
                } else {
                    fmt = Strings.ResourceStrings.ResolveString(1020346);
                }
                object[] args = new object[3];
                args[0] = deg;
                args[1] = min;
                args[2] = sec;
                out_ = SysUtils.Format(fmt, args);
            }
            break;
        }
        case 1:
        {
            GisDecodeLongitude(_val, ref deg, ref min, ref sec, ref frac, ref sign, _prec);
            // For coordinates the sign is shown only through the designator string, and deg is not
            // negated here.
            if ( (sbyte)(sign) < 0 ) {
                dir = Strings.ResourceStrings.ResolveString(1020384);
            } else {
                dir = Strings.ResourceStrings.ResolveString(1020390);
            }
            if ( _prec > 0 ) {
                string fmt;
                if ( _leading ) {
                    fmt = Strings.ResourceStrings.ResolveString(1020396);
                } else {
                    fmt = Strings.ResourceStrings.ResolveString(1020450);
                }
                object[] args = new object[6];
                args[0] = deg;
                args[1] = min;
                args[2] = sec;
                args[3] = _prec;
                args[4] = frac;
                args[5] = dir;
                out_ = SysUtils.Format(fmt, args);
            } else {
                string fmt;
                if ( _leading ) {
                    fmt = Strings.ResourceStrings.ResolveString(1020504);
                } else {
                    fmt = Strings.ResourceStrings.ResolveString(1020548);
                }
                object[] args = new object[4];
                args[0] = deg;
                args[1] = min;
                args[2] = sec;
                args[3] = dir;
                out_ = SysUtils.Format(fmt, args);
            }
            break;
        }
        case 2:
        {
            GisDecodeLatitude(_val, ref deg, ref min, ref sec, ref frac, ref sign, _prec);
            if ( (sbyte)(sign) < 0 ) {
                dir = Strings.ResourceStrings.ResolveString(1020592);
            } else {
                dir = Strings.ResourceStrings.ResolveString(1020598);
            }
            if ( _prec > 0 ) {
                string fmt;
                if ( _leading ) {
                    fmt = Strings.ResourceStrings.ResolveString(1020604);
                } else {
                    fmt = Strings.ResourceStrings.ResolveString(1020658);
                }
                object[] args = new object[6];
                args[0] = deg;
                args[1] = min;
                args[2] = sec;
                args[3] = _prec;
                args[4] = frac;
                args[5] = dir;
                out_ = SysUtils.Format(fmt, args);
            } else {
                string fmt;
                if ( _leading ) {
                    fmt = Strings.ResourceStrings.ResolveString(1020712);
                } else {
                    fmt = Strings.ResourceStrings.ResolveString(1020756);
                }
                object[] args = new object[4];
                args[0] = deg;
                args[1] = min;
                args[2] = sec;
                args[3] = dir;
                out_ = SysUtils.Format(fmt, args);
            }
            break;
        }
        }
        if ( _spaces ) {
            result = out_;
        } else {
            // Without spaces, every occurrence of this resource string is removed from the
            // formatted text.
            result = SysUtils.StringReplace(out_, Strings.ResourceStrings.ResolveString(1020800), "", TReplaceFlags.rfReplaceAll);
        }
        return result;
    }

    /// <summary>
    ///  Convert radians (for angle) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisAngleToStr(
        [In] double _val
    )
    {
        string result;
        // Angles always use the leading-designator format variant, two decimal digits and spaces.
        result = GisAngleToStr(_val, true, 2);
        return result;
    }

    /// <summary>
    ///  Convert radians (for angle) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisAngleToStr(
        [In] double _val, [In] bool _spaces
    )
    {
        string result;
        result = GisAngleToStr(_val, _spaces, 2);
        return result;
    }

    /// <summary>
    ///  Convert radians (for angle) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <param name="_prec">
    ///  how many digits after decimal point
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisAngleToStr(
        [In] double _val, [In] bool _spaces, [In] int _prec
    )
    {
        string result;
        result = FormatCoordinate(_val, 0, _spaces, _prec, true);
        return result;
    }

    /// <summary>
    ///  Convert radians (for latitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLatitudeToStr(
        [In] double _val
    )
    {
        string result;
        // Defaults are spaces, two decimal digits and a trailing designator.
        result = GisLatitudeToStr(_val, true, 2, false);
        return result;
    }

    /// <summary>
    ///  Convert radians (for latitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLatitudeToStr(
        [In] double _val, [In] bool _spaces
    )
    {
        string result;
        result = GisLatitudeToStr(_val, _spaces, 2, false);
        return result;
    }

    /// <summary>
    ///  Convert radians (for latitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <param name="_prec">
    ///  how many digits after decimal point
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLatitudeToStr(
        [In] double _val, [In] bool _spaces, [In] int _prec
    )
    {
        string result;
        result = GisLatitudeToStr(_val, _spaces, _prec, false);
        return result;
    }

    /// <summary>
    ///  Convert radians (for latitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <param name="_prec">
    ///  how many digits after decimal point
    /// </param>
    /// <param name="_leading">
    ///  true if leading designator
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLatitudeToStr(
        [In] double _val, [In] bool _spaces, [In] int _prec, [In] bool _leading
    )
    {
        string result;
        result = FormatCoordinate(_val, 2, _spaces, _prec, _leading);
        return result;
    }

    /// <summary>
    ///  Convert radians (for longitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLongitudeToStr(
        [In] double _val
    )
    {
        string result;
        // Defaults are spaces, two decimal digits and a trailing designator.
        result = GisLongitudeToStr(_val, true, 2, false);
        return result;
    }

    /// <summary>
    ///  Convert radians (for longitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLongitudeToStr(
        [In] double _val, [In] bool _spaces
    )
    {
        string result;
        result = GisLongitudeToStr(_val, _spaces, 2, false);
        return result;
    }

    /// <summary>
    ///  Convert radians (for longitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <param name="_prec">
    ///  how many digits after decimal point
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLongitudeToStr(
        [In] double _val, [In] bool _spaces, [In] int _prec
    )
    {
        string result;
        result = GisLongitudeToStr(_val, _spaces, _prec, false);
        return result;
    }

    /// <summary>
    ///  Convert radians (for longitude cooridinate) to a string.
    /// </summary>
    /// <param name="_val">
    ///  value to convert
    /// </param>
    /// <param name="_spaces">
    ///  true if put spaces
    /// </param>
    /// <param name="_prec">
    ///  how many digits after decimal point
    /// </param>
    /// <param name="_leading">
    ///  true if leading designator
    /// </param>
    /// <returns>
    ///  result string
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GisLongitudeToStr(
        [In] double _val, [In] bool _spaces, [In] int _prec, [In] bool _leading
    )
    {
        string result;
        result = FormatCoordinate(_val, 1, _spaces, _prec, _leading);
        return result;
    }

    /// <summary>
    ///  Raises an exception on any invalid character.
    /// </summary>
    /// <param name="_txt">
    ///  string to be evaluated
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ValidateNumericText(
        [In] string _txt
    )
    {
        // Only digits, ',', '.', '+' and '-' are accepted, and a space is rejected. Any other
        // character raises the silent abort exception. An empty string passes.
        int i;
        int first, last;
        first = StringFirst();
        last = StringLast(_txt);
        i = first;
        if ( last >= i ) {
            last = last + 1;
            do
            {
                // Positions run from StringFirst to StringLast and are shifted by one to index the
                // string.
                switch ( _txt[i - 1] ) {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                {
                    break;
                }
                case ',':
                case '.':
                {
                    break;
                }
                case '+':
                case '-':
                {
                    break;
                }
                default:
                {
                    SysUtils.Abort();
                    break;
                }
                }
                ++i;
            }
            while ( i != last );
        }
    }

    /// <summary>
    ///  Parse the given string for conversion to radians (for angle)
    /// </summary>
    /// <param name="_txt">
    ///  string to be evaluated
    /// </param>
    /// <returns>
    ///  radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisStrToAngle(
        [In] string _txt
    )
    {
        // The designator returned by the parser fixes the sign: blank or '+' is positive, '-' is
        // negative, and anything else aborts. A negative deg from the parser still gives a
        // negative angle whatever the designator.
        double result;
        TValueSign sign;
        double deg = 0, min = 0, sec = 0;
        char d = '\0';
        try {
            GisParseAngle(_txt, ref deg, ref min, ref sec, ref d);
            sign = Borland.Vcl.TValueSign.MaxValue;
            switch (d) {
            case ' ':
            case '+':
            {
                sign = Borland.Vcl.TValueSign.MaxValue;
                break;
            }
            case '-':
            {
                sign = Borland.Vcl.TValueSign.MinValue;
                break;
            }
            default:
            {
                SysUtils.Abort();
                break;
            }
            }
            result = GisEncodeAngle(deg, min, sec, sign);
        } catch (Exception ex) {
            // Every failure, whether an abort, a parse error or a range error, is rethrown as
            // EGIS_Exception that carries the original text. ExceptionObject is set first so the
            // original exception stays reachable.
            Borland.Delphi.Units.System.ExceptionObject = ex;
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0);
        }
        return result;
    }

    /// <summary>
    ///  Parse the given string for conversion to radians (for latitude coordinate)
    /// </summary>
    /// <param name="_txt">
    ///  string to be evaluated
    /// </param>
    /// <returns>
    ///  radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisStrToLatitude(
        [In] string _txt
    )
    {
        double result;
        TValueSign sign;
        double deg = 0, min = 0, sec = 0;
        char d = '\0';
        try {
            GisParseAngle(_txt, ref deg, ref min, ref sec, ref d);
            sign = Borland.Vcl.TValueSign.MaxValue;
            switch (d) {
            case ' ':
            case '+':
            // Designators are compared case-sensitively, so only upper-case N and S are accepted
            // beside blank, '+' and '-'.
            case 'N':
            {
                sign = Borland.Vcl.TValueSign.MaxValue;
                break;
            }
            case '-':
            case 'S':
            {
                sign = Borland.Vcl.TValueSign.MinValue;
                break;
            }
            default:
            {
                SysUtils.Abort();
                break;
            }
            }
            result = GisEncodeLatitude(deg, min, sec, sign);
        } catch (Exception ex) {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0);
        }
        return result;
    }

    /// <summary>
    ///  Parse the given string for conversion to radians (for longitude coordinate)
    /// </summary>
    /// <param name="_txt">
    ///  string to be evaluated
    /// </param>
    /// <returns>
    ///  radians
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double GisStrToLongitude(
        [In] string _txt
    )
    {
        double result;
        double deg = 0, min = 0, sec = 0;
        char d = '\0';
        TValueSign sign;
        try {
            GisParseAngle(_txt, ref deg, ref min, ref sec, ref d);
            sign = Borland.Vcl.TValueSign.MaxValue;
            switch (d) {
            case ' ':
            case '+':
            // Only upper-case E and W are accepted beside blank, '+' and '-'.
            case 'E':
            {
                sign = Borland.Vcl.TValueSign.MaxValue;
                break;
            }
            case '-':
            case 'W':
            {
                sign = Borland.Vcl.TValueSign.MinValue;
                break;
            }
            default:
            {
                SysUtils.Abort();
                break;
            }
            }
            result = GisEncodeLongitude(deg, min, sec, sign);
        } catch (Exception ex) {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0);
        }
        return result;
    }
    #endregion

    #region Global list files keys
    /// <summary>
    ///  Return a pointer to key list
    /// </summary>
    /// <returns>
    ///  pointer to key list
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_PasswordList GisKeyList()
    {
        // The list is created on first call, and later calls return the same instance. It is a
        // separate list from the one GisPasswordList returns.
        if ( DefaultPasswordList == null ) {
            DefaultPasswordList = new DRAROVEL_PasswordList();
        }
        return DefaultPasswordList;
    }

    /// <summary>
    ///  Return a pointer to password list
    /// </summary>
    /// <returns>
    ///  pointer to password list
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_PasswordList GisPasswordList()
    {
        // The list is created on first call, and later calls return the same instance. It is a
        // separate list from the one GisKeyList returns.
        if ( AlternatePasswordList == null ) {
            AlternatePasswordList = new DRAROVEL_PasswordList();
        }
        return AlternatePasswordList;
    }
    #endregion

    #region Global lists

    /// <summary>
    ///  Return a pointer to alias list.
    /// </summary>
    /// <returns>
    ///  pointer to alias list
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_AliasList GisAliasList()
    {
        // Goes through ThreadStorage, so the first call also creates the storage.
        return ThreadStorage().GisAliasList;
    }

    /// <summary>
    ///  Return a pointer to used storage
    /// </summary>
    /// <returns>
    ///  pointer to used storage
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_ThreadStorage ThreadStorage()
    {
        // SharedResource has to exist before RenewStorage is called on it, hence this order. Both
        // fields are filled on first use and reused afterwards.
        if ( SharedResource == null ) {
            SharedResource = new ThreadStorageSupport.ThreadStorageList();
        }
        if ( cachedThreadStorage == null ) {
            cachedThreadStorage = SharedResource.RenewStorage();
        }
        return cachedThreadStorage;
    }
    #endregion

    #region convert

    /// <summary>
    ///  Converts a TPoint into a Point.
    /// </summary>
    /// <param name="_point">
    ///  TPoint to be converted
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Drawing.Point GisTPoint2Point(
        TPoint _point
    )
    {
        return new System.Drawing.Point(_point.X, _point.Y);
    }

    /// <summary>
    ///  Converts a Point into a TPoint.
    /// </summary>
    /// <param name="_point">
    ///  Point to be converted
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static TPoint GisPoint2TPoint(
        System.Drawing.Point _point
    )
    {
        return TPoint.Create(_point.X, _point.Y);
    }
    #endregion

    /// <summary>
    ///  Determine if _val contains _position
    /// </summary>
    /// <param name="_position">
    ///  position to be checked
    /// </param>
    /// <param name="_value">
    ///  value to check against
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool GisLabelPosition(
        DRAROVEL_LabelPositions _position, DRAROVEL_LabelPositions _value
    )
    {
        // The result is true when any bit of _position is set in _value. A combined _position
        // matches if only one of its flags is present, and a zero _position always gives false.
        return ( (ushort)(_value) & (ushort)(_position) ) != 0;
    }

    /// <summary>
    ///  Get metafile width in pixels.
    /// </summary>
    /// <param name="_metafile">
    ///  metafile
    /// </param>
    /// <returns>
    ///  width in pixels
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GisMetafileWidth(
        TMetafile _metafile
    )
    {
        int result;
        // MMWidth is in hundredths of a millimetre, 2540 of them per inch, converted at 96 pixels
        // per inch. Example: 5080 × 96 / 2540 = 192 px. MulDiv keeps the product in 64 bits and
        // rounds.
        result = Interop.NativeMethods.MulDiv(_metafile.MMWidth, 96, 2540);
        return result;
    }

    /// <summary>
    ///  Get metafile height in pixels.
    /// </summary>
    /// <param name="_metafile">
    ///  metafile
    /// </param>
    /// <returns>
    ///  height in pixels
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GisMetafileHeight(
        TMetafile _metafile
    )
    {
        int result;
        // The conversion is the same as for the width. For example, 2540 hundredths of a
        // millimetre gives 96 px.
        result = Interop.NativeMethods.MulDiv(_metafile.MMHeight, 96, 2540);
        return result;
    }

    /// <summary>
    ///  Support rather than throw out exception in case of wrong formatting
    ///  method with int instead of string and other way round created
    ///  during support of .Net v.2.0
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string FormatWithArgumentFallback(
        [In] string _format, [In] string _text, [In] int _number
    )
    {
        // The arguments are tried as text then number, then as number then text, and finally the
        // format is returned unchanged. For example, "%s: %d" succeeds on the first try and "%d
        // %s" on the second. The call never throws because of a mismatched format.
        string result;
        try {
            object[] args = new object[2];
            args[0] = _text;
            args[1] = _number;
            result = SysUtils.Format(_format, args);
        } catch (Exception ex) {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            try {
                object[] args = new object[2];
                args[0] = _number;
                args[1] = _text;
                result = SysUtils.Format(_format, args);
            } catch (Exception ex2) {
                Borland.Delphi.Units.System.ExceptionObject = ex2;
                result = _format;
                // ExceptionObject is cleared once the failure has been handled, so no stale
                // exception is left behind.
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            Borland.Delphi.Units.System.ExceptionObject = null;
        }
        return result;
    }

    #region Safe object methods

    /// <summary>
    ///  As freeAndObject but it is safe to call it on NIL.
    /// </summary>
    /// <param name="_obj">
    ///  object to be destroyed
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FreeObject(
        ref object _obj
    )
    {
        // Only a non-null object is freed, and the caller's variable is then set to null.
        if ( _obj != null ) {
            SysUtils.FreeAndNil(ref _obj);
        }
    }

    /// <summary>
    ///  As freeAndObject but it is safe to call it on NIL.
    /// </summary>
    /// <param name="_obj">
    ///  object to be destroyed
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FreeObjectNotNil(
        object _obj
    )
    {
        // Only the local copy is set to null, so the caller's own variable is left unchanged.
        object tmp_obj = _obj;
        FreeObject(ref tmp_obj);
        _obj = tmp_obj;
    }
    #endregion

    #region Path methods

    /// <summary>
    ///  Return true if string is empty.
    /// </summary>
    /// <param name="_val">
    ///  base string
    /// </param>
    /// <returns>
    ///  true if string if empty
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsStringEmpty(
        [In] string _val
    )
    {
        // A null string and an empty string both count as empty.
        return ( (_val != null) ? _val.Length : 0 ) == 0;
    }

    /// <summary>
    ///  Return a path converted to the short form (dos style).
    /// </summary>
    /// <param name="_path">
    ///  base path
    /// </param>
    /// <returns>
    ///  converted short path
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetShortPath(
        [In] string _path
    )
    {
        string result;
        StringBuilder buf;
        uint len;
        string resolved;
        // Aliases are resolved first. The long path is returned unchanged when the file does not
        // exist or the conversion fails.
        resolved = GisAliasList().Resolve(_path);
        if ( SafeFileExists(resolved) ) {
            buf = new StringBuilder(8193);
            len = Interop.NativeMethods.GetShortPathName(resolved, buf, (uint)(buf.Capacity - 1));
            // A return of 0 means failure, and a value of the buffer size or more means the buffer
            // was too small. In both cases the resolved long path is used.
            if ( len > 0 && len < buf.Capacity - 1 ) {
                result = buf.ToString();
            } else {
                result = resolved;
            }
        } else {
            result = resolved;
        }
        return result;
    }

    /// <summary>
    ///  Return a directory path ended with directory separator.
    /// </summary>
    /// <param name="_path">
    ///  base directory path
    /// </param>
    /// <returns>
    ///  directory path after adjustment
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetPathDirSep(
        [In] string _path
    )
    {
        var result = _path;
        // The last character is read only when the path is non-empty, thanks to the short-circuit.
        // A null or empty path becomes a lone separator. Only DirSep counts as already ending the
        // path.
        if ( IsStringEmpty(_path) || _path[StringLast(_path) - 1] != DRAROVEL_EnvironmentInfo.DirSep ) {
            result = result + Borland.Delphi.Units.System.CharToString(DRAROVEL_EnvironmentInfo.DirSep);
        }
        return result;
    }

    /// <summary>
    ///  Return a file path without file extension.
    /// </summary>
    /// <param name="_path">
    ///  base file path
    /// </param>
    /// <returns>
    ///  file path without file extension
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetPathNoExt(
        [In] string _path
    )
    {
        string result;
        string path;
        string ext;
        // Aliases are resolved and whitespace is trimmed before the extension is taken, so both
        // cuts apply to the same string.
        path = SysUtils.Trim(GisAliasList().Resolve(_path));
        ext = GetFileExt(path);
        if ( IsStringEmpty(ext) ) {
            result = path;
        } else {
            // The cut is made by length, keeping path length minus extension length characters
            // from the start. For example, a 17-character path with a 4-character extension keeps
            // its first 13.
            result = Borland.Delphi.Units.System.CopyStringPart(path, StringFirst(), (path?.Length ?? 0) - ((ext != null) ? ext.Length : 0));
        }
        return result;
    }

    /// <summary>
    ///  Return the server and share part of a network (UNC) path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetUncRoot(
        [In] string _path
    )
    {
        // Returns server and share without the leading and trailing separators. For example,
        // \\server\share\dir\file gives server\share: the copy starts after the two leading
        // separators and stops before the fourth separator, 12 characters later. Both slash kinds
        // count as separators.
        char ch;
        int pos, last, start;
        string result = "";
        start = 0;
        int len = 0;
        int count = 0;
        int first = StringFirst();
        last = StringLast(_path);
        pos = first;
        if ( last >= pos ) {
            last = last + 1;
            do
            {
                ch = _path[pos - 1];
                if ( ch == '\\' || ch == '/' ) {
                    ++count;
                    // A separator in the first position only marks a candidate. The path counts as
                    // UNC only when the second position is also a separator.
                    if ( pos == StringFirst() ) {
                        start = StringFirst() + 1;
                    } else {
                        if ( pos == StringFirst() + 1 ) {
                            if ( start == StringFirst() + 1 ) {
                                start = StringFirst() + 2;
                            }
                        } else {
                            if ( pos > StringFirst() + 1 ) {
                                // The two leading separators are counted too, so the fourth
                                // separator is the one after the share name.
                                if ( count == 4 ) {
                                    len = pos - start;
                                    break;
                                }
                            } else {
                                start = 0;
                                len = 0;
                            }
                        }
                    }
                }
                ++pos;
            }
            while ( pos != last );
        }
        // Only a path with two leading separators yields a root. Any other path gives an empty
        // string. With fewer than four separators, as in \\server\share, len stays 0 and the rest
        // of the path is copied.
        if ( start == StringFirst() + 2 ) {
            if ( len == 0 ) {
                len = 8192;
            }
            result = Borland.Delphi.Units.System.CopyStringPart(_path, start, len);
        }
        return result;
    }

    /// <summary>
    ///  Return a relative path to given root path. If the path is
    ///  outside the root path the resolver is unable to resolve relative
    ///  path and absolute path is returned instead.
    /// </summary>
    /// <param name="_dir">
    ///  root path
    /// </param>
    /// <param name="_path">
    ///  path to be converted
    /// </param>
    /// <returns>
    ///  converted path
    /// </returns>
    /// <example>
    ///  GetPathRelative('c:\program files\','c:\windows\system32\') --> 
    ///  '..\..\windows\system32'
    /// </example>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetPathRelative(
        [In] string _dir, [In] string _path
    )
    {
        // Builds _path relative to _dir by finding the last separator that both absolute paths
        // share, keeping the part of _path after it, and adding one parent-step prefix for each
        // directory level left in the base. If no separator is shared, the absolute form of _path
        // is returned with no prefix.
        string result;
        char ch;
        int i, last, uncState;
        string base_, dir;
        int sepPos;
        string r;
        r = GisAliasList().Resolve(_path);
        // A resolved path that contains either of these resource markers, or that is an embedded
        // SQL path, is returned as resolved and is never made relative.
        if ( Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(1020824), r) >= StringFirst() ||
             Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(1020834), r) >= StringFirst() ||
             IsEmbeddedSQLPath(r) ) {
            result = r;
        } else {
            // now we can assume that it's a directory standard path
            base_ = GetPathAbsolute("", _dir);
            // The base must end with a separator so that its last directory counts as a level.
            // With it, base C:\a becomes C:\a\, and a target of C:\a\x shares the separator after
            // a and yields x.
            if ( !IsStringEmpty(base_) ) {
                ch = base_[StringLast(base_) - 1];
                if ( DRAROVEL_EnvironmentInfo.IsWindows ) {
                    if ( ch != '\\' && ch != '/' ) {
                        base_ = base_ + Strings.ResourceStrings.ResolveString(1020840);
                    }
                } else {
                    if ( ch != '/' ) {
                        base_ = base_ + Strings.ResourceStrings.ResolveString(1020846);
                    }
                }
            }
            dir = GetPathAbsolute("", r);
            sepPos = StringFirst() - 1;
            uncState = 0;
            // The common-prefix scan stops at the shorter of the two paths, so neither string is
            // indexed past its end.
            last = System.Math.Min(StringLast(base_), StringLast(dir));
            i = StringFirst();
            if ( last >= i ) {
                last = last + 1;
                do {
                    ch = base_[i - 1];
                    if ( DRAROVEL_EnvironmentInfo.IsWindows ) {
                        string baseChar, dirChar;
                        // On Windows each pair of characters is compared upper-cased, so C:\Data
                        // and c:\data match. Either slash counts as a separator.
                        if ( Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(ch), null) != 0 ) {
                            baseChar = Borland.Delphi.Units.System.CharToString(ch).ToUpper();
                        } else {
                            baseChar = "";
                        }
                        if ( Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(dir[i - 1]), null) != 0 ) {
                            dirChar = Borland.Delphi.Units.System.CharToString(dir[i - 1]).ToUpper();
                        } else {
                            dirChar = "";
                        }
                        if ( Borland.Delphi.Units.System.CompareStrings(baseChar, dirChar) != 0 ) {
                            break;
                        }
                        // sepPos moves only on a separator, so a partly matching name such as ab
                        // against abc is never cut in the middle. Separators at the first two
                        // positions mark both paths as network (UNC) paths.
                        if ( ch == '\\' || ch == '/' ) {
                            sepPos = i;
                            if ( i == StringFirst() ) {
                                uncState = 1;
                            } else {
                                if ( i == StringFirst() + 1 && uncState == 1 ) {
                                    uncState = 2;
                                }
                            }
                        }
                    } else {
                        // Off Windows the comparison is exact and only '/' is a separator.
                        if ( ch != dir[i - 1] ) {
                            break;
                        }
                        if ( ch == '/' ) {
                            sepPos = i;
                        }
                    }
                    ++i;
                }
                while ( i != last );
            }
            // Two UNC paths on different server or share roots share nothing usable, so the common
            // part is dropped and the full target path is returned.
            if ( uncState == 2 ) {
                if ( SysUtils.CompareText(GetUncRoot(base_), GetUncRoot(dir)) != 0 ) {
                    sepPos = StringFirst() - 1;
                }
            }
            // 8192 serves as "to the end of the string". The kept part starts just after the last
            // shared separator.
            result = Borland.Delphi.Units.System.CopyStringPart(dir, sepPos + 1, 8192);
            // Each separator left in the base after the common part adds one prefix. For example,
            // base C:\a\b\c\ and target C:\a\x share C:\a\, which leaves b\ and c\, so two
            // prefixes go before x.
            if ( sepPos > StringFirst() - 1 ) {
                i = sepPos + 1;
                last = StringLast(base_);
                if ( last >= i ) {
                    last = last + 1;
                    do {
                        ch = base_[i - 1];
                        if ( DRAROVEL_EnvironmentInfo.IsWindows ) {
                            if ( ch == '\\' || ch == '/' ) {
                                result = Strings.ResourceStrings.ResolveString(1020852) + result;
                            }
                        } else {
                            if ( ch == '/' ) {
                                result = Strings.ResourceStrings.ResolveString(1020862) + result;
                            }
                        }
                        ++i;
                    }
                    while ( i != last );
                }
            }
        }
        return result;
    }
    #endregion


}

}
