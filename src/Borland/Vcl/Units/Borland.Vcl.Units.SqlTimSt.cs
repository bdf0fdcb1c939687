using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using System;

namespace Borland.Vcl.Units
{
    /// <summary>
    /// Static helpers that wrap TSQLTimeStamp for callers working with boxed, variant-style values.
    /// The static constructor registers TSQLTimeStamp as a custom variant type, and VarSQLTimeStamp
    /// returns the id assigned there.
    /// </summary>
    public sealed class SqlTimSt
    {
        /// <summary>
        /// Represents TSQLTimeStamp custom VarType.
        /// </summary>
        public static int VarSQLTimeStamp()
        {
            // Returns whatever RegisterVariantType stored. The static constructor assigns it
            // before any member of this class can run.
            return VariantTypeId;
        }

        /// <summary>
        /// Checks VarType to SQLTimeStamp.
        /// </summary>
        public static bool VarIsSQLTimeStamp([In] [Variant] object aValue)
        {
            // A plain type test on the boxed value, so null and every other boxed type give false.
            return aValue is TSQLTimeStamp;
        }

        /// <summary>
        /// Conversion of Variant to TSQLTimeStamp.
        /// </summary>
        public static TSQLTimeStamp VarToSQLTimeStamp([In] [Variant] object aValue)
        {
            return TSQLTimeStamp.op_Implicit(aValue);
        }

        /// <summary>
        /// Converts a TSQLTimeStamp to a formatted string.
        /// </summary>
        /// <param name="Format">Format indicates the format to use when converting DateTime to a string.</param>
        /// <param name="DateTime">The DateTime value to convert.</param>
        public static string SQLTimeStampToStr([In] String Format, TSQLTimeStamp DateTime)
        {
            return DateTime.ToString(Format);
        }

        /// <summary>
        /// Converts a string to a TSQLTimeStamp, and returns whether the conversion succeeded.
        /// </summary>
        /// <param name="S">The string to convert to a DateTime.</param>
        /// <param name="TimeStamp">The value of the converted string.</param>
        public static bool TryStrToSQLTimeStamp([In] String S, ref TSQLTimeStamp TimeStamp)
        {
            return TSQLTimeStamp.TryParse(S, ref TimeStamp);
        }

        /// <summary>
        /// Converts the provided string to a TSQLTimeStamp.
        /// </summary>
        /// <param name="S">The string to convert to a DateTime.</param>
        public static TSQLTimeStamp StrToSQLTimeStamp([In] String S)
        {
            return TSQLTimeStamp.Parse(S);
        }

        /// <summary>
        /// Converts DateTime into TSQLTimeStamp.
        /// </summary>
        /// <param name="DateTime">DateTime to convert.</param>
        public static TSQLTimeStamp DateTimeToSQLTimeStamp([In] TDateTime DateTime)
        {
            // The cast uses the explicit conversion declared between TDateTime and TSQLTimeStamp,
            // so any range handling happens there.
            return (TSQLTimeStamp)DateTime;
        }

        /// <summary>
        /// Converts SQLTimeStamp into DateTime.
        /// </summary>
        /// <param name="DateTime">DateTime to convert.</param>
        public static TDateTime SQLTimeStampToDateTime([In] TSQLTimeStamp DateTime)
        {
            return (TDateTime)DateTime;
        }

        /// <summary>
        /// Calculates the day of week
        /// </summary>
        public static int SQLDayOfWeek([In] TSQLTimeStamp DateTime)
        {
            return DateTime.DayOfWeek();
        }

        /// <summary>
        /// Validate TSQLTimeStamp
        /// </summary>
        /// <param name="ASQLTimeStamp">The TSQLTimeStamp to validate</param>
        public static void CheckSqlTimeStamp([In] TSQLTimeStamp ASQLTimeStamp)
        {
            ASQLTimeStamp.Validate();
        }

        /// <summary>
        /// Returns a TSQLTimeStamp with zero values
        /// </summary>
        public static TSQLTimeStamp NullSQLTimeStamp()
        {
            // Month and day are 0 here, which is not a calendar date. Passing this value to
            // LocalToUTC or UTCToLocal makes the DateTime constructor throw.
            return TSQLTimeStamp.Empty();
        }

        /// <summary>
        /// Converts a string into a TSQLTimeStamp for variant access.
        /// </summary>
        [return: Variant]
        public static object VarSQLTimeStampCreate([In] String AValue)
        {
            return TSQLTimeStamp.Parse(AValue);
        }

