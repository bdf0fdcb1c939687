/*
 * Static date and time helpers over TDateTime values whose whole part counts days and whose
 * fraction is the time of day, as the scaling in IncDay and IncHour shows. Field getters decode a
 * value through SysUtils.DecodeDate or DecodeTime and pick or combine fields, while the Start and
 * End helpers re-encode through SysUtils.EncodeDate or RecodeTime, which moves a day to
 * 23:59:59.999. Every span rests on DaySpanBetween; spans are scaled and checked by CheckFinite,
 * Between functions truncate the spans, and WithinPast functions compare the truncated counts.
 * Encode functions wrap Try variants and throw through the Invalid...Error helpers, and Recode
 * functions merge new fields into a decoded value, with 65535 meaning keep the field. The
 * week-of-year and week-of-month code shares one first-week rule, and the Julian and Unix
 * conversions are plain arithmetic on the day count.
 */
using Borland.Delphi;

namespace Borland.Vcl.Units
{
    public sealed partial class DateUtils
    {
        
        public const byte DaysPerWeek = 7;
        
        public const byte WeeksPerFortnight = 2;

        public const byte MonthsPerYear = 12;
        
        public const byte YearsPerDecade = 10;
        
        public const byte YearsPerCentury = 100;
        
        public const ushort YearsPerMillennium = 1000;
        
        /// <summary>
        /// Day numbers run from 1 for DayMonday to 7 for DaySunday; DayOfTheWeek returns values in
        /// this 1..7 range, and the IsValid checks, the week encoders and WeekdayIsoMap all work in
        /// it.
        /// </summary>
        public const byte DayMonday = 1;
        
        public const byte DayTuesday = 2;
        
        public const byte DayWednesday = 3;
        
        public const byte DayThursday = 4;
        
        public const byte DayFriday = 5;
        
        public const byte DaySaturday = 6;
        
        public const byte DaySunday = 7;

        /// <summary>
        /// Fractions of the one-day unit that IncDay adds per whole number: one hour is 1/24 of a
        /// day, one minute 1/1440 and one second 1/86400.
        /// </summary>
        public const double OneHour = 0.041666666666666664;

        public const double OneMinute = 0.0006944444444444445;
        
        public const double OneSecond = 1.1574074074074073e-05;
        
        /// <summary>
        /// One day divided by 86,400,000; CompareTime and SameTime use it as the tolerance below
        /// which two time parts count as equal.
        /// </summary>
        public const double OneMillisecond = 1.1574074074074074e-08;

        /// <summary>
        /// Indexed by a leap-year flag, as DaysInAYear does: index 0 holds the common-year count
        /// and index 1 the leap-year count.
        /// </summary>
        public static readonly ushort[] DaysPerYear = {365, 366};
        
        /// <summary>
        /// Sentinel for leaving a field unchanged; TryRecodeDateTime and the Recode wrappers use
        /// the same value as the literal 65535. It equals ushort.MaxValue, which no field accepted
        /// by IsValidDate reaches, since years stop at 9999.
        /// </summary>
        public const ushort RecodeLeaveFieldAsIs = 65535;

        /// <summary>
        /// Static fields rather than constants, so changing one alters every YearSpan or MonthSpan
        /// result and the Between and WithinPast functions built on them. 30.4375 is 365.25 / 12. A
        /// value of 0 makes the divisions infinite, and CheckFinite then throws an
        /// OverflowException.
        /// </summary>
        public static double ApproxDaysPerMonth = 30.4375;
        
        public static double ApproxDaysPerYear = 365.25;

        /// <summary>
        /// Used by DecodeDateMonthWeek to remap a 1..7 day number from SysUtils.DecodeDateFully:
        /// entry n - 1 is read, so 1 becomes 7 and 2..7 become 1..6, which puts the value into the
        /// DayMonday..DaySunday range that the week code uses.
        /// </summary>
        internal static readonly ushort[] WeekdayIsoMap = {7, 1, 2, 3, 4, 5, 6};

        /// <summary>
        /// Offset between the Julian date and the modified Julian date; the MJD functions subtract
        /// it from or add it to a Julian date, so MJD 0 is Julian date 2400000.5.
        /// </summary>
        internal static TDateTime ModifiedJulianEpoch = (TDateTime)2400000.5;

        /// <summary>
        /// Type initializer: runs the runtime bootstrap, then forces the type initializers of the
        /// units this class calls into (System, SysUtils, Types, Math, SysConst, RTLConsts) so they
        /// are set up before any member here uses them, and calls Initialize as its last step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DateUtils()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Guards floating results: NaN or either infinity becomes an OverflowException instead of
        /// flowing into a TDateTime or a truncation. Any finite value, including 0 and negatives,
        /// comes back unchanged. The spans, the Inc functions for hours and smaller units,
        /// CompareTime, SameTime and the Julian and Unix conversions route their arithmetic through
        /// it.
        /// </summary>
        private static double CheckFinite(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                throw new System.OverflowException();
            }
            return value;
        }

        #region Public methods

        /// <summary>
        /// <para>
        /// Retrieves just the date component from the given date &amp; time value.
        /// </para>
        /// </summary>
        /// <param name="AValue">The date &amp; time from which to retrieve the date component value.</param>
        /// <returns>
        /// <para>
        /// The date component of the given AValue parameter, with the time component of the date &amp; time value set to 0:00:00.000 (midnight).
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime DateOf(TDateTime AValue)
        {
            // Truncation drops the fraction, so 36526.75 becomes 36526, which is midnight of the
            // same day; StartOfTheDay computes the same value.
            return (TDateTime)TDateTime.op_Trunc(AValue);
        }
        
        /// <summary>
        /// <para>
        /// Retrieves just the time component from the given date &amp; time value.
        /// </para>
        /// </summary>
        /// <param name="AValue">The date &amp; time from which to retrieve the time component value.</param>
        /// <returns>
        /// <para>
        /// The time component of the given AValue parameter without any day component.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime TimeOf(TDateTime AValue)
        {
            // Frac keeps only the fraction, so 36526.75 becomes 0.75, three quarters of a day,
            // with the day count dropped.
            return (TDateTime)Borland.Delphi.Units.System.Frac((double)AValue);
        }
        
        /// <summary>
        /// <para>
        /// Determines whether the specified date value occurs in a leap year.
        /// </para>
        /// </summary>
        /// <param name="AValue">
        /// <para>
        /// The date value for which to compare with.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Returns True if the date from the AValue parameter occurs in a leap year, otherwise False.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsInLeapYear(TDateTime AValue)
        {
            // The year comes from SysUtils.DecodeDate through YearOf, so the leap test applies to
            // the calendar year of the value.
            ushort year       = YearOf(AValue);
            bool   tempResult = TDateTime.IsLeapYear(year);
            return tempResult;
        }
        
        /// <summary>
        /// <para>
        /// Determines whether the given date &amp; time value occurs from the start of an additional 12 hour day. The additional day goes from midday to midday.  
        /// </para>
        /// </summary>
        /// <param name="AValue">
        /// <para>
        /// The date &amp; time value to test against.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Returns True if the time from the given AValue parameter occurs from the start of the 12:00:00.000 (midday) hour, otherwise False.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsPM(TDateTime AValue)
        {
            return HourOf(AValue) >= 12;
        }
        
