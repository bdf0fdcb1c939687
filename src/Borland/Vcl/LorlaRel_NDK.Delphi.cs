/*
 * Compares two variant values and reads text as numbers, booleans or currency by trying
 * progressively wider interpretations. Each comparison converts both operands to one type and,
 * when that conversion throws, retries the same operator with a wider type: Int32 to Int64, UInt32
 * to UInt64, and for the ordering operators on to Decimal, Double and finally a string comparison
 * whose failure goes to UnhandledOperationException. Each Parse method tries its own text format,
 * then other number formats, then a date/time, and all but ParseBoolean end with boolean text.
 * Inside catch blocks the caught exception is held in the shared static ExceptionObject and
 * cleared afterwards.
 */
namespace Borland.Vcl {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    public partial class VariantHelper : Borland.Delphi.TClassHelperBase
    {
        /// <summary>
        /// Tests inequality as 64-bit unsigned values; when ToUInt64 throws for either operand, the
        /// pair is retried through NotEqualDecimal, the widest numeric form this chain reaches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NotEqualUInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt64(ALeft) != ToUInt64(ARight);
            }
            catch (Exception obj)
            {
                // The caught exception stays visible through the shared ExceptionObject while the
                // wider comparison runs and is cleared right after; if that fallback throws, its
                // exception leaves this method and the clearing line is skipped. Every catch block
                // below follows this pattern.
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = NotEqualDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Starts the signed inequality chain at 32 bits; if ToInt32 throws, for example on an
        /// operand such as 3000000000 that lies outside the int range (assuming ToInt32 rejects
        /// it), NotEqualInt64 decides instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NotEqualInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt32(ALeft) != ToInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = NotEqualInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned counterpart: a ToUInt32 failure moves to NotEqualUInt64, and from there a
        /// further failure moves to NotEqualDecimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NotEqualUInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt32(ALeft) != ToUInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = NotEqualUInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Final step of the less-than chain: both operands are turned into text and ordered by
        /// CompareStrings, where a negative result means the left sorts first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanString([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = Borland.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight)) < 0;
            }
            catch (Exception obj)
            {
                // No wider form is left to try, so the failure goes to UnhandledOperationException
                // with a resource message and both operands; if that call returns, the comparison
                // reports false.
                Borland.Delphi.Units.System.ExceptionObject = obj;
                UnhandledOperationException(obj, Strings.ResourceStrings.ResolveString(11324), ALeft, ARight);
                Result = false;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanDouble([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDouble(ALeft) < ToDouble(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessThanString(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Orders as decimals; a ToDecimal failure, such as a value beyond decimal's range of about
        /// 7.9e28 if ToDecimal rejects it, drops to the double comparison, which still orders 1e30
        /// against 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanDecimal([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDecimal(ALeft) < ToDecimal(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessThanDouble(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed 64-bit ordering; on a conversion failure the pair moves to Decimal, which holds
        /// every long and every ulong value exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt64(ALeft) < ToInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessThanDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned 64-bit ordering goes straight to Decimal on failure, skipping the signed 64-bit
        /// step, so a negative operand that ToUInt64 rejects is still compared numerically there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanUInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt64(ALeft) < ToUInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessThanDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Entry of the signed less-than chain. A failing conversion walks Int32, Int64, Decimal,
        /// Double and finally String, each step retrying the same pair, so the first type both
        /// operands convert to decides the answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt32(ALeft) < ToInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessThanInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned entry of the chain: UInt32, then UInt64, then Decimal, Double and String,
        /// identical to the signed path from Decimal on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessThanUInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt32(ALeft) < ToUInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessThanUInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Same as the less-than string step but with &lt;= 0, so two operands whose text compares
        /// equal give true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualString([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = Borland.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight)) <= 0;
            }
            catch (Exception obj)
            {
                // Only the resource identifier passed to UnhandledOperationException differs from
                // the less-than version; false is returned if that call returns.
                Borland.Delphi.Units.System.ExceptionObject = obj;
                UnhandledOperationException(obj, Strings.ResourceStrings.ResolveString(11344), ALeft, ARight);
                Result = false;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualDouble([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDouble(ALeft) <= ToDouble(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessOrEqualString(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Decimal step; falls back to doubles when ToDecimal throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualDecimal([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDecimal(ALeft) <= ToDecimal(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessOrEqualDouble(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed 64-bit step; a failure continues at Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt64(ALeft) <= ToInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessOrEqualDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned 64-bit step; like the less-than version it skips Int64 and continues at
        /// Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualUInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt64(ALeft) <= ToUInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessOrEqualDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed entry for &lt;=: Int32, Int64, Decimal, Double, String, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt32(ALeft) <= ToInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessOrEqualInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned entry for &lt;=: UInt32, UInt64, then the shared Decimal, Double and String
        /// steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LessOrEqualUInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt32(ALeft) <= ToUInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = LessOrEqualUInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// String step of the greater-than chain; a positive CompareStrings result means the left
        /// sorts after the right, and a failure is reported like the other string steps and yields
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanString([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = Borland.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight)) > 0;
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                UnhandledOperationException(obj, Strings.ResourceStrings.ResolveString(11378), ALeft, ARight);
                Result = false;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Double step of the greater-than chain, falling back to string order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanDouble([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDouble(ALeft) > ToDouble(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterThanString(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Decimal step, falling back to doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanDecimal([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDecimal(ALeft) > ToDecimal(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterThanDouble(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed 64-bit step, falling back to Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt64(ALeft) > ToInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterThanDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned 64-bit step, also falling back directly to Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanUInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt64(ALeft) > ToUInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterThanDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed entry for &gt;: Int32, Int64, Decimal, Double, String.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt32(ALeft) > ToInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterThanInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned entry for &gt;: UInt32, UInt64, then Decimal onward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterThanUInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt32(ALeft) > ToUInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterThanUInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// String step of the greater-or-equal chain, true when CompareStrings gives zero or more;
        /// a failure is reported and yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualString([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = Borland.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight)) >= 0;
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                UnhandledOperationException(obj, Strings.ResourceStrings.ResolveString(11404), ALeft, ARight);
                Result = false;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Double step of the greater-or-equal chain, falling back to string order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualDouble([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDouble(ALeft) >= ToDouble(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterOrEqualString(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Decimal step, falling back to doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualDecimal([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToDecimal(ALeft) >= ToDecimal(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterOrEqualDouble(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed 64-bit step, falling back to Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt64(ALeft) >= ToInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterOrEqualDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned 64-bit step, falling back directly to Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualUInt64([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt64(ALeft) >= ToUInt64(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterOrEqualDecimal(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Signed entry for &gt;=: Int32, Int64, Decimal, Double, String.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToInt32(ALeft) >= ToInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterOrEqualInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Unsigned entry for &gt;=: UInt32, UInt64, then Decimal onward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GreaterOrEqualUInt32([In]  [Variant] object ALeft, [In]  [Variant] object ARight)
        {
            bool Result;
            try
            {
                Result = ToUInt32(ALeft) >= ToUInt32(ARight);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Result = GreaterOrEqualUInt64(ALeft, ARight);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Turns text into a double by trying four readings in order: float text, 64-bit integer
        /// text, a date/time, then boolean text. For example "12.5" stops at the first step, while
        /// text only TDateTime.Parse accepts becomes the double form of that date/time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ParseDouble([In]  string AValue)
        {
            double Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToInt64(AValue, out var value2))
                {
                    // A long widens to the nearest double, so above 2^53 precision is lost:
                    // 9007199254740993 becomes 9007199254740992.
                    double num = value2;
                    if (double.IsInfinity(num) || double.IsNaN(num))
                    {
                        throw new OverflowException();
                    }
                    value = num;
                }
                else
                {
                    try
                    {
                        // A date/time is used through its conversion to double; any exception from
                        // parsing it sends the text to the boolean reading.
                        value = (double)Borland.Delphi.TDateTime.Parse(AValue);
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        // Last resort: StrToBool must accept the text and BooleanAsInteger maps
                        // the result to a number; if StrToBool throws, that exception leaves the
                        // method.
                        value = BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true));
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Reads text as a boolean: boolean text first, then any 64-bit integer as true when
        /// nonzero ("0" gives false, "-7" true), then a date/time as true when it differs from the
        /// zero date/time. No catch surrounds the date step, so text none of these accept ends with
        /// TDateTime.Parse's exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ParseBoolean([In]  string AValue)
        {
            bool Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToBool(AValue, out var value, false))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToInt64(AValue, out var value2))
                {
                    value = value2 != 0L;
                }
                else
                {
                    value = Borland.Delphi.TDateTime.Parse(AValue) != (Borland.Delphi.TDateTime)0;
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Tries decimal.Parse first, which with no style argument uses NumberStyles.Number and the
        /// current culture, so text with an exponent such as "1e5" fails there and moves on to
        /// float, 64-bit integer, date/time and boolean readings in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static decimal ParseDecimal([In]  string AValue)
        {
            decimal Result;
            try
            {
                Result = decimal.Parse(AValue);
            }
            catch (Exception obj)
            {
                Borland.Delphi.Units.System.ExceptionObject = obj;
                if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value))
                {
                    // Going through double keeps only about 15 significant digits, and new
                    // decimal(double) throws OverflowException outside decimal's range; such an
                    // exception leaves the method.
                    Result = new decimal(value);
                }
                else if (Borland.Vcl.Units.SysUtils.TryStrToInt64(AValue, out var value2))
                {
                    // Reached only for text the integer reader accepts but the float reader
                    // rejects; every long fits in a decimal exactly.
                    Result = value2;
                }
                else
                {
                    try
                    {
                        // Date/time text becomes a decimal through its double value; any exception
                        // here, overflow included, is caught and the text is read as a boolean.
                        Result = new decimal((double)Borland.Delphi.TDateTime.Parse(AValue));
                    }
                    catch (Exception obj2)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj2;
                        Result = BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true));
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
                // Clears ExceptionObject for the outer catch, covering the float, integer and
                // date/time paths that never entered the inner catch.
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

            return Result;
        }

        /// <summary>
        /// Reads text as an int: integer text, then float text rounded to a whole number, then a
        /// rounded date/time, then boolean text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ParseInt32([In]  string AValue)
        {
            int Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToInt(AValue, out var value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value2))
                {
                    // Math.Round rounds halves to even, so "2.5" gives 2 and "3.5" gives 4; the
                    // checked cast throws OverflowException for NaN or values beyond the long
                    // range.
                    long num = checked((long)Math.Round(value2));
                    // The long is narrowed only after a range check: "3000000000.4" rounds to
                    // 3000000000, above int.MaxValue, and raises the error from CreateRangeError
                    // instead of wrapping.
                    if (num < int.MinValue || num > int.MaxValue)
                    {
                        throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                    }
                    value = (int)num;
                }
                else
                {
                    try
                    {
                        // Inside this try, the range error for an out-of-range date/time is caught
                        // by the catch below too, so such text is then tried as boolean text.
                        long num2 = Borland.Delphi.TDateTime.op_Round(Borland.Delphi.TDateTime.Parse(AValue));
                        if (num2 < int.MinValue || num2 > int.MaxValue)
                        {
                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                        }
                        value = (int)num2;
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        // Boolean text is the final reading; if StrToBool throws, the exception
                        // propagates to the caller.
                        value = BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true));
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Same order as ParseInt32 with uint bounds: unsigned integer text, rounded float text,
        /// rounded date/time, boolean text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static uint ParseUInt32([In]  string AValue)
        {
            uint Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToLongWord(AValue, out var value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value2))
                {
                    long num = checked((long)Math.Round(value2));
                    // Rounded floats must land in 0..uint.MaxValue; "-0.4" rounds to 0 and passes,
                    // while "-1.0" raises the range error.
                    if (num < 0 || num > uint.MaxValue)
                    {
                        throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                    }
                    value = (uint)num;
                }
                else
                {
                    try
                    {
                        // As in ParseInt32, an out-of-range date/time raises a range error that
                        // the catch below turns into a boolean reading.
                        long num2 = Borland.Delphi.TDateTime.op_Round(Borland.Delphi.TDateTime.Parse(AValue));
                        if (num2 < 0 || num2 > uint.MaxValue)
                        {
                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                        }
                        value = (uint)num2;
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        // Math.Abs turns any negative integer from BooleanAsInteger into its
                        // magnitude before the cast to uint.
                        int num3 = Math.Abs(BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true)));
                        if (num3 < 0)
                        {
                            throw (Exception)(Borland.Delphi.Units.System.CreateRangeError());
                        }

                        value = (uint)num3;
                        // ExceptionObject is cleared only once the boolean value has been stored.
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Integer text, then rounded float text, then a rounded date/time, then boolean text; only
        /// the checked cast bounds the float step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long ParseInt64([In]  string AValue)
        {
            long Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToInt64(AValue, out var value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value2))
                {
                    // Halves round to even; a float such as "1e19" exceeds the long range, and the
                    // checked cast throws OverflowException, which is not caught here.
                    value = checked((long)Math.Round(value2));
                }
                else
                {
                    try
                    {
                        // Any exception from parsing or rounding the date/time sends the text to
                        // the boolean reading.
                        value = Borland.Delphi.TDateTime.op_Round(Borland.Delphi.TDateTime.Parse(AValue));
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        value = BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true));
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Rounds halves to even, then Convert.ToUInt64 throws OverflowException for a result below
        /// zero or above ulong.MaxValue: 2.5 gives 2, -0.4 gives 0, -1.0 throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ulong RoundToUInt64([In]  double AValue)
        {
            return Convert.ToUInt64(Math.Round(AValue));
        }

        /// <summary>
        /// Unsigned integer text first, then float text through RoundToUInt64, then a date/time
        /// through RoundToUInt64, then boolean text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ulong ParseUInt64([In]  string AValue)
        {
            ulong Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToUInt64(AValue, out var value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value2))
                {
                    // An OverflowException from RoundToUInt64 is not caught at this step, so
                    // "-3.0" fails the whole parse.
                    value = RoundToUInt64(value2);
                }
                else
                {
                    try
                    {
                        // Here the same overflow is caught, so a date/time that rounds outside the
                        // ulong range falls through to the boolean reading.
                        value = RoundToUInt64((double)Borland.Delphi.TDateTime.Parse(AValue));
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        // As in ParseUInt32, Math.Abs maps a negative boolean integer to its
                        // magnitude before the unsigned cast.
                        long num = Math.Abs(BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true)));
                        if (num < 0)
                        {
                            throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
                        }
                        value = (ulong)num;
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Currency text first, then 64-bit integer text, then a date/time through ToOADate, then
        /// boolean text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Borland.Delphi.Currency ParseCurrency([In]  string AValue)
        {
            Borland.Delphi.Currency Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToCurr(AValue, out var value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToInt64(AValue, out var value2))
                {
                    value = (Borland.Delphi.Currency)value2;
                }
                else
                {
                    try
                    {
                        // The date/time enters as the double from ToOADate; any exception from
                        // parsing or converting it sends the text to the boolean step.
                        value = (Borland.Delphi.Currency)Borland.Delphi.TDateTime.Parse(AValue).ToOADate();
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        // The boolean lands as a whole-number currency amount; a StrToBool failure
                        // propagates to the caller.
                        value = (Borland.Delphi.Currency)BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true));
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }

        /// <summary>
        /// Follows the same steps as ParseDouble: float text, 64-bit integer text, a date/time as a
        /// double, then boolean text as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ParseFloatAsDouble([In]  string AValue)
        {
            double Result;
            if (!Borland.Vcl.Units.SysUtils.TryStrToFloat(AValue, out double value))
            {
                if (Borland.Vcl.Units.SysUtils.TryStrToInt64(AValue, out var value2))
                {
                    double num = value2;
                    if (double.IsInfinity(num) || double.IsNaN(num))
                    {
                        throw new OverflowException();
                    }
                    value = num;
                }
                else
                {
                    try
                    {
                        value = (double)Borland.Delphi.TDateTime.Parse(AValue);
                    }
                    catch (Exception obj)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = obj;
                        value = BooleanAsInteger(Borland.Vcl.Units.SysUtils.StrToBool(AValue, true));
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            Result = value;
            return Result;
        }
    }
}