        /// <summary>
        /// Converts a value (Delphi TDateTime) into a TSQLTimeStamp for variant access.
        /// </summary>
        [return: Variant]
        public static object VarSQLTimeStampCreate([In] TDateTime AValue)
        {
            return new TSQLTimeStamp(AValue);
        }

        /// <summary>
        /// Uses a variant to create a TSQLTimeStamp
        /// </summary>
        /// <param name="aDest">The Variant TSQLTimeStamp</param>
        /// <param name="ASQLTimeStamp">The TSQLTimeStamp</param>
        public static void VarSQLTimeStampCreate([Variant] ref object aDest, [In] TSQLTimeStamp ASQLTimeStamp)
        {
            // The previous contents of aDest are replaced by the boxed timestamp.
            aDest = ASQLTimeStamp;
        }

        /// <summary>
        /// Creates a variant for TSQLTimeStamp (0/0/0 00:00:00:000).
        /// </summary>
        [return: Variant]
        public static object VarSQLTimeStampCreate()
        {
            object tempVar = default(object);
            // Goes through the ref overload so every variant-producing overload stores the value
            // the same way.
            VarSQLTimeStampCreate(ref tempVar, TSQLTimeStamp.Empty());
            return tempVar;
        }

        /// <summary>
        /// Creates TSQLTimeStamp.
        /// </summary>
        /// <param name="ASQLTimeStamp">TSQLTimeStamp to use.</param>
        [return: Variant]
        public static object VarSQLTimeStampCreate([In] TSQLTimeStamp ASQLTimeStamp)
        {
            object tempVar = default(object);
            VarSQLTimeStampCreate(ref tempVar, ASQLTimeStamp);
            return tempVar;
        }

