/*
 * Delphi-style numeric routines over double, float and integer values: unit conversions, powers
 * and logarithms, trigonometric and hyperbolic inverses, tolerance-based comparison, range and
 * random helpers, descriptive statistics, depreciation and time-value-of-money calculations. Most
 * intermediate results go through CheckFinite, which turns NaN or infinity into an
 * OverflowException, so bad input usually throws instead of flowing on. A few thin wrappers (Tan,
 * Log10, Power and the hyperbolic functions) return framework results unchecked. The financial
 * routines share IntPower, PowerOnePlus and CompoundFactor, report bad arguments through
 * RaiseInvalidArgument, and two of them (InternalRateOfReturn, InterestRate) run a bounded Newton
 * iteration in log space that stops when IsNegligible accepts the step. The only shared state is
 * the read-only limits and tolerances set once by the static constructor.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
   /// <summary>
   /// All members shown are static; the readonly limits and tolerances below are assigned in the
   /// static constructor, not at their declarations.
   /// </summary>
   public sealed class Math
   {
      public static readonly float MinSingle;

      public static readonly float MaxSingle;

      public static readonly double MinDouble;

      public static readonly double MaxDouble;

      /// <summary>
      /// Uses the same limits as MinDouble, because extended values are held as double here.
      /// </summary>
      public static readonly double MinExtended;

      public static readonly double MaxExtended;

      /// <summary>
      /// Assigned long.MinValue + 1 in the static constructor, so the range is symmetric: MinComp
      /// equals -MaxComp.
      /// </summary>
      public static readonly long MinComp;

      public static readonly long MaxComp;

      public const double NaN = double.NaN;

      public const double Infinity = double.PositiveInfinity;

      public const double NegInfinity = double.NegativeInfinity;

      public const sbyte NegativeValue = -1;

      public const byte ZeroValue = 0;

      public const sbyte PositiveValue = 1;

      public const ushort FuzzFactor = 1000;

      /// <summary>
      /// Default tolerance for the double overloads of SameValue and IsZero when they are passed an
      /// Epsilon of zero; it is also RelativeEpsilon.
      /// </summary>
      public const double DoubleResolution = 1E-12;

      /// <summary>
      /// Default tolerance for the float SameValue; the float IsZero uses the same value as a
      /// literal.
      /// </summary>
      public const double SingleResolution = 0.0001;

      /// <summary>
      /// Absolute part of the IsNegligible threshold, which keeps the test meaningful when the
      /// reference value is zero.
      /// </summary>
      internal static readonly double TinyEpsilon;

      /// <summary>
      /// Relative part of the IsNegligible threshold, scaled by the magnitude of the reference
      /// value.
      /// </summary>
      internal static readonly double RelativeEpsilon;

      #region Static Initializer

      [MethodImpl(MethodImplOptions.NoInlining)]
      static Math()
      {
         global::Bootstrap.RuntimeInitializer.Initialize();
         #region Class Constructors Execution
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
         #endregion
         {
            // The limit and tolerance fields are assigned here, inside the static constructor, so
            // they are set before any static method of this class runs.
            MinSingle = float.MinValue;
            MaxSingle = float.MaxValue;
            MinDouble = double.MinValue;
            MaxDouble = double.MaxValue;
            MinExtended = double.MinValue;
            MaxExtended = double.MaxValue;
            // One above long.MinValue, so negating MinComp cannot overflow.
            MinComp = long.MinValue + 1;
            MaxComp = long.MaxValue;
            TinyEpsilon = 0.000000000000001;
            RelativeEpsilon = DoubleResolution;
            #region Class Constructors Execution
            // Forces the static constructors of the units this class calls into (Random, Sqrt, Ln,
            // Exp, resource strings) to run before Initialize.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysConst).TypeHandle);
            #endregion
            Initialize();
         }
      }
      #endregion

      /// <summary>
      /// Guard used by nearly every computation here: passes finite values through unchanged and
      /// throws OverflowException for NaN or either infinity. Division by zero therefore surfaces
      /// as an exception, for example Mean of an empty array computes 0/0 = NaN and throws.
      /// </summary>
      private static double CheckFinite(double value)
      {
         if (double.IsNaN(value) || double.IsInfinity(value))
         {
            throw new OverflowException();
         }
         return value;
      }

      /// <summary>
      /// Float twin of the guard above, used by the float SameValue when it forms a float tolerance
      /// and a float difference.
      /// </summary>
      private static float CheckFinite(float value)
      {
         if (float.IsNaN(value) || float.IsInfinity(value))
         {
            throw new OverflowException();
         }
         return value;
      }

      /// <summary>
      /// Splits a 32-bit dividend by a 16-bit divisor into quotient and remainder. A zero Divisor
      /// throws DivideByZeroException. Both results are cast to ushort, so a quotient above 65535
      /// does not fit and is narrowed by the cast.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void DivMod(uint Dividend, ushort Divisor, ref ushort Result, ref ushort Remainder)
      {
         Result = (ushort)(Dividend / Divisor);
         Remainder = (ushort)(Dividend % Divisor);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double RoundTo([In] double AValue, [In] TRoundToRange ADigit)
      {
         // ADigit is a power of ten: -2 gives 10^-2 = 0.01 and 3 gives 1000, so the value is
         // rounded to hundredths or thousands.
         double num = IntPower(10.0, (sbyte)ADigit);
         // System.Math.Round uses round-half-to-even by default: RoundTo(2.5, 0) gives 2 and
         // RoundTo(3.5, 0) gives 4. The checked cast throws OverflowException when the scaled
         // value is outside the long range. Example: 1234.5678 with ADigit -2 scales to 123456.78,
         // rounds to 123457, then multiplies back to about 1234.57.
         return CheckFinite(checked((long)System.Math.Round(AValue / num)) * num);
      }

      /// <summary>
      /// Differs from RoundTo in how halves are handled: the scaled value is moved 0.5 away from
      /// zero before TruncToInt64, so with truncation toward zero 2.5 becomes 3 and -2.5 becomes -3
      /// at ADigit 0, where RoundTo gives 2 and -2. ADigit defaults to -2 (hundredths).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double SimpleRoundTo([In] double AValue, [In][DefaultParameterValue((TRoundToRange)(-2))] TRoundToRange ADigit)
      {
         double num = IntPower(10.0, (sbyte)ADigit);
         double num2;
         // The sign test chooses the direction of the 0.5 shift so that negative values are
         // rounded symmetrically to positive ones.
         if (AValue < 0.0)
         {
            num2 = CheckFinite(Borland.Delphi.Units.System.TruncToInt64(AValue / num - 0.5) * num);
         }
         else
         {
            num2 = CheckFinite(Borland.Delphi.Units.System.TruncToInt64(AValue / num + 0.5) * num);
         }
         return num2;
      }

      /// <summary>
      /// Always throws EInvalidArgument with the given message; the financial routines call it for
      /// out-of-range rates, periods and non-converging iterations.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void RaiseInvalidArgument([In] string message)
      { throw new EInvalidArgument(message); }

      /// <summary>
      /// Each angle conversion multiplies or divides by one fixed factor and passes the product
      /// through CheckFinite, so an infinite or NaN input, or a product that overflows, throws
      /// OverflowException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double DegToRad([In][Extended] double Degrees)
      {
         return CheckFinite(Degrees * 0.017453292519943295);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double RadToDeg([In][Extended] double Radians)
      {
         return CheckFinite(Radians * 57.29577951308232);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double GradToRad([In][Extended] double Grads)
      {
         return CheckFinite(Grads * 0.015707963267948967);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double RadToGrad([In][Extended] double Radians)
      {
         return CheckFinite(Radians * 63.66197723675813);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double CycleToRad([In][Extended] double Cycles)
      {
         return CheckFinite(Cycles * 6.283185307179586);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double RadToCycle([In][Extended] double Radians)
      {
         return CheckFinite(Radians / 6.283185307179586);
      }

      /// <summary>
      /// The conversions between degrees, grads and cycles go through radians: the value is first
      /// scaled into radians and then out again, so two factors are applied in sequence rather than
      /// one combined constant.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double DegToGrad([In][Extended] double Degrees)
      {
         return CheckFinite(Degrees * 0.017453292519943295 * 63.66197723675813);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double DegToCycle([In][Extended] double Degrees)
      {
         return CheckFinite(Degrees * 0.017453292519943295 / 6.283185307179586);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double GradToDeg([In][Extended] double Grads)
      {
         return CheckFinite(Grads * 0.015707963267948967 * 57.29577951308232);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double GradToCycle([In][Extended] double Grads)
      {
         return CheckFinite(Grads * 0.015707963267948967 / 6.283185307179586);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double CycleToDeg([In][Extended] double Cycles)
      {
         return CheckFinite(Cycles * 6.283185307179586 * 57.29577951308232);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double CycleToGrad([In][Extended] double Cycles)
      {
         return CheckFinite(Cycles * 6.283185307179586 * 63.66197723675813);
      }

      /// <summary>
      /// Computes the natural log of 1 + X by forming the sum first; an infinite or NaN X throws in
      /// CheckFinite before Ln is reached.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double LnXP1([In][Extended] double X)
      {
         return Borland.Delphi.Units.System.Ln(CheckFinite(1.0 + X));
      }

      /// <summary>
      /// Exponentiation by repeated squaring, needing about log2(|Exponent|) multiplications.
      /// Exponent 0 returns 1 for any Base, including 0. A negative Exponent takes the reciprocal
      /// at the end, so IntPower(0, -1) divides by zero and throws OverflowException. int.MinValue
      /// as Exponent makes System.Math.Abs throw OverflowException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double IntPower([In][Extended] double Base, [In] int Exponent)
      {
         double a;
         // The loop counts down the magnitude; the sign is handled once after the loop.
         int num = System.Math.Abs(Exponent);
         double num2 = 1.0;
         a = Base;
         if (num > 0)
         {
            do
            {
               // Trace for Base 3, Exponent 5: num 5 is odd, so num becomes 4 and num2 becomes 3;
               // then num halves to 2 (a = 9) and to 1 (a = 81); 1 is odd, so num becomes 0 and
               // num2 = 3 * 81 = 243.
               while ((num & 1) == 0)
               {
                  num >>= 1;
                  a = CheckFinite(a * a);
               }
               num--;
               num2 = CheckFinite(num2 * a);
            }
            while (num > 0);
         }
         // The reciprocal is taken after the positive power is built, so an overflowing positive
         // power throws even when its reciprocal would be tiny but finite.
         if (Exponent < 0)
         {
            num2 = CheckFinite(1.0 / num2);
         }
         return num2;
      }

      /// <summary>
      /// Raises 1 + R to an integer power; used for the compound growth (1 + rate)^n in the
      /// financial routines.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      internal static double PowerOnePlus([In][Extended] double R, int count)
      {
          return IntPower(CheckFinite(1.0 + R), count);
      }

      /// <summary>
      /// Returns the annuity factor ((1 + R)^periods - 1) / R and writes (1 + R)^periods to
      /// CompoundRN. Example: R 0.1, periods 2 gives CompoundRN 1.21 and factor 0.21 / 0.1 = 2.1;
      /// with start-of-period payments the factor becomes 2.1 * 1.1 = 2.31.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      internal static double CompoundFactor([In][Extended] double R, int periods, TPaymentTime paymentTime, [Extended] ref double CompoundRN)
      {
         double result;
         // A zero rate would divide by zero in the general formula; the limit is no growth
         // (CompoundRN 1) and a factor equal to the number of periods.
         if (R == 0.0)
         {
            CompoundRN = 1.0;
            result = periods;
         }
         else
         {
            double num;
            // For very small rates, (CompoundRN - 1) / R loses most of its digits to cancellation,
            // so this branch uses a log-based power and a series form instead.
            if (CheckFinite(System.Math.Abs(R)) < 6.1e-05)
            {
               CompoundRN = Borland.Delphi.Units.System.Exp(CheckFinite(periods * LnXP1(R)));
               // n * (1 + (n - 1) * R / 2) is the first two terms of the series for ((1 + R)^n -
               // 1) / R; for n 12 and R 0.00005 it gives 12 * (1 + 11 * 0.000025) = 12.0033.
               num = CheckFinite(periods * (1.0 + (periods - 1) * R / 2.0));
            }
            else
            {
               CompoundRN = PowerOnePlus(R, periods);
               num = CheckFinite((CompoundRN - 1.0) / R);
            }
            // Payments at the start of each period earn one more period of interest, which
            // multiplies the factor by 1 + R.
            if (paymentTime == TPaymentTime.ptStartOfPeriod)
            {
               num = CheckFinite(num * (1.0 + R));
            }
            result = num;
         }
         return result;
      }

      /// <summary>
      /// Evaluates a polynomial whose coefficient i belongs to X^i, keeping the negative and the
      /// non-negative coefficients in two separate sums, and also computes X times the derivative
      /// of each part. InternalRateOfReturn uses these four values for its Newton step. A null
      /// array gives zero for all four outputs.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void EvaluatePolynomialPair([In] double[] coefficients, [Extended] double X, ref PolyEvaluation evaluation)
      {
         int num;
         double num2 = 0.0;
         double num3 = 0.0;
         double num4 = 0.0;
         double num5 = 0.0;
         if (coefficients == null)
         {
            num = 0;
         }
         else
         {
            num = coefficients.Length;
         }
         // Runs from the highest index down to 0, Horner style; with a null or empty array the
         // count is 0, i starts at -1 and the loop body never runs.
         for (int i = num - 1; i != -1; i--)
         {
            // The derivative accumulators are updated from the previous sums before those sums are
            // advanced, which is Horner's rule for P'(X) run alongside P(X).
            num4 = CheckFinite(X * num4 + num2);
            num2 = CheckFinite(num2 * X);
            num5 = CheckFinite(X * num5 + num3);
            num3 = CheckFinite(num3 * X);
            // Trace for [-100, 60, 60] at X 1: the positive sum grows 60, 120 and the derivative
            // sum 60, 180, while the negative sum only gets -100 at index 0; outputs are
            // NegativeSum -100, PositiveSum 120, NegativeDerivative 0, PositiveDerivative 180.
            if (coefficients[i] >= 0.0)
            {
               num3 = CheckFinite(num3 + coefficients[i]);
            }
            else
            {
               num2 = CheckFinite(num2 + coefficients[i]);
            }
         }
         evaluation.NegativeSum = num2;
         evaluation.PositiveSum = num3;
         // The final multiplication by X turns P'(X) into X * P'(X), which is the derivative with
         // respect to ln X that the log-space Newton steps need.
         evaluation.NegativeDerivative = CheckFinite(num4 * X);
         evaluation.PositiveDerivative = CheckFinite(num5 * X);
      }

      /// <summary>
      /// True when |X| is below 1e-15 + 1e-12 * |Y|; with Y 0.05 the bound is 5.1e-14. Both
      /// iterative solvers use it to decide whether a Newton step is small enough relative to the
      /// current estimate to stop.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsNegligible([In][Extended] double X, [In][Extended] double Y)
      {
         return CheckFinite(System.Math.Abs(X)) < CheckFinite(TinyEpsilon + RelativeEpsilon * CheckFinite(System.Math.Abs(Y)));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcCos([In][Extended] double X)
      {
         // Uses ArcTan2(sqrt(1 - X^2), X), which gives 0 for X 1 and pi for X -1 without a
         // separate range reduction.
         return ArcTan2(Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 - X * X)), X);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcSin([In][Extended] double X)
      {
         // Same pattern as ArcCos with the arguments swapped, so X 1 maps to ArcTan2(1, 0).
         return ArcTan2(X, Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 - X * X)));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcTan2([In][Extended] double Y, [In][Extended] double X)
      {
         // Passes straight to System.Math.Atan2, so NaN inputs come back as NaN instead of
         // throwing.
         return System.Math.Atan2(Y, X);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Tan([In][Extended] double X)
      {
         return System.Math.Tan(X);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Cotan([In][Extended] double X)
      {
         // Tan(0) is 0, so Cotan(0) divides by zero and throws OverflowException.
         return CheckFinite(1.0 / System.Math.Tan(X));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Secant([In][Extended] double X)
      {
         return CheckFinite(1.0 / Borland.Delphi.Units.System.Cos(X));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Cosecant([In][Extended] double X)
      {
         return CheckFinite(1.0 / Borland.Delphi.Units.System.Sin(X));
      }

      /// <summary>
      /// Computes sqrt(X^2 + Y^2) without squaring the larger magnitude, so inputs near
      /// double.MaxValue do not overflow. Example (3, 4): after ordering, 4 * sqrt(1 + 0.75^2) = 4
      /// * 1.25 = 5.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Hypot([In][Extended] double X, [In][Extended] double Y)
      {
         double num = X;
         double num2 = Y;
         double num3;
         // Infinite or NaN inputs throw here, before any arithmetic.
         double num4 = CheckFinite(System.Math.Abs(num));
         num2 = CheckFinite(System.Math.Abs(num2));
         // Swaps so that num4 holds the smaller magnitude and num2 the larger, keeping the ratio
         // num4 / num2 within [0, 1].
         if (num4 > num2)
         {
            double num5 = num4;
            num4 = num2;
            num2 = num5;
         }
         // When the smaller magnitude is zero the result is the larger one; this also covers (0,
         // 0), where the ratio would be 0 / 0.
         if (num4 == 0.0)
         {
            num3 = num2;
         }
         else
         {
            double num5 = num2;
            double num6 = 1.0;
            double num7 = num4 / num2;
            num3 = CheckFinite(num5 * Borland.Delphi.Units.System.Sqrt(CheckFinite(num6 + num7 * num7)));
         }
         return num3;
      }

      /// <summary>
      /// Returns sine and cosine through the two ref parameters; they are evaluated independently
      /// by two calls.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SinCos([In][Extended] double Theta, [Extended] ref double ASin, [Extended] ref double ACos)
      {
         ASin = Borland.Delphi.Units.System.Sin(Theta);
         ACos = Borland.Delphi.Units.System.Cos(Theta);
      }

      /// <summary>
      /// Splits X into Mantissa * 2^Exponent with |Mantissa| in [0.5, 1). Example X 8: the biased
      /// exponent field is 1026, so Exponent = 1026 - 1023 + 1 = 4 and Mantissa = 1.0 / 2 = 0.5.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void Frexp([In][Extended] double X, [Extended] ref double Mantissa, ref int Exponent)
      {
         long x = System.BitConverter.DoubleToInt64Bits(X);

         // Zero has no normalized form; returning X itself keeps the sign of negative zero.
         if (X == 0.0)
         {
            Mantissa = X;
            Exponent = 0;
            return;
         }
         int shift = 0;
         if (((x >> 52) & 0x7FF) == 0)
         {
            // Subnormal input: scale by 2^54 so the exponent field is non-zero.
            x = System.BitConverter.DoubleToInt64Bits(X * 18014398509481984.0);
            shift = 54;
         }

         // Removes the bias of 1023, adds 1 because the mantissa is later halved into [0.5, 1),
         // and subtracts the scaling applied to subnormal inputs.
         Exponent = unchecked((int)((x >> 52) & 0x7FF) - 1023 + 1 - shift);

         // Keeps the sign bit and the 52 fraction bits and sets the exponent field to the bias,
         // giving a value with the same sign and magnitude in [1, 2).
         x = (x & unchecked((long)0x800FFFFFFFFFFFFF)) | 0x3FF0000000000000;

         // Halving the [1, 2) value gives the [0.5, 1) mantissa that matches the exponent computed
         // above.
         Mantissa = CheckFinite(System.BitConverter.ToDouble(System.BitConverter.GetBytes(x), 0) / 2.0);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Ldexp([In][Extended] double X, [In] int P)
      {
         // Multiplies by 2^P built with IntPower; if 2^|P| itself overflows, IntPower throws
         // OverflowException before the multiplication.
         return CheckFinite(X * IntPower(2.0, P));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int Ceil([In][Extended] double X)
      {
         int result;
         // Convert.ToInt32 throws OverflowException when the rounded value is outside the int
         // range or is NaN.
         result = System.Convert.ToInt32(System.Math.Ceiling(X));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int Floor([In][Extended] double X)
      {
         int result;
         result = System.Convert.ToInt32(System.Math.Floor(X));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Log10([In][Extended] double X)
      {
         double result;
         {
            // Unlike Log2 and LogN, the result is not passed through CheckFinite, so 0 gives
            // negative infinity and negative input gives NaN.
            result = System.Math.Log10(X);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Log2([In][Extended] double X)
      {
         double result;
         // Log(0) is negative infinity, so Log2(0) throws OverflowException here.
         result = CheckFinite(System.Math.Log(X) / System.Math.Log(2.0));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double LogN([In][Extended] double Base, [In][Extended] double X)
      {
         double result;
         // Base 1 makes the divisor zero, and Base or X at or below zero makes a logarithm
         // infinite or NaN; each case throws OverflowException.
         result = CheckFinite(System.Math.Log(X) / System.Math.Log(Base));
         return result;
      }

      /// <summary>
      /// Evaluates Coefficients[0] + Coefficients[1] * X + ... by Horner's rule, starting from the
      /// last coefficient. An empty array throws IndexOutOfRangeException when the last element is
      /// read; a single coefficient is returned unchanged.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Poly([In][Extended] double X, [In] params double[] Coefficients)
      {
         int num = Coefficients.Length - 1 - 1;
         double result = Coefficients[Coefficients.Length - 1];
         if (num >= 0)
         {
            do
            {
               // Trace for X 2 and coefficients (1, 2, 3): start at 3, then 3 * 2 + 2 = 8, then 8
               // * 2 + 1 = 17.
               result = CheckFinite(result * X + Coefficients[num]);
               num--;
            }
            while (num != -1);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Power([In][Extended] double Base, [In][Extended] double Exponent)
      {
         double result;
         checked
         {
            // checked has no effect on floating-point arithmetic, so this returns Math.Pow's
            // result as is, including infinity or NaN.
            result = System.Math.Pow(Base, Exponent);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Cosh([In][Extended] double X)
      {
         double result;
         checked
         {
            result = System.Math.Cosh(X);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Sinh([In][Extended] double X)
      {
         double result;
         checked
         {
            result = System.Math.Sinh(X);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Tanh([In][Extended] double X)
      {
         double result;
         checked
         {
            result = System.Math.Tanh(X);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcCosh([In][Extended] double X)
      {
         double result;
         // sqrt((X - 1) / (X + 1)) * (X + 1) equals sqrt(X^2 - 1) for X > -1, so this is ln(X +
         // sqrt(X^2 - 1)). X 1 gives ln(1) = 0; X -1 divides by zero and throws OverflowException.
         result = Borland.Delphi.Units.System.Ln(CheckFinite(X + Borland.Delphi.Units.System.Sqrt(CheckFinite((X - 1.0) / (X + 1.0))) * (X + 1.0)));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcSinh([In][Extended] double X)
      {
         double result;
         // ln(X + sqrt(X^2 + 1)); X 0 gives ln(1) = 0.
         result = Borland.Delphi.Units.System.Ln(CheckFinite(X + Borland.Delphi.Units.System.Sqrt(CheckFinite(X * X + 1.0))));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcTanh([In][Extended] double X)
      {
         double result;
         // With Epsilon 0, SameValue uses a tolerance of about 1e-12, so an X such as 1 - 1e-13 is
         // treated as exactly 1 and returns infinity instead of taking a logarithm of a huge
         // quotient.
         if (SameValue(X, 1.0, 0.0))
         {
            result = double.PositiveInfinity;
         }
         else
         {
            if (SameValue(X, -1.0, 0.0))
            {
               result = double.NegativeInfinity;
            }
            else
            {
               // 0.5 * ln((1 + X) / (1 - X)); for X 0.5 that is 0.5 * ln 3.
               result = CheckFinite(0.5 * Borland.Delphi.Units.System.Ln(CheckFinite((1.0 + X) / (1.0 - X))));
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Cot([In][Extended] double X)
      {
         return Cotan(X);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Sec([In][Extended] double X)
      {
         return Secant(X);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Csc([In][Extended] double X)
      {
         return Cosecant(X);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double CotH([In][Extended] double X)
      {
         double result;
         result = CheckFinite(1.0 / System.Math.Tanh(X));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double SecH([In][Extended] double X)
      {
         double result;
         result = CheckFinite(1.0 / System.Math.Cosh(X));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double CscH([In][Extended] double X)
      {
         double result;
         result = CheckFinite(1.0 / System.Math.Sinh(X));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcCot([In][Extended] double X)
      {
         double result;
         // IsZero with Epsilon 0 uses DoubleResolution, so any |X| up to 1e-12 returns the fixed
         // constant instead of computing ArcTan(1 / X).
         if (IsZero(X, 0.0))
         {
            result = 1.5707963267948966;
         }
         else
         {
            result = Borland.Delphi.Units.System.ArcTan(CheckFinite(1.0 / X));
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcSec([In][Extended] double X)
      {
         double result;
         // Values within 1e-12 of zero return positive infinity instead of forming 1 / X.
         if (IsZero(X, 0.0))
         {
            result = double.PositiveInfinity;
         }
         else
         {
            result = ArcCos(CheckFinite(1.0 / X));
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcCsc([In][Extended] double X)
      {
         double result;
         if (IsZero(X, 0.0))
         {
            result = double.PositiveInfinity;
         }
         else
         {
            result = ArcSin(CheckFinite(1.0 / X));
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcCotH([In][Extended] double X)
      {
         double result;
         // Same tolerance-based handling of plus and minus one as ArcTanh, returning the matching
         // infinity.
         if (SameValue(X, 1.0, 0.0))
         {
            result = double.PositiveInfinity;
         }
         else
         {
            if (SameValue(X, -1.0, 0.0))
            {
               result = double.NegativeInfinity;
            }
            else
            {
               result = CheckFinite(0.5 * Borland.Delphi.Units.System.Ln(CheckFinite((X + 1.0) / (X - 1.0))));
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcSecH([In][Extended] double X)
      {
         double result;
         // Zero maps to positive infinity and (within tolerance) one maps to 0; other values use
         // ln((sqrt(1 - X^2) + 1) / X).
         if (IsZero(X, 0.0))
         {
            result = double.PositiveInfinity;
         }
         else
         {
            if (SameValue(X, 1.0, 0.0))
            {
               result = 0.0;
            }
            else
            {
               result = Borland.Delphi.Units.System.Ln(CheckFinite((Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 - X * X)) + 1.0) / X));
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double ArcCscH([In][Extended] double X)
      {
         double result;
         // ln(sqrt(1 + 1 / X^2) + 1 / X); X 0 makes 1 / (X * X) infinite and throws
         // OverflowException.
         result = Borland.Delphi.Units.System.Ln(CheckFinite(Borland.Delphi.Units.System.Sqrt(CheckFinite(1.0 + 1.0 / (X * X))) + 1.0 / X));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsNan([In] float AValue)
      {
         return float.IsNaN(AValue);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsNan([In] double AValue)
      {
         return double.IsNaN(AValue);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsInfinite([In] double AValue)
      {
         return double.IsInfinity(AValue);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Mean(params double[] Data)
      {
         double result;
         // The divisor is the array length; for null or empty Data, Sum returns 0 and 0 / 0 is
         // NaN, which throws OverflowException.
         result = CheckFinite(Sum(Data) / (((Data != null) ? Data.Length : 0) - 1 - 0 + 1));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double MinValue([In] params double[] Data)
      {
         // Data[0] is read before the length is computed, so a null array throws
         // NullReferenceException and an empty one IndexOutOfRangeException; at least one element
         // is required.
         double result = Data[0];
         int num = ((Data != null) ? Data.Length : 0) - 1;
         // A NaN compares false both ways, so a NaN in Data[0] stays the result and later NaNs
         // never replace a number.
         for (int i = 1; i <= num; i++)
         {
            if (result > Data[i])
            {
               result = Data[i];
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int MinIntValue([In] params int[] Data)
      {
         int result = Data[0];
         int num = ((Data != null) ? Data.Length : 0) - 1;
         for (int i = 1; i <= num; i++)
         {
            if (result > Data[i])
            {
               result = Data[i];
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int Min([In] int A, [In] int B)
      {
         int result = A;
         // On equal values B is returned; for integers this is the same value.
         if (result >= B)
         {
            result = B;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static long Min([In] long A, [In] long B)
      {
         long result = A;
         if (result >= B)
         {
            result = B;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static float Min([In] float A, [In] float B)
      {
         // System.Math.Min returns NaN when either argument is NaN.
         return System.Math.Min(A, B);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Min([In] double A, [In] double B)
      {
         return System.Math.Min(A, B);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double MaxValue([In] params double[] Data)
      {
         double result = Data[0];
         int num = ((Data != null) ? Data.Length : 0) - 1;
         for (int i = 1; i <= num; i++)
         {
            if (result < Data[i])
            {
               result = Data[i];
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int MaxIntValue([In] params int[] Data)
      {
         int result = Data[0];
         int num = ((Data != null) ? Data.Length : 0) - 1;
         for (int i = 1; i <= num; i++)
         {
            if (result < Data[i])
            {
               result = Data[i];
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int Max([In] int A, [In] int B)
      {
         int result = A;
         if (result < B)
         {
            result = B;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static long Max([In] long A, [In] long B)
      {
         long result = A;
         if (result < B)
         {
            result = B;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static float Max([In] float A, [In] float B)
      {
         return System.Math.Max(A, B);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Max([In] double A, [In] double B)
      {
         return System.Math.Max(A, B);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueSign Sign([In] int AValue)
      {
         TValueSign result;
         // Math.Sign gives -1, 0 or 1, which is cast to TValueSign; for a double NaN, Math.Sign
         // throws ArithmeticException.
         result = (TValueSign)System.Math.Sign(AValue);
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueSign Sign([In] long AValue)
      {
         TValueSign result;
         result = (TValueSign)System.Math.Sign(AValue);
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueSign Sign([In] double AValue)
      {
         TValueSign result;
         result = (TValueSign)System.Math.Sign(AValue);
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueRelationship CompareValue([In] double A, [In] double B, [In][DefaultParameterValue(0.0)] double Epsilon)
      {
         TValueRelationship result;
         // Values within tolerance count as equal even when not identical; with Epsilon 0 the
         // tolerance comes from SameValue's automatic rule. A NaN argument makes SameValue throw
         // OverflowException.
         if (SameValue(A, B, Epsilon))
         {
            // Equal maps to the enum's default value, less to MinValue and greater to MaxValue.
            result = default(TValueRelationship);
         }
         else
         {
            if (A < B)
            {
               result = TValueRelationship.MinValue;
            }
            else
            {
               result = TValueRelationship.MaxValue;
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueRelationship CompareValue([In] float A, [In] float B, [In][DefaultParameterValue(0.0f)] float Epsilon)
      {
         TValueRelationship result;
         if (SameValue(A, B, Epsilon))
         {
            result = default(TValueRelationship);
         }
         else
         {
            if (A < B)
            {
               result = TValueRelationship.MinValue;
            }
            else
            {
               result = TValueRelationship.MaxValue;
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueRelationship CompareValue([In] int A, [In] int B)
      {
         TValueRelationship result;
         if (A == B)
         {
            result = default(TValueRelationship);
         }
         else
         {
            if (A < B)
            {
               result = TValueRelationship.MinValue;
            }
            else
            {
               result = TValueRelationship.MaxValue;
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TValueRelationship CompareValue([In] long A, [In] long B)
      {
         TValueRelationship result;
         if (A == B)
         {
            result = default(TValueRelationship);
         }
         else
         {
            if (A < B)
            {
               result = TValueRelationship.MinValue;
            }
            else
            {
               result = TValueRelationship.MaxValue;
            }
         }
         return result;
      }

      /// <summary>
      /// With a non-zero Epsilon, A and B are equal when |A - B| &lt;= Epsilon; a negative Epsilon
      /// makes every pair unequal, even identical ones.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool SameValue([In] double A, [In] double B, [In][DefaultParameterValue(0.0)] double Epsilon)
      {
         bool result;
         // Zero Epsilon selects a relative tolerance: the smaller magnitude times 1e-12, but never
         // below 1e-12. Example: A 1000, B 1000.0000000005 gives tolerance 1e-9 and difference
         // 5e-10, so they are the same.
         if (Epsilon == 0.0)
         {
            double num = CheckFinite(System.Math.Abs(A));
            double num2 = CheckFinite(System.Math.Abs(B));
            double num3 = System.Math.Min(num, num2);
            Epsilon = System.Math.Max(CheckFinite(num3 * DoubleResolution), DoubleResolution);
         }
         // Subtracting the smaller from the larger keeps the difference non-negative without
         // calling Abs; a difference that overflows to infinity throws OverflowException.
         if (A > B)
         {
            result = (CheckFinite(A - B) <= Epsilon);
         }
         else
         {
            result = (CheckFinite(B - A) <= Epsilon);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool SameValue([In] float A, [In] float B, [In][DefaultParameterValue(0.0f)] float Epsilon)
      {
         bool result;
         if (Epsilon == 0f)
         {
            // The magnitudes and tolerance are computed in double and then narrowed to float; the
            // comparison itself subtracts in float.
            double num = CheckFinite(System.Math.Abs((double)A));
            double num2 = CheckFinite(System.Math.Abs((double)B));
            double num3 = System.Math.Min(num, num2);
            Epsilon = CheckFinite((float)System.Math.Max(CheckFinite(num3 * SingleResolution), SingleResolution));
         }
         if (A > B)
         {
            result = (CheckFinite(A - B) <= Epsilon);
         }
         else
         {
            result = (CheckFinite(B - A) <= Epsilon);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsZero([In] double A, [In][DefaultParameterValue(0.0)] double Epsilon)
      {
         // Zero Epsilon falls back to DoubleResolution, so any |A| <= 1e-12 counts as zero.
         // Infinite or NaN A throws OverflowException.
         if (Epsilon == 0.0)
         {
            Epsilon = DoubleResolution;
         }

         bool result;
         result = (CheckFinite(System.Math.Abs(A)) <= Epsilon);
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsZero([In] float A, [In][DefaultParameterValue(0.0f)] float Epsilon)
      {
         if (Epsilon == 0f)
         {
            // Float default of 0.0001, the same value as SingleResolution; the comparison is done
            // in double.
            Epsilon = 0.0001f;
         }

         bool result;
         result = (CheckFinite(System.Math.Abs((double)A)) <= (double)Epsilon);
         return result;
      }

      /// <summary>
      /// Both ATrue and AFalse are evaluated by the caller before the call, so IfThen cannot skip a
      /// side effect or an exception in the unused argument.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int IfThen(bool AValue, [In] int ATrue, [In][DefaultParameterValue(0)] int AFalse)
      {
         int result;
         if (AValue)
         {
            result = ATrue;
         }
         else
         {
            result = AFalse;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static long IfThen(bool AValue, [In] long ATrue, [In][DefaultParameterValue(0L)] long AFalse)
      {
         long result;
         if (AValue)
         {
            result = ATrue;
         }
         else
         {
            result = AFalse;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double IfThen(bool AValue, [In] double ATrue, [In][DefaultParameterValue(0.0)] double AFalse)
      {
         double result;
         if (AValue)
         {
            result = ATrue;
         }
         else
         {
            result = AFalse;
         }
         return result;
      }

      /// <summary>
      /// Returns low + Random(span), where low is the smaller bound and span the distance between
      /// the bounds; the bounds may be given in either order. Example: RandomRange(10, 3) gives 3 +
      /// Random(7).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int RandomRange([In] int AFrom, [In] int ATo)
      {
         long num;
         long num2;
         // Bounds and span are held in long because the span can exceed int.MaxValue: from
         // int.MinValue to int.MaxValue it is 4294967295.
         if (AFrom > ATo)
         {
            num = ATo;
            num2 = AFrom;
         }
         else
         {
            num = AFrom;
            num2 = ATo;
         }
         long num3;

         int result;
         num3 = num2 - num;
         // Spans that fit Random's int parameter use one call.
         if (num3 < 2147483647L)
         {
            result = (int)(Borland.Delphi.Units.System.Random((int)num3) + num);
         }
         else
         {
            // Larger spans are split into three parts: two of span / 3 and a last one with the
            // rest. For span 4294967295 each part is 1431655765, which fits in int; Random(3)
            // picks the part and a second call picks the offset inside it.
            long num4 = num3 / 3L;
            switch (Borland.Delphi.Units.System.Random(3))
            {
               case 0:
                  result = Borland.Delphi.Units.System.Random((int)num4);
                  break;
               case 1:
                  result = (int)(Borland.Delphi.Units.System.Random((int)num4) + num4);
                  break;
               default:
                  result = (int)(Borland.Delphi.Units.System.Random((int)(num3 - num4 * 2L)) + num4 * 2L);
                  break;
            }
            // Adds the lower bound back; the long sum is narrowed to int, which holds because the
            // result lies between the two int bounds.
            result = (int)(result + num);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int RandomFrom([In] params int[] AValues)
      {
         // Picks an index with Random(Length); the expression - 1 + 1 leaves Length unchanged. A
         // null array throws NullReferenceException when it is indexed.
         return AValues[Borland.Delphi.Units.System.Random(checked((AValues != null ? AValues.Length : 0) - 1 + 1))];
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static long RandomFrom([In] params long[] AValues)
      {
         return AValues[Borland.Delphi.Units.System.Random(checked((AValues != null ? AValues.Length : 0) - 1 + 1))];
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double RandomFrom([In] params double[] AValues)
      {
         return AValues[Borland.Delphi.Units.System.Random(checked((AValues != null ? AValues.Length : 0) - 1 + 1))];
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool InRange([In] int AValue, [In] int AMin, [In] int AMax)
      {
         int result;
         // Both ends are inclusive; when AMin > AMax no value satisfies both tests and the result
         // is false.
         if (AValue >= AMin)
         {
            result = ((AValue > AMax) ? 0 : 1);
         }
         else
         {
            result = 0;
         }

         return result != 0;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool InRange([In] long AValue, [In] long AMin, [In] long AMax)
      {
         int result;
         if (AValue >= AMin)
         {
            result = ((AValue > AMax) ? 0 : 1);
         }
         else
         {
            result = 0;
         }

         return result != 0;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool InRange([In] double AValue, [In] double AMin, [In] double AMax)
      {
         int result;
         // For doubles a NaN AValue fails the first comparison and returns false.
         if (AValue >= AMin)
         {
            result = ((AValue <= AMax) ? 1 : 0);
         }
         else
         {
            result = 0;
         }

         return result != 0;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int EnsureRange([In] int AValue, [In] int AMin, [In] int AMax)
      {
         int result = AValue;
         // The lower bound is applied first and the upper bound second, so when AMin > AMax the
         // result is always AMax: EnsureRange(5, 10, 0) becomes 10 and then 0.
         if (result < AMin)
         {
            result = AMin;
         }
         if (result > AMax)
         {
            result = AMax;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static long EnsureRange([In] long AValue, [In] long AMin, [In] long AMax)
      {
         long result = AValue;
         if (result < AMin)
         {
            result = AMin;
         }
         if (result > AMax)
         {
            result = AMax;
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double EnsureRange([In] double AValue, [In] double AMin, [In] double AMax)
      {
         // A NaN AValue fails both comparisons and is returned unchanged.
         double result = AValue;
         if (result < AMin)
         {
            result = AMin;
         }
         if (result > AMax)
         {
            result = AMax;
         }
         return result;
      }

      /// <summary>
      /// Two passes: the mean from Sum, then the sum of squared deviations divided by n - 1 (sample
      /// deviation). Example [2, 4, 6]: mean 4, squares 4 + 0 + 4 = 8, 8 / 2 = 4, and the square
      /// root gives 2.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void MeanAndStdDev([In] double[] Data, [Extended] ref double Mean, [Extended] ref double StdDev)
      {
         int num3;
         if (Data == null)
         {
            num3 = 0;
         }
         else
         {
            num3 = Data.Length;
         }

         int num4 = num3 - 1 - 0 + 1;
         // One value has no spread; handling it here also avoids the n - 1 = 0 division. Null or
         // empty Data reaches the else branch, where 0 / 0 throws OverflowException.
         if (num4 == 1)
         {
            Mean = Data[0];
            StdDev = 0.0;
         }
         else
         {
            Mean = CheckFinite(Sum(Data) / num4);
            double num = 0.0;
            for (int i = 0; i <= num3 - 1; i++)
            {
               double num5 = Mean - Data[i];
               num = CheckFinite(num + num5 * num5);
            }
            StdDev = Borland.Delphi.Units.System.Sqrt(CheckFinite(num / (num4 - 1)));
         }
      }

      /// <summary>
      /// One pass collects the sums of x, x^2, x^3 and x^4; the central moments are then expanded
      /// from those raw moments using factor = 1 / n. M2 is the population variance. Example [1, 2,
      /// 3]: M1 2, M2 2/3, M3 0, M4 2/3, so Skew 0 and Kurtosis (2/3) / (4/9) = 1.5.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void MomentSkewKurtosis([In] double[] Data, [Extended] ref double M1, [Extended] ref double M2, [Extended] ref double M3, [Extended] ref double M4, [Extended] ref double Skew, [Extended] ref double Kurtosis)
      {
         double num = 1.0;
         int count;
         if (Data == null)
         {
            count = 0;
         }
         else
         {
            count = Data.Length;
         }

         // Empty or null Data makes this 1 / 0 and throws OverflowException.
         double factor = CheckFinite(num / (count - 1 - 0 + 1));
         double sum = 0.0;
         double sumOfSquares = 0.0;
         double sumOfCubes = 0.0;
         double sumOfFourthPowers = 0.0;
         for (int i = 0; i <= count - 1; i++)
         {
            sum = CheckFinite(sum + Data[i]);
            double power = CheckFinite(Data[i] * Data[i]);
            sumOfSquares = CheckFinite(sumOfSquares + power);
            power = CheckFinite(power * Data[i]);
            sumOfCubes = CheckFinite(sumOfCubes + power);
            sumOfFourthPowers = CheckFinite(sumOfFourthPowers + power * Data[i]);
         }
         M1 = CheckFinite(sum * factor);
         double num14 = M1;
         double num15 = CheckFinite(num14 * num14);
         double num16 = CheckFinite(sumOfSquares * factor);
         double num17 = CheckFinite(sumOfCubes * factor);
         // E[x^2] - mean^2; subtracting two close numbers here can leave a small rounding error
         // for data with a large mean.
         M2 = CheckFinite(num16 - num15);
         // Expansion of E[(x - m)^3] = E[x^3] - 3 m E[x^2] + 2 m^3.
         M3 = CheckFinite(num17 - M1 * 3.0 * num16 + 2.0 * num15 * M1);
         // Expansion of E[(x - m)^4] = E[x^4] - 4 m E[x^3] + 6 m^2 E[x^2] - 3 m^4.
         M4 = CheckFinite(sumOfFourthPowers * factor - M1 * 4.0 * num17 + (num15 * 6.0 * num16 - 3.0 * (num15 * num15)));
         double r = M2;
         // M2^-1.5; when all values are equal M2 is 0, this is infinite, and 0 * infinity in Skew
         // is NaN, which throws OverflowException.
         double s = System.Math.Pow(r, -1.5);
         Skew = CheckFinite(M3 * s);
         Kurtosis = CheckFinite(M4 / (M2 * M2));
      }

      /// <summary>
      /// Euclidean length of Data, the square root of SumOfSquares; null or empty Data gives the
      /// square root of 0.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Norm(params double[] Data)
      {
         double result;
         checked
         {
            result = Borland.Delphi.Units.System.Sqrt(SumOfSquares(Data));
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double PopnStdDev(params double[] Data)
      {
         double result;
         checked
         {
            result = Borland.Delphi.Units.System.Sqrt(PopnVariance(Data));
         }
         return result;
      }

      /// <summary>
      /// TotalVariance divided by n, the population variance; [2, 4, 6] gives 8 / 3.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double PopnVariance(params double[] Data)
      {
         double result;
         result = CheckFinite(TotalVariance(Data) / (((Data != null) ? Data.Length : 0) - 1 - 0 + 1));
         return result;
      }

      /// <summary>
      /// Polar method: draws points in the square [-1, 1) x [-1, 1) until one lies strictly inside
      /// the unit circle, then scales its first coordinate by sqrt(-2 ln s / s) to get a standard
      /// normal value, which is stretched by StdDev and shifted by Mean. Only one of the two normal
      /// values the method can produce is used per call.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double RandG([Extended] double Mean, [Extended] double StdDev)
      {
         double result;
         double num;
         double num2;
         do
         {
            num = CheckFinite(2.0 * Borland.Delphi.Units.System.Random() - 1.0);
            double num3 = num * num;
            double num4 = 2.0 * Borland.Delphi.Units.System.Random() - 1.0;
            // s is the squared distance from the origin; points with s >= 1 are rejected by the
            // loop condition and redrawn.
            num2 = CheckFinite(num3 + num4 * num4);
         }
         while (num2 >= 1.0);
         result = CheckFinite(Borland.Delphi.Units.System.Sqrt(CheckFinite(-2.0 * Borland.Delphi.Units.System.Ln(num2) / num2)) * num * StdDev + Mean);
         return result;
      }

      /// <summary>
      /// Square root of the sample Variance; one element gives 0 / 0 there and throws
      /// OverflowException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double StdDev(params double[] Data)
      {
         double result;
         checked
         {
            result = Borland.Delphi.Units.System.Sqrt(Variance(Data));
         }
         return result;
      }

      /// <summary>
      /// Null Data gives 0; the loop bound is Length - 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int SumInt(params int[] Data)
      {
         int result = 0;
         int num = ((Data != null) ? Data.Length : 0) - 1;
         for (int i = 0; i <= num; i++)
         {
            result += Data[i];
         }
         return result;
      }

      /// <summary>
      /// Null or empty Data returns 0; a running total that overflows to infinity throws
      /// OverflowException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Sum(params double[] Data)
      {
         double result = 0.0;
         int num4;
         if (Data == null)
         {
            num4 = 0;
         }
         else
         {
            num4 = Data.Length;
         }

         for (int i = 0; i <= num4 - 1; i++)
         {
            result = CheckFinite(result + Data[i]);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double SumOfSquares(params double[] Data)
      {
         double result = 0.0;
         int num4;
         if (Data == null)
         {
            num4 = 0;
         }
         else
         {
            num4 = Data.Length;
         }

         for (int i = 0; i <= num4 - 1; i++)
         {
            result = CheckFinite(result + Data[i] * Data[i]);
         }
         return result;
      }

      /// <summary>
      /// Both ref outputs are reset to 0 first, so values passed in by the caller are ignored.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SumsAndSquares([In] double[] Data, [Extended] ref double Sum, [Extended] ref double SumOfSquares)
      {
         Sum = 0.0;
         SumOfSquares = 0.0;

         int num3;
         if (Data == null)
         {
            num3 = 0;
         }
         else
         {
            num3 = Data.Length;
         }

         for (int i = 0; i <= num3 - 1; i++)
         {
            Sum = CheckFinite(Sum + Data[i]);
            SumOfSquares = CheckFinite(SumOfSquares + Data[i] * Data[i]);
         }
      }

      /// <summary>
      /// Sum of squared deviations from the mean, computed as sum(x^2) - (sum x)^2 / n. Example [2,
      /// 4, 6]: 56 - 144 / 3 = 8. Null or empty Data gives 0 - 0 / 0, which throws
      /// OverflowException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double TotalVariance(params double[] Data)
      {
         double result;
         double num = 0.0;
         double num2 = 0.0;
         SumsAndSquares(Data, ref num, ref num2);
         double num3 = num2;
         double num4 = num;
         double num5 = num4 * num4;
         result = CheckFinite(num3 - num5 / (((Data != null) ? Data.Length : 0) - 1 - 0 + 1));
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Variance(params double[] Data)
      {
         double result;
         // Divides by n - 1 (sample variance): [2, 4, 6] gives 8 / 2 = 4. One element divides 0 by
         // 0 and throws OverflowException.
         result = CheckFinite(TotalVariance(Data) / (((Data != null) ? Data.Length : 0) - 1 - 0));
         return result;
      }

      /// <summary>
      /// Depreciation for one period at twice the straight-line rate applied to the remaining book
      /// value. Arguments outside the checked ranges return 0 instead of throwing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double DoubleDecliningBalance([In][Extended] double Cost, [In][Extended] double Salvage, int Life, int Period)
      {
         double result = 0.0;
         // Valid only for 1 <= Period <= Life and Cost above Salvage; anything else returns 0.
         if (Period >= 1 && Life >= Period && Life >= 1 && !(Cost <= Salvage))
         {
            // For a life of one or two periods the whole depreciable amount is taken in the first
            // period.
            if (Life <= 2)
            {
               if (Period == 1)
               {
                  result = CheckFinite(Cost - Salvage);
               }
               else
               {
                  result = 0.0;
               }
            }
            else
            {
               // Rate 2 / Life, and the book value at the start of Period is Cost * (1 -
               // rate)^(Period - 1). Example Cost 1000, Salvage 100, Life 5: rate 0.4; Period 2
               // has book value 600 and depreciation 240.
               double num = CheckFinite(2.0 / Life);
               double b = CheckFinite(Cost * IntPower(CheckFinite(1.0 - num), Period - 1));
               result = CheckFinite(num * b);
               // Caps the charge so the book value never drops below Salvage: for Period 5 the
               // book value is 129.6 and 0.4 * 129.6 = 51.84 is cut to 29.6.
               if (result > CheckFinite(b - Salvage))
               {
                  result = CheckFinite(b - Salvage);
               }
               // Once the book value is already below Salvage, the cap above is negative; this
               // clamps it to zero.
               if (result < 0.0)
               {
                  result = 0.0;
               }
            }
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double SLNDepreciation([In][Extended] double Cost, [In][Extended] double Salvage, int Life)
      {
         // RaiseInvalidArgument throws, so a Life below 1 never reaches the division.
         if (Life < 1)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(652994));
         }
         double result;
         // Equal share per period: (1000 - 100) / 5 = 180.
         result = CheckFinite((Cost - Salvage) / Life);
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double SYDDepreciation([In][Extended] double Cost, [In][Extended] double Salvage, int Life, int Period)
      {
         double result = 0.0;
         // Outside 1 <= Period <= Life, or with Cost not above Salvage, the result is 0.
         if (Period >= 1 && Life >= Period && !(Cost <= Salvage))
         {
            // Remaining life counted from Period, doubled, over Life * (Life + 1), which is twice
            // the sum 1 + 2 + ... + Life. Example Cost 1000, Salvage 100, Life 5, Period 1: 900 *
            // 10 / 30 = 300.
            double num = (2 * (Life - Period + 1));
            double num2 = (Life * (Life + 1));
            result = CheckFinite((Cost - Salvage) * num / num2);
         }
         return result;
      }

      /// <summary>
      /// Returns the number of leading cash flows up to and including the last negative one, or 0
      /// when there is no negative flow or when a running sum of those leading flows reaches zero
      /// or more. [-100, 60, 60] gives 1; [-100, 150, -20, 60] gives 0 because -100 + 150 is
      /// already non-negative. The result is never negative.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static int TrimCashFlows([In] params double[] CashFlows)
      {
         int num2;
         if (CashFlows == null)
         {
            num2 = 0;
         }
         else
         {
            num2 = CashFlows.Length;
         }

         int num3 = num2 - 1;
         // Walks back over the trailing non-negative flows; a null, empty or all non-negative
         // array ends at -1.
         while (num3 >= 0 && CashFlows[num3] >= 0.0)
         {
            num3--;
         }
         // Turns the index of the last negative flow into a count; -1 becomes 0.
         num3++;
         if (num3 > 0)
         {
            double num4 = 0.0;
            for (int i = 0; i < num3; i++)
            {
               num4 = CheckFinite(num4 + CashFlows[i]);
               if (num4 >= 0.0)
               {
                  num3 = 0;
                  break;
               }
            }
         }
         return num3;
      }

      /// <summary>
      /// Solves sum(CashFlows[i] * X^i) = 0 for X = 1 / (1 + rate), working on num = ln X, and
      /// returns the rate exp(-num) - 1. CashFlows[0] is the flow at time zero. At most 15 Newton
      /// steps are taken before EInvalidArgument is raised.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double InternalRateOfReturn([In][Extended] double Guess, [In] params double[] CashFlows)
      {
         PolyEvaluation evaluation = default(PolyEvaluation);
         double num;
         double num2;
         double num3 = 0.0;
         int num4 = TrimCashFlows(CashFlows);
         if (num4 < 0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653028));
         }
         // The caller's Guess only seeds the iteration when TrimCashFlows returns 0; otherwise the
         // search starts at rate 0. A Guess at or below -1 has no logarithm of 1 + Guess and is
         // rejected.
         if (num4 == 0)
         {
            if (Guess <= -1.0)
            {
               RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653072));
            }
            num = CheckFinite(-LnXP1(Guess));
         }
         else
         {
            num = 0.0;
         }
         int i = 15;
         do
         {
            // The polynomial is evaluated at X = exp(num), split into its negative and positive
            // parts.
            EvaluatePolynomialPair(CashFlows, Borland.Delphi.Units.System.Exp(num), ref evaluation);
            if (evaluation.PositiveSum <= evaluation.NegativeSum)
            {
               RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653116));
            }
            // Without both a negative and a positive part there is no root, and -1.0 is returned
            // instead of throwing.
            if (evaluation.NegativeSum >= 0.0 || evaluation.PositiveSum <= 0.0)
            {
               return -1.0;
            }
            // Newton step on f(num) = ln(-NegativeSum / PositiveSum), which is zero at the root;
            // the derivative outputs of EvaluatePolynomialPair give its slope. Trace for [-100,
            // 60, 60] from num 0: ln(100 / 120) / (0 - 180 / 120) = 0.1216, so the estimate moves
            // to about 12.9 percent; the exact root is about 13.07 percent.
            num2 = CheckFinite(Borland.Delphi.Units.System.Ln(CheckFinite(-evaluation.NegativeSum / evaluation.PositiveSum)) / (evaluation.NegativeDerivative / evaluation.NegativeSum - evaluation.PositiveDerivative / evaluation.PositiveSum));
            num = CheckFinite(num - num2);
            // Stops when the step is negligible relative to the updated estimate.
            if (IsNegligible(num2, num))
            {
               return CheckFinite(Borland.Delphi.Units.System.Exp(CheckFinite(-num)) - 1.0);
            }
            i--;
         }
         while (i != 0);
         RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653160));
         return num3;
      }

      /// <summary>
      /// Discounts each flow by v = 1 / (1 + Rate) per index, using Horner's rule from the last
      /// flow back. Example Rate 0.1 and flows [110, 121]: 110 + 121 * v = 220 for start-of-period
      /// timing, and 220 * v = 200 for end-of-period timing, where every flow is discounted one
      /// more period.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double NetPresentValue([In][Extended] double Rate, [In] double[] CashFlows, TPaymentTime PaymentTime)
      {
         // At Rate -1 the discount factor divides by zero, and below it the factor is negative;
         // both are rejected.
         if (Rate <= -1.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653204));
         }

         double num;
         double result = 0.0;
         num = CheckFinite(1.0 / (1.0 + Rate));

         int num2;
         if (CashFlows == null)
         {
            num2 = 0;
         }
         else
         {
            num2 = CashFlows.Length;
         }

         int num3 = num2 - 1;
         if (num3 >= 0)
         {
            do
            {
               result = CheckFinite(num * result + CashFlows[num3]);
               num3--;
            }
            while (num3 != -1);
         }

         if (PaymentTime == TPaymentTime.ptEndOfPeriod)
         {
            result = CheckFinite(num * result);
         }
         return result;
      }

      /// <summary>
      /// Shared by PeriodPayment, which returns the principal part of the payment for one period,
      /// and writes the interest part, by the same formula as InterestPayment, to IntPmt. Example
      /// Rate 0.1, two periods, PresentValue 1000, end of period, period 1: the full payment is
      /// -576.19, IntPmt is -100 and the return value is -476.19.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      internal static double SplitPayment(int period, int periods, [Extended] double Rate, [Extended] double PresentValue, [Extended] double FutureValue, TPaymentTime paymentTime, [Extended] ref double IntPmt)
      {
         if (Rate <= -1.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653238));
         }
         // Growth up to the start of the requested period, (1 + Rate)^(period - 1).
         double num = PowerOnePlus(Rate, period - 1);

         double num2 = 0.0;
         double num3 = CompoundFactor(Rate, periods, paymentTime, ref num2);
         // Interest part: the future value's growth so far minus the present value's growth over
         // the remaining periods, spread over the annuity factor.
         IntPmt = CheckFinite((FutureValue * (num - 1.0) - PresentValue * (num2 - num)) / num3);

         // Principal part: the total to be repaid, grown to the start of the period and divided by
         // the annuity factor.
         return CheckFinite((-FutureValue - PresentValue) * num / num3);
      }

      /// <summary>
      /// FutureValue = -Payment * factor - PresentValue * (1 + Rate)^n, with amounts paid out
      /// negative. Example Rate 0.1, 2 periods, Payment -100, PresentValue 0, end of period: factor
      /// 2.1, so 210.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double FutureValue([In][Extended] double Rate, int NPeriods, [In][Extended] double Payment, [In][Extended] double PresentValue, TPaymentTime PaymentTime)
      {
         if (Rate <= -1.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653266));
         }

         double num = 0.0;
         double num2 = CompoundFactor(Rate, NPeriods, PaymentTime, ref num);
         // Growth above 1e16 is rejected rather than returned.
         if (num > 1E+16)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653292));
         }
         return CheckFinite(-Payment * num2 - PresentValue * num);
      }

      /// <summary>
      /// Interest part of the payment for Period. Example Rate 0.1, Period 1 of 2, PresentValue
      /// 1000, FutureValue 0, end of period: (0 - 1000 * (1.21 - 1)) / 2.1 = -100, which is 10
      /// percent of the balance.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double InterestPayment([In][Extended] double Rate, int Period, int NPeriods, [In][Extended] double PresentValue, [In][Extended] double FutureValue, TPaymentTime PaymentTime)
      {
         if (Rate <= -1.0 || Period < 1 || Period > NPeriods)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653318));
         }

         double num = PowerOnePlus(Rate, Period - 1);

         double num2 = 0.0;
         double num3 = CompoundFactor(Rate, NPeriods, PaymentTime, ref num2);
         return CheckFinite((FutureValue * (num - 1.0) - PresentValue * (num2 - num)) / num3);
      }

      /// <summary>
      /// Solves for the per-period rate by Newton iteration on L = ln(1 + rate), at most 15 steps.
      /// The payment is first folded into PresentValue or FutureValue depending on timing, and
      /// signs are normalized so that the present side is negative.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double InterestRate(int NPeriods, [In][Extended] double Payment, [In][Extended] double PresentValue, [In][Extended] double FutureValue, TPaymentTime PaymentTime)
      {
         double logRate;
         double futureSide;
         double growth;
         double presentSide;
         double result = 0.0;
         if (NPeriods <= 0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653352));
         }
         double weighted;
         double payment = Payment;
         // End-of-period payments are added to the future side, start-of-period payments to the
         // present side.
         if (PaymentTime == TPaymentTime.ptEndOfPeriod)
         {
            presentSide = PresentValue;
            futureSide = CheckFinite(FutureValue + Payment);
         }
         else
         {
            presentSide = CheckFinite(PresentValue + Payment);
            futureSide = FutureValue;
         }
         double present = presentSide;
         double future = futureSide;
         bool flag = false;
         // When the present side and the payment have the same sign, present and future are
         // swapped and flag records it; the result is mapped back at the end. logRate only serves
         // as a temporary for the swap here.
         if (CheckFinite(present * Payment) > 0.0)
         {
            flag = true;
            logRate = present;
            present = future;
            future = logRate;
         }
         // Negating all three values keeps the problem the same while making present negative,
         // which the logarithm in the Newton step needs.
         if (present > 0.0)
         {
            present = CheckFinite(-present);
            payment = CheckFinite(-payment);
            future = CheckFinite(-future);
         }
         // A zero present side or a negative future side after normalization has no solution here
         // and is rejected.
         if (present == 0.0 || future < 0.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653380));
         }
         logRate = 0.0;
         int i = 15;
         do
         {
            growth = Borland.Delphi.Units.System.Exp(CheckFinite(NPeriods * logRate));
            // When exp(n * L) is so large that adding 1 no longer changes it, the rate is taken
            // from the limit -payment / present, mapped back through the swap when flag is set.
            if (growth == CheckFinite(growth + 1.0))
            {
               result = CheckFinite(-payment / present);
               if (flag)
               {
                  result = CheckFinite(Borland.Delphi.Units.System.Exp(CheckFinite(-LnXP1(result))) - 1.0);
               }
               return result;
            }
            double step = Borland.Delphi.Units.System.Exp(logRate);
            double stepMinusOne = CheckFinite(step - 1.0);
            // presentSide becomes the sum of step^k for k from 1 to n - 1 and futureSide the
            // matching weighted sum used as its derivative; when step is exactly 1 the closed
            // forms divide by zero, so count-based values are used instead.
            if (stepMinusOne == 0.0)
            {
               presentSide = NPeriods;
               futureSide = CheckFinite(presentSide * (presentSide - 1.0) / 2.0);
            }
            else
            {
               presentSide = CheckFinite(step * (Borland.Delphi.Units.System.Exp(CheckFinite((NPeriods - 1) * logRate)) - 1.0) / stepMinusOne);
               futureSide = CheckFinite((NPeriods * growth - step - presentSide * step) / stepMinusOne);
            }
            // weighted is the total value of payments and future side at the current L; the Newton
            // step is ln(weighted / -present) divided by its log derivative.
            weighted = CheckFinite(payment * presentSide + future * growth);
            futureSide = CheckFinite(Borland.Delphi.Units.System.Ln(CheckFinite(weighted / -present)) / ((payment * futureSide + future * NPeriods * growth) / weighted));
            logRate = CheckFinite(logRate - futureSide);
            // On convergence L is negated unless the problem was swapped, and the rate is exp(L) -
            // 1.
            if (IsNegligible(futureSide, logRate))
            {
               if (!flag)
               {
                  logRate = CheckFinite(-logRate);
               }
               result = CheckFinite(Borland.Delphi.Units.System.Exp(logRate) - 1.0);
               return result;
            }
            i--;
         }
         while (i != 0);
         RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653408));
         return result;
      }

      /// <summary>
      /// Solves PresentValue * (1 + Rate)^n + Payment * ((1 + Rate)^n - 1) / Rate + FutureValue = 0
      /// for n. Example Rate 0.1, Payment -576.19, PresentValue 1000, FutureValue 0: num = 100 -
      /// 576.19 = -476.19, num3 = 0.21, and ln(1.21) / ln(1.1) = 2.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double NumberOfPeriods([In][Extended] double Rate, [Extended] double Payment, [In][Extended] double PresentValue, [In][Extended] double FutureValue, TPaymentTime PaymentTime)
      {
         if (Rate <= -1.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653436));
         }
         // Start-of-period payments earn one extra period of interest, which is folded into
         // Payment before solving.
         if (PaymentTime == TPaymentTime.ptStartOfPeriod)
         {
            Payment = CheckFinite(Payment * (1.0 + Rate));
         }
         double result;
         double num = CheckFinite(PresentValue * Rate + Payment);
         // Zero means the payment exactly covers the interest, so the balance never changes and
         // there is no finite answer.
         if (num == 0.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653470));
         }
         // For very small rates the logarithm ratio loses precision, so the linear form
         // -(PresentValue + FutureValue) / num is used instead.
         if (CheckFinite(System.Math.Abs(Rate)) < 6.1e-05)
         {
            result = CheckFinite(-(PresentValue + FutureValue) / num);
         }
         else
         {
            double num3 = CheckFinite(-(PresentValue + FutureValue) * Rate / num);
            // ln(1 + num3) needs num3 > -1.
            if (num3 <= -1.0)
            {
               RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653504));
            }
            result = CheckFinite(LnXP1(num3) / LnXP1(Rate));
         }
         return result;
      }

      /// <summary>
      /// Payment = (-PresentValue * (1 + Rate)^n - FutureValue) / factor. Example Rate 0.1, 2
      /// periods, PresentValue 1000, FutureValue 0, end of period: (-1210 - 0) / 2.1 = -576.19.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double Payment([Extended] double Rate, int NPeriods, [In][Extended] double PresentValue, [In][Extended] double FutureValue, TPaymentTime PaymentTime)
      {
         if (Rate <= -1.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653538));
         }

         double result;
         double num = 0.0;
         double num2 = CompoundFactor(Rate, NPeriods, PaymentTime, ref num);
         // When growth exceeds 1e16 the future value no longer matters, and the perpetuity form
         // -PresentValue * Rate is used, scaled down by (1 + PaymentTime * Rate) using the enum's
         // numeric value.
         if (num > 1E+16)
         {
            result = CheckFinite(-PresentValue * Rate / (1.0 + (double)PaymentTime * Rate));
         }
         else
         {
            result = CheckFinite((-PresentValue * num - FutureValue) / num2);
         }
         return result;
      }

      /// <summary>
      /// Principal part of the payment for Period; the interest part computed by SplitPayment is
      /// discarded.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double PeriodPayment([In][Extended] double Rate, int Period, int NPeriods, [In][Extended] double PresentValue, [In][Extended] double FutureValue, TPaymentTime PaymentTime)
      {
         if (Rate <= -1.0 || Period < 1 || Period > NPeriods)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653556));
         }
         double result;
         double num = 0.0;
         result = SplitPayment(Period, NPeriods, Rate, PresentValue, FutureValue, PaymentTime, ref num);
         return result;
      }

      /// <summary>
      /// Inverse of FutureValue: (-Payment * factor - FutureValue) / (1 + Rate)^n. Example Rate
      /// 0.1, 2 periods, Payment -576.19, FutureValue 0, end of period: 576.19 * 2.1 / 1.21, about
      /// 1000.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Extended]
      public static double PresentValue([In][Extended] double Rate, int NPeriods, [In][Extended] double Payment, [In][Extended] double FutureValue, TPaymentTime PaymentTime)
      {
         if (Rate <= -1.0)
         {
            RaiseInvalidArgument(global::Strings.ResourceStrings.ResolveString(653586));
         }

         double result;
         double num = 0.0;
         double num2 = CompoundFactor(Rate, NPeriods, PaymentTime, ref num);
         // Beyond 1e16 growth the perpetuity value -(Payment / Rate) is used, scaled by (1 +
         // PaymentTime * Rate).
         if (num > 1E+16)
         {
            result = CheckFinite(-(Payment / Rate * (1.0 + (double)PaymentTime * Rate)));
         }
         else
         {
            result = CheckFinite((-Payment * num2 - FutureValue) / num);
         }
         return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void Initialize()
      {
      }

   }
}
