/*
 * Wraps a System.DateTime in a value type that also acts as a floating-point day count: the OLE
 * Automation (OA) date, whose whole part counts days from 1899-12-30 and whose fraction is the
 * time of day. Constructors, FromOADate, FromBytes and the implicit numeric conversions come in
 * through that day count, while the arithmetic operators, the Trunc and Round helpers and the
 * IConvertible numeric methods go out through ToOADate. Building values from calendar fields
 * follows a single path: EncodeDate, EncodeTime, EncodeDateTime and the Replace methods all end in
 * TryEncodeDateTime, which accepts only years 100 to 9999. The Decode methods split a value into
 * fields and narrow each field to ushort. Range errors, conversion errors and their resource texts
 * come from Borland.Delphi.Units.System, so the static constructor runs that type's initializer
 * before anything else.
 */
namespace Borland.Delphi {
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    /// <summary>
    /// The only instance field is a DateTime, so equality, ordering and field access all act on
    /// that DateTime, and the double form is computed on demand by ToOADate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDateTime : IFormattable, IComparable, IConvertible
    {
        /// <summary>
        /// Holds the full value at DateTime tick precision; the OA double views of it are derived
        /// from this field and are not stored.
        /// </summary>
        private DateTime FValue;
        /// <summary>
        /// FMinValue and FMaxValue bound the same year range, 100 to 9999, that TryEncodeDateTime
        /// and DecodeDate accept; they are set once in the static constructor and read by MinValue
        /// and MaxValue.
        /// </summary>
        private static DateTime FMinValue;
        private static DateTime FMaxValue;
        /// <summary>
        /// Static initialization runs before any static member or operator of this struct is first
        /// used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDateTime()
        {
            // Forces the static initializer of Borland.Delphi.Units.System to run first, because
            // the range-error, conversion-error and resource-string helpers used throughout this
            // struct live on that type.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System ).TypeHandle);
            // The lower bound is 0100-01-01 00:00:00.000.
            TDateTime.FMinValue = new DateTime(100, 1, 1, 0, 0, 0, 0);
            // The upper bound is 9999-12-31 23:59:59.999, the last millisecond that
            // TryEncodeDateTime can build.
            TDateTime.FMaxValue = new DateTime(0x270f, 12, 0x1f, 0x17, 0x3b, 0x3b, 0x3e7);
        }
        /// <summary>
        /// Treats the argument as an OA date: 1.25 gives 1899-12-31 06:00. DateTime.FromOADate
        /// throws ArgumentException for values outside its supported range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime([System.Runtime.InteropServices.In] double AValue)
        {
            this.FValue = DateTime.FromOADate(AValue);
        }

        /// <summary>
        /// Treats the integer as a whole OA day number, so 0 gives 1899-12-30 at midnight and 2
        /// gives 1900-01-01.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime([System.Runtime.InteropServices.In] int ADays)
        {
            this.FValue = DateTime.FromOADate(ADays);
        }

        /// <summary>
        /// Passes the fields straight to the DateTime constructor, which throws
        /// ArgumentOutOfRangeException for invalid fields such as month 13. It does not apply the
        /// 100 to 9999 year limit that the Encode methods use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime([System.Runtime.InteropServices.In] int AYear, [System.Runtime.InteropServices.In] int AMonth, [System.Runtime.InteropServices.In] int ADay, [System.Runtime.InteropServices.In] int AHour, [System.Runtime.InteropServices.In] int AMinute, [System.Runtime.InteropServices.In] int ASecond, [System.Runtime.InteropServices.In] int AMilliSecond)
        {
            this.FValue = new DateTime(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond);
        }

        /// <summary>
        /// Formats with the current culture's default date and time pattern, exactly as
        /// DateTime.ToString() does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return this.FValue.ToString();
        }