        /// <summary>
        /// Converts LocalTime to UtcTime
        /// </summary>
        /// <param name="TZInfo">Time Zone Info.</param>
        /// <param name="Value">Time To Convert.</param>
        public static TSQLTimeStamp LocalToUTC(ref TTimeZone TZInfo, ref TSQLTimeStamp Value)
        {
            // Reads Value as local time and returns the same instant in UTC, with the offset taken
            // from the machine's time zone by ToUniversalTime. Fractions is passed to DateTime as
            // milliseconds, so it must be 0 to 999. Larger values make the DateTime constructor
            // throw ArgumentOutOfRangeException.
            TSQLTimeStamp result;
            {
                System.DateTime OldValue;
                short TempParam = Value.Year;
                ushort TempParam2 = Value.Month;
                ushort TempParam3 = Value.Day;
                ushort TempParam4 = Value.Hour;
                ushort TempParam5 = Value.Minute;
                ushort TempParam6 = Value.Second;
                uint TempParam7 = Value.Fractions;
                // Fractions above int.MaxValue turn negative when cast to int and are rejected
                // here with a range error.
                if ((int)TempParam7 < 0)
                {
                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                }

                // This DateTime constructor gives Kind Unspecified, which ToUniversalTime treats
                // as local time. That is what makes this a local-to-UTC shift.
                OldValue = new System.DateTime(TempParam, TempParam2, TempParam3, TempParam4, TempParam5, TempParam6, (int)TempParam7).ToUniversalTime();
                {
                    int TempVal = OldValue.Year;
                    // Accepts only years that fit a short. Subtracting short.MinValue maps
                    // -32768..32767 onto 0..65535 (2024 becomes 34792), so one unsigned compare
                    // rejects both ends.
                    if ((uint)(TempVal - short.MinValue) > ushort.MaxValue)
                    {
                        throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                    }
                    else
                    {
                        result.Year = (short)TempVal;
                    }
                    {
                        int TempVal2 = OldValue.Month;
                        // Casting to uint turns a negative value into a huge one. The single
                        // compare therefore rejects negatives and values over ushort.MaxValue
                        // before narrowing, and each field below uses the same pattern.
                        if ((uint)TempVal2 > ushort.MaxValue)
                        {
                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                        }
                        else
                        {
                            result.Month = (ushort)TempVal2;
                        }
                        {
                            int TempVal3 = OldValue.Day;
                            if ((uint)TempVal3 > ushort.MaxValue)
                            {
                                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                            }
                            else
                            {
                                result.Day = (ushort)TempVal3;
                            }
                            {
                                int TempVal4 = OldValue.Hour;
                                if ((uint)TempVal4 > ushort.MaxValue)
                                {
                                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                }
                                else
                                {
                                    result.Hour = (ushort)TempVal4;
                                }
                                {
                                    int TempVal5 = OldValue.Minute;
                                    if ((uint)TempVal5 > ushort.MaxValue)
                                    {
                                        throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                    }
                                    else
                                    {
                                        result.Minute = (ushort)TempVal5;
                                    }
                                    {
                                        int TempVal6 = OldValue.Second;
                                        if ((uint)TempVal6 > ushort.MaxValue)
                                        {
                                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                        }
                                        else
                                        {
                                            result.Second = (ushort)TempVal6;
                                        }
                                        {
                                            int TempVal7 = OldValue.Millisecond;
                                            if (TempVal7 < 0)
                                            {
                                                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                            }
                                            else
                                            {
                                                // Only milliseconds are written back, so the result
                                                // carries millisecond precision.
                                                result.Fractions = (uint)TempVal7;
                                            }
                                            return result;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts UtcTime to LocalTime
        /// </summary>
        /// <param name="TZInfo">Time Zone Info.</param>
        /// <param name="Value">Time To Convert.</param>
        public static TSQLTimeStamp UTCToLocal(ref TTimeZone TZInfo, ref TSQLTimeStamp Value)
        {
            // The reverse of LocalToUTC: Value is read as UTC and shifted into the machine's time
            // zone. The same 0 to 999 rule applies to Fractions, and every field gets the same
            // range checks.
            TSQLTimeStamp result;
            {
                System.DateTime OldValue;
                short TempParam = Value.Year;
                ushort TempParam2 = Value.Month;
                ushort TempParam3 = Value.Day;
                ushort TempParam4 = Value.Hour;
                ushort TempParam5 = Value.Minute;
                ushort TempParam6 = Value.Second;
                uint TempParam7 = Value.Fractions;
                if ((int)TempParam7 < 0)
                {
                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                }

                // ToLocalTime treats a DateTime of Kind Unspecified as UTC, the opposite
                // assumption to LocalToUTC.
                OldValue = new System.DateTime(TempParam, TempParam2, TempParam3, TempParam4, TempParam5, TempParam6, (int)TempParam7).ToLocalTime();
                {
                    int TempVal = OldValue.Year;
                    if ((uint)(TempVal - short.MinValue) > ushort.MaxValue)
                    {
                        throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                    }
                    else
                    {
                        result.Year = (short)TempVal;
                    }
                    {
                        int TempVal2 = OldValue.Month;
                        if ((uint)TempVal2 > ushort.MaxValue)
                        {
                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                        }
                        else
                        {
                            result.Month = (ushort)TempVal2;
                        }
                        {
                            int TempVal3 = OldValue.Day;
                            if ((uint)TempVal3 > ushort.MaxValue)
                            {
                                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                            }
                            else
                            {
                                result.Day = (ushort)TempVal3;
                            }
                            {
                                int TempVal4 = OldValue.Hour;
                                if ((uint)TempVal4 > ushort.MaxValue)
                                {
                                    throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                }
                                else
                                {
                                    result.Hour = (ushort)TempVal4;
                                }
                                {
                                    int TempVal5 = OldValue.Minute;
                                    if ((uint)TempVal5 > ushort.MaxValue)
                                    {
                                        throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                    }
                                    else
                                    {
                                        result.Minute = (ushort)TempVal5;
                                    }
                                    {
                                        int TempVal6 = OldValue.Second;
                                        if ((uint)TempVal6 > ushort.MaxValue)
                                        {
                                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                        }
                                        else
                                        {
                                            result.Second = (ushort)TempVal6;
                                        }
                                        {
                                            int TempVal7 = OldValue.Millisecond;
                                            if (TempVal7 < 0)
                                            {
                                                throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                                            }
                                            else
                                            {
                                                result.Fractions = (uint)TempVal7;
                                            }
                                            return result;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void RegisterVariantType()
        {
            // Must run before VarSQLTimeStamp is read.
            VariantTypeId = Variants.RegisterCustomVariantType(typeof(TSQLTimeStamp));
        }

        internal static readonly int[] SignMultipliers = { 1, -1 };
        internal static readonly int[] TwelveHourOffsets = { -12, 12 };
        internal static readonly int[] TwentyFourHourOffsets = { -24, 24 };
        internal static readonly int[] SixtyMinuteOffsets = { -60, 60 };
        internal static readonly int[] SixtyMinuteBounds = { -60, 60 };
        /// <summary>
        /// Zero until RegisterVariantType assigns it.
        /// </summary>
        internal static int VariantTypeId;

        static SqlTimSt()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlTimSt).TypeHandle);
            // Forces the static constructors of the units this class relies on to run first, so
            // Variants is initialized before RegisterVariantType calls into it.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DBConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            // Registration comes last, once its dependencies are initialized.
            RegisterVariantType();
        }
    }
}