        /// <summary>
        /// <para>
        /// Determines whether the given date value is correctly specified as a calendar date.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AMonth">
        /// <para>
        /// The month value to check.
        /// </para>
        /// </param>
        /// <param name="ADay">
        /// <para>
        /// The day value to check.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Returns True if the date specified by the AYear, AMonth and ADay parameters is a valid calendar date within the range 1:1:1 to 9999:12:31 inclusive, otherwise False.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidDate(ushort AYear, ushort AMonth, ushort ADay)
        {
            int temp;
            // The || chain short-circuits, so DaysInAMonth, which indexes by AMonth - 1, runs only
            // after the year and month have passed their range tests; ADay is then checked against
            // the month length. For example, day 30 in month 2 passes the range checks but fails
            // against February's length.
            if (AYear < 1 || AYear > 9999 || AMonth < 1 || AMonth > 12 || ADay < 1 || ADay > DaysInAMonth(AYear, AMonth))
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        /// <summary>
        /// True when each field is in its usual range (hour 0..23, minute and second 0..59,
        /// millisecond 0..999), and also for the single end-of-day value 24:00:00.000, because the
        /// second bracket cancels the failure only for that exact combination. Example: 24,0,0,0 is
        /// valid, while 24,0,0,1 and 23,60,0,0 are not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            int temp;
            if ((AHour >= 24 || AMinute >= 60 || ASecond >= 60 || AMilliSecond >= 1000) && (AHour != 24 || AMinute != 0 || ASecond != 0 || AMilliSecond != 0))
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        /// <summary>
        /// Both halves must pass, so 24:00:00.000 on a valid calendar date is accepted, and an
        /// invalid date fails whatever the time is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidDateTime(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            int temp;
            if (!IsValidDate(AYear, AMonth, ADay) || !IsValidTime(AHour, AMinute, ASecond, AMilliSecond))
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        /// <summary>
        /// <para>
        /// Determines whether the given date value is correctly specified as a month/week/day of week date.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AMonth">
        /// <para>
        /// The month value to check.
        /// </para>
        /// </param>
        /// <param name="AWeekOfMonth">
        /// <para>
        /// The week of month value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfWeek">
        /// <para>
        /// The day of week value to check.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Returns True if the date specified by the AYear, AMonth, AWeekOfMonth and ADayOfWeek parameters is a valid month/week/day of week date, otherwise False.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidDateMonthWeek(ushort AYear, ushort AMonth, ushort AWeekOfMonth, ushort ADayOfWeek)
        {
            int temp;
            // Only ranges are checked: weeks 1..5 and days 1..7 are accepted for any month, so
            // whether that week holds that day in the given month is not decided here.
            if (AYear < 1 || AYear > 9999 || AMonth < 1 || AMonth > 12 || AWeekOfMonth < 1 || AWeekOfMonth > 5 || ADayOfWeek < 1 || ADayOfWeek > 7)
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        /// <summary>
        /// <para>
        /// Determines whether the given date value is correctly specified as a year/day of year date.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfYear">
        /// <para>
        /// The day of year value to check.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Returns True if the date specified by the AYear and ADayOfYear parameters is a valid year/day of year date, otherwise False.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidDateDay(ushort AYear, ushort ADayOfYear)
        {
            int temp;
            // The short-circuit keeps DaysInAYear from running on a year outside 1..9999; day 366
            // then passes only in a leap year.
            if (AYear < 1 || AYear > 9999 || ADayOfYear < 1 || ADayOfYear > DaysInAYear(AYear))
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        /// <summary>
        /// <para>
        /// Determines whether the given date value is correctly specified as a year/week/day of week date.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AWeekOfYear">
        /// <para>
        /// The week of year value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfWeek">
        /// <para>
        /// The day of week value to check.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Returns True if the date specified by the AYear, AWeekOfYear and ADayOfWeek parameters is a valid year/week/day of week date, otherwise False.
        /// </para>
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidDateWeek(ushort AYear, ushort AWeekOfYear, ushort ADayOfWeek)
        {
            int temp;
            // Week 53 passes only for years where WeeksInAYear returns 53. The earlier year test
            // stops WeeksInAYear, and the EncodeDate call inside it, from seeing a year outside
            // 1..9999.
            if (AYear < 1 || AYear > 9999 || AWeekOfYear < 1 || AWeekOfYear > WeeksInAYear(AYear) || ADayOfWeek < 1 || ADayOfWeek > 7)
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DaysInYear(TDateTime AValue)
        {
            // Takes the calendar year of the value and returns 365 or 366 from DaysPerYear through
            // DaysInAYear.
            return DaysInAYear(YearOf(AValue));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DaysInAYear(ushort AYear)
        {
            // A true leap flag selects index 1 of DaysPerYear, false selects index 0.
            return DaysPerYear[TDateTime.IsLeapYear(AYear) ? 1 : 0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DaysInMonth(TDateTime AValue)
        {
            ushort result;
            ushort Year  = default;
            ushort Month = default;
            ushort Day   = default;
            // The value is decoded only to get the year and month; the day field is read and
            // discarded.
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            result = DaysInAMonth(Year, Month);
            return result;
        }
        
        /// <summary>
        /// Only February consults the leap-year test; every other month reads row 0 of
        /// SysUtils.MonthDays at column AMonth - 1. AMonth must therefore be 1..12 for the column
        /// to be in range, which IsValidDate ensures before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DaysInAMonth(ushort AYear, ushort AMonth)
        {
            bool tempCond;
            if (AMonth == 2)
            {
                tempCond = TDateTime.IsLeapYear(AYear);
            }else
            {
                tempCond = false;
            }
            return SysUtils.MonthDays[tempCond ? 1 : 0][AMonth - 1];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeeksInYear(TDateTime AValue)
        {
            return WeeksInAYear(YearOf(AValue));
        }
        
        /// <summary>
        /// A year has 53 weeks when January 1 is day 4, or day 3 in a leap year; otherwise it has
        /// 52. Example: with January 1 on day 3 in a 366-day year, December 31 lies 365 days later,
        /// and 365 % 7 = 1, so it falls on day 4 and the year reaches into a 53rd week under the
        /// first-week rule that TryEncodeDateWeek applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeeksInAYear(ushort AYear)
        {
            bool tempCond;
            ushort tempCond2;
            bool tempCond3;
            ushort result = 52;
            // tempCond2 holds January 1's day number; the nested branches below only fold the two
            // 53-week cases into tempCond.
            tempCond2 = DayOfTheWeek(SysUtils.EncodeDate(AYear, 1, 1));
            if (tempCond2 == 4)
            {
                tempCond = true;
            }else
            {
                if (tempCond2 == 3)
                {
                    tempCond3 = TDateTime.IsLeapYear(AYear);
                }else
                {
                    tempCond3 = false;
                }
                tempCond = tempCond3;
            }
            if (tempCond)
            {
                result++;
            }
            return result;
        }
        
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Today()
        {
            // Yesterday and Tomorrow return this same TheDate value shifted back or forward by one
            // whole day.
            TDateTime result = TDateTime.TheDate();
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Yesterday()
        {
            TDateTime result = TDateTime.TheDate() - 1;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime Tomorrow()
        {
            TDateTime result = TDateTime.TheDate() + 1;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsToday(TDateTime AValue)
        {
            // Compares AValue with the day that TheDate falls in, using IsSameDay's half-open
            // range.
            bool result = IsSameDay(AValue, TDateTime.TheDate());
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsSameDay(TDateTime AValue, TDateTime ABasis)
        {
            int temp;
            // The range is half-open: AValue must be at least the start of ABasis's day and
            // strictly less than the start of the next day. Example: ABasis 100.9 accepts 100.0
            // and 100.999 but not 101.0.
            if (!(AValue >= (TDateTime)TDateTime.op_Trunc(ABasis)) || !(AValue < (TDateTime)(TDateTime.op_Trunc(ABasis) + 1L)))
            {
                temp = 0;
            }else
            {
                temp = 1;
            }
            return temp != 0;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort YearOf(TDateTime AValue)
        {
            ushort Year  = default;
            ushort Month = default;
            ushort Day   = default;
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            return Year;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MonthOf(TDateTime AValue)
        {
            ushort Year  = default;
            ushort Month = default;
            ushort Day   = default;
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            return Month;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeekOf(TDateTime AValue)
        {
            // Delegates to WeekOfTheYear, which returns the week from DecodeDateWeek and discards
            // its year and day outputs.
            return WeekOfTheYear(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DayOf(TDateTime AValue)
        {
            ushort Day   = default;
            ushort Year  = default;
            ushort Month = default;
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            return Day;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort HourOf(TDateTime AValue)
        {
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            return Hour;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MinuteOf(TDateTime AValue)
        {
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            return Minute;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort SecondOf(TDateTime AValue)
        {
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            return Second;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MilliSecondOf(TDateTime AValue)
        {
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            return MilliSecond;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfTheYear(TDateTime AValue)
        {
            // Encodes January 1 of the value's year at midnight, dropping the month, day and time.
            return SysUtils.EncodeDate(YearOf(AValue), 1, 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfTheYear(TDateTime AValue)
        {
            // December 31 of the value's year, moved to its last millisecond by EndOfTheDay.
            return EndOfTheDay(SysUtils.EncodeDate(YearOf(AValue), 12, 31));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfTheMonth(TDateTime AValue)
        {
            TDateTime result;
            ushort Year  = default;
            ushort Month = default;
            ushort Day   = default;
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            // Keeps year and month from the decoded value and sets day 1; the time of day is
            // dropped because EncodeDate yields a whole day.
            result = SysUtils.EncodeDate(Year, Month, 1);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfTheMonth(TDateTime AValue)
        {
            TDateTime result;
            ushort Year  = default;
            ushort Month = default;
            ushort Day   = default;
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            // DaysInAMonth picks the last day, 28 to 31 depending on month and leap year, and
            // EndOfTheDay moves it to 23:59:59.999.
            result = EndOfTheDay(SysUtils.EncodeDate(Year, Month, DaysInAMonth(Year, Month)));
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfTheWeek(TDateTime AValue)
        {
            // Subtracts the days since day 1 of the value's week, so the result is midnight of
            // that week's day-1 date. Example: a value of 45.3 whose DayOfTheWeek is 3 gives 45 -
            // 2 = 43.
            return (TDateTime)(TDateTime.op_Trunc(AValue) - (DayOfTheWeek(AValue) - 1));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfTheWeek(TDateTime AValue)
        {
            // Six whole days after the week's first day, then moved to 23:59:59.999 of that day.
            return EndOfTheDay(StartOfTheWeek(AValue) + 6);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfTheDay(TDateTime AValue)
        {
            return (TDateTime)TDateTime.op_Trunc(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfTheDay(TDateTime AValue)
        {
            // Keeps the date and sets the time to the last millisecond, 23:59:59.999, rather than
            // to the next midnight, so the result still lies inside IsSameDay's range for that
            // date.
            return RecodeTime(AValue, 23, 59, 59, 999);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfAYear(ushort AYear)
        {
            // Midnight of January 1 of AYear; the year itself is not range-checked here.
            return SysUtils.EncodeDate(AYear, 1, 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfAYear(ushort AYear)
        {
            return EndOfTheDay(SysUtils.EncodeDate(AYear, 12, 31));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfAMonth(ushort AYear, ushort AMonth)
        {
            return SysUtils.EncodeDate(AYear, AMonth, 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfAMonth(ushort AYear, ushort AMonth)
        {
            // Encodes the month's last day as given by DaysInAMonth, then moves it to its last
            // millisecond.
            return EndOfTheDay(SysUtils.EncodeDate(AYear, AMonth, DaysInAMonth(AYear, AMonth)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfAWeek(ushort AYear, ushort AWeekOfYear, ushort ADayOfWeek = 1)
        {
            // ADayOfWeek defaults to 1, the first day of the week; EncodeDateWeek throws through
            // InvalidDateWeekError when the combination fails IsValidDateWeek.
            return EncodeDateWeek(AYear, AWeekOfYear, ADayOfWeek);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfAWeek(ushort AYear, ushort AWeekOfYear, ushort ADayOfWeek = 7)
        {
            // ADayOfWeek defaults to 7, so the result is the last day of the given week at
            // 23:59:59.999.
            return EndOfTheDay(EncodeDateWeek(AYear, AWeekOfYear, ADayOfWeek));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfADay(ushort AYear, ushort ADayOfYear)
        {
            // Throws through InvalidDateDayError when the day of year does not exist in AYear.
            return EncodeDateDay(AYear, ADayOfYear);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfADay(ushort AYear, ushort ADayOfYear)
        {
            return EndOfTheDay(EncodeDateDay(AYear, ADayOfYear));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime StartOfADay(ushort AYear, ushort AMonth, ushort ADay)
        {
            // Adds ADay - 1 whole days to the first of the month. Example: 2024, 3, 10 gives March
            // 1 plus 9 days.
            return StartOfAMonth(AYear, AMonth) + ADay - 1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EndOfADay(ushort AYear, ushort AMonth, ushort ADay)
        {
            // Unlike the overload above, this encodes year, month and day through
            // SysUtils.EncodeDate before moving to 23:59:59.999.
            return EndOfTheDay(SysUtils.EncodeDate(AYear, AMonth, ADay));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MonthOfTheYear(TDateTime AValue)
        {
            return MonthOf(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeekOfTheYear(TDateTime AValue)
        {
            ushort Year;
            ushort Week;
            ushort DayOfWeek;
            // DecodeDateWeek also yields the week's year and day number; only the week is
            // returned.
            DecodeDateWeek(AValue, out Year, out Week, out DayOfWeek);
            return Week;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeekOfTheYear(TDateTime AValue, ref ushort AYear)
        {
            ushort result;
            ushort DayOfWeek;
            // AYear receives the year that DecodeDateWeek reports for this week, next to the week
            // number returned.
            DecodeDateWeek(AValue, out AYear, out result, out DayOfWeek);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort HourOfTheYear(TDateTime AValue)
        {
            // Whole days before this one times 24, plus the current hour; the largest value, 365 *
            // 24 + 23 = 8783 on day 366, fits in ushort.
            return (ushort)(HourOf(AValue) + (DayOfTheYear(AValue) - 1) * 24);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint MinuteOfTheYear(TDateTime AValue)
        {
            // Hour of the year times 60 plus the minute; at most 8783 * 60 + 59 = 527039, which is
            // past ushort, so the 60u makes the sum uint.
            return MinuteOf(AValue) + HourOfTheYear(AValue) * 60u;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint SecondOfTheYear(TDateTime AValue)
        {
            // Minute of the year times 60 plus the second; at most 31,622,399, still within uint.
            return SecondOf(AValue) + MinuteOfTheYear(AValue) * 60;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long MilliSecondOfTheYear(TDateTime AValue)
        {
            // Widened to long before multiplying, since a leap year holds 31,622,400,000
            // milliseconds, more than uint can hold.
            return MilliSecondOf(AValue) + (long)SecondOfTheYear(AValue) * 1000;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeekOfTheMonth(TDateTime AValue)
        {
            ushort Week;
            ushort Year;
            ushort Month;
            ushort DayOfWeek;
            // DecodeDateMonthWeek may count the date in a week of the previous or next month, but
            // only the week number is returned here, not that month.
            DecodeDateMonthWeek(AValue, out Year, out Month, out Week, out DayOfWeek);
            return Week;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort WeekOfTheMonth(TDateTime AValue, ref ushort AYear, ref ushort AMonth)
        {
            ushort Week;
            ushort DayOfWeek;
            // AYear and AMonth receive the month the week is counted in, which can differ from the
            // calendar month of AValue near month boundaries.
            DecodeDateMonthWeek(AValue, out AYear, out AMonth, out Week, out DayOfWeek);
            return Week;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DayOfTheMonth(TDateTime AValue)
        {
            return DayOf(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort HourOfTheMonth(TDateTime AValue)
        {
            // Whole days before this one in the month times 24, plus the hour; at most 30 * 24 +
            // 23 = 743.
            return (ushort)(HourOf(AValue) + (DayOfTheMonth(AValue) - 1) * 24);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MinuteOfTheMonth(TDateTime AValue)
        {
            // At most 743 * 60 + 59 = 44639, so the ushort cast keeps the full value.
            return (ushort)(MinuteOf(AValue) + HourOfTheMonth(AValue) * 60);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint SecondOfTheMonth(TDateTime AValue)
        {
            // Promoted to uint before multiplying: up to 44639 * 60 + 59 = 2,678,399.
            return SecondOf(AValue) + MinuteOfTheMonth(AValue) * 60u;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint MilliSecondOfTheMonth(TDateTime AValue)
        {
            // At most 2,678,399,999 milliseconds, below uint's limit of 4,294,967,295.
            return MilliSecondOf(AValue) + SecondOfTheMonth(AValue) * 1000;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort DayOfTheWeek(TDateTime AValue)
        {
            // Works from the timestamp's whole-day number, so the time of day has no effect.
            // ((Date - 1) % 7) + 1 cycles through 1..7: Date 1 gives 1, Date 7 gives 7 and Date 8
            // gives 1 again.
            return (ushort)(((SysUtils.DateTimeToTimeStamp(AValue).Date - 1) % 7) + 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort HourOfTheWeek(TDateTime AValue)
        {
            // Whole days before this one in the week times 24, plus the hour; at most 6 * 24 + 23
            // = 167.
            return (ushort)(HourOf(AValue) + (DayOfTheWeek(AValue) - 1) * 24);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MinuteOfTheWeek(TDateTime AValue)
        {
            // At most 167 * 60 + 59 = 10079 minutes, so the cast to ushort keeps the value.
            return (ushort)(MinuteOf(AValue) + HourOfTheWeek(AValue) * 60);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint SecondOfTheWeek(TDateTime AValue)
        {
            // Up to 604,799 seconds in a week.
            return SecondOf(AValue) + MinuteOfTheWeek(AValue) * 60u;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint MilliSecondOfTheWeek(TDateTime AValue)
        {
            // Up to 604,799,999 milliseconds, within uint.
            return MilliSecondOf(AValue) + SecondOfTheWeek(AValue) * 1000;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort HourOfTheDay(TDateTime AValue)
        {
            return HourOf(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MinuteOfTheDay(TDateTime AValue)
        {
            ushort result;
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // A single DecodeTime call supplies both fields; 13:45 gives 45 + 13 * 60 = 825.
            result = (ushort)(Minute + Hour * 60);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint SecondOfTheDay(TDateTime AValue)
        {
            uint result;
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // The 60u literals make the arithmetic uint; 23:59:59 gives 86,399.
            result = Second + (Minute + Hour * 60u) * 60u;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint MilliSecondOfTheDay(TDateTime AValue)
        {
            uint result;
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // All in uint; the largest value, 23:59:59.999, gives 86,399,999.
            result = MilliSecond + (Second + (Minute + Hour * 60u) * 60u) * 1000u;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MinuteOfTheHour(TDateTime AValue)
        {
            return MinuteOf(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort SecondOfTheHour(TDateTime AValue)
        {
            ushort result;
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // Counts only inside the current hour; 59:59 gives 3599, which fits ushort.
            result = (ushort)(Second + Minute * 60);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint MilliSecondOfTheHour(TDateTime AValue)
        {
            uint result;
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // Up to 3,599,999 milliseconds.
            result = MilliSecond + (Second + Minute * 60u) * 1000u;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort SecondOfTheMinute(TDateTime AValue)
        {
            return SecondOf(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint MilliSecondOfTheMinute(TDateTime AValue)
        {
            uint result;
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(AValue, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // Up to 59,999 milliseconds.
            result = MilliSecond + Second * 1000u;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort MilliSecondOfTheSecond(TDateTime AValue)
        {
            return MilliSecondOf(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastYears(TDateTime ANow, TDateTime AThen, int AYears)
        {
            // Compares whole years as truncated by YearsBetween, with AYears inclusive; a YearSpan
            // of 2.9 truncates to 2, so it is within a limit of 2.
            return YearsBetween(ANow, AThen) <= AYears;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastMonths(TDateTime ANow, TDateTime AThen, int AMonths)
        {
            // Same pattern with MonthsBetween; 3.9 average months count as 3.
            return MonthsBetween(ANow, AThen) <= AMonths;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastWeeks(TDateTime ANow, TDateTime AThen, int AWeeks)
        {
            // Same pattern with WeeksBetween; 13 days count as 1 week.
            return WeeksBetween(ANow, AThen) <= AWeeks;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastDays(TDateTime ANow, TDateTime AThen, int ADays)
        {
            // Same pattern with DaysBetween; 3.99 days count as 3.
            return DaysBetween(ANow, AThen) <= ADays;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastHours(TDateTime ANow, TDateTime AThen, long AHours)
        {
            // Hours and the smaller units use long counts and limits, matching the long results of
            // the Between functions.
            return HoursBetween(ANow, AThen) <= AHours;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastMinutes(TDateTime ANow, TDateTime AThen, long AMinutes)
        {
            return MinutesBetween(ANow, AThen) <= AMinutes;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastSeconds(TDateTime ANow, TDateTime AThen, long ASeconds)
        {
            return SecondsBetween(ANow, AThen) <= ASeconds;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WithinPastMilliSeconds(TDateTime ANow, TDateTime AThen, long AMilliSeconds)
        {
            return MilliSecondsBetween(ANow, AThen) <= AMilliSeconds;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int YearsBetween(TDateTime ANow, TDateTime AThen)
        {
            // TruncToInt64 drops the fraction of the span before the value is narrowed to int, so
            // a YearSpan of 2.9 gives 2.
            return (int)Borland.Delphi.Units.System.TruncToInt64(YearSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int MonthsBetween(TDateTime ANow, TDateTime AThen)
        {
            // Truncates MonthSpan, so 91.3125 days, exactly 3.0 average months, give 3.
            return (int)Borland.Delphi.Units.System.TruncToInt64(MonthSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int WeeksBetween(TDateTime ANow, TDateTime AThen)
        {
            // Truncates WeekSpan; 13.9 days are 1.99 weeks and give 1.
            return (int)Borland.Delphi.Units.System.TruncToInt64(WeekSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DaysBetween(TDateTime ANow, TDateTime AThen)
        {
            // DaySpan is truncated, so 3.99 days count as 3.
            return (int)Borland.Delphi.Units.System.TruncToInt64(DaySpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long HoursBetween(TDateTime ANow, TDateTime AThen)
        {
            // Truncates HourSpan; 1.99 hours give 1.
            return Borland.Delphi.Units.System.TruncToInt64(HourSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long MinutesBetween(TDateTime ANow, TDateTime AThen)
        {
            return Borland.Delphi.Units.System.TruncToInt64(MinuteSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long SecondsBetween(TDateTime ANow, TDateTime AThen)
        {
            return Borland.Delphi.Units.System.TruncToInt64(SecondSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long MilliSecondsBetween(TDateTime ANow, TDateTime AThen)
        {
            // Kept as long: 25 days already hold 2,160,000,000 milliseconds, beyond int's range.
            return Borland.Delphi.Units.System.TruncToInt64(MilliSecondSpan(ANow, AThen));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double YearSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // Divides the day span by ApproxDaysPerYear, so results are average-year estimates:
            // 730.5 days give exactly 2.0.
            result = CheckFinite(DaySpan(ANow, AThen) / ApproxDaysPerYear);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double MonthSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // An average-month estimate: 91.3125 days / 30.4375 give 3.0.
            result = CheckFinite(DaySpan(ANow, AThen) / ApproxDaysPerMonth);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double WeekSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // Exact in days: 10.5 days give 1.5 weeks.
            result = CheckFinite(DaySpan(ANow, AThen) / 7);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double DaySpan(TDateTime ANow, TDateTime AThen)
        {
            // Each span and Between function reaches DaySpanBetween either through this method or
            // by calling it directly.
            return DaySpanBetween(ANow, AThen);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double HourSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // 24 hours per day: 1.25 days give 30 hours.
            result = CheckFinite(24 * DaySpanBetween(ANow, AThen));
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double MinuteSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // 1440 minutes per day: 0.5 days give 720.
            result = CheckFinite(1440 * DaySpanBetween(ANow, AThen));
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double SecondSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // 86400 seconds per day: 0.5 days give 43200.
            result = CheckFinite(86400 * DaySpanBetween(ANow, AThen));
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double MilliSecondSpan(TDateTime ANow, TDateTime AThen)
        {
            double result;
            // The d suffix keeps the product in double; 1 day gives 86,400,000.
            result = CheckFinite(86400000d * DaySpanBetween(ANow, AThen));
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncYear(TDateTime AValue, int ANumberOfYears = 1)
        {
            // Adds years as 12-month steps through SysUtils.IncMonth, so month-end handling, such
            // as a start on a day that the target month lacks, follows IncMonth.
            return SysUtils.IncMonth(AValue, ANumberOfYears * 12);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncWeek(TDateTime AValue, int ANumberOfWeeks = 1)
        {
            // Whole days are added, so the time of day is kept; a negative count moves backwards.
            return AValue + ANumberOfWeeks * 7;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncDay(TDateTime AValue, int ANumberOfDays = 1)
        {
            // Adds whole days; the fraction, and with it the time of day, is unchanged.
            return AValue + ANumberOfDays;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncHour(TDateTime AValue, long ANumberOfHours = 1)
        {
            TDateTime result;
            // Converts to hours, adds the count and converts back: 1.5 days plus 6 hours is (36 +
            // 6) / 24 = 1.75. Both the hour count and the result pass through CheckFinite.
            result = (TDateTime)CheckFinite((AValue * 24 + CheckFinite(ANumberOfHours)) / 24d);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncMinute(TDateTime AValue, long ANumberOfMinutes = 1)
        {
            TDateTime result;
            // Same scheme in minutes: 1.5 days plus 60 minutes is (2160 + 60) / 1440 = 1.5416...
            result = (TDateTime)CheckFinite((AValue * 1440 + CheckFinite(ANumberOfMinutes)) / 1440d);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncSecond(TDateTime AValue, long ANumberOfSeconds = 1)
        {
            TDateTime result;
            // Same scheme in seconds: 1.0 day plus 43200 seconds is (86400 + 43200) / 86400 = 1.5.
            result = (TDateTime)CheckFinite((AValue * 86400 + CheckFinite(ANumberOfSeconds)) / 86400d);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime IncMilliSecond(TDateTime AValue, long ANumberOfMilliSeconds = 1)
        {
            TDateTime result;
            // Same scheme in milliseconds; both scale factors are 86,400,000, so small steps stay
            // exact only as far as double precision allows.
            result = (TDateTime)CheckFinite((AValue * 86400000 + CheckFinite(ANumberOfMilliSeconds)) / 86400000d);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDateTime(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            TDateTime result;
            // On failure InvalidDateTimeError throws, so the return is reached only with an
            // encoded result. With its base date of 0, fields equal to 65535 are shown as a fixed
            // resource text and all others as given.
            if (!(TryEncodeDateTime(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, out result)))
            {
                InvalidDateTimeError(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, (TDateTime)0);
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeDateTime(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ADay, out ushort AHour, out ushort AMinute, out ushort ASecond, out ushort AMilliSecond)
        {
            // The out parameters must be assigned before they can be passed by ref, so they are
            // zeroed first; DecodeDate then fills the date fields and DecodeTime the time fields.
            AYear = AMonth = ADay = AHour = AMinute = ASecond = AMilliSecond = 0;
            SysUtils.DecodeDate(AValue, ref AYear, ref AMonth, ref ADay);
            SysUtils.DecodeTime(AValue, ref AHour, ref AMinute, ref ASecond, ref AMilliSecond);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDateWeek(ushort AYear, ushort AWeekOfYear, ushort ADayOfWeek = 1)
        {
            TDateTime result;
            // TryEncodeDateWeek takes the output before the defaulted ADayOfWeek, hence this
            // argument order.
            if (!(TryEncodeDateWeek(AYear, AWeekOfYear, out result, ADayOfWeek)))
            {
                InvalidDateWeekError(AYear, AWeekOfYear, ADayOfWeek);
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDateDay(ushort AYear, ushort ADayOfYear)
        {
            TDateTime result;
            // Throws through InvalidDateDayError when the year or day of year is out of range.
            if (!(TryEncodeDateDay(AYear, ADayOfYear, out result)))
            {
                InvalidDateDayError(AYear, ADayOfYear);
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeDateDay(TDateTime AValue, out ushort AYear, out ushort ADayOfYear)
        {
            // YearOf and DayOfTheYear each decode the value separately.
            AYear    = YearOf(AValue);
            ADayOfYear = DayOfTheYear(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDateMonthWeek(ushort AYear, ushort AMonth, ushort AWeekOfMonth, ushort ADayOfWeek)
        {
            // Initialized because TryEncodeDateMonthWeek takes it by ref and leaves it unchanged
            // on failure.
            TDateTime result = default;
            if (!(TryEncodeDateMonthWeek(AYear, AMonth, AWeekOfMonth, ADayOfWeek, ref result)))
            {
                InvalidDateMonthWeekError(AYear, AMonth, AWeekOfMonth, ADayOfWeek);
            }
            return result;
        }
        
        /// <summary>
        /// Splits a date into year, month, week of month and day of week under the same first-week
        /// rule as TryEncodeDateMonthWeek. A date before week 1 is counted in the last week of the
        /// previous month, and a date in a final partial week is moved to week 1 of the next month,
        /// so AYear and AMonth can differ from the calendar date. ADayOfWeek always holds the
        /// date's own day number after the WeekdayIsoMap remap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeDateMonthWeek(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort AWeekOfMonth, out ushort ADayOfWeek)
        {
            ushort DayOfMonth = default;
            AYear = AMonth = ADayOfWeek = 0;
            // DecodeDateFully supplies the day of month and a 1..7 day number, which the next line
            // remaps through WeekdayIsoMap.
            SysUtils.DecodeDateFully(AValue, ref AYear, ref AMonth, ref DayOfMonth, ref ADayOfWeek);
            ADayOfWeek = WeekdayIsoMap[ADayOfWeek - 1];
            int Adjust;
            ushort FirstDayDayOfWeek;
            // The 1st of the month decides where week 1 starts.
            TDateTime FirstOfMonth = SysUtils.EncodeDate(AYear, AMonth, 1);
            FirstDayDayOfWeek = DayOfTheWeek(FirstOfMonth);
            Adjust = DayOfMonth;
            // When the 1st is day 1..4, the week holding it is week 1 and Adjust counts from that
            // week's day 1; otherwise week 1 starts on the next day-1 date and earlier dates get
            // Adjust <= 0. Example: 1st on day 3, date 6 gives Adjust 8, week 2; 1st on day 6,
            // date 3 gives Adjust 1, week 1.
            if (FirstDayDayOfWeek < 5 || FirstDayDayOfWeek >= 8)
            {
                Adjust += FirstDayDayOfWeek - 1;
            }else
            {
                Adjust -= 8 - FirstDayDayOfWeek;
            }
            // Dates before week 1 belong to the last week of the previous month, so the previous
            // month's last day is decoded instead. Its week, month and year are kept, while its
            // day number goes into DayOfMonth, leaving this date's ADayOfWeek in place.
            if (Adjust <= 0)
            {
                DecodeDateMonthWeek(FirstOfMonth - 1, out AYear, out AMonth, out AWeekOfMonth, out DayOfMonth);
            }else
            {
                // Ceiling of Adjust / 7: 7 gives week 1 and 8 gives week 2.
                AWeekOfMonth = (ushort)(Adjust / 7);
                if (Adjust % 7 != 0)
                {
                    AWeekOfMonth = (ushort)(AWeekOfMonth + 1);
                }
                ushort DaysToCheck;
                ushort LastDayDayOfWeek;
                DaysToCheck  = DaysInAMonth(AYear, AMonth);
                LastDayDayOfWeek = DayOfTheWeek(SysUtils.EncodeDate(AYear, AMonth, DaysToCheck));
                // If the month's last day is day 1..3, that final partial week is counted as week
                // 1 of the next month. Example: a 31-day month ending on day 2 moves dates 30 and
                // 31, since 31 - 30 = 1 and 31 - 31 = 0 are both below 2, but keeps date 29.
                if (LastDayDayOfWeek >= 1 && LastDayDayOfWeek < 4)
                {
                    if (DaysToCheck - DayOfMonth < LastDayDayOfWeek)
                    {
                        AMonth = (ushort)(AMonth + 1);
                        // Month 13 wraps to January of the next year.
                        if (AMonth == 13)
                        {
                            AMonth = 1;
                            AYear  = (ushort)(AYear + 1);
                        }
                        AWeekOfMonth = 1;
                    }
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDateTime(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond, out TDateTime AValue)
        {
            // Delegates to TDateTime.TryEncodeDateTime; this wrapper adds no checks of its own.
            return TDateTime.TryEncodeDateTime(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, out AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDateWeek(ushort AYear, ushort AWeekOfYear, out TDateTime AValue, ushort ADayOfWeek = 1)
        {
            // AValue is reset to default before the check, so on failure the caller receives that
            // default rather than a date.
            bool result = IsValidDateWeek(AYear, AWeekOfYear, ADayOfWeek);
            AValue = default;
            if (result)
            {
                AValue = SysUtils.EncodeDate(AYear, 1, 1);
                int Adjust;
                ushort FirstDayDayOfWeek;
                FirstDayDayOfWeek = DayOfTheWeek(AValue);
                // Days from the Monday-start of week 1 to the wanted day, before correcting for
                // January 1's weekday.
                Adjust = (AWeekOfYear - 1) * 7 + ADayOfWeek - 1;
                // If January 1 is day 1..4, week 1 holds it and starts FirstDayDayOfWeek - 1 days
                // earlier, possibly in the previous year; otherwise week 1 starts 8 -
                // FirstDayDayOfWeek days later. Example: January 1 on day 3, week 1 day 1 gives
                // -2, December 30 of the year before; January 1 on day 6 gives +2, January 3.
                if (FirstDayDayOfWeek < 5 || FirstDayDayOfWeek >= 8)
                {
                    Adjust -= FirstDayDayOfWeek - 1;
                }else
                {
                    Adjust += 8 - FirstDayDayOfWeek;
                }
                AValue = AValue + Adjust;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDateDay(ushort AYear, ushort ADayOfYear, out TDateTime AValue)
        {
            bool result = IsValidDateDay(AYear, ADayOfYear);
            AValue = default;
            if (result)
            {
                // Day 1 of the year is January 1 itself, so ADayOfYear - 1 whole days are added;
                // day 60 is January 1 plus 59.
                AValue    = StartOfAYear(AYear) + ADayOfYear - 1;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDateMonthWeek(ushort AYear, ushort AMonth, ushort AWeekOfMonth, ushort ADayOfWeek, ref TDateTime AValue)
        {
            // AValue is written only when the check passes; otherwise the caller's value stays as
            // it was.
            bool result = IsValidDateMonthWeek(AYear, AMonth, AWeekOfMonth, ADayOfWeek);
            if (result)
            {
                AValue = SysUtils.EncodeDate(AYear, AMonth, 1);
                ushort FirstDayDayOfWeek = DayOfTheWeek(AValue);
                // Same first-week rule as TryEncodeDateWeek, applied to the 1st of the month.
                // Example: 1st on day 5, week 1 day 1 gives 0 + 3, so the 4th of the month.
                int Adjust = (AWeekOfMonth - 1) * 7 + ADayOfWeek - 1;
                if (FirstDayDayOfWeek < 5 || FirstDayDayOfWeek >= 8)
                {
                    Adjust -= FirstDayDayOfWeek - 1;
                }else
                {
                    Adjust += 8 - FirstDayDayOfWeek;
                }
                AValue = AValue + Adjust;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeYear(TDateTime AValue, ushort AYear)
        {
            // 65535 in every other position keeps those fields; TryRecodeDateTime does the merge.
            return RecodeDateTime(AValue, AYear, 65535, 65535, 65535, 65535, 65535, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeMonth(TDateTime AValue, ushort AMonth)
        {
            return RecodeDateTime(AValue, 65535, AMonth, 65535, 65535, 65535, 65535, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeDay(TDateTime AValue, ushort ADay)
        {
            return RecodeDateTime(AValue, 65535, 65535, ADay, 65535, 65535, 65535, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeHour(TDateTime AValue, ushort AHour)
        {
            return RecodeDateTime(AValue, 65535, 65535, 65535, AHour, 65535, 65535, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeMinute(TDateTime AValue, ushort AMinute)
        {
            return RecodeDateTime(AValue, 65535, 65535, 65535, 65535, AMinute, 65535, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeSecond(TDateTime AValue, ushort ASecond)
        {
            return RecodeDateTime(AValue, 65535, 65535, 65535, 65535, 65535, ASecond, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeMilliSecond(TDateTime AValue, ushort AMilliSecond)
        {
            return RecodeDateTime(AValue, 65535, 65535, 65535, 65535, 65535, 65535, AMilliSecond);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeDate(TDateTime AValue, ushort AYear, ushort AMonth, ushort ADay)
        {
            // Replaces year, month and day together and keeps the time fields.
            return RecodeDateTime(AValue, AYear, AMonth, ADay, 65535, 65535, 65535, 65535);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeTime(TDateTime AValue, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            // Replaces the four time fields and keeps the date; EndOfTheDay relies on this.
            return RecodeDateTime(AValue, 65535, 65535, 65535, AHour, AMinute, ASecond, AMilliSecond);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime RecodeDateTime(TDateTime AValue, ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            TDateTime result;
            // A failure reports the requested fields with AValue as base date, so fields left at
            // 65535 appear in the message with their decoded values from AValue.
            if (!(TryRecodeDateTime(AValue, AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, out result)))
            {
                InvalidDateTimeError(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, AValue);
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryRecodeDateTime(TDateTime AValue, ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond, out TDateTime AResult)
        {
            bool result;
            ushort TheYear        = default;
            ushort TheMonth        = default;
            ushort TheDay        = default;
            ushort TheHour        = default;
            ushort TheMinute        = default;
            ushort TheSecond        = default;
            ushort TheMilliSecond = default;
            // All seven fields are decoded first; then each parameter other than 65535 replaces
            // its field, and the merged set is encoded in one call.
            DecodeDateTime(AValue, out TheYear, out TheMonth, out TheDay, out TheHour, out TheMinute, out TheSecond, out TheMilliSecond);
            if (AYear != 65535)
            {
                TheYear = AYear;
            }
            if (AMonth != 65535)
            {
                TheMonth = AMonth;
            }
            if (ADay != 65535)
            {
                TheDay = ADay;
            }
            if (AHour != 65535)
            {
                TheHour = AHour;
            }
            if (AMinute != 65535)
            {
                TheMinute = AMinute;
            }
            if (ASecond != 65535)
            {
                TheSecond = ASecond;
            }
            if (AMilliSecond != 65535)
            {
                TheMilliSecond = AMilliSecond;
            }
            // Validation happens only here, on the merged fields, so whether one field is
            // acceptable can depend on the fields kept. Changing only the month of a day-31 date
            // to 4 hands day 31 with month 4 to TryEncodeDateTime to judge.
            result = TryEncodeDateTime(TheYear, TheMonth, TheDay, TheHour, TheMinute, TheSecond, TheMilliSecond, out AResult);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TValueRelationship CompareDate(TDateTime A, TDateTime B)
        {
            TValueRelationship result;
            // Only whole days are compared for equality. When they differ, the full values decide
            // the order, and since truncation never reverses an order, this agrees with comparing
            // the days.
            if (TDateTime.op_Trunc(A) == TDateTime.op_Trunc(B))
            {
                result = TValueRelationship.EqualsValue;
            }else
            {
                result = A < B ? TValueRelationship.MinValue : TValueRelationship.MaxValue;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SameDate(TDateTime A, TDateTime B)
        {
            // Equal whole-day parts only; times are ignored, so 100.1 and 100.9 match.
            return TDateTime.op_Trunc(A) == TDateTime.op_Trunc(B);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TValueRelationship CompareTime(TDateTime A, TDateTime B)
        {
            TValueRelationship result;
            // Time parts closer than OneMillisecond count as equal; otherwise the fractional parts
            // alone decide the order, and the dates play no part.
            if (
                CheckFinite(System.Math.Abs(CheckFinite(Borland.Delphi.Units.System.Frac((double)A) - Borland.Delphi.Units.System.Frac((double)B)))) < OneMillisecond
            )
            {
                result = TValueRelationship.EqualsValue;
            }else
            {
                result = (Borland.Delphi.Units.System.Frac((double)A)) < (Borland.Delphi.Units.System.Frac((double)B)) ? TValueRelationship.MinValue : TValueRelationship.MaxValue;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SameTime(TDateTime A, TDateTime B)
        {
            bool result;
            // Same tolerance as CompareTime: fractions that differ by less than OneMillisecond
            // match.
            result = CheckFinite(System.Math.Abs(CheckFinite(Borland.Delphi.Units.System.Frac((double)A) - Borland.Delphi.Units.System.Frac((double)B)))) < OneMillisecond;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort NthDayOfWeek(TDateTime AValue)
        {
            // Days 1-7 give 1, 8-14 give 2 and 29-31 give 5, so the result tells which occurrence
            // of its weekday in the month the date is.
            return (ushort)(((DayOfTheMonth(AValue) - 1) / 7) + 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DecodeDayOfWeekInMonth(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ANthDayOfWeek, out ushort ADayOfWeek)
        {
            ushort DayOfMonth = default;
            AYear = AMonth = 0;
            SysUtils.DecodeDate(AValue, ref AYear, ref AMonth, ref DayOfMonth);
            // Same count as NthDayOfWeek; the day number comes from DayOfTheWeek, not from
            // DecodeDate.
            ANthDayOfWeek = (ushort)(((DayOfMonth - 1) / 7) + 1);
            ADayOfWeek = DayOfTheWeek(AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime EncodeDayOfWeekInMonth(ushort AYear, ushort AMonth, ushort ANthDayOfWeek, ushort ADayOfWeek)
        {
            TDateTime result;
            // Throws through InvalidDayOfWeekInMonthError when the Try variant reports failure.
            if (!(TryEncodeDayOfWeekInMonth(AYear, AMonth, ANthDayOfWeek, ADayOfWeek, out result)))
            {
                InvalidDayOfWeekInMonthError(AYear, AMonth, ANthDayOfWeek, ADayOfWeek);
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncodeDayOfWeekInMonth(ushort AYear, ushort AMonth, ushort ANthDayOfWeek, ushort ADayOfWeek, out TDateTime AValue)
        {
            ushort FirstOfMonthDayOfWeek;
            ushort DayToUse;
            FirstOfMonthDayOfWeek = DayOfTheWeek(StartOfAMonth(AYear, AMonth));
            // If the wanted weekday is on or after the 1st's weekday, its first occurrence lies in
            // the same seven days; otherwise it falls into the following week. Example: 1st on day
            // 3, second day-5 date: 5 - 3 + 1 + 7 = 10. 1st on day 6, first day-2 date: 7 - 6 + 1
            // + 2 = 4.
            if (FirstOfMonthDayOfWeek <= (uint)ADayOfWeek)
            {
                DayToUse = (ushort)(ADayOfWeek - FirstOfMonthDayOfWeek + 1 + 7 * (ANthDayOfWeek - 1));
            }else
            {
                DayToUse = (ushort)(7 - FirstOfMonthDayOfWeek + 1 + ADayOfWeek + 7 * (ANthDayOfWeek - 1));
            }
            // Neither ANthDayOfWeek nor ADayOfWeek is range-checked above; a computed day past the
            // month end is left to SysUtils.TryEncodeDate to judge.
            return SysUtils.TryEncodeDate(AYear, AMonth, DayToUse, out AValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double DateTimeToJulianDate(TDateTime AValue)
        {
            double result;
            ushort Year  = default;
            ushort Month = default;
            ushort Day   = default;
            SysUtils.DecodeDate(AValue, ref Year, ref Month, ref Day);
            // Integer arithmetic with C# truncating division builds the day number, then the
            // fractional constant and Frac add the half day and time as doubles. Example for
            // 2000-01-01 00:00: (Month - 14) / 12 = -1, so 2483334 + 336 - 51 + 1 - 32075.5 =
            // 2451544.5.
            result = CheckFinite(1461 * (Year + 4800 + (Month - 14) / 12) / 4 + 367 * (Month - 2 - 12 * ((Month - 14) / 12)) / 12 - 3 * ((Year + 4900 + (Month - 14) / 12) / 100) / 4 + Day - 32075.5 + Borland.Delphi.Units.System.Frac((double)AValue));
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime JulianDateToDateTime(double AValue)
        {
            TDateTime result;
            if (!(TryJulianDateToDateTime(AValue, out result)))
            {
                // Thrown with AValue as the format argument when TryJulianDateToDateTime fails.
                throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(663638)), new object[] { AValue });
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryJulianDateToDateTime(double AValue, out TDateTime ADateTime)
        {
            bool result;
            // Integer steps turn the whole part of the Julian date into year, month and day; the
            // time is added back afterwards. Example: 2451544.5 truncates to 2451544, giving L
            // 2520114, N 68, YYYY 99 then 2000, MM 11 then 1 and DD 1, so 2000-01-01.
            int L = (int)(Borland.Delphi.Units.System.TruncToInt64(AValue) + 68570L);
            int N    = 4 * L / 146097;
            L    = L - (146097 * N + 3) / 4;
            int YYYY = 4000 * (L + 1) / 1461001;
            L    = L - 1461 * YYYY / 4 + 31;
            int MM   = 80 * L / 2447;
            int DD   = L - 2447 * MM / 80;
            L    = MM / 11;
            MM   = MM + 2 - 12 * L;
            YYYY = 100 * (N - 49) + YYYY + L;
            // The computed fields go to SysUtils.TryEncodeDate, so the result is false when they
            // fall outside what it accepts.
            result = SysUtils.TryEncodeDate((ushort)YYYY, (ushort)MM, (ushort)DD, out ADateTime);
            if (result)
            {
                // The fraction minus 0.5 sets the time: 2451544.5 gives 0.5 - 0.5 = midnight,
                // while 2451545.0 truncates to 2000-01-02 and 0 - 0.5 moves it back to 12:00 on
                // 2000-01-01.
                ADateTime = ADateTime + Borland.Delphi.Units.System.Frac(AValue) - 0.5;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double DateTimeToModifiedJulianDate(TDateTime AValue)
        {
            // Subtracts ModifiedJulianEpoch, so 2000-01-01 00:00, Julian 2451544.5, gives 51544.
            return (double)(DateTimeToJulianDate(AValue) - ModifiedJulianEpoch);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime ModifiedJulianDateToDateTime(double AValue)
        {
            // Adds the epoch back and converts; throws like JulianDateToDateTime on failure.
            return JulianDateToDateTime((double)(AValue + ModifiedJulianEpoch));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryModifiedJulianDateToDateTime(double AValue, out TDateTime ADateTime)
        {
            // Adds the epoch back and returns TryJulianDateToDateTime's result without throwing.
            return TryJulianDateToDateTime((double)(AValue + ModifiedJulianEpoch), out ADateTime);
        }
        
        /// <summary>
        /// A round trip through UnixToDateTime keeps whole seconds only, since the fraction of a
        /// second is dropped here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long DateTimeToUnix(TDateTime AValue)
        {
            double Seconds = (double)AValue;
            // The day count is shifted by 25569, scaled to milliseconds and rounded, then scaled
            // to seconds and truncated, so fractions of a second are dropped. Example: 25570.5
            // gives 1.5 * 86400 = 129600.
            return Borland.Delphi.Units.System.TruncToInt64(System.Math.Round((Seconds - 25569) * 86400000d) / 1000d);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TDateTime UnixToDateTime(long AValue)
        {
            double Seconds;
            Seconds = CheckFinite(AValue);
            TDateTime result;
            // Reverses DateTimeToUnix's shift: 129600 seconds are 1.5 days, giving 25570.5.
            result = (TDateTime)CheckFinite((Seconds / 86400) + 25569);
            return result;
        }

        /// <summary>
        /// Chooses the text for one field of an error message: the caller's value when one was
        /// given, otherwise the decoded base-date value, or a fixed resource text when the base
        /// date is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatDateField(ref DateHolder baseDate, ushort decodedValue, ushort fieldValue)
        {
            string result;
            // 65535 marks a field the caller left unchanged, so its text must come from the base
            // date.
            if (fieldValue == 65535)
            {
                if (baseDate.Date == (TDateTime)0)
                {
                    result = Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(663722));
                }else
                {
                    result = System.Convert.ToString((int)decodedValue);
                }
            }else
            {
                result = System.Convert.ToString((int)fieldValue);
            }
            return result;
        }

        /// <summary>
        /// <para>
        /// Raises an EConvertError exception.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AMonth">
        /// <para>
        /// The month value to check.
        /// </para>
        /// </param>
        /// <param name="ADay">
        /// <para>
        /// The day value to check.
        /// </para>
        /// </param>
        /// <param name="AHour">
        /// <para>
        /// The hour value to check.
        /// </para>
        /// </param>
        /// <param name="AMinute">
        /// <para>
        /// The minute value to check.
        /// </para>
        /// </param>
        /// <param name="ASecond">
        /// <para>
        /// The second value to check.
        /// </para>
        /// </param>
        /// <param name="AMilliSecond">
        /// <para>
        /// The millisecond value to check.
        /// </para>
        /// </param>
        /// <param name="ABaseDate">
        /// <para>
        /// An optional base date to use to correct for invalid field values.
        /// </para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvalidDateTimeError(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond, TDateTime ABaseDate = default(TDateTime))
        {
            // The base date is decoded into all seven fields up front so that FormatDateField can
            // show them for any field left at 65535.
            DateHolder baseDate;
            baseDate.Date = ABaseDate;
            ushort Year        = default;
            ushort Month       = default;
            ushort Day         = default;
            SysUtils.DecodeDate(baseDate.Date, ref Year, ref Month, ref Day);
            ushort Hour        = default;
            ushort Minute      = default;
            ushort Second      = default;
            ushort MilliSecond = default;
            SysUtils.DecodeTime(baseDate.Date, ref Hour, ref Minute, ref Second, ref MilliSecond);
            // Joins the date fields with SysUtils.DateSeparator, a resource text, the time fields
            // with TimeSeparator and the milliseconds after DecimalSeparator, then throws an
            // EConvertError formatted with that text; the method never returns normally.
            throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(663812)), new object[] { FormatDateField(ref baseDate, Year, AYear) + SysUtils.DateSeparator + FormatDateField(ref baseDate, Month, AMonth) + SysUtils.DateSeparator + FormatDateField(ref baseDate, Day, ADay) + Strings.ResourceStrings.ResolveString(663890) + FormatDateField(ref baseDate, Hour, AHour) + SysUtils.TimeSeparator + FormatDateField(ref baseDate, Minute, AMinute) + SysUtils.TimeSeparator + FormatDateField(ref baseDate, Second, ASecond) + SysUtils.DecimalSeparator + FormatDateField(ref baseDate, MilliSecond, AMilliSecond) });
        }

        /// <summary>
        /// <para>
        /// Raises an EConvertError exception.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AWeekOfYear">
        /// <para>
        /// The week of year value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfWeek">
        /// <para>
        /// The day of week value to check.
        /// </para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvalidDateWeekError(ushort AYear, ushort AWeekOfYear, ushort ADayOfWeek)
        {
            // Throws in every case; year, week and day go into the message format unchanged.
            throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(663896)), new object[] { AYear, AWeekOfYear, ADayOfWeek });
        }
        
        /// <summary>
        /// <para>
        /// Raises an EConvertError exception.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfYear">
        /// <para>
        /// The day of year value to check.
        /// </para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvalidDateDayError(ushort AYear, ushort ADayOfYear)
        {
            // Throws in every case with year and day of year as format arguments.
            throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(663976)), new object[] { AYear, ADayOfYear });
        }
        
        /// <summary>
        /// <para>
        /// Raises an EConvertError exception.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AMonth">
        /// <para>
        /// The month value to check.
        /// </para>
        /// </param>
        /// <param name="AWeekOfMonth">
        /// <para>
        /// The week of month value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfWeek">
        /// <para>
        /// The day of week value to check.
        /// </para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvalidDateMonthWeekError(ushort AYear, ushort AMonth, ushort AWeekOfMonth, ushort ADayOfWeek)
        {
            // Throws in every case with the four month-week fields as format arguments.
            throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(664054)), new object[] { AYear, AMonth, AWeekOfMonth, ADayOfWeek });
        }
        
        /// <summary>
        /// <para>
        /// Raises an EConvertError exception.
        /// </para>
        /// </summary>
        /// <param name="AYear">
        /// <para>
        /// The year value to check.
        /// </para>
        /// </param>
        /// <param name="AMonth">
        /// <para>
        /// The month value to check.
        /// </para>
        /// </param>
        /// <param name="ANthDayOfWeek">
        /// <para>
        /// The nth day of week value to check.
        /// </para>
        /// </param>
        /// <param name="ADayOfWeek">
        /// <para>
        /// The day of week value to check.
        /// </para>
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvalidDayOfWeekInMonthError(ushort AYear, ushort AMonth, ushort ANthDayOfWeek, ushort ADayOfWeek)
        {
            // Throws in every case with the four fields as format arguments.
            throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(664144)), new object[] { AYear, AMonth, ANthDayOfWeek, ADayOfWeek });
        }

        /// <summary>
        /// Called by the type initializer as its last step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize()
        {
        }
        
    }
}