        /// <summary>
        /// The three Parse overloads hand the text to the matching DateTime.Parse overload, so an
        /// unparseable string raises FormatException and a null string raises
        /// ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Parse([System.Runtime.InteropServices.In] string AValue)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = DateTime.Parse(AValue);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Parse([System.Runtime.InteropServices.In] string AValue, IFormatProvider AProvider)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = DateTime.Parse(AValue, AProvider);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Parse([System.Runtime.InteropServices.In] string AValue, IFormatProvider AProvider, DateTimeStyles AStyle)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = DateTime.Parse(AValue, AProvider, AStyle);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Year()
        {
            return this.FValue.Year;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Month()
        {
            return this.FValue.Month;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Day()
        {
            return this.FValue.Day;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Hour()
        {
            return this.FValue.Hour;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Minute()
        {
            return this.FValue.Minute;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Second()
        {
            return this.FValue.Second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int MilliSecond()
        {
            return this.FValue.Millisecond;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DayOfYear()
        {
            return this.FValue.DayOfYear;
        }

        /// <summary>
        /// System.DayOfWeek numbers Sunday as 0, so adding one gives Sunday = 1 through Saturday =
        /// 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DayOfWeek()
        {
            return unchecked(((int)this.FValue.DayOfWeek + 1));
        }

        /// <summary>
        /// Keeps only the time of day and rebuilds it through EncodeTime, which puts it on
        /// 1899-12-30. Its ToOADate is therefore the bare fraction of a day: 14:30:00 becomes about
        /// 0.6041667.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime Time()
        {
            TDateTime Result;
            int LHourValue = this.FValue.Hour;
            // Each field is checked against the ushort limit before the unchecked narrowing, so a
            // value that did not fit would raise a range error instead of wrapping.
            if (LHourValue > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            int LHour = LHourValue;
            int LMinuteValue = this.FValue.Minute;
            if (LMinuteValue > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            int LMinute = LMinuteValue;
            int LSecondValue = this.FValue.Second;
            if (LSecondValue > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            int LSecond = LSecondValue;
            int LMilliSecond = this.FValue.Millisecond;
            if (LMilliSecond > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            // The narrowed fields have already been range-checked, so the unchecked casts keep
            // their values. EncodeTime then checks them again against 23:59:59.999.
            Result = TDateTime.EncodeTime(unchecked((ushort)LHour), unchecked((ushort)LMinute), unchecked((ushort)LSecond), unchecked((ushort)LMilliSecond));
            return Result;
        }

        /// <summary>
        /// DateTime.Date keeps the same day at midnight and keeps the DateTime Kind, so for days on
        /// or after 1899-12-30 the OA value is a whole number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime Date()
        {
            TDateTime Result = new TDateTime();
            Result.FValue = this.FValue.Date;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsLeapYear(ushort AYear)
        {
            return DateTime.IsLeapYear(AYear);
        }

        /// <summary>
        /// Narrows DateTime.DaysInMonth to ushort. That library call throws
        /// ArgumentOutOfRangeException for a month outside 1 to 12 or a year outside 1 to 9999, and
        /// TryEncodeDateTime checks both before calling this.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DaysInMonth(ushort AYear, ushort AMonth)
        {
            ushort Result;
            int LDays = DateTime.DaysInMonth(AYear, AMonth);
            // The count of days in a month is at most 31, so the ushort range check guards the
            // unchecked narrowing below.
            if (LDays > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((ushort)LDays);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Now()
        {
            TDateTime Result = new TDateTime();
            Result.FValue = DateTime.Now;
            return Result;
        }

        /// <summary>
        /// Takes today from the local clock through Now and drops the time with Date.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime TheDate()
        {
            TDateTime Result = TDateTime.Now().Date();
            return Result;
        }

        /// <summary>
        /// Takes the local time of day through Now().Time(), so the date part is 1899-12-30 and the
        /// OA value is only the fraction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime TheTime()
        {
            TDateTime Result = TDateTime.Now().Time();
            return Result;
        }

        /// <summary>
        /// Reads the local year through Now and narrows it to ushort after the range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort TheYear()
        {
            ushort Result;
            TDateTime LNow = TDateTime.Now();
            int LYear = LNow.Year();
            if (LYear > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((ushort)LYear);
            return Result;
        }

        /// <summary>
        /// Forwards to the five-output overload and discards both the weekday and the leap-year
        /// result. For years below 100 the three outputs therefore come back as zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeDate([System.Runtime.InteropServices.In] TDateTime AValue, [System.Runtime.InteropServices.Out] out ushort AYear, [System.Runtime.InteropServices.Out] out ushort AMonth, [System.Runtime.InteropServices.Out] out ushort ADay)
        {
            ushort LDayOfWeek;
            TDateTime.DecodeDate(AValue, out AYear, out AMonth, out ADay, out LDayOfWeek);
        }

        /// <summary>
        /// Splits the value into year, month, day and a weekday numbered 1 (Sunday) to 7, and
        /// returns whether the year is a leap year. A DateTime year can be 1 to 99, which is
        /// outside the accepted range; in that case every output is zero and the result is false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DecodeDate([System.Runtime.InteropServices.In] TDateTime AValue, [System.Runtime.InteropServices.Out] out ushort AYear, [System.Runtime.InteropServices.Out] out ushort AMonth, [System.Runtime.InteropServices.Out] out ushort ADay, [System.Runtime.InteropServices.Out] out ushort ADOW)
        {
            bool Result;
            int LYear = AValue.Year();
            if (LYear > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            AYear = unchecked((ushort)LYear);
            // Years outside 100 to 9999 zero all four outputs. A caller can tell this apart from a
            // real date only by the zero month, because a real date always has a month of 1 to 12.
            if (AYear < 0x64 || AYear > 0x270f)
            {
                AYear = 0;
                AMonth = 0;
                ADay = 0;
                ADOW = 0;
                Result = false;
            }
            else
            {
                int LMonth = AValue.Month();
                if (LMonth > 0xffff)
                {
                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                }
                AMonth = unchecked((ushort)LMonth);
                int LDay = AValue.Day();
                if (LDay > 0xffff)
                {
                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                }
                ADay = unchecked((ushort)LDay);
                int LDayOfWeek = AValue.DayOfWeek();
                if (LDayOfWeek > 0xffff)
                {
                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                }
                ADOW = unchecked((ushort)LDayOfWeek);
                // The return value reports a leap year, not success. A valid date in a common
                // year, such as 2023-05-01, also returns false, so callers cannot use the result
                // to tell valid dates from zeroed ones.
                Result = TDateTime.IsLeapYear(AYear);
            }
            return Result;
        }

        /// <summary>
        /// Splits the time of day into ushort hour, minute, second and millisecond, with a range
        /// check before each narrowing. The date part, including years below 100, does not affect
        /// the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeTime([System.Runtime.InteropServices.In] TDateTime AValue, [System.Runtime.InteropServices.Out] out ushort AHour, [System.Runtime.InteropServices.Out] out ushort AMinute, [System.Runtime.InteropServices.Out] out ushort ASecond, [System.Runtime.InteropServices.Out] out ushort AMilliSecond)
        {
            int LHour = AValue.Hour();
            if (LHour > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            AHour = unchecked((ushort)LHour);
            int LMinute = AValue.Minute();
            if (LMinute > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            AMinute = unchecked((ushort)LMinute);
            int LSecond = AValue.Second();
            if (LSecond > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            ASecond = unchecked((ushort)LSecond);
            int LMilliSecond = AValue.MilliSecond();
            if (LMilliSecond > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            AMilliSecond = unchecked((ushort)LMilliSecond);
        }
        /// <summary>
        /// Uses the four-output DecodeDate and then DecodeTime. For years below 100 the date
        /// outputs are zero, but the time outputs are still filled from the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeDateTime([System.Runtime.InteropServices.In] TDateTime AValue, [System.Runtime.InteropServices.Out] out ushort AYear, [System.Runtime.InteropServices.Out] out ushort AMonth, [System.Runtime.InteropServices.Out] out ushort ADay, [System.Runtime.InteropServices.Out] out ushort AHour, [System.Runtime.InteropServices.Out] out ushort AMinute, [System.Runtime.InteropServices.Out] out ushort ASecond, [System.Runtime.InteropServices.Out] out ushort AMilliSecond)
        {
            TDateTime.DecodeDate(AValue, out AYear, out AMonth, out ADay);
            TDateTime.DecodeTime(AValue, out AHour, out AMinute, out ASecond, out AMilliSecond);
        }

        /// <summary>
        /// Builds a midnight value through TryEncodeDate. An invalid date such as 2023-02-29 is
        /// reported through ConvertError with a resource message, and Result then holds the default
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDate(ushort AYear, ushort AMonth, ushort ADay)
        {
            TDateTime Result;
            if (!TDateTime.TryEncodeDate(AYear, AMonth, ADay, out Result))
            {
                // The message text is looked up by resource identifier on
                // Borland.Delphi.Units.System.
                Borland.Delphi.Units.System.ConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof( Borland.Delphi.Units.System ), Strings.ResourceStrings.ResolveString(524)));
            }
            return Result;
        }

        /// <summary>
        /// Builds a time on 1899-12-30 through TryEncodeTime. Fields above 23:59:59.999 are
        /// reported through ConvertError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            TDateTime Result;
            if (!TDateTime.TryEncodeTime(AHour, AMinute, ASecond, AMilliSecond, out Result))
            {
                Borland.Delphi.Units.System.ConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof( Borland.Delphi.Units.System ), Strings.ResourceStrings.ResolveString(604)));
            }
            return Result;
        }
        /// <summary>
        /// Validates all seven fields together through TryEncodeDateTime and reports a failure
        /// through ConvertError. ReplaceDate and ReplaceTime use this method, so their failures are
        /// reported here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDateTime([System.Runtime.InteropServices.In] ushort AYear, [System.Runtime.InteropServices.In] ushort AMonth, [System.Runtime.InteropServices.In] ushort ADay, [System.Runtime.InteropServices.In] ushort AHour, [System.Runtime.InteropServices.In] ushort AMinute, [System.Runtime.InteropServices.In] ushort ASecond, [System.Runtime.InteropServices.In] ushort AMilliSecond)
        {
            TDateTime Result;
            if (!TDateTime.TryEncodeDateTime(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, out Result))
            {
                Borland.Delphi.Units.System.ConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof( Borland.Delphi.Units.System ), Strings.ResourceStrings.ResolveString(684)));
            }
            return Result;
        }

        /// <summary>
        /// Uses the whole-date path with the time fields set to zero, so a success gives midnight
        /// of that date.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDate(ushort AYear, ushort AMonth, ushort ADay, out TDateTime ADate)
        {
            return TDateTime.TryEncodeDateTime(AYear, AMonth, ADay, 0, 0, 0, 0, out ADate);
        }

        /// <summary>
        /// Fixes the date at 1899-12-30, where ToOADate is zero, so the OA value of the result is
        /// just the fraction of the day: 06:00:00.000 gives 0.25.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond, out TDateTime ATime)
        {
            // 0x76b, 12 and 30 give year 1899, month 12 and day 30, which lies inside the 100 to
            // 9999 year range that TryEncodeDateTime requires.
            return TDateTime.TryEncodeDateTime(0x76b, 12, 30, AHour, AMinute, ASecond, AMilliSecond, out ATime);
        }

        /// <summary>
        /// Checks every field against its calendar range before building the DateTime, so the
        /// DateTime constructor never sees invalid input. On failure the output is the default
        /// struct value, and the method returns false instead of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDateTime([System.Runtime.InteropServices.In] ushort AYear, [System.Runtime.InteropServices.In] ushort AMonth, [System.Runtime.InteropServices.In] ushort ADay, [System.Runtime.InteropServices.In] ushort AHour, [System.Runtime.InteropServices.In] ushort AMinute, [System.Runtime.InteropServices.In] ushort ASecond, [System.Runtime.InteropServices.In] ushort AMilliSecond, [System.Runtime.InteropServices.Out] out TDateTime AValue)
        {
            int LValid;
            // The order of the checks matters. DaysInMonth is reached only after the year and
            // month are known to be valid, because short-circuit evaluation stops at the first
            // failing test. For example, 2024-02-30 fails because DaysInMonth gives 29, and
            // 2023-13-01 stops at the month test.
            if (AYear < 100 || AYear > 9999 || AMonth < 1 || AMonth > 12 || ADay < 1 || ADay > TDateTime.DaysInMonth(AYear, AMonth) || AHour > 0x17 || AMinute > 0x3b || ASecond > 0x3b || AMilliSecond > 0x3e7)
            {
                LValid = 0;
            }
            else
            {
                LValid = 1;
            }
            // Converts the 0 or 1 flag to a bool; only a value of 1, meaning every field passed,
            // counts as success.
            bool Result = LValid != 0;
            if (Result)
            {
                AValue.FValue = new DateTime(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond);
            }
            else
            {
                // On failure the out parameter still has to be assigned, so it is set to the
                // zero-initialized struct.
                AValue = new TDateTime();
            }
            return Result;
        }
        /// <summary>
        /// Keeps this value's time of day and puts it on a new calendar date. Because the result
        /// goes through EncodeDateTime, an invalid date is reported through ConvertError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime ReplaceDate(ushort AYear, ushort AMonth, ushort ADay)
        {
            ushort LHour;
            ushort LMinute;
            ushort LSecond;
            ushort LMilliSecond;
            TDateTime.DecodeTime(this, out LHour, out LMinute, out LSecond, out LMilliSecond);
            return TDateTime.EncodeDateTime(AYear, AMonth, ADay, LHour, LMinute, LSecond, LMilliSecond);
        }

        /// <summary>
        /// Takes only the date fields from ADate. If ADate's year is below 100, DecodeDate returns
        /// zeros and the encode step then reports a conversion error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime ReplaceDate([System.Runtime.InteropServices.In] TDateTime ADate)
        {
            ushort LYear;
            ushort LMonth;
            ushort LDay;
            TDateTime.DecodeDate(ADate, out LYear, out LMonth, out LDay);
            return this.ReplaceDate(LYear, LMonth, LDay);
        }

        /// <summary>
        /// Keeps this value's date and replaces its time of day. If this value's own year is below
        /// 100, the decoded date is zeros and the encode step fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime ReplaceTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            ushort LYear;
            ushort LMonth;
            ushort LDay;
            TDateTime.DecodeDate(this, out LYear, out LMonth, out LDay);
            return TDateTime.EncodeDateTime(LYear, LMonth, LDay, AHour, AMinute, ASecond, AMilliSecond);
        }

        /// <summary>
        /// Takes only the time fields from ATime, so the date part of ATime, including the
        /// 1899-12-30 date of EncodeTime results, is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime ReplaceTime([System.Runtime.InteropServices.In] TDateTime ATime)
        {
            ushort LHour;
            ushort LMinute;
            ushort LSecond;
            ushort LMilliSecond;
            TDateTime.DecodeTime(ATime, out LHour, out LMinute, out LSecond, out LMilliSecond);
            return this.ReplaceTime(LHour, LMinute, LSecond, LMilliSecond);
        }

        /// <summary>
        /// DateTime.AddMonths moves by calendar months and clamps the day to the end of the target
        /// month, so January 31 plus one month gives February 28 or 29. A negative count moves
        /// backwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDateTime AddMonth([System.Runtime.InteropServices.DefaultParameterValue(1)] int AMonths)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = this.FValue.AddMonths(AMonths);
            return Result;
        }

        /// <summary>
        /// Returns a struct holding the static lower bound 0100-01-01.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime MinValue()
        {
            TDateTime Result = new TDateTime();
            Result.FValue = TDateTime.FMinValue;
            return Result;
        }

        /// <summary>
        /// Returns a struct holding the static upper bound 9999-12-31 23:59:59.999.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime MaxValue()
        {
            TDateTime Result = new TDateTime();
            Result.FValue = TDateTime.FMaxValue;
            return Result;
        }

        /// <summary>
        /// Builds a value from an OA day count: -1.0 gives 1899-12-29 and 2.5 gives 1900-01-01 at
        /// noon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime FromOADate([System.Runtime.InteropServices.In] double AValue)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = DateTime.FromOADate(AValue);
            return Result;
        }

        /// <summary>
        /// Converts to the OA day count through DateTime.ToOADate, so sub-millisecond ticks are not
        /// carried into the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double ToOADate()
        {
            return this.FValue.ToOADate();
        }

        /// <summary>
        /// Reads eight bytes from index 0 as a double in the machine's byte order and treats it as
        /// an OA date. An array shorter than eight bytes makes BitConverter throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime FromBytes([System.Runtime.InteropServices.In] byte[] AValue)
        {
            return TDateTime.FromOADate(BitConverter.ToDouble(AValue, 0));
        }

        /// <summary>
        /// Writes the OA double as eight bytes in the machine's byte order, which FromBytes reads
        /// back. Only millisecond precision survives the round trip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] ToBytes([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            return BitConverter.GetBytes(AValue.ToOADate());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime FromObject(object AObject)
        {
            TDateTime Result;
            // Copies the stored DateTime directly, so no precision is lost through a double round
            // trip.
            if (AObject is TDateTime)
            {
                Result.FValue = ( (TDateTime) AObject ).FValue;
            }
            else
            {
                if (AObject is DateTime)
                {
                    Result = (DateTime) AObject;
                }
                else
                {
                    // A boxed double is read as an OA day count, just like the implicit double
                    // conversion.
                    if (AObject is double)
                    {
                        Result = TDateTime.FromOADate((double) AObject);
                    }
                    else
                    {
                        // A bool becomes an OA number: true maps to -1 (1899-12-29) and false maps
                        // to 0 (1899-12-30), which ToBoolean turns back into false.
                        if (AObject is bool)
                        {
                            if ((bool) AObject)
                            {
                                Result.FValue = (DateTime) TDateTime.FromOADate(-1);
                            }
                            else
                            {
                                Result.FValue = (DateTime) TDateTime.FromOADate(0);
                            }
                        }
                        else
                        {
                            try
                            {
                                Result = TDateTime.FromOADate(Convert.ToDouble(AObject));
                            }
                            catch (System.Exception E)
                            {
                                // When the numeric route throws, the exception is stored in
                                // ExceptionObject while the text-parsing fallback runs and is
                                // cleared afterwards. A parse failure in the fallback propagates
                                // to the caller.
                                Borland.Delphi.Units.System.ExceptionObject = E;
                                Result = TDateTime.Parse(Convert.ToString(AObject));
                                Borland.Delphi.Units.System.ExceptionObject = null;
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Truncates the OA day count toward zero with the library's Int64 helper: 1.75 gives 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static long op_Trunc([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            return Borland.Delphi.Units.System.TruncToInt64(AValue.ToOADate());
        }

        /// <summary>
        /// Math.Round rounds half to even, so OA 2.5 gives 2 and 3.5 gives 4; noon on 1899-12-30
        /// (OA 0.5) therefore rounds to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static long op_Round([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            return unchecked((long)Math.Round(AValue.ToOADate()));
        }

        /// <summary>
        /// Negates the OA day count and returns it as a double, not as a date. A non-finite result
        /// raises OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator -([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            double Result;
            double LValue;
            double LOADate = AValue.ToOADate();
            LValue = - LOADate;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// Unary plus returns the OA day count unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator +([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            return AValue.ToOADate();
        }

        /// <summary>
        /// Adds the two OA day counts as plain numbers: 1.5 + 2.25 gives 3.75. A non-finite sum
        /// raises OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator +([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            double Result;
            double LValue;
            double LSum = Left.ToOADate() + Right.ToOADate();
            LValue = LSum;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// Adds the double as a span of days on the DateTime, so 1.5 adds 36 hours. Going past the
        /// DateTime range throws from DateTime addition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator +([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] double Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Left.FValue + TimeSpan.FromDays(Right);
            return Result;
        }

        /// <summary>
        /// The mirrored form adds the same day span through DateTime.Add, which gives the same
        /// result as the form with the date on the left.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator +([System.Runtime.InteropServices.In] double Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Right.FValue.Add(TimeSpan.FromDays(Left));
            return Result;
        }

        /// <summary>
        /// Adds the TimeSpan at tick precision without converting to a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator +([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TimeSpan Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Left.FValue + Right;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator +([System.Runtime.InteropServices.In] TimeSpan Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Right.FValue + Left;
            return Result;
        }
        /// <summary>
        /// Adds a whole number of days through TimeSpan.FromDays; for example, adding 7 moves the
        /// value one week ahead and keeps its time of day.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator +([System.Runtime.InteropServices.In] TDateTime Left, int Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Left.FValue + TimeSpan.FromDays(Right);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator +([System.Runtime.InteropServices.In] int Left, TDateTime Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Right.FValue.Add(TimeSpan.FromDays(Left));
            return Result;
        }

        /// <summary>
        /// Returns the difference of the two OA day counts as a double: 12:00 on 1900-01-02 minus
        /// 1900-01-01 gives 1.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator -([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            double Result;
            double LValue;
            double LDifference = Left.ToOADate() - Right.ToOADate();
            LValue = LDifference;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// Moves back by a span of days: subtracting 0.25 removes six hours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator -([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] double Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Left.FValue - TimeSpan.FromDays(Right);
            return Result;
        }

        /// <summary>
        /// Computes the number minus this value's OA day count and reads the difference as a new OA
        /// date: 2.0 minus OA 1.0 (1899-12-31) gives OA 1.0, which is 1899-12-31 again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator -([System.Runtime.InteropServices.In] double Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            TDateTime LDifference;
            double LSubtracted;
            double LValue;
            // The cast to double uses the implicit conversion to ToOADate.
            LSubtracted = Left - (double)Right;
            LValue = LSubtracted;
            // Finite differences pass through the implicit double-to-date conversion, which uses
            // FromOADate; a non-finite difference raises OverflowException first.
            LDifference = (TDateTime) (IsFinite(LValue) ? LValue : throw new System.OverflowException());
            TDateTime Result = new TDateTime();
            Result.FValue = (DateTime) LDifference;
            return Result;
        }

        /// <summary>
        /// Subtracts the TimeSpan at tick precision; a result before DateTime.MinValue throws from
        /// DateTime subtraction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator -([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TimeSpan Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Left.FValue - Right;
            return Result;
        }

        /// <summary>
        /// Subtracts whole days through TimeSpan.FromDays and keeps the time of day.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime operator -([System.Runtime.InteropServices.In] TDateTime Left, int Right)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = Left.FValue - TimeSpan.FromDays(Right);
            return Result;
        }

        /// <summary>
        /// Multiplies the OA day counts as plain numbers and returns a double; the product is not
        /// turned back into a date.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator *([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            double Result;
            double LValue;
            double LProduct = Left.ToOADate() * Right.ToOADate();
            LValue = LProduct;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// Scales the OA day count: OA 2.0 times 1.5 gives 3.0. A non-finite product raises
        /// OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator *([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] double Right)
        {
            double Result;
            double LValue;
            double LProduct = Left.ToOADate() * Right;
            LValue = LProduct;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// The integer is widened to double before multiplying, so the result matches the double
        /// overload for the same value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator *([System.Runtime.InteropServices.In] TDateTime Left, int Right)
        {
            double Result;
            double LValue;
            double LProduct = Left.ToOADate() * Right;
            LValue = LProduct;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// Divides one OA day count by the other. A zero divisor gives infinity or NaN, which the
        /// finiteness check turns into OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator /([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            double Result;
            double LValue;
            double LQuotient = Left.ToOADate() / Right.ToOADate();
            LValue = LQuotient;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// Dividing by 0.0 gives a non-finite quotient, which is reported as OverflowException
        /// rather than returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator /([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] double Right)
        {
            double Result;
            double LValue;
            double LQuotient = Left.ToOADate() / Right;
            LValue = LQuotient;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// The integer divisor is widened to double, so dividing by 0 gives infinity and raises
        /// OverflowException, not DivideByZeroException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator /([System.Runtime.InteropServices.In] TDateTime Left, int Right)
        {
            double Result;
            double LValue;
            double LQuotient = Left.ToOADate() / Right;
            LValue = LQuotient;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// The equality and ordering operators compare the stored DateTime values, and DateTime
        /// comparison looks only at ticks, so two values with different Kind but equal ticks count
        /// as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator ==([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            return Left.FValue == Right.FValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator !=([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            return Left.FValue != Right.FValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator <([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            return Left.FValue < Right.FValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator <=([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            return Left.FValue <= Right.FValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator >([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            return Left.FValue > Right.FValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator >=([System.Runtime.InteropServices.In] TDateTime Left, [System.Runtime.InteropServices.In] TDateTime Right)
        {
            return Left.FValue >= Right.FValue;
        }

        /// <summary>
        /// An integer becomes a whole OA day number, so 0 is 1899-12-30 at midnight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator TDateTime([System.Runtime.InteropServices.In] int AValue)
        {
            return TDateTime.FromOADate(AValue);
        }

        /// <summary>
        /// The long is widened to double and then read as an OA day count; values beyond
        /// FromOADate's range throw ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator TDateTime([System.Runtime.InteropServices.In] long AValue)
        {
            TDateTime Result;
            double LValue;
            LValue = AValue;
            Result = TDateTime.FromOADate(IsFinite(LValue) ? LValue : throw new System.OverflowException());
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator TDateTime([System.Runtime.InteropServices.In] double AValue)
        {
            return TDateTime.FromOADate(AValue);
        }

        /// <summary>
        /// The double view of a value is its OA day count, and the arithmetic operators rely on
        /// this conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator double([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            return AValue.ToOADate();
        }

        /// <summary>
        /// Wraps the DateTime as it is, keeping its ticks and Kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator TDateTime([System.Runtime.InteropServices.In] DateTime aValue)
        {
            TDateTime Result = new TDateTime();
            Result.FValue = aValue;
            return Result;
        }

        /// <summary>
        /// Returns the stored DateTime unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator DateTime([System.Runtime.InteropServices.In] TDateTime AValue)
        {
            return AValue.FValue;
        }

        /// <summary>
        /// Both formatting parameters go straight to DateTime.ToString, so the same format strings
        /// and providers apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ToString(string AFormat, IFormatProvider AProvider)
        {
            return this.FValue.ToString(AFormat, AProvider);
        }

        /// <summary>
        /// Compares against another value in this order: this struct or DateTime directly, then
        /// whatever Convert.ToDateTime accepts, then a number read as an OA day count. If every
        /// route fails, ConvertError is called and the result is 0. Convert.ToDateTime maps null to
        /// DateTime.MinValue, so any value compares greater than or equal to null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CompareTo(object AValue)
        {
            int Result;
            if (AValue is TDateTime)
            {
                Result = this.FValue.CompareTo(((TDateTime)AValue).FValue);
            }
            else
            {
                if (AValue is DateTime)
                {
                    Result = this.FValue.CompareTo((DateTime)AValue);
                }
                else
                {
                    // The outer handler catches a failure in either the date route or the numeric
                    // route and turns it into a conversion error.
                    try
                    {
                        try
                        {
                            Result = this.FValue.CompareTo(Convert.ToDateTime(AValue));
                        }
                        catch (System.Exception E)
                        {
                            // After the date conversion fails, the numeric route is tried, such as
                            // 2.5 for 1900-01-01 at noon; the first exception is stored in
                            // ExceptionObject in the meantime.
                            Borland.Delphi.Units.System.ExceptionObject = E;
                            Result = this.FValue.CompareTo(DateTime.FromOADate(Convert.ToDouble(AValue)));
                            Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                    }
                    catch (System.Exception E)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = E;
                        // Result is set to 0 after ConvertError so that the variable is assigned
                        // on this path.
                        Borland.Delphi.Units.System.ConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof( Borland.Delphi.Units.System ), Strings.ResourceStrings.ResolveString(772)));
                        Result = 0;
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Reports TypeCode.Object rather than DateTime, so callers using the type code see it as a
        /// general object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Truncates the OA day count and checks that it fits in a short. Adding 0x8000 moves the
        /// range -32768 to 32767 onto 0 to 65535, and negative sums become huge unsigned values.
        /// For example, -32769 becomes -1, which as ulong is far above 0xffff and raises a range
        /// error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public short ToInt16(IFormatProvider AProvider)
        {
            short Result;
            long LValue = Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
            if (unchecked((ulong)(LValue + 0x8000)) > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((short)LValue);
            return Result;
        }

        /// <summary>
        /// Uses the same shift trick as ToInt16 with 0x80000000, so only truncated values from
        /// -2147483648 to 2147483647 pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ToInt32(IFormatProvider AProvider)
        {
            int Result;
            long LValue = Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
            if (unchecked((ulong)(LValue + 0x80000000L)) > 0xffffffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((int)LValue);
            return Result;
        }

        /// <summary>
        /// The OA value is narrowed to float, which has a 24-bit mantissa. Near OA 45000 the
        /// spacing between floats is 2^-8 of a day, about 5.6 minutes, so times are rounded to that
        /// step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float ToSingle(IFormatProvider AProvider)
        {
            float LSingle;
            float LValue;
            float Result;
            LSingle = (float) this.ToOADate();
            LValue = LSingle;
            Result = IsFinite(LValue) ? LValue : throw new System.OverflowException();
            return Result;
        }

        /// <summary>
        /// The double view is exactly the OA day count, as with the implicit conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double ToDouble(IFormatProvider AProvider)
        {
            return this.ToOADate();
        }

        /// <summary>
        /// Returns the stored DateTime through the implicit conversion; the provider is not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DateTime ToDateTime(IFormatProvider AProvider)
        {
            return (DateTime) (this);
        }

        /// <summary>
        /// The result is false only when the OA value is exactly 0, which is 1899-12-30 at
        /// midnight, the value FromObject builds from false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ToBoolean(IFormatProvider AProvider)
        {
            return !(this.ToOADate() == 0);
        }

        /// <summary>
        /// Converts the OA double through Convert.ToDecimal, so the result follows that library's
        /// rounding of doubles to decimal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public decimal ToDecimal(IFormatProvider AProvider)
        {
            return Convert.ToDecimal(this.ToOADate());
        }

        /// <summary>
        /// Uses the shift trick again: adding 0x80 maps -128 to 127 onto 0 to 255, and anything
        /// else raises a range error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sbyte ToSByte(IFormatProvider AProvider)
        {
            sbyte Result;
            long LValue = Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
            if (unchecked((ulong)(LValue + 0x80)) > 0xff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((sbyte)LValue);
            return Result;
        }

        /// <summary>
        /// Converting to ulong makes negative truncated values huge, so the single comparison
        /// rejects both negative values and values above 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte ToByte(IFormatProvider AProvider)
        {
            byte Result;
            long LValue = Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
            // For example, OA -1.0 truncates to -1, which as ulong exceeds 0xff and raises a range
            // error.
            if (unchecked((ulong)LValue) > 0xff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((byte)LValue);
            return Result;
        }

        /// <summary>
        /// The same unsigned comparison allows only truncated values from 0 to 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ushort ToUInt16(IFormatProvider AProvider)
        {
            ushort Result;
            long LValue = Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
            if (unchecked((ulong)LValue) > 0xffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((ushort)LValue);
            return Result;
        }

        /// <summary>
        /// Allows truncated values from 0 to 4294967295; a negative value fails through the ulong
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint ToUInt32(IFormatProvider AProvider)
        {
            uint Result;
            long LValue = Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
            if (unchecked((ulong)LValue) > 0xffffffff)
            {
                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
            }
            Result = unchecked((uint)LValue);
            return Result;
        }

        /// <summary>
        /// Returns the truncated OA day count with no further range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long ToInt64(IFormatProvider AProvider)
        {
            return Borland.Delphi.Units.System.TruncToInt64(this.ToOADate());
        }

        /// <summary>
        /// Unlike the other integer conversions, Convert.ToUInt64 rounds the double half to even
        /// instead of truncating, so OA 2.5 gives 2 and 3.5 gives 4. A negative value raises
        /// OverflowException from that library call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ulong ToUInt64(IFormatProvider AProvider)
        {
            return Convert.ToUInt64(this.ToOADate());
        }

        /// <summary>
        /// Formats with the provider's default pattern through DateTime.ToString(IFormatProvider).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ToString(IFormatProvider AProvider)
        {
            return this.FValue.ToString(AProvider);
        }

        /// <summary>
        /// Returns the first character of the provider-formatted text; (1 - 1) is the zero-based
        /// index of that first character.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public char ToChar(IFormatProvider AProvider)
        {
            return this.ToString(AProvider)[(1 - 1)];
        }

        /// <summary>
        /// Returns this boxed value when asked for this struct, an OA-zero value (1899-12-30) when
        /// the type code is Empty, and otherwise leaves the conversion to DateTime's own
        /// IConvertible.ToType with the same provider.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object ToType(Type AType, IFormatProvider AProvider)
        {
            object Result;
            if (object.Equals(AType, typeof( TDateTime )))
            {
                Result = this;
            }
            else
            {
                TypeCode LTypeCode = Type.GetTypeCode(AType);
                // Type.GetTypeCode returns Empty for a null Type, so a null target type gives the
                // OA-zero date instead of an exception.
                if (LTypeCode == TypeCode.Empty)
                {
                    Result = TDateTime.FromOADate(0);
                }
                else
                {
                    // Boxing the stored DateTime as IConvertible hands every other target type to
                    // DateTime's own conversion rules.
                    IConvertible LConvertible = this.FValue;
                    Result = LConvertible.ToType(AType, AProvider);
                }
            }
            return Result;
        }

        /// <summary>
        /// The arithmetic operators and conversions call this check to reject NaN and both
        /// infinities, so those results surface as OverflowException instead of being returned or
        /// turned into dates.
        /// </summary>
        private static bool IsFinite(double AValue)
        {
            return !double.IsNaN(AValue) && !double.IsInfinity(AValue);
        }
    }
}
