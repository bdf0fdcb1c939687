/*
 * Converts an arbitrary boxed object to one fixed .NET or Delphi type per public method: single,
 * double, DateTime, string, bool, decimal, the signed and unsigned integers, char, Currency,
 * TDateTime and byte[]. Most converters read a type code from VarTypeOfObject and switch on it,
 * cast the object to the matching CLR type and widen, round, parse or range-check it. Unmatched
 * codes fall to System.Convert. The narrow and derived converters (single, sbyte, byte, ushort,
 * char, DateTime) reuse a wider converter and check its result. All of them read static settings
 * (NullStrictConvert, BooleanToStringRule) that the static constructor fills before any conversion
 * runs. Failures go to UnhandledConversionException with the source code and a target code.
 */
namespace Borland.Vcl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public partial class VariantHelper : TClassHelperBase
    {
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
        public static float ToSingle([In] object AObject)
        {
            float result;
            try
            {
                float value = (float) VariantHelper.ToDouble(AObject);
                // A finite double beyond the float range becomes Infinity when cast, and a NaN
                // stays NaN. Both are turned into an OverflowException, so the caller never
                // receives either value.
                if (float.IsNaN(value) || float.IsInfinity(value))
                {
                    throw new OverflowException();
                }
                result = value;
            }
            catch (Exception exception)
            {
                // ExceptionObject holds the caught exception only while
                // UnhandledConversionException runs and is cleared right after it. Code 4 is the
                // same number this file's switches use for float sources, so the report names the
                // source's code and the float target.
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 4);
                // Reached only if UnhandledConversionException returns normally. It forces 0 even
                // when the value was already assigned before the throw.
                result = 0f;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }


        /// <summary>
        /// Picks a widening cast, parse or System.Convert call by the object's type code. result
        /// starts at 0, so code 0, and code 1 with NullStrictConvert off, both return 0.0. Failures
        /// are reported with target code 5, which is also the code used for the double case below.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble([In] object AObject)
        {
            double result = 0;
            try
            {
                DateTime time;
                // Every converter with a switch in this file relies on the same numbering. 2 is
                // short, 3 int, 4 float, 5 double, 6 Currency, 7 TDateTime, 8 string, 11 bool, 14
                // decimal, 16–21 sbyte through ulong, 22 char and 23 DateTime, as the casts in the
                // cases show.
                int varType = VarTypeOfObject(AObject);
                switch (varType)
                {
                    case 0:
                        break;

                    // Code 1 raises VarTypeNullCastError only when NullStrictConvert is set, which
                    // the static constructor does by default. Otherwise it falls through with the
                    // 0 default.
                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(5);
                        }
                        break;

                    case 2:
                        result = (short) AObject;
                        break;

                    case 3:
                        result = (int) AObject;
                        break;

                    case 4:
                        result = (float) AObject;
                        break;

                    case 5:
                        result = (double) AObject;
                        break;

                    // Currency and TDateTime are converted through their explicit double
                    // operators, so a TDateTime yields its stored day number, fraction included.
                    case 6:
                        result = (double) ((Currency) AObject);
                        break;

                    case 7:
                        result = (double) ((TDateTime) AObject);
                        break;

                    // Strings are parsed by ParseDouble. "as string" cannot yield null here,
                    // because code 8 is reached only by string objects, as the other converters'
                    // direct (string) cast assumes.
                    case 8:
                        result = ParseDouble(AObject as string);
                        break;

                    // The bool becomes whatever number BooleanAsInteger returns for it, not a
                    // fixed 1 or 0.
                    case 11:
                        result = BooleanAsInteger((bool) AObject);
                        break;

                    // Code 12 has no dedicated cast; the object is handed to System.Convert, which
                    // works through IConvertible and throws InvalidCastException if the object
                    // lacks it.
                    case 12:
                        result = System.Convert.ToDouble(AObject);
                        break;

                    case 14:
                        result = decimal.ToDouble((decimal) AObject);
                        break;

                    case 16:
                        result = (sbyte) AObject;
                        break;

                    case 17:
                        result = (byte) AObject;
                        break;

                    case 18:
                        result = (ushort) AObject;
                        break;

                    case 19:
                        result = (uint) AObject;
                        break;

                    case 20:
                        result = ((long) AObject);
                        break;

                    case 21:
                        result = ((ulong) AObject);
                        break;

                    // A single char is turned into a one-character string and parsed like a
                    // string, so '7' gives 7.0 and a non-digit goes to the catch.
                    case 0x16:
                        result = ParseDouble(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    // A DateTime is expressed as an OLE Automation date: whole days in the integer
                    // part and the time of day as the fraction, so noon adds 0.5.
                    case 0x17:
                        time = (DateTime) AObject;
                        result = time.ToOADate();
                        break;

                    default:
                        result = System.Convert.ToDouble(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Code 5 tells UnhandledConversionException that double was the target; the source
                // code is looked up again from AObject.
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 5);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Has no try/catch of its own; failures are handled inside ToTDateTime. A DateTime is
        /// returned unchanged. Anything else goes through ToTDateTime and that result's explicit
        /// conversion back to DateTime.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ToDateTime([In] object AObject)
        {
            DateTime time;
            if (AObject is DateTime)
            {
                return (DateTime) AObject;
            }
            // This is the reverse of the DateTime-to-TDateTime cast that ToTDateTime uses for code
            // 23, so numbers and strings reach DateTime by the day-number route.
            time = (DateTime) ToTDateTime(AObject);
            return time;
        }


        /// <summary>
        /// Produces text for each type code. result starts as "", so code 0, and code 1 with
        /// NullStrictConvert off, give an empty string rather than null. Failures are reported with
        /// target code 8, the string code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
        public static string ToString([In] object AObject)
        {
            string result = "";
            try
            {
                decimal value;
                switch (VarTypeOfObject(AObject))
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(8);
                        }
                        break;

                    case 2:
                        result = System.Convert.ToString((int) ((short) AObject));
                        break;

                    case 3:
                        result = System.Convert.ToString((int) AObject);
                        break;

                    case 4:
                        // The float is widened to double before formatting with 15 significant
                        // digits, so the widening error shows. 0.1f becomes 0.100000001490116, not
                        // 0.1.
                        result = Borland.Vcl.Units.SysUtils.FloatToStrF((double) ((float) AObject), TFloatFormat.ffGeneral, 15, 0);
                        break;

                    case 5:
                        // Doubles use general format with 15 significant digits, so 1.0/3.0 prints
                        // as 0.333333333333333.
                        result = Borland.Vcl.Units.SysUtils.FloatToStrF((double) AObject, TFloatFormat.ffGeneral, 15, 0);
                        break;

                    case 6:
                        // Currency values use CurrToStrF in general format with no fixed decimal
                        // count.
                        result = Borland.Vcl.Units.SysUtils.CurrToStrF((Currency) AObject, TFloatFormat.ffGeneral, 0);
                        break;

                    case 7:
                        // TDateTime goes through DateTimeToStr; code 23 below converts a DateTime
                        // to TDateTime first so both kinds print alike.
                        result = Borland.Vcl.Units.SysUtils.DateTimeToStr((TDateTime) AObject);
                        break;

                    case 8:
                        result = (string) AObject;
                        break;

                    case 11:
                        // BoolToStr is called with true as its second argument.
                        // BooleanToStringRule then decides the casing: bsrLower lowers the text,
                        // bsrUpper raises it, and bsrAsIs (the default) leaves it as returned.
                        result = Borland.Vcl.Units.SysUtils.BoolToStr((bool) AObject, true);
                        if (VariantHelper.BooleanToStringRule == TBooleanToStringRule.bsrLower)
                        {
                            // CompareStrings against null decides whether there is text to change
                            // case on. When it compares equal, the result is set to "" instead of
                            // calling ToLower on it.
                            result = (Borland.Delphi.Units.System.CompareStrings(result, null) != 0) ? result.ToLower() : "";
                        }
                        else if (VariantHelper.BooleanToStringRule == TBooleanToStringRule.bsrUpper)
                        {
                            result = (Borland.Delphi.Units.System.CompareStrings(result, null) != 0) ? result.ToUpper() : "";
                        }
                        break;

                    case 12:
                        result = System.Convert.ToString(AObject);
                        break;

                    // decimal.ToString uses the current culture, so the decimal separator follows
                    // the thread's culture settings.
                    case 14:
                        value = (decimal) AObject;
                        result = value.ToString();
                        break;

                    case 16:
                        result = System.Convert.ToString((int) ((sbyte) AObject));
                        break;

                    case 17:
                        // Unsigned 8- and 16-bit values are widened to uint before formatting, so
                        // 200 prints as "200" and never with a sign.
                        result = System.Convert.ToString((uint) ((byte) AObject));
                        break;

                    case 18:
                        result = System.Convert.ToString((uint) ((ushort) AObject));
                        break;

                    case 19:
                        result = System.Convert.ToString((uint) AObject);
                        break;

                    case 20:
                        result = System.Convert.ToString((long) AObject);
                        break;

                    case 21:
                        result = System.Convert.ToString((ulong) AObject);
                        break;

                    // A char becomes a one-character string through CharToString.
                    case 22:
                        result = Borland.Delphi.Units.System.CharToString((char) AObject);
                        break;

                    case 23:
                        // A DateTime is first converted to TDateTime so it prints in the same
                        // DateTimeToStr form as code 7.
                        result = Borland.Vcl.Units.SysUtils.DateTimeToStr((TDateTime) ((DateTime) AObject));
                        break;

                    default:
                        // Unknown codes use Convert.ToString, which falls back to the object's own
                        // ToString.
                        result = System.Convert.ToString(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Code 8 names string as the target when the failure is reported.
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 8);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Maps each type code to a truth value. Numbers are true when nonzero, strings and chars
        /// go through ParseBoolean, and a real bool passes through. flag starts false, so code 0
        /// and non-strict null give false. Failures are reported with target code 11.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean([In] object AObject)
        {
            bool flag = false;
            try
            {
                switch (VarTypeOfObject(AObject))
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(11);
                        }
                        break;

                    case 2:
                        // Every numeric case, from short and int through decimal and the unsigned
                        // types, compares against that type's own zero. So 0.0, 0m and Currency 0
                        // are all false, and -1 or 0.5 are true.
                        flag = ((short) AObject) != 0;
                        break;

                    case 3:
                        flag = ((int) AObject) != 0;
                        break;

                    case 4:
                        flag = ((float) AObject) != 0f;
                        break;

                    case 5:
                        flag = ((double) AObject) != 0.0;
                        break;

                    case 6:
                        flag = ((Currency) AObject) != (Currency) 0;
                        break;

                    case 7:
                        // A TDateTime is true unless its day number is exactly 0.
                        flag = ((TDateTime) AObject) != (TDateTime) 0;
                        break;

                    case 8:
                        // Strings are interpreted only by ParseBoolean. A string that ParseBoolean
                        // rejects ends in the catch below.
                        flag = ParseBoolean(AObject as string);
                        break;

                    case 11:
                        flag = (bool) AObject;
                        break;

                    case 12:
                        // Code 12 relies on IConvertible.ToBoolean of the object.
                        flag = System.Convert.ToBoolean(AObject);
                        break;

                    case 14:
                        flag = ((decimal) AObject) != 0m;
                        break;

                    case 16:
                        flag = ((sbyte) AObject) != 0;
                        break;

                    case 17:
                        flag = ((byte) AObject) != 0;
                        break;

                    case 18:
                        flag = ((ushort) AObject) != 0;
                        break;

                    case 19:
                        flag = ((uint) AObject) != 0u;
                        break;

                    case 20:
                        flag = ((long) AObject) != 0L;
                        break;

                    case 21:
                        flag = ((ulong) AObject) != 0UL;
                        break;

                    case 22:
                        // A char is parsed as a one-character string, the same way as code 8.
                        flag = ParseBoolean(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 23:
                    {
                        DateTime time = (DateTime) AObject;
                        // A DateTime counts as false only when its OLE Automation date is 0.0;
                        // DateTime.MinValue also maps to 0.0, so it is false too.
                        flag = time.ToOADate() != 0.0;
                        break;
                    }
                    default:
                        // Unknown codes use Convert.ToBoolean, which accepts the texts "True" and
                        // "False" for strings and nonzero/zero for numbers.
                        flag = System.Convert.ToBoolean(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Code 11 is the bool code, matching the null check above.
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 11);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return flag;
        }


        /// <summary>
        /// Widens or parses the object into decimal by type code; result starts at 0m for code 0
        /// and non-strict null. Float and double inputs use the decimal constructors, which round
        /// and which throw OverflowException for NaN, infinity or values beyond the decimal range.
        /// Failures are reported with target code 14.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ToDecimal([In] object AObject)
        {
            decimal result = 0m;
            try
            {
                switch (VarTypeOfObject(AObject))
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(14);
                        }
                        break;

                    case 2:
                        result = new decimal((short) AObject);
                        break;

                    case 3:
                        result = new decimal((int) AObject);
                        break;

                    case 4:
                        // new decimal(float) keeps at most seven significant digits, so 0.1f
                        // becomes exactly 0.1m rather than the binary value the float holds.
                        result = new decimal((float) AObject);
                        break;

                    case 5:
                        // new decimal(double) keeps at most 15 significant digits, so 1.0/3.0
                        // becomes 0.333333333333333m.
                        result = new decimal((double) AObject);
                        break;

                    case 6:
                        // Currency goes through its explicit decimal operator.
                        result = (decimal) ((Currency) AObject);
                        break;

                    case 7:
                        // A TDateTime is read as its double day number and then rounded to at most
                        // 15 significant digits like a plain double.
                        result = new decimal((double) ((TDateTime) AObject));
                        break;

                    case 8:
                        // Strings are parsed by ParseDecimal; an unparsable string lands in the
                        // catch.
                        result = ParseDecimal(AObject as string);
                        break;

                    case 11:
                        result = new decimal(BooleanAsInteger((bool) AObject));
                        break;

                    case 12:
                        result = System.Convert.ToDecimal(AObject);
                        break;

                    case 14:
                        result = (decimal) AObject;
                        break;

                    case 16:
                        result = new decimal((sbyte) AObject);
                        break;

                    case 17:
                        result = new decimal((byte) AObject);
                        break;

                    case 18:
                        result = new decimal((ushort) AObject);
                        break;

                    case 19:
                        result = new decimal((uint) AObject);
                        break;

                    case 20:
                        result = new decimal((long) AObject);
                        break;

                    case 21:
                        result = new decimal((ulong) AObject);
                        break;

                    case 22:
                        result = ParseDecimal(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 23:
                    {
                        DateTime time = (DateTime) AObject;
                        // A DateTime is stored as its OLE Automation date number, so noon on a day
                        // adds .5 to the integer day.
                        result = new decimal(time.ToOADate());
                        break;
                    }
                    default:
                        // Unknown codes use Convert.ToDecimal through IConvertible.
                        result = System.Convert.ToDecimal(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 14);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Widens through ToInt32, then checks the sbyte range before narrowing. If
        /// UnhandledConversionException returns, the result is 0.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static sbyte ToSByte([In] object AObject)
        {
            sbyte result = 0;
            try
            {
                int value = VariantHelper.ToInt32(AObject);
                // Adding 0x80 moves the sbyte range -128..127 onto 0..255. Any other value either
                // exceeds 255 or goes negative, which the uint cast turns into a huge number.
                // Examples: -128 gives 0 and passes; 127 gives 255 and passes; 128 gives 256 and
                // fails; -129 gives -1, read as 0xFFFFFFFF, and fails.
                if ((uint) (value + 0x80) > 0xff)
                {
                    throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                }
                result = (sbyte) value;
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 0x10);
                result = 0;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }
        /// <summary>
        /// Widens through ToUInt32, which already rejects negative sources, so only the upper bound
        /// needs checking before narrowing. 255 passes and 256 raises a range error. If the handler
        /// returns, the result is 0.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ToByte([In] object AObject)
        {
            byte result = 0;
            try
            {
                uint value = VariantHelper.ToUInt32(AObject);
                if (value > 0xff)
                {
                    throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                }
                result = (byte) value;
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 0x11);
                result = 0;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as ToByte with a 16-bit ceiling: ToUInt32 rejects negatives, and anything
        /// above 0xFFFF raises a range error. So 65535 passes, 65536 fails, and a returning handler
        /// leaves 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
        public static ushort ToUInt16([In] object AObject)
        {
            ushort result = 0;
            try
            {
                uint value = VariantHelper.ToUInt32(AObject);
                if (value > 0xffff)
                {
                    throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                }
                result = (ushort) value;
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 0x12);
                result = 0;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Converts by type code to uint, checking range on every signed or rounded source. Every
        /// check is done in 64 bits and then cast to ulong, so one comparison against 0xFFFFFFFF
        /// rejects both negatives and values above 4294967295. Failures are reported with target
        /// code 19, the uint code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
        public static uint ToUInt32([In] object AObject)
        {
            uint result = 0;
            try
            {
                DateTime time;
                int varType = VarTypeOfObject(AObject);
                switch (varType)
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(0x13);
                        }
                        break;

                    case 2:
                    {
                        short value = (short) AObject;
                        // Signed sources shorter than 64 bits are checked for a negative sign
                        // directly; any negative short, int or sbyte raises a range error instead
                        // of wrapping.
                        if (value < 0)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) value;
                        break;
                    }
                    case 3:
                    {
                        int value = (int) AObject;
                        if (value < 0)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) value;
                        break;
                    }
                    case 4:
                    {
                        // Math.Round rounds halves to the even neighbour, so 2.5 gives 2 and 3.5
                        // gives 4. The checked cast to long throws OverflowException for NaN,
                        // infinity or values beyond the long range.
                        long rounded = checked((long) System.Math.Round((double) ((float) AObject)));
                        // A negative rounded value reinterpreted as ulong is at least 2^63, so -1
                        // fails this test just like 4294967296 does; 4294967295 is the largest
                        // that passes.
                        if (((ulong) rounded) > 0xffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) rounded;
                        break;
                    }
                    case 5:
                    {
                        long rounded = checked((long) System.Math.Round((double) AObject));
                        if (((ulong) rounded) > 0xffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) rounded;
                        break;
                    }
                    case 6:
                    {
                        // Currency and TDateTime are rounded to long by their own op_Round
                        // operators and then run through the same unsigned 32-bit check.
                        long rounded = Currency.op_Round((Currency) AObject);
                        if (((ulong) rounded) > 0xffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) rounded;
                        break;
                    }
                    case 7:
                    {
                        long rounded = TDateTime.op_Round((TDateTime) AObject);
                        if (((ulong) rounded) > 0xffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) rounded;
                        break;
                    }
                    case 8:
                        // Strings are parsed by ParseUInt32; range and format errors there reach
                        // the catch below.
                        result = ParseUInt32(AObject as string);
                        break;

                    case 11:
                    {
                        // Math.Abs makes the result of BooleanAsInteger non-negative before it is
                        // stored.
                        int value = System.Math.Abs(BooleanAsInteger((bool) AObject));
                        if (value < 0)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) value;
                        break;
                    }
                    case 12:
                        result = System.Convert.ToUInt32(AObject);
                        break;

                    case 14:
                        // decimal.ToUInt32 truncates toward zero (2.9m gives 2) and throws
                        // OverflowException when the truncated value is outside the uint range,
                        // unlike the float cases, which round.
                        result = decimal.ToUInt32((decimal) AObject);
                        break;

                    case 16:
                    {
                        sbyte value = (sbyte) AObject;
                        if (value < 0)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) value;
                        break;
                    }
                    case 17:
                        // byte, ushort and uint always fit, so they are widened without checks.
                        result = (byte) AObject;
                        break;

                    case 18:
                        result = (ushort) AObject;
                        break;

                    case 19:
                        result = (uint) AObject;
                        break;

                    case 20:
                    {
                        long value = (long) AObject;
                        // A long uses the same ulong trick: -1 and 4294967296 both exceed
                        // 0xFFFFFFFF after the cast.
                        if (((ulong) value) > 0xffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) value;
                        break;
                    }
                    case 21:
                        // Convert.ToUInt32(ulong) throws OverflowException for values above
                        // uint.MaxValue.
                        result = System.Convert.ToUInt32((ulong) AObject);
                        break;

                    case 0x16:
                        result = ParseUInt32(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 0x17:
                    {
                        time = (DateTime) AObject;
                        // The DateTime's OLE Automation date is rounded to whole days with the
                        // same half-to-even rule, so noon of an even-numbered day rounds down.
                        long rounded = checked((long) System.Math.Round(time.ToOADate()));
                        if (((ulong) rounded) > 0xffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (uint) rounded;
                        break;
                    }
                    default:
                        result = System.Convert.ToUInt32(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 0x13);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Converts by type code to long; result starts at 0 for code 0 and non-strict null.
        /// Floating sources round half to even, while decimal truncates, so 2.5 gives 2, 3.5 gives
        /// 4, and 2.7m gives 2. Failures are reported with target code 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
        public static long ToInt64([In] object AObject)
        {
            long result = 0L;
            try
            {
                DateTime time;
                int varType = VarTypeOfObject(AObject);
                switch (varType)
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(20);
                        }
                        break;

                    case 2:
                        result = (short) AObject;
                        break;

                    case 3:
                        result = (int) AObject;
                        break;

                    case 4:
                        // The checked cast turns NaN, infinity and doubles outside the long range
                        // into an OverflowException that the catch reports.
                        result = checked((long) System.Math.Round((double) ((float) AObject)));
                        break;

                    case 5:
                        result = checked((long) System.Math.Round((double) AObject));
                        break;

                    case 6:
                        // Currency and TDateTime rely on their own op_Round operators, so their
                        // rounding rule is whatever those operators apply.
                        result = Currency.op_Round((Currency) AObject);
                        break;

                    case 7:
                        result = TDateTime.op_Round((TDateTime) AObject);
                        break;

                    case 8:
                        // Strings are parsed by ParseInt64.
                        result = ParseInt64(AObject as string);
                        break;

                    case 11:
                        result = BooleanAsInteger((bool) AObject);
                        break;

                    case 12:
                        result = System.Convert.ToInt64(AObject);
                        break;

                    case 14:
                        // decimal.ToInt64 drops the fraction toward zero, so -2.7m gives -2.
                        result = decimal.ToInt64((decimal) AObject);
                        break;

                    case 16:
                        result = (sbyte) AObject;
                        break;

                    case 17:
                        result = (byte) AObject;
                        break;

                    case 18:
                        result = (ushort) AObject;
                        break;

                    case 19:
                        result = (uint) AObject;
                        break;

                    case 20:
                        result = (long) AObject;
                        break;

                    case 21:
                        // Convert.ToInt64(ulong) throws OverflowException above long.MaxValue, so
                        // the top half of the ulong range is rejected.
                        result = System.Convert.ToInt64((ulong) AObject);
                        break;

                    case 0x16:
                        result = ParseInt64(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 0x17:
                        time = (DateTime) AObject;
                        // A DateTime becomes its OLE Automation date rounded half to even to a
                        // whole day count.
                        result = checked((long) System.Math.Round(time.ToOADate()));
                        break;

                    default:
                        result = System.Convert.ToInt64(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 20);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Converts by type code to ulong. Signed integer sources go through System.Convert, which
        /// throws OverflowException for any negative value, and every floating, Currency, TDateTime
        /// and DateTime source goes through RoundToUInt64. result starts at 0 for code 0 and
        /// non-strict null, and failures are reported with target code 21.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong ToUInt64([In] object AObject)
        {
            ulong result = 0L;
            try
            {
                DateTime time;
                int varType = VarTypeOfObject(AObject);
                switch (varType)
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(21);
                        }
                        break;

                    case 2:
                        // Convert.ToUInt64 of a short, int, sbyte or long throws OverflowException
                        // for a negative input such as -1 instead of wrapping it.
                        result = System.Convert.ToUInt64((short) AObject);
                        break;

                    case 3:
                        result = System.Convert.ToUInt64((int) AObject);
                        break;

                    case 4:
                        // Float, double, Currency (via its double value) and TDateTime (via its
                        // day number) all end in RoundToUInt64.
                        result = RoundToUInt64((float) AObject);
                        break;

                    case 5:
                        result = RoundToUInt64((double) AObject);
                        break;

                    case 6:
                        result = RoundToUInt64((double) ((Currency) AObject));
                        break;

                    case 7:
                        result = RoundToUInt64((double) ((TDateTime) AObject));
                        break;

                    case 8:
                        result = ParseUInt64(AObject as string);
                        break;

                    case 11:
                    {
                        // The bool is mapped through BooleanAsInteger and Math.Abs to a
                        // non-negative long before being stored as ulong.
                        long value = System.Math.Abs(BooleanAsInteger((bool) AObject));
                        if (((ulong) value) > 0x7fffffffffffffff)
                        {
                            throw (Exception) Borland.Delphi.Units.System.CreateRangeError();
                        }
                        result = (ulong) value;
                        break;
                    }
                    case 12:
                        result = System.Convert.ToUInt64(AObject);
                        break;

                    case 14:
                        // decimal.ToUInt64 truncates toward zero and throws OverflowException when
                        // the truncated value is outside the ulong range.
                        result = decimal.ToUInt64((decimal) AObject);
                        break;

                    case 16:
                        result = System.Convert.ToUInt64((sbyte) AObject);
                        break;

                    case 17:
                        // byte, ushort, uint and ulong are widened or passed through with no
                        // check.
                        result = (byte) AObject;
                        break;

                    case 18:
                        result = (ushort) AObject;
                        break;

                    case 19:
                        result = (uint) AObject;
                        break;

                    case 20:
                        result = System.Convert.ToUInt64((long) AObject);
                        break;

                    case 21:
                        result = (ulong) AObject;
                        break;

                    case 0x16:
                        result = ParseUInt64(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 0x17:
                        time = (DateTime) AObject;
                        // A DateTime's OLE Automation date goes through RoundToUInt64 like a plain
                        // double.
                        result = RoundToUInt64(time.ToOADate());
                        break;

                    default:
                        result = System.Convert.ToUInt64(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                // 0x15 is 21, the ulong code.
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 0x15);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Returns a char unchanged; anything else goes through ToString and keeps only its first
        /// character. So 123 gives '1' and true gives the first letter of the BoolToStr text.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static char ToChar([In] object AObject)
        {
            if (AObject is char)
            {
                return (char) AObject;
            }

            // ToString gives "" for code 0 and for non-strict null, and that empty string then
            // takes the failure path described below.
            string s = ToString(AObject);
            char result = '\0';
            // Only the first character is kept, so "abc" gives 'a'. An empty string makes the
            // indexer throw, and that exception is passed to
            // UnhandledConversionException.
            try
            {
                result = s[1-1];
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                // 0x16 is 22, the char code.
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 0x16);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Converts by type code into Currency. Integers convert directly, and floats go through
        /// new decimal, which keeps at most seven significant digits, so 0.1f gives 0.1 rather than
        /// the widened double digits. Failures are reported with target code 6, the Currency code.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static Currency ToCurrency([In] object AObject)
        {
            Currency result = (Currency) 0;
            try
            {
                DateTime time;
                int varType = VarTypeOfObject(AObject);
                switch (varType)
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(6);
                        }
                        break;

                    case 2:
                        result = (Currency) (((short) AObject));
                        break;

                    case 3:
                        result = (Currency) ((int) AObject);
                        break;

                    case 4:
                        result = (Currency) new decimal((float) AObject);
                        break;

                    case 5:
                        // A double goes straight to Currency through its explicit conversion
                        // operator.
                        result = (Currency) ((double) AObject);
                        break;

                    case 6:
                        result = (Currency) AObject;
                        break;

                    case 7:
                        // TDateTime contributes its day number, fraction included, so a noon value
                        // carries .5.
                        result = (Currency) ((double) ((TDateTime) AObject));
                        break;

                    case 8:
                        // Strings are parsed by ParseCurrency.
                        result = ParseCurrency(AObject as string);
                        break;

                    case 11:
                        result = (Currency) BooleanAsInteger((bool) AObject);
                        break;

                    case 12:
                        // Code 12 and unknown codes both go through Convert.ToDecimal before
                        // becoming Currency.
                        result = (Currency) System.Convert.ToDecimal(AObject);
                        break;

                    case 14:
                        result = (Currency) ((decimal) AObject);
                        break;

                    case 16:
                        result = (Currency) (((sbyte) AObject));
                        break;

                    case 17:
                        result = (Currency) (((byte) AObject));
                        break;

                    case 18:
                        result = (Currency) (((ushort) AObject));
                        break;

                    case 19:
                        result = (Currency) (((uint) AObject));
                        break;

                    case 20:
                        result = (Currency) ((long) AObject);
                        break;

                    case 21:
                        // A ulong is converted to double first, so values above 2^53 are rounded
                        // to the nearest representable double before reaching Currency.
                        result = (Currency) ((double) ((ulong) AObject));
                        break;

                    case 0x16:
                        result = ParseCurrency(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 0x17:
                        time = (DateTime) AObject;
                        result = (Currency) time.ToOADate();
                        break;

                    default:
                        result = (Currency) System.Convert.ToDecimal(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 6);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// Turns numbers into a day-number TDateTime: every numeric source, bool included, is cast
        /// to TDateTime through its numeric value. Strings and chars are parsed as numbers by
        /// ParseFloatAsDouble, DateTime uses its own conversion, and unknown codes use
        /// Convert.ToDateTime. result starts at 0 for code 0 and non-strict null, and failures are
        /// reported with target code 7.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static TDateTime ToTDateTime([In] object AObject)
        {
            TDateTime result = (TDateTime) 0;
            try
            {
                int varType = VarTypeOfObject(AObject);
                switch (varType)
                {
                    case 0:
                        break;

                    case 1:
                        if (VariantHelper.NullStrictConvert)
                        {
                            VarTypeNullCastError(5);
                        }
                        break;

                    case 2:
                        result = (TDateTime) (((short) AObject));
                        break;

                    case 3:
                        result = (TDateTime) ((int) AObject);
                        break;

                    case 4:
                        result = (TDateTime) ((double) ((float) AObject));
                        break;

                    case 5:
                        result = (TDateTime) ((double) AObject);
                        break;

                    case 6:
                        result = (TDateTime) ((double) ((Currency) AObject));
                        break;

                    case 7:
                        result = (TDateTime) AObject;
                        break;

                    case 8:
                        // The string's text is parsed by ParseFloatAsDouble and the resulting
                        // double is cast, so "2.5" gives day 2 plus half a day.
                        result = (TDateTime) ParseFloatAsDouble(AObject as string);
                        break;

                    case 11:
                        result = (TDateTime) BooleanAsInteger((bool) AObject);
                        break;

                    case 12:
                        result = (TDateTime) System.Convert.ToDouble(AObject);
                        break;

                    case 14:
                        result = (TDateTime) decimal.ToDouble((decimal) AObject);
                        break;

                    case 16:
                        result = (TDateTime) (((sbyte) AObject));
                        break;

                    case 17:
                        result = (TDateTime) (((byte) AObject));
                        break;

                    case 18:
                        result = (TDateTime) (((ushort) AObject));
                        break;

                    case 19:
                        result = (TDateTime) (((uint) AObject));
                        break;

                    case 20:
                        result = (TDateTime) ((long) AObject);
                        break;

                    case 21:
                        result = (TDateTime) (((ulong) AObject));
                        break;

                    case 0x16:
                        result = (TDateTime) ParseFloatAsDouble(Borland.Delphi.Units.System.CharToString((char) AObject));
                        break;

                    case 0x17:
                        // A DateTime goes through TDateTime's explicit conversion, which
                        // ToDateTime reverses.
                        result = (TDateTime) ((DateTime) AObject);
                        break;

                    default:
                        // Unknown codes rely on Convert.ToDateTime and the DateTime-to-TDateTime
                        // conversion.
                        result = (TDateTime) System.Convert.ToDateTime(AObject);
                        break;
                }
            }
            catch (Exception exception)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                UnhandledConversionException(exception, VarTypeOfObject(AObject), 7);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }


        /// <summary>
        /// Accepts only an object whose type code is exactly 0x2011 and returns it as byte[]. Any
        /// other code goes to VarTypeCastError with the source and target codes, and null is
        /// returned if that call returns. No copy is made; the caller receives the object's own
        /// array.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ToBytes([In] object AObject)
        {
            byte[] buffer = null;
            if (VarTypeOfObject(AObject) != 0x2011)
            {
                VarTypeCastError(VarTypeOfObject(AObject), 0x2011);
                return buffer;
            }
            // "as" yields null when the object is not actually a byte[], so a matching code with
            // another array type returns null without error.
            buffer = AObject as byte[];
            return buffer;
        }


        /// <summary>
        /// Runs once before any static member is used. It initialises the runtime and the Variants
        /// unit first, then sets the defaults that the converters read.
        /// </summary>
        [Borland.Delphi.TMethod(0x80), MethodImpl(MethodImplOptions.NoInlining)]
        static VariantHelper()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // RunClassConstructor forces the Variants unit's static constructor to finish before
            // these defaults are assigned.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // Null handling defaults: loose comparisons for equality and magnitude, no strict null
            // arithmetic, and an empty string as the text for null.
            NullStrictOperations = false;
            NullEqualityRule = TNullCompareRule.ncrLoose;
            NullMagnitudeRule = TNullCompareRule.ncrLoose;
            NullAsStringValue = "";
            // With NullStrictConvert true, every converter's code 1 branch calls
            // VarTypeNullCastError instead of returning its zero default.
            NullStrictConvert = true;
            // bsrAsIs leaves BoolToStr text unchanged in ToString; CachedOrdinal and
            // BooleanTrueAsOrdinalValue both start at -1.
            BooleanToStringRule = TBooleanToStringRule.bsrAsIs;
            BooleanTrueAsOrdinalValue = -1;
            CachedOrdinal = -1;
            // A single shared multi-read/exclusive-write lock guards the custom types; readers can
            // overlap, writers run alone.
            CustomTypesLock = new TMultiReadExclusiveWriteSynchronizer();
        }


        /// <summary>
        /// Never returns normally; it always throws EVariantInvalidOpError, with a message resolved
        /// from resource 7090 and loaded for the SysConst type.
        /// </summary>
        [Borland.Delphi.TMethod(0x26), MethodImpl(MethodImplOptions.NoInlining)]
        public static void VarInvalidOpError()
        {
            throw new EVariantInvalidOpError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SysConst), Strings.ResourceStrings.ResolveString(7090)));
        }
    }
}
