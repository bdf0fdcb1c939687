using System;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
    #region SysUtils
    public sealed partial class SysUtils {
        #region StrToDate

        /// <summary>
        /// Scans an optional AM/PM designator, an hour, and optional minute, second and fraction
        /// parts using the global separators. Pos is 1-based and advances past what was read.
        /// </summary>
        internal static bool TryScanTime(
                System.String S, ref int Pos, ref TDateTime Value)
        {
            UInt16 H = 0, I, MI, S1;
            Int32 AMPM;
            Byte Junk = 0;
            Boolean Result = false;
            AMPM = -1;
            // A designator may come before the digits; spaces after it are skipped. If none is
            // found here, one is looked for again after the digits.
            if (MatchSeparator(S, ref Pos, SysUtils.TimeAMString) ||
                MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655288)))
            {
                AMPM = 0;
            }
            else if (MatchSeparator(S, ref Pos, SysUtils.TimePMString) ||
                MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655296)))
            {
                AMPM = 12;
            }
            if (AMPM >= 0)
            {
                SkipSpaces(S, ref Pos);
            }
            if (ParseDigits(S, ref Pos, ref H, ref Junk))
            {
                I = 0; MI = 0; S1 = 0;
                // Each separator is optional, but once one is matched its digits must follow.
                // "10:" or "10:30:" fail, while "10" or "10:30" succeed with the missing parts
                // left at 0.
                if ((MatchSeparator(S, ref Pos, SysUtils.TimeSeparator)) &&
                    ((!ParseDigits(S, ref Pos, ref I, ref Junk)) ||
                    ((MatchSeparator(S, ref Pos, SysUtils.TimeSeparator)) &&
                    ((!ParseDigits(S, ref Pos, ref MI, ref Junk)) ||
                    ((MatchSeparator(S, ref Pos, SysUtils.DecimalSeparator)) &&
                    ((!ParseDigits(S, ref Pos, ref S1, ref Junk))))))))
                {
                    return false;
                }
                // A trailing designator is checked only when none was found before the number.
                if (AMPM < 0)
                {
                    if (MatchSeparator(S, ref Pos, SysUtils.TimeAMString) ||
                        MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655304)))
                    {
                        AMPM = 0;
                    }
                    else if (MatchSeparator(S, ref Pos, SysUtils.TimePMString) ||
                        MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655312)))
                    {
                        AMPM = 12;
                    }
                }
                if (AMPM >= 0)
                {
                    // With a designator the hour must be 1..12. 12 becomes 0 before the offset is
                    // added, so 12 AM gives 0, 12 PM gives 12 and 3 PM gives 15.
                    if ((H == 0) || (H > 12))
                    {
                        return false;
                    }
                    if (H == 12)
                    {
                        H = 0;
                    }
                    H += (UInt16)AMPM;
                }
                SkipSpaces(S, ref Pos);
                Result = TryEncodeTime(H, I, MI, S1, out Value);
            }
            return Result;
        }

        #endregion

        #region TryStrToDateTime

        /// <summary>
        /// Scans two or three numbers in the order of ShortDateFormat and encodes them as a date.
        /// Pos is 1-based and is left after any trailing separator and spaces.
        /// </summary>
        internal static bool TryScanDateWithSettings(string S, ref int Pos, ref TDateTime Value, TFormatSettings FormatSettings)
        {
            UInt16 N1 = 0, N2 = 0, N3 = 0;
            Byte N1Len = 0, N2Len = 0, N3Len = 0;
            UInt16 Day = 0, Month = 0, Year = 0;
            int DefCentury;
            DateFormatInfo.DateOrder Order;
            Boolean Result = false;
            Boolean numberPresence;
            byte partLen = 0;
            Order = GetDateOrder(FormatSettings.ShortDateFormat);

            // get date
            numberPresence = ParseDigits(S, ref Pos, ref N1, ref N1Len);
            // A date needs at least two numbers joined by the date separator; anything less fails
            // at once.
            if ((numberPresence == false) ||
                (MatchSeparator(S, ref Pos, FormatSettings.DateSeparator) == false) ||
                (ParseDigits(S, ref Pos, ref N2, ref N2Len) == false))
            {
                return Result;
            }
            if (MatchSeparator(S, ref Pos, FormatSettings.DateSeparator))
            {
                if (ParseDigits(S, ref Pos, ref N3, ref N3Len) == false)
                {
                    return Result;
                }
                switch (Order)
                {
                    case DateFormatInfo.DateOrder.doMDY: Year = N3; partLen = N3Len; Month = N1; Day = N2; break;
                    case DateFormatInfo.DateOrder.doDMY: Year = N3; partLen = N3Len; Month = N2; Day = N1; break;
                    case DateFormatInfo.DateOrder.doYMD: Year = N1; partLen = N1Len; Month = N2; Day = N3; break;
                }
                // Only a year part of at most two characters is windowed. For example, with
                // TheYear() returning 2030 and a window of 50, DefCentury is 1980 and the base is
                // 1900. Then "85" becomes 1985, and "20" becomes 1920, which is below 1980, so it
                // moves to 2020.
                if (partLen <= 2)
                {
                    DefCentury = TDateTime.TheYear() - FormatSettings.TwoDigitYearCenturyWindow;
                    Year += (UInt16)(DefCentury / 100 * 100);
                    // With a window of 0 no shift is done, and a short year always lands in the
                    // century of TheYear().
                    if ((FormatSettings.TwoDigitYearCenturyWindow > 0) && (Year < DefCentury))
                    { Year += 100; }
                }
            }
            else
            {
                // A two-part date takes its year from TheYear(). Only day-month-year order reads
                // day first; both other orders read month then day.
                Year = TDateTime.TheYear();
                switch (Order)
                {
                    case DateFormatInfo.DateOrder.doDMY: Day = N1; Month = N2; break;
                    default: Month = N1; Day = N2; break;
                }
            }

            // skip
            MatchSeparator(S, ref Pos, FormatSettings.DateSeparator);
            SkipSpaces(S, ref Pos);

            Result = TryEncodeDate(Year, Month, Day, out Value);
            return Result;
        }

        /// <summary>
        /// Same scan as TryScanTime, but separators and designators come from FormatSettings
        /// instead of the global values.
        /// </summary>
        internal static bool TryScanTimeWithSettings(
                string S, ref int Pos, ref TDateTime Value, TFormatSettings FormatSettings)
        {
            UInt16 hour = 0, minute, second, milliseconds;
            Int32 AMPM;
            Byte Junk = 0;
            Boolean Result = false;

            AMPM = -1;

            // get designator
            if (MatchSeparator(S, ref Pos, FormatSettings.TimeAMString) ||
                MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655320)))
            {
                AMPM = 0;
            }
            else if (MatchSeparator(S, ref Pos, FormatSettings.TimePMString) ||
                MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655328)))
            {
                AMPM = 12;
            }
            if (AMPM >= 0)
            {
                SkipSpaces(S, ref Pos);
            }

            // get time
            if (ParseDigits(S, ref Pos, ref hour, ref Junk))
            {
                minute = 0; second = 0; milliseconds = 0;
                // A separator with no digits after it fails the scan. An absent separator just
                // leaves minute, second and milliseconds at 0.
                if ((MatchSeparator(S, ref Pos, FormatSettings.TimeSeparator)) &&
                    ((!ParseDigits(S, ref Pos, ref minute, ref Junk)) ||
                    ((MatchSeparator(S, ref Pos, FormatSettings.TimeSeparator)) &&
                    ((!ParseDigits(S, ref Pos, ref second, ref Junk)) ||
                    ((MatchSeparator(S, ref Pos, FormatSettings.DecimalSeparator)) &&
                    ((!ParseDigits(S, ref Pos, ref milliseconds, ref Junk))))))))
                {
                    return false;
                }

                if (AMPM < 0)
                {
                    if (MatchSeparator(S, ref Pos, FormatSettings.TimeAMString) ||
                        MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655336)))
                    {
                        AMPM = 0;
                    }
                    else if (MatchSeparator(S, ref Pos, FormatSettings.TimePMString) ||
                        MatchSeparator(S, ref Pos, Strings.ResourceStrings.ResolveString(655344)))
                    {
                        AMPM = 12;
                    }
                }

                // process designator
                if (AMPM >= 0)
                {
                    // Same rule as the global-settings scanner: with a designator only hours 1..12
                    // pass, and 12 folds to 0 before the 0 or 12 offset is added.
                    if ((hour == 0) || (hour > 12))
                    {
                        return false;
                    }
                    if (hour == 12)
                    {
                        hour = 0;
                    }
                    hour += (UInt16)AMPM;
                }

                // skip
                SkipSpaces(S, ref Pos);

                Result = TryEncodeTime(hour, minute, second, milliseconds, out Value);
            }
            return Result;
        }

        #endregion
        /// <summary>
        /// Throws through RaiseConvertError with S as the message argument when the text is not a
        /// complete date.
        /// </summary>
        public static TDateTime StrToDate(string S)
        {
            TDateTime Result;
            if (!TryStrToDate(S, out Result))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655352)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToDate(string S, TFormatSettings FormatSettings)
        {
            TDateTime Result;
            if (!TryStrToDate(S, out Result, FormatSettings))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655422)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToDate(string S, IFormatProvider Provider)
        {
            TDateTime Result;
            if (!TryStrToDate(S, out Result, Provider))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655492)), new object[] { S });
            }
            return Result;
        }

        /// <summary>
        /// Returns Default instead of throwing whenever the text is not a complete date.
        /// </summary>
        public static TDateTime StrToDateDef(string S, TDateTime Default)
        {
            TDateTime Result;
            if (!TryStrToDate(S, out Result)) { Result = Default; }
            return Result;
        }

        public static TDateTime StrToDateDef(string S, TDateTime Default, TFormatSettings FormatSettings)
        {
            TDateTime Result;
            if (!TryStrToDate(S, out Result, FormatSettings)) { Result = Default; }
            return Result;
        }

        public static TDateTime StrToDateDef(string S, TDateTime Default, IFormatProvider Provider)
        {
            TDateTime Result;
            if (!TryStrToDate(S, out Result, Provider)) { Result = Default; }
            return Result;
        }

        public static bool TryStrToDate(string S, out TDateTime Value)
        {
            int Pos = 1;
            Value = default(TDateTime);
            if (TryStrToDate2(S, ref Pos, ref Value))
            {
                // Positions are 1-based, so success needs Pos past the last character. Any
                // unconsumed trailing text makes the whole conversion fail. A null S counts as
                // length 0.
                if (Pos <= (S == null ? 0 : S.Length))
                { return false; }
                else
                { return true; }
            }
            else
            {
                return false;
            }
        }

        public static bool TryStrToDate(string S, out TDateTime Value, TFormatSettings FormatSettings)
        {
            int Pos = 1;
            Value = default(TDateTime);
            if (TryScanDateWithSettings(S, ref Pos, ref Value, FormatSettings))
            {
                // Same whole-string rule: the scan must consume every character of S, or the
                // result is false.
                if (Pos <= (S == null ? 0 : S.Length))
                { return false; }
                else
                { return true; }
            }
            else
            {
                return false;
            }
        }

        public static bool TryStrToDate(string S, out TDateTime Value, IFormatProvider Provider)
        {
            Boolean Result = false;
            Value = default(TDateTime);
            try
            {
                // Any exception from Parse becomes a false result, with Value left at its default.
                Value = TDateTime.Parse(S, Provider);
                Result = true;
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        ///   Converts a string to a time value.</summary>
        /// <param name="S">
        ///   Textual representation of a time.</param>
        /// <returns>
        ///   TDateTime</returns>
        public static TDateTime StrToTime(string S)
        {
            TDateTime Result;
            if (!TryStrToTime(S, out Result))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655562)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToTime(string S, TFormatSettings FormatSettings)
        {
            TDateTime Result;
            if (!TryStrToTime(S, out Result, FormatSettings))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655632)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToTime(string S, IFormatProvider Provider)
        {
            TDateTime Result;
            if (!TryStrToTime(S, out Result, Provider))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655702)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToTimeDef(string S, TDateTime Default)
        {
            TDateTime Result;
            if (!TryStrToTime(S, out Result)) { Result = Default; }
            return Result;
        }

        public static TDateTime StrToTimeDef(string S, TDateTime Default, TFormatSettings FormatSettings)
        {
            TDateTime Result;
            if (!TryStrToTime(S, out Result, FormatSettings)) { Result = Default; }
            return Result;
        }

        public static TDateTime StrToTimeDef(string S, TDateTime Default, IFormatProvider Provider)
        {
            TDateTime Result;
            if (!TryStrToTime(S, out Result, Provider)) { Result = Default; }
            return Result;
        }

        /// <summary>
        ///   Determines whether it is possible to convert a string of to a time value.</summary>
        /// <param name="S">
        ///   Textual representation of a time.</param>
        /// <param name="Value">
        ///   Decoded time value.</param>
        /// <returns>
        ///   bool</returns>
        public static bool TryStrToTime(String S, out TDateTime Value)
        {
            Int32 Pos = 1;
            Value = default(TDateTime);
            if (TryScanTime(S, ref Pos, ref Value))
            {
                // Trailing text the scanner did not consume makes this false, even though a time
                // value was encoded.
                if (Pos <= (S == null ? 0 : S.Length))
                { return false; }
                else
                { return true; }
            }
            else
            {
                return false;
            }
        }

        public static bool TryStrToTime(string S, out TDateTime Value, TFormatSettings FormatSettings)
        {
            int Pos = 1;
            Value = default(TDateTime);
            if (TryScanTimeWithSettings(S, ref Pos, ref Value, FormatSettings))
            {
                // The time counts as parsed only when nothing is left after the scan; a null S
                // counts as length 0.
                if (Pos <= (S == null ? 0 : S.Length))
                { return false; }
                else
                { return true; }
            }
            else
            {
                return false;
            }
        }


        public static bool TryStrToTime(string S, out TDateTime Value, IFormatProvider Provider)
        {
            Boolean Result = false;
            Value = default(TDateTime);
            try
            {
                // NoCurrentDateDefault is passed here, but not in the date-only overload, so a
                // time-only string does not pick up the current date.
                Value = TDateTime.Parse(S, Provider, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
                Result = true;
            }
            catch (Exception)
            {
            }
            return Result;
        }

        public static TDateTime StrToDateTime(String S)
        {
            TDateTime Result;
            if (!TryStrToDateTime(S, out Result))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655772)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToDateTime(String S, TFormatSettings FormatSettings)
        {
            TDateTime Result;
            if (!TryStrToDateTime(S, out Result, FormatSettings))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655850)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToDateTime(String S, IFormatProvider Provider)
        {
            TDateTime Result;
            if (!TryStrToDateTime(S, out Result, Provider))
            {
                RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(SysConst), Strings.ResourceStrings.ResolveString(655928)), new object[] { S });
            }
            return Result;
        }

        public static TDateTime StrToDateTimeDef(String S, TDateTime Default)
        {
            TDateTime Result;
            if (!TryStrToDateTime(S, out Result)) { Result = Default; }
            return Result;
        }

        public static TDateTime StrToDateTimeDef(String S, TDateTime Default, TFormatSettings FormatSettings)
        {
            TDateTime Result;
            if (!TryStrToDateTime(S, out Result, FormatSettings)) { Result = Default; }
            return Result;
        }

        public static TDateTime StrToDateTimeDef(String S, TDateTime Default, IFormatProvider Provider)
        {
            TDateTime Result;
            if (!TryStrToDateTime(S, out Result, Provider)) { Result = Default; }
            return Result;
        }

        public static bool TryStrToDateTime(String S, out TDateTime Value, IFormatProvider Provider)
        {
            Boolean Result = false;
            Value = default(TDateTime);
            try
            {
                // Any parse exception is swallowed; the caller sees false and a default Value.
                Value = TDateTime.Parse(S, Provider, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
                Result = true;
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// The result is always Pos + 1 whatever the length of Ch, so callers consume exactly one
        /// input character per call.
        /// </summary>
        internal static int AppendAndAdvance(StringBuilder Buffer, int Pos, string Ch)
        {
            Buffer.Append(Ch);
            return Pos + 1;
        }

        /// <summary>
        /// Rewrites a classic date/time format into a .NET pattern one token at a time. Pos is a
        /// 1-based index into Format.
        /// </summary>
        public static string ConvertDelphiDateTimeFormat(String Format)
        {
            int Len = Format == null ? 0 : Format.Length;
            if (Len == 0)
            {
                return String.Empty;
            }
            if (Len == 1)
            {
                // A lone 'c' returns a fixed string instead of the expanded
                // short-date-plus-long-time form that 'c' gets inside a longer format.
                Char Cc = Format[0];
                if (Cc == 'c' || Cc == 'C')
                {
                    return Strings.ResourceStrings.ResolveString(656006);
                }
            }
            Decimal Pos = (Decimal)1.0;
            StringBuilder Result = new StringBuilder(Len);
            // Patterns come from the calling thread's current culture at the time of the call, so
            // the result varies with CurrentCulture.
            System.Globalization.DateTimeFormatInfo DateTimeFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
            int H = -1;
            int I = -1;
            bool AfterHour = false;
            while (Pos <= Len)
            {
                Char C = Format[(int)Pos - 1];
                int P;
                switch (C)
                {
                    case 'D':
                    case 'd':
                        P = 0;
                        while (((Pos + P) <= Len) &&
                         ((Format[(int)Pos + P - 1] == 'd') || (Format[(int)Pos + P - 1] == 'D'))) { P++; }
                        // A run of five d's becomes the culture's short date pattern and six its
                        // long date pattern. Any other run length is copied as that many 'd'
                        // characters.
                        switch (P)
                        {
                            case 5:
                                Result.Append(DateTimeFormat.ShortDatePattern); break;
                            case 6:
                                Result.Append(DateTimeFormat.LongDatePattern); break;
                            default:
                                Result.Append(Borland.Delphi.Units.System.StringOfChar('d', P)); break;
                        }
                        Pos = Pos + P;
                        break;

                    case 'T':
                    case 't':
                        // "tt" maps to the culture's long time pattern and a single 't' to the
                        // short time pattern.
                        if ((Pos < Len) &&
                            ((Format[(int)Pos + 1 - 1] == 't') || (Format[(int)Pos + 1 - 1] == 'T')))
                        {
                            Result.Append(DateTimeFormat.LongTimePattern);
                            Pos = Pos + 2;
                        }
                        else
                        {
                            Result.Append(DateTimeFormat.ShortTimePattern);
                            Pos++;
                        }
                        break;

                    case 'C':
                    case 'c':
                        Result.Append(DateTimeFormat.ShortDatePattern);
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656012));
                        Result.Append(DateTimeFormat.LongTimePattern);
                        break;

                    case 'H':
                    case 'h':
                        // The output index of this hour character is saved so a later AM/PM token
                        // can rewrite it. A second 'h' right after it is recorded in I.
                        H = Result.Length;
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656018));
                        if (Pos <= Len)
                        {
                            if (Format[(int)Pos - 1] == 'h' || Format[(int)Pos - 1] == 'H')
                            {
                                I = Result.Length;
                                Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656024));
                            }
                        }
                        break;

                    case 'A':
                    case 'a':
                        // The longest token is tried first, so a five-character match is never
                        // consumed as the three-character one.
                        if (string.Compare(Format, (int)Pos - 1, Strings.ResourceStrings.ResolveString(656030), 0, 5, true) == 0)
                        {
                            Result.Append(Strings.ResourceStrings.ResolveString(656044));
                            Pos = Pos + 5;
                        }
                        else if (string.Compare(Format, (int)Pos - 1, Strings.ResourceStrings.ResolveString(656052), 0, 4, true) == 0)
                        {
                            Result.Append(Strings.ResourceStrings.ResolveString(656064));
                            Pos = Pos + 4;
                        }
                        else if (string.Compare(Format, (int)Pos - 1, Strings.ResourceStrings.ResolveString(656072), 0, 3, true) == 0)
                        {
                            AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656082));
                            Pos = Pos + 3;
                        }
                        else
                        {
                            Pos = AppendAndAdvance(Result, (int)Pos, Borland.Delphi.Units.System.CharToString(C));
                        }
                        // Any 'a' token, matched or not, rewrites the hour characters written so
                        // far to lowercase 'h', which is the 12-hour specifier in .NET patterns.
                        // Only the most recent one or two hour positions are kept, and they are
                        // cleared after use.
                        if (H != -1)
                        {
                            Result[H] = 'h';
                            if (I != -1) { Result[I] = 'h'; }
                            H = -1;
                            I = -1;
                        }
                        break;

                    case '\\':
                        // Only the backslash is consumed; the next character is handled by the
                        // loop as usual.
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656088));
                        break;

                    case 'E':
                    case 'G':
                    case 'e':
                    case 'g':
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656096));
                        if (Pos <= Len)
                        {
                            // A directly repeated e or g, in either case, is consumed with the
                            // first, so "g" and "gg" give the same output. A third letter starts a
                            // new token.
                            if (Char.ToUpper(C) == Char.ToUpper(Format[(int)Pos - 1]))
                            {
                                Pos++;
                            }
                        }
                        break;

                    case '\'':
                    case '"':
                        Pos = AppendAndAdvance(Result, (int)Pos, Borland.Delphi.Units.System.CharToString(C));
                        P = 0;
                        // Text up to the matching quote is copied unchanged. An unterminated quote
                        // copies the rest of Format and emits no closing quote.
                        while (((Pos + P) <= Len) && (Format[(int)Pos + P - 1] != C)) { P++; }
                        Result.Append(Format, (int)Pos - 1, P);
                        Pos = Pos + P;
                        if (Pos <= Len)
                        {
                            Pos = AppendAndAdvance(Result, (int)Pos, Borland.Delphi.Units.System.CharToString(C));
                        }
                        break;

                    case 'Z':
                    case 'z':
                        Result.Append(Strings.ResourceStrings.ResolveString(656104));
                        // A whole run of z's of any length collapses into one output token.
                        while ((Pos <= Len) && ((Format[(int)Pos - 1] == 'z') || (Format[(int)Pos - 1] == 'Z'))) { Pos++; }
                        break;

                    case 'N':
                    case 'n':
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656114));
                        break;

                    case 'M':
                    case 'm':
                        // After an hour token, m means minutes and is mapped like n.
                        if (AfterHour)
                            goto case 'n';
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656120));
                        break;

                    case 'Y':
                    case 'y':
                        // Each y, m, n or s is mapped one character at a time, so a run such as
                        // "yyyy" emits one token per letter.
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656126));
                        break;

                    case 'S':
                    case 's':
                        Pos = AppendAndAdvance(Result, (int)Pos, Strings.ResourceStrings.ResolveString(656132));
                        break;

                    default:
                        Pos = AppendAndAdvance(Result, (int)Pos, Borland.Delphi.Units.System.CharToString(C));
                        break;
                }
                if (Char.IsLetter(C))
                {
                    AfterHour = (C == 'h' || C == 'H') || ((C == 'm' || C == 'M') && AfterHour);
                }
            }
            return Result.ToString();
        }
    }
    #endregion
}
