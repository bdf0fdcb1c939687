namespace Borland.Vcl.Units {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    ///A class that ports the Delphi 8 VCL System.SysUtils Class.
    ///</summary>
    public sealed partial class SysUtils {
        
        /* *********************************************
            Date Routines
         ***********************************************/
        
        #region  public static string ConvertClrDateTimeFormat(string Format)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ConvertClrDateTimeFormat method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertClrDateTimeFormat([In] string Format) {
            // Converts a .NET date/time format into the Delphi form. A one-character Format is
            // read as a .NET standard specifier, and anything longer is scanned as a custom
            // pattern. Null or empty input gives an empty result.
            System.Text.StringBuilder S;
            System.Globalization.DateTimeFormatInfo FormatInfo;
            string Result;
            int I;
            int L = (Format?.Length ?? 0);
            if ((L == 0)) {
                Result = "";
            }
            else {
                if ((L == 1)) {
                    // FormatInfo only feeds the cases that expand a culture pattern and convert it
                    // recursively. The d, D, t, T, f, F and g cases use the global Delphi formats,
                    // which GetFormatSettings must have filled first.
                    FormatInfo = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
                    switch (Format[0]) {
                        case 'd':
                            Result = ShortDateFormat;
                            break;
                        case 'D':
                            Result = LongDateFormat;
                            break;
                        case 'f':
                            Result = (LongDateFormat + (Strings.ResourceStrings.ResolveString(656138) + ShortTimeFormat));
                            break;
                        case 'F':
                        case 'U':
                            Result = (LongDateFormat + (Strings.ResourceStrings.ResolveString(656144) + LongTimeFormat));
                            break;
                        case 'g':
                            Result = (ShortDateFormat + (Strings.ResourceStrings.ResolveString(656150) + ShortTimeFormat));
                            break;
                        case 'G':
                            Result = Strings.ResourceStrings.ResolveString(656156);
                            break;
                        case 'M':
                        case 'm':
                            Result = ConvertClrDateTimeFormat(FormatInfo.MonthDayPattern);
                            break;
                        case 'R':
                        case 'r':
                            Result = ConvertClrDateTimeFormat(FormatInfo.RFC1123Pattern);
                            break;
                        case 's':
                            Result = ConvertClrDateTimeFormat(FormatInfo.SortableDateTimePattern);
                            break;
                        case 't':
                            Result = ShortTimeFormat;
                            break;
                        case 'T':
                            Result = LongTimeFormat;
                            break;
                        case 'u':
                            Result = ConvertClrDateTimeFormat(FormatInfo.UniversalSortableDateTimePattern);
                            break;
                        case 'Y':
                        case 'y':
                            Result = ConvertClrDateTimeFormat(FormatInfo.YearMonthPattern);
                            break;
                        // An unrecognised specifier gives an empty result.
                        default:
                            Result = "";
                            break;
                    }
                }
                else {
                    S = new System.Text.StringBuilder(L);
                    I = 1;
                    if ((I <= L)) {
                        do {
                            switch (Format[(I - 1)]) {
                                // The % is dropped and only it is consumed, so the character after
                                // it is converted on the next pass like any other.
                                case '%':
                                    ++I;
                                    break;
                                case '\\':
                                    // An escaped character becomes a quoted literal, and both
                                    // characters are consumed. A backslash at the very end is
                                    // handled on its own.
                                    if ((I < L)) {
                                        S.Append(QuotedStr(Borland.Delphi.Units.System.CharToString(Format[(I + 1 - 1)]), '\''));
                                        I = (I + 2);
                                    }
                                    else {
                                        I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656214));
                                    }
                                    break;
                                case '\'':
                                    // Quoted text is copied through unchanged up to the closing
                                    // quote. An unterminated quote copies the rest of Format with
                                    // no closing mark.
                                    I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656220));
                                    while (((I <= L) 
                                                && (Format[(I - 1)] != '\''))) {
                                        I = AppendAndAdvance(S, I, Borland.Delphi.Units.System.CharToString(Format[(I - 1)]));
                                    }
                                    if ((I <= L)) {
                                        I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656226));
                                    }
                                    break;
                                case 'f':
                                    // Any run of f collapses to one token, so "f" and "fff" give
                                    // the same output.
                                    S.Append(Strings.ResourceStrings.ResolveString(656168));
                                    for (
                                    ; ((I <= L) 
                                                && (Format[(I - 1)] == 'f')); I++) {
                                    }
                                    break;
                                case 'm':
                                    I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656162));
                                    break;
                                // Each z is dropped one character at a time.
                                case 'z':
                                    ++I;
                                    break;
                                case 't':
                                    // The pair "tt" and a lone "t" map to different tokens.
                                    if (((I < L) 
                                                && (Format[(I + 1 - 1)] == 't'))) {
                                        S.Append(Strings.ResourceStrings.ResolveString(656178));
                                        I = (I + 2);
                                    }
                                    else {
                                        I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656190));
                                    }
                                    break;
                                case 'y':
                                    // A single y followed by a different character gets its own
                                    // token. A run of y, or a y that ends the string, emits one
                                    // token per letter, so "y/" and a trailing "y" convert
                                    // differently.
                                    if (((I < L) 
                                                && (Format[(I + 1 - 1)] != 'y'))) {
                                        I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656200));
                                    }
                                    else {
                                        for (
                                        ; ((I <= L) 
                                                    && (Format[(I - 1)] == 'y')); ) {
                                            I = AppendAndAdvance(S, I, Strings.ResourceStrings.ResolveString(656208));
                                        }
                                    }
                                    break;
                                // All other characters, including d, M, h, H, s and separators,
                                // are copied as they are.
                                default:
                                    I = AppendAndAdvance(S, I, Borland.Delphi.Units.System.CharToString(Format[(I - 1)]));
                                    break;
                            }
                        }
                        while ((I <= L));
                    }
                    Result = S.ToString();
                }
            }
            return Result;
        }
        
        #endregion
        
        #region  public static void DateTimeToString(ref string Result, string Format, Borland.Delphi.TDateTime ADateTime)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils DateTimeToString method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DateTimeToString(ref string Result, [In] string Format, Borland.Delphi.TDateTime ADateTime) {
            // Formats with the global Delphi settings filled by GetFormatSettings, laid over the
            // current culture. Anything not copied here, such as the calendar, still comes from
            // the culture.
            System.Globalization.DateTimeFormatInfo Temp;
            // DateTimeFormatInfo requires 13-entry month arrays and its setters throw otherwise,
            // so the 13th entry is left empty for 12-month calendars. The day name arrays assigned
            // below must have exactly 7 entries.
            string[] TempMonthNames = new string[13];
            string[] TempMonthNamesLong = new string[13];
            // Clone gives a writable copy, so the culture's own format object is left untouched
            // even when it is read-only.
            Temp = (System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.Clone() as System.Globalization.DateTimeFormatInfo);
            Temp.DateSeparator = DateSeparator;
            Temp.ShortDatePattern = ConvertDelphiDateTimeFormat(ShortDateFormat);
            Temp.LongDatePattern = ConvertDelphiDateTimeFormat(LongDateFormat);
            Temp.TimeSeparator = TimeSeparator;
            Temp.AMDesignator = TimeAMString;
            Temp.PMDesignator = TimePMString;
            Temp.ShortTimePattern = ConvertDelphiDateTimeFormat(ShortTimeFormat);
            Temp.LongTimePattern = ConvertDelphiDateTimeFormat(LongTimeFormat);
            System.Array.Copy(ShortMonthNames, TempMonthNames, 12);
            TempMonthNames[12] = "";
            System.Array.Copy(LongMonthNames, TempMonthNamesLong, 12);
            TempMonthNamesLong[12] = "";
            Temp.AbbreviatedMonthNames = TempMonthNames;
            Temp.MonthNames = TempMonthNamesLong;
            Temp.AbbreviatedDayNames = ShortDayNames;
            Temp.DayNames = LongDayNames;
            DateTimeToString(ref Result, Format, ADateTime, Temp);
        }
        
        #endregion
        
        #region  public static void DateTimeToString(ref string Result, string Format, Borland.Delphi.TDateTime ADateTime, TFormatSettings FormatSettings)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils DateTimeToString method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DateTimeToString(ref string Result, [In] string Format, Borland.Delphi.TDateTime ADateTime, [In] TFormatSettings FormatSettings) {
            // Same as the overload above, but takes every setting from FormatSettings instead of
            // the globals.
            System.Globalization.DateTimeFormatInfo Temp;
            string[] TempMonthNames = new string[13];
            string[] TempMonthNamesLong = new string[13];
            Temp = (System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.Clone() as System.Globalization.DateTimeFormatInfo);
            Temp.DateSeparator = FormatSettings.DateSeparator;
            Temp.ShortDatePattern = ConvertDelphiDateTimeFormat(FormatSettings.ShortDateFormat);
            Temp.LongDatePattern = ConvertDelphiDateTimeFormat(FormatSettings.LongDateFormat);
            Temp.TimeSeparator = FormatSettings.TimeSeparator;
            Temp.AMDesignator = FormatSettings.TimeAMString;
            Temp.PMDesignator = FormatSettings.TimePMString;
            Temp.ShortTimePattern = ConvertDelphiDateTimeFormat(FormatSettings.ShortTimeFormat);
            Temp.LongTimePattern = ConvertDelphiDateTimeFormat(FormatSettings.LongTimeFormat);
            System.Array.Copy(FormatSettings.ShortMonthNames, TempMonthNames, 12);
            TempMonthNames[12] = "";
            System.Array.Copy(FormatSettings.LongMonthNames, TempMonthNamesLong, 12);
            TempMonthNamesLong[12] = "";
            Temp.AbbreviatedMonthNames = TempMonthNames;
            Temp.MonthNames = TempMonthNamesLong;
            Temp.AbbreviatedDayNames = FormatSettings.ShortDayNames;
            Temp.DayNames = FormatSettings.LongDayNames;
            DateTimeToString(ref Result, Format, ADateTime, Temp);
        }
        
        #endregion
        
        #region  public static void DateTimeToString(ref string Result, string Format, Borland.Delphi.TDateTime ADateTime, System.IFormatProvider Provider)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils DateTimeToString method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DateTimeToString(ref string Result, [In] string Format, Borland.Delphi.TDateTime ADateTime, System.IFormatProvider Provider) {
            // Format is in the Delphi form and is converted on every call. Provider decides the
            // names and separators used.
            Result = ADateTime.ToString(ConvertDelphiDateTimeFormat(Format), Provider);
        }
        
        #endregion
        
        #region  public static Borland.Delphi.TDateTime MinDateTime()
        
        /// <summary>
        ///A method that ports the Delphi SysUtils MinDateTime Standard Function.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Borland.Delphi.TDateTime MinDateTime() {
            Borland.Delphi.TDateTime Result;
            Result = Borland.Delphi.TDateTime.MinValue();
            return Result;
        }
        
        #endregion
        
        #region  public static Borland.Delphi.TDateTime MaxDateTime()
        
        /// <summary>
        ///A method that ports the Delphi SysUtils MaxDateTime Standard Function.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Borland.Delphi.TDateTime MaxDateTime() {
            Borland.Delphi.TDateTime Result;
            Result = Borland.Delphi.TDateTime.MaxValue();
            return Result;
        }
        
        #endregion
        
        #region  public static bool TryFloatToDateTime(double Value, out Borland.Delphi.TDateTime AResult)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils TryFloatToDateTime method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryFloatToDateTime([In][Borland.Delphi.Extended] double Value, out Borland.Delphi.TDateTime AResult) {
            bool Result;
            // Accepts values from -657434 up to but not including 2958466, so fractions of the
            // last whole day are in range. For example, 2958465.5 passes and 2958466 fails. On
            // failure AResult is set to the default.
            Result = ((Value >= -657434) 
                        && (Value < (Borland.Delphi.Units.System.Int(2958465) + 1)));
            if (Result) {
                AResult = Value;
            }
            else {
                AResult = default(Borland.Delphi.TDateTime);
            }
            return Result;
        }
        
        #endregion
        
        #region  public static Borland.Delphi.TDateTime FloatToDateTime(double Value)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils FloatToDateTime Standard Function.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Borland.Delphi.TDateTime FloatToDateTime([In][Borland.Delphi.Extended] double Value) {
            Borland.Delphi.TDateTime Result;
            // Out-of-range input raises a conversion error with Value in the message.
            if ((!TryFloatToDateTime(Value, out Result))) {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(656232)), new object[] {
                                Value});
            }
            return Result;
        }
        
        #endregion
        
        /* *********************************************
            Misc Routines
         ***********************************************/
        
        #region  public static void Sleep(uint milliseconds)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils Sleep Standard Function.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sleep(uint milliseconds) {
            // The cast keeps the bits, so values above int.MaxValue become negative. uint.MaxValue
            // becomes -1, which Thread.Sleep treats as infinite, and any other negative value
            // makes it throw ArgumentOutOfRangeException.
            System.Threading.Thread.Sleep((int)(milliseconds));
        }
        
        #endregion
        
        #region  public static string SysErrorMessage(int ErrorCode)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils SysErrorMessage method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SysErrorMessage(int ErrorCode) {
            int NumChars;
            System.Text.StringBuilder Buffer;
            Buffer = new System.Text.StringBuilder(256);
            // The system's text for the code, as FormatMessage gives it, through the runtime (no
            // kernel32 where this runs).
            Buffer.Append(new System.ComponentModel.Win32Exception(ErrorCode).Message);
            NumChars = Buffer.Length;
            // Trailing whitespace, control characters and periods are stripped, so "Access is
            // denied.\r\n" becomes "Access is denied".
            for (
            ; ((NumChars > 0) 
                        && ((Buffer[(NumChars - 1)] <= ' ') 
                        || (Buffer[(NumChars - 1)] == '.'))); ) {
                NumChars--;
            }
            Buffer.Length = NumChars;
            return Buffer.ToString();
        }
        
        #endregion
        
        #region  public static void RaiseLastOSError()
        
        /// <summary>
        ///A method that ports the Delphi SysUtils RaiseLastOSError method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaiseLastOSError() {
            // GetLastError must be read before anything else can overwrite it, so nothing may run
            // between the failing call and this one.
            RaiseLastOSError(Borland.Delphi.Units.System.GetLastError());
        }
        
        #endregion
        
        #region  public static void RaiseLastOSError(int LastError)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils RaiseLastOSError method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaiseLastOSError(int LastError) {
            EOSError E;
            // A zero code gives the generic message with no number. Both paths set ErrorCode, and
            // the method always throws.
            if ((LastError != 0)) {
                E = (EOSError.CreateFmt(EOSError.EOSErrorClass.OSErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(656320)), new object[] {
                                LastError, 
                                SysErrorMessage(LastError)}) as EOSError);
            }
            else {
                E = new EOSError(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(656382)));
            }
            // The cast reinterprets the bits, so -1 becomes 4294967295.
            E.ErrorCode = ((uint)(LastError));
            throw E;
        }
        
        #endregion
        
        #region  public static void RaiseLastWin32Error()
        
        /// <summary>
        ///A method that ports the Delphi SysUtils RaiseLastWin32Error method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaiseLastWin32Error() {
            RaiseLastOSError();
        }
        
        #endregion
        
        #region  public static Borland.Delphi.LongBool Win32Check(Borland.Delphi.LongBool RetVal)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils Win32Check method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Borland.Delphi.LongBool Win32Check(Borland.Delphi.LongBool RetVal) {
            // Only zero counts as failure, and any nonzero value is returned unchanged.
            if (((int)(RetVal) == 0)) {
                RaiseLastWin32Error();
            }
            return RetVal;
        }
        
        #endregion
        
        #region  public static string ExceptionErrorMessage(object AExceptObject)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ExceptionErrorMessage method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExceptionErrorMessage(object AExceptObject) {
            string Result;
            System.Exception CurExcept;
            System.Exception Base;
            // Null or a non-exception object takes the else path, where a null object throws
            // NullReferenceException from ToString.
            if ((AExceptObject is System.Exception)) {
                CurExcept = (AExceptObject as System.Exception);
                string Msg = CurExcept.Message;
                while (true) {
                    // For exceptions that don't override GetBaseException, this jumps straight to
                    // the innermost one, so the loop normally runs once. It ends when an exception
                    // is its own base.
                    Base = CurExcept.GetBaseException();
                    if (!object.Equals(Base, CurExcept)) {
                        // A trailing period on the outer message becomes a colon before the inner
                        // message is joined to it.
                        if ((Borland.Delphi.Units.System.CompareStrings(Msg, "") != 0)) {
                            if ((Msg[(Msg.Length - 1)] == '.')) {
                                Borland.Delphi.Units.System.SetCharAt(ref Msg, Msg.Length - 1, ((':')));
                            }
                        }
                        Msg = Format(Strings.ResourceStrings.ResolveString(656450), new object[] {
                                    Msg, 
                                    Base.Message});
                        CurExcept = Base;
                    }
                    else {
                        break;
                    }
                }
                // The stack trace comes from the innermost exception reached.
                Result = Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(656466)), new object[] {
                                Msg, 
                                CurExcept.StackTrace});
            }
            else {
                Result = Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(656532)), new object[] {
                                AExceptObject.ToString()});
            }
            return Result;
        }
        
        #endregion
        
        #region  public static void ShowException(object AExceptObject, nint ExceptAddr)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ShowException method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowException(object AExceptObject, nint ExceptAddr) {
            string Msg;
            Msg = ExceptionErrorMessage(AExceptObject);
            // In a console, the message goes to standard output, and CheckInOutResult then raises
            // any pending I/O error. Otherwise a message box with no owner window is shown.
            if (Borland.Delphi.Units.System.IsConsole) {
                Borland.Delphi.TextOutput.Output.WriteWideString(Msg, 0).WriteLn();
                Borland.Delphi.Units.System.CheckInOutResult();
            }
            else {
                Interop.NativeMethods.MessageBox(System.IntPtr.Zero, Msg, Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(656620)), (8192 
                                + (16 + (0 + 0))));
            }
        }
        
        #endregion
        
        /* *********************************************
            MBCS and DBCS Support Routines
         ***********************************************/
        
        #region  public static TMbcsByteType ByteType(Borland.Delphi.AnsiString S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ByteType method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TMbcsByteType ByteType([In] Borland.Delphi.AnsiString S, int Index) {
            TMbcsByteType Result;
            Result = TMbcsByteType.mbSingleByte;
            // Outside far-east locales every byte is a single byte.
            if (SysLocale.FarEast) {
                Result = GetByteType(S, Index);
            }
            return Result;
        }
        
        #endregion
        
        #region  public static TMbcsByteType ByteType(string S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ByteType method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TMbcsByteType ByteType([In] string S, int Index) {
            TMbcsByteType Result;
            // .NET strings hold UTF-16 chars with no lead or trail bytes, so every position
            // reports mbSingleByte.
            Result = TMbcsByteType.mbSingleByte;
            return Result;
        }
        
        #endregion
        
        #region  public static int ByteToCharLen(Borland.Delphi.AnsiString S, int MaxLen)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ByteToCharLen method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ByteToCharLen([In] Borland.Delphi.AnsiString S, int MaxLen) {
            int Result;
            // Because ByteToCharIndex returns 0 for Index of 0 or less, a MaxLen of 0 or below
            // yields 0.
            if (((S.Data?.Length ?? 0) < MaxLen)) {
                MaxLen = (S.Data?.Length ?? 0);
            }
            Result = ByteToCharIndex(S, MaxLen);
            return Result;
        }
        
        #endregion
        
        #region  public static int ByteToCharLen(string S, int MaxLen)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ByteToCharLen method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ByteToCharLen([In] string S, int MaxLen) {
            int Result;
            // Null counts as empty. The result is the smaller of the length and MaxLen, and a
            // negative MaxLen is returned as it is.
            if (((S?.Length ?? 0) > MaxLen)) {
                Result = MaxLen;
            }
            else {
                Result = (S?.Length ?? 0);
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int CharToByteLen(Borland.Delphi.AnsiString S, int MaxLen)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils CharToByteLen method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CharToByteLen([In] Borland.Delphi.AnsiString S, int MaxLen) {
            int Result;
            int Chars = 0;
            Result = 0;
            // MaxLen counts characters, and zero or negative gives 0 bytes. Clamping MaxLen to the
            // byte length loses nothing because characters never outnumber bytes.
            if ((MaxLen > 0)) {
                if ((MaxLen > (S.Data?.Length ?? 0))) {
                    MaxLen = (S.Data?.Length ?? 0);
                }
                if (SysLocale.FarEast) {
                    CountChars(S, MaxLen, ref Chars, ref Result);
                    // The byte count is capped at the data length.
                    if ((Result > (S.Data?.Length ?? 0))) {
                        Result = (S.Data?.Length ?? 0);
                    }
                }
                else {
                    Result = MaxLen;
                }
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int CharToByteLen(string S, int MaxLen)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils CharToByteLen method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CharToByteLen([In] string S, int MaxLen) {
            int Result;
            if (((S?.Length ?? 0) > MaxLen)) {
                // Each UTF-16 char counts as two bytes. A 5-char string with MaxLen 3 gives 6, and
                // null gives 0.
                Result = (MaxLen * 2);
            }
            else {
                Result = ((S?.Length ?? 0) * 2);
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int ByteToCharIndex(Borland.Delphi.AnsiString S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ByteToCharIndex method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ByteToCharIndex([In] Borland.Delphi.AnsiString S, int Index) {
            // Maps a 1-based byte index to a 1-based character index, or 0 when Index is 0 or less
            // or past the data. For bytes L, T, A with a two-byte lead, Index 2 (a trail byte)
            // gives 1 and Index 3 gives 2.
            int Result;
            int I;
            Result = 0;
            if (((Index > 0) 
                        && (Index <= (S.Data?.Length ?? 0)))) {
                // Outside a far-east locale every byte is one character, so the index maps to
                // itself.
                Result = Index;
                if (SysLocale.FarEast) {
                    I = 1;
                    Result = 0;
                    while ((I <= Index)) {
                        if (TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[(I - 1)], LeadBytes)) {
                            I = NextCharIndex(S, I);
                        }
                        else {
                            ++I;
                        }
                        ++Result;
                    }
                }
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int ByteToCharIndex(string S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils ByteToCharIndex method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ByteToCharIndex([In] string S, int Index) {
            int Result;
            // Each char is one position, so byte and character indexes match.
            Result = Index;
            return Result;
        }
        
        #endregion
        
        #region  public static int CharToByteIndex(Borland.Delphi.AnsiString S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils CharToByteIndex method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CharToByteIndex([In] Borland.Delphi.AnsiString S, int Index) {
            int Result;
            int Chars = 0;
            Result = 0;
            // Index is a 1-based character index, and the result is the 1-based byte where that
            // character starts. The result is 0 when Index is out of range or the string has fewer
            // characters. The byte length is a valid upper bound because characters never
            // outnumber bytes.
            if (((Index > 0) 
                        && (Index <= (S.Data?.Length ?? 0)))) {
                if (((Index > 1) 
                            && SysLocale.FarEast)) {
                    // CountChars gives the last byte of character Index - 1, so the next byte
                    // starts character Index. For bytes L, T, A with a two-byte lead, Index 2
                    // gives 2 + 1 = 3.
                    CountChars(S, (Index - 1), ref Chars, ref Result);
                    if (((Chars < (Index - 1)) 
                                || (Result >= (S.Data?.Length ?? 0)))) {
                        Result = 0;
                    }
                    else {
                        ++Result;
                    }
                }
                else {
                    Result = Index;
                }
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int CharToByteIndex(string S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils CharToByteIndex method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CharToByteIndex([In] string S, int Index) {
            int Result;
            // Each char is one position, so character and byte indexes match.
            Result = Index;
            return Result;
        }
        
        #endregion
        
        #region  public static int CharLength(Borland.Delphi.AnsiString S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils CharLength method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CharLength([In] Borland.Delphi.AnsiString S, int Index) {
            int Result;
            Result = 1;
            // Index is 1-based and is only read in a far-east locale. There an out-of-range Index
            // throws IndexOutOfRangeException; elsewhere the method returns 1 without touching the
            // data.
            if ((SysLocale.FarEast 
                        && TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[(Index - 1)], LeadBytes))) {
                Result = GetCharByteLength(S, (Index - 1));
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int CharLength(string S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils CharLength method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CharLength([In] string S, int Index) {
            int Result;
            // Each UTF-16 char is always two bytes, whatever Index is.
            Result = 2;
            return Result;
        }
        
        #endregion
        
        #region  public static int NextCharIndex(Borland.Delphi.AnsiString S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils NextCharIndex method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int NextCharIndex([In] Borland.Delphi.AnsiString S, int Index) {
            int Result;
            Result = (Index + 1);
            // As in CharLength, the byte at Index is read only in a far-east locale, and an
            // out-of-range Index throws there.
            if ((SysLocale.FarEast 
                        && TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[(Index - 1)], LeadBytes))) {
                Result = (Index + GetCharByteLength(S, (Index - 1)));
            }
            return Result;
        }
        
        #endregion
        
        #region  public static int NextCharIndex(string S, int Index)
        
        /// <summary>
        ///A method that ports the Delphi SysUtils NextCharIndex method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int NextCharIndex([In] string S, int Index) {
            int Result;
            Result = (Index + 1);
            return Result;
        }
        
        #endregion
        
        #region  public static void GetFormatSettings()
        
        /// <summary>
        ///A method that ports the Delphi SysUtils GetFormatSettings method.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetFormatSettings() {
            // InitSysLocale runs first so FarEast and MiddleEast are set before any MBCS routine
            // reads them. The settings are a snapshot of the current thread's culture, and later
            // culture changes are not seen until this runs again.
            InitSysLocale();
            System.Globalization.NumberFormatInfo NumFormat;
            System.Globalization.DateTimeFormatInfo DateFormat;
            int I;
            NumFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            CurrencyString = NumFormat.CurrencySymbol;
            CurrencyFormat = ((byte)(NumFormat.CurrencyPositivePattern));
            NegCurrFormat = ((byte)(NumFormat.CurrencyNegativePattern));
            ThousandSeparator = NumFormat.NumberGroupSeparator;
            DecimalSeparator = NumFormat.NumberDecimalSeparator;
            CurrencyDecimals = ((byte)(NumFormat.CurrencyDecimalDigits));
            DateFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
            DateSeparator = DateFormat.DateSeparator;
            // Patterns are stored in the Delphi form, and DateTimeToString converts them back with
            // ConvertDelphiDateTimeFormat.
            ShortDateFormat = ConvertClrDateTimeFormat(DateFormat.ShortDatePattern);
            LongDateFormat = ConvertClrDateTimeFormat(DateFormat.LongDatePattern);
            TimeSeparator = DateFormat.TimeSeparator;
            TimeAMString = DateFormat.AMDesignator;
            TimePMString = DateFormat.PMDesignator;
            ShortTimeFormat = ConvertClrDateTimeFormat(DateFormat.ShortTimePattern);
            LongTimeFormat = ConvertClrDateTimeFormat(DateFormat.LongTimePattern);
            // The .NET month arrays have 13 entries, and only the first 12 are copied. The target
            // arrays must already hold at least 12 month entries and 7 day entries.
            I = 0;
            do {
                ShortMonthNames[(I + 1 - 1)] = DateFormat.AbbreviatedMonthNames[I];
                LongMonthNames[(I + 1 - 1)] = DateFormat.MonthNames[I];
                ++I;
            }
            while ((I != 12));
            I = 0;
            do {
                ShortDayNames[(I + 1 - 1)] = DateFormat.AbbreviatedDayNames[I];
                LongDayNames[(I + 1 - 1)] = DateFormat.DayNames[I];
                ++I;
            }
            while ((I != 7));
            ListSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
        }
        #endregion

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TMbcsByteType GetByteType([In] Borland.Delphi.AnsiString S, int Index)
      {
         // Every byte starts as single. Data with no characters, and any byte that is neither a
         // lead nor the trail of one, stays mbSingleByte.
         var Result = TMbcsByteType.mbSingleByte;
         if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.BytesToString(S.Data), "") != 0)
         {
            // The first byte can't be a trail byte, so only its own lead status matters.
            if (Index == 1)
            {
               if (TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[0], LeadBytes)) Result = TMbcsByteType.mbLeadByte;
            }
            else
            {
               // Walks back over the run of lead bytes just before Index. Each lead byte takes the
               // next byte as its trail, so an odd count of them makes Index a trail byte. For
               // bytes A, L, X where only L is a lead byte, Index 3 stops at I = 1, and 3 - 1 = 2
               // is even, so X is a trail byte.
               var I = Index - 1;
               for (; I >= 1 && TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[I - 1], LeadBytes); I--) { }
               if ((Index - I) % 2 == 0)
               {
                  Result = TMbcsByteType.mbTrailByte;
               }
               else if (TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[Index - 1], LeadBytes))
               {
                  Result = TMbcsByteType.mbLeadByte;
               }
            }
         }
         return Result;
      }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCharByteLength([In] Borland.Delphi.AnsiString S, int Index)
      {
            int Result;
            // Each call copies the whole string to unmanaged memory. The finally block frees it
            // even if CharNextA throws, and the result is the byte distance CharNextA moves from
            // P.
            var Buffer = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(Borland.Delphi.Units.System.BytesToString(S.Data));
            try
            {
                var P = new System.IntPtr(Buffer.ToInt64() + Index);
                Result = (int)(((System.IntPtr)Interop.NativeMethods.CharNextA(P)).ToInt64() - P.ToInt64());
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
            }
            return Result;
      }

      /// <summary>
      /// Counts up to MaxChars characters from the start. CharCount gets how many were seen.
      /// ByteCount gets the 1-based index of the last byte of the last counted character, or the
      /// position where the scan hit the end of the data.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void CountChars([In] Borland.Delphi.AnsiString S, int MaxChars, ref int CharCount, ref int ByteCount)
      {
         var Len = (S.Data?.Length ?? 0);
         // Chars starts at 1 because the byte at I = 1 already begins the first character.
         var Chars = 1;
         var I = 1;
         while (I < Len && Chars < MaxChars)
         {
            Chars++;
            if (TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[I - 1], LeadBytes))
            {
               I = NextCharIndex(S, I);
            }
            else
            {
               I++;
            }
         }
         // When counting stops on a lead byte, ByteCount moves to that character's final byte, so
         // a multibyte character is never split. For bytes L, T, A with a two-byte lead and
         // MaxChars 1, ByteCount becomes 2.
         if (Chars == MaxChars && I < Len && TLeadBytes.op_In((Borland.Delphi.AnsiChar)S.Data[I - 1], LeadBytes))
         {
            I = NextCharIndex(S, I) - 1;
         }
         CharCount = Chars;
         ByteCount = I;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static int GetLocaleCodePage(uint Locale)
      {
         // This is a seven-character buffer. Text that does not parse as an integer falls back to
         // the system ANSI code page from GetACP.
         var Buffer = new System.Text.StringBuilder(7);
         Interop.NativeMethods.GetLocaleInfo(Locale, 4100, Buffer, Buffer.Capacity);
         return StrToIntDef(Buffer.ToString(), (int)(Interop.NativeMethods.GetACP()));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void InitSysLocale()
      {
         // These defaults stay when the culture reports a zero LCID or language.
         SysLocale.DefaultLCID = 1033;
         SysLocale.PriLangID = 9;
         SysLocale.SubLangID = 1;
         var localeID = (uint)System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
         if (localeID != 0)
         {
            SysLocale.DefaultLCID = (int)(localeID);
         }
         // The cast keeps the low 16 bits as the language ID. The low 10 bits are the primary
         // language and the rest is the sublanguage, so 1033 splits into 1033 & 1023 = 9 and 1033
         // >> 10 = 1, the same as the defaults.
         var langID = (ushort)localeID;
         if (langID != 0)
         {
            SysLocale.PriLangID = langID & 1023;
            SysLocale.SubLangID = langID >> 10;
         }
         // On NT-based systems above major version 4, both flags are set without asking the
         // system. Otherwise they follow the system metrics (SM_MIDEASTENABLED, SM_DBCSENABLED), read
         // through Windows Forms so that they can be read where user32 doesn't exist.
         if ((Win32Platform == ((int)(System.PlatformID.Win32NT))) && (Win32MajorVersion > 4))
         {
            SysLocale.MiddleEast = true;
            SysLocale.FarEast = true;
         }
         else
         {
            SysLocale.MiddleEast = System.Windows.Forms.SystemInformation.MidEastEnabled;
            SysLocale.FarEast = System.Windows.Forms.SystemInformation.DbcsEnabled;
         }
      }
   }
}
