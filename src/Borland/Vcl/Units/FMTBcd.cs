/*
 * Provides a static, procedure-style API over the TBcd decimal type: conversions between TBcd and
 * strings, doubles, integers, currency, byte arrays and boxed objects, plus arithmetic,
 * comparison, precision queries and formatting. Almost every public method hands its work to a
 * TBcd constructor, operator or method, and most wrappers that produce a TBcd call cmu on it
 * before returning. The static constructor brings up the runtime and the dependent units, fills
 * PowersOfTen, and then registers TBcd as a custom variant type; VarFMTBcd returns the id from
 * that registration. ExtractDigits and CompareDigits read the packed digit nibbles of
 * TBcd.Fraction directly.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed class FMTBcd
	{
	public const  byte MaxStringDigits = 100;
	public const  short _NoDecimal = -255;
	public const  byte _DefaultDecimals = 10;
	public const  byte MaxFMTBcdFractionSize = 64;
	public const  byte MaxFMTBcdDigits = 32;
	public const  byte DefaultFMTBcdScale = 6;
	/// <summary>
	/// The double and object overloads of VarFMTBcdCreate use 18 and 4 as their default Precision
	/// and Scale, the same values as MaxBcdPrecision and MaxBcdScale.
	/// </summary>
	public const  byte MaxBcdPrecision = 18;
	public const  byte MaxBcdScale = 4;
	/// <summary>
	/// ExtractDigits reads 32 Fraction bytes, which matches this size; each byte holds two digits,
	/// so there are at most 64 digits.
	/// </summary>
	public const  byte SizeOfFraction = 32;
	public const  byte SizeOfTBCD = 34;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static FMTBcd()
	{
		global::Bootstrap.RuntimeInitializer.Initialize();
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FMTBcd).TypeHandle);
		PowersOfTen = new Borland.Delphi.Currency[]{(Borland.Delphi.Currency) 0.0, 
			(Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0, 
			(Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0, 
			(Borland.Delphi.Currency) 0.0001, (Borland.Delphi.Currency) 0.001, (Borland.Delphi.Currency) 0.01, 
			(Borland.Delphi.Currency) 0.1, (Borland.Delphi.Currency) 1, (Borland.Delphi.Currency) 10, 
			(Borland.Delphi.Currency) 100, (Borland.Delphi.Currency) 1000, (Borland.Delphi.Currency) 10000, 
			(Borland.Delphi.Currency) 100000, (Borland.Delphi.Currency) 1000000, (Borland.Delphi.Currency) 10000000, 
			(Borland.Delphi.Currency) 100000000, (Borland.Delphi.Currency) 1000000000, (Borland.Delphi.Currency) 10000000000, 
			(Borland.Delphi.Currency) 100000000000, (Borland.Delphi.Currency) 1000000000000, (Borland.Delphi.Currency) 10000000000000, 
			(Borland.Delphi.Currency) 100000000000000, (Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0, 
			(Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0, (Borland.Delphi.Currency) 0.0};
		// These calls force the static constructors of the dependent units to run first, so
		// Variants is initialized before RegisterVariantType calls into it below.
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(DBConsts).TypeHandle);

		// Initializations part
		RegisterVariantType();
	}
	/// <summary>
	/// The entry at index 11 holds 1, and each entry from index 7 to index 25 is ten times the
	/// entry before it. The entries below index 7 and above index 25 hold zero.
	/// </summary>
	internal static readonly Borland.Delphi.Currency[] PowersOfTen;
	/// <summary>
	/// RegisterVariantType sets this during static construction, so it is already set when any
	/// other member of FMTBcd runs.
	/// </summary>
	internal static int VariantTypeId;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TBcd BcdFromBytes([In] Byte[] AValue)
	{
		TBcd result = default(TBcd);
		result.__Initialize__();

		result = TBcd.FromBytes( AValue);
		result.cmu();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Byte[] BcdToBytes([In] TBcd Value)
	{
		return TBcd.ToBytes( Value);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int ExtractDigits([In] TBcd a, ref Byte[] b)
	{
		int result;
		Byte c;
		int f, l, t;
		bool h = false;

		f = 0;
		l = 0;
		t = 0;
		do
		{
			c = a.Fraction[t];
			// Once h is set by the first significant digit, every later digit is stored, including
			// zeros. Before that, a byte whose value is zero adds two skipped digits at once.
			if ((h) || ( c > 0))
			{
				if (( h) || ( ((byte) (c >> 4)) > 0))
				{
					if ((uint) f > 63u)
					{
						throw (global::System.Exception)Borland.Delphi.Units.System.CreateRangeError();
					}
					b[f] = (byte) (c >> 4);
					f = checked(f + 1);
					h = true;
				}
				else
				{
					// A nonzero byte with a zero high nibble must have a nonzero low nibble, so
					// the low nibble below starts the stored digits.
					l = checked(l + 1);
				}
				// The Precision check runs between the two nibbles, so an odd Precision ends the
				// scan partway through a byte.
				if (checked(l + f) >= a.Precision)
				{
					break;
				}
				if ((h) || ((c & 15) > 0))
				{
					if ((uint) f > 63u)
					{
						throw (global::System.Exception)Borland.Delphi.Units.System.CreateRangeError();
					}
					b[f] = (byte) (c & 15);
					f = checked(f + 1);
					h = true;
				}
			}
			else
			{
				l = checked(l + 2);
			}
			if (checked(l + f) >= a.Precision)
			{
				break;
			}
			++t;
		}
		while ( t != 32);
		result = f;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CompareDigits([In] TBcd a, [In] TBcd b, ushort c)
	{
		int e, f, n, p, r;
		Byte[] h = new Byte[64];
		Byte[] l = new Byte[64];

		f = 0;
		p = ExtractDigits( a,  ref h);
		r = ExtractDigits( b,  ref l);
		n = System.Math.Min(p, r);
		for (e = 0; e < n; e++)
		{
			f = checked(h[e] - l[e]);
			if (f != 0)
			{
				if (f > 0)
				{
					f = 1;
				}
				else
				{
					f = -1;
				}
				return f;
			}
		}
		// Only one of these two loops can run, because n is the smaller count. Extra digits that
		// are all zeros leave f at 0, so 12 and 120 compare equal.
		for (e = n; e < p; e++)
		{
			if (h[e] != 0)
			{
				f = 1;
			}
		}
		for (e = n; e < r; e++)
		{
			if (l[e] != 0)
			{
				f = -1;
			}
		}
		return f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public static object VarFMTBcdCreate([In] string AValue, ushort Precision, ushort Scale)
	{
		object result;
		// Precision must be between 1 and 64, and Scale may not exceed Precision. For example,
		// Precision 10 with Scale 12 throws before any conversion is tried. The same check appears
		// in the double and object overloads.
		if ( ((Precision == 0) || ( Precision > 64)) || ( Scale > Precision))
		{
			throw new EBcdOverflowException(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(663428)));
		}
		result = new TBcd( AValue,  Precision,  Scale);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public static object VarFMTBcdCreate([In] double AValue, [DefaultParameterValue((ushort) 18)]ushort Precision/* = (ushort) 18*/, [DefaultParameterValue((ushort) 4)]ushort Scale/* = (ushort) 4*/)
	{
		object result;
		if ( ((Precision == 0) || ( Precision > 64)) || ( Scale > Precision))
		{
			throw new EBcdOverflowException(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(663498)));
		}
		result = new TBcd( AValue,  Precision,  Scale);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public static object VarFMTBcdCreate([In][MarshalAs(UnmanagedType.Struct)] object AValue, [DefaultParameterValue((ushort) 18)]ushort Precision/* = (ushort) 18*/, [DefaultParameterValue((ushort) 4)]ushort Scale/* = (ushort) 4*/)
	{
		object result;
		if ( ((Precision == 0) || ( Precision > 64)) || ( Scale > Precision))
		{
			throw new EBcdOverflowException(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(663568)));
		}
		result = new TBcd( AValue,  Precision,  Scale);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void VarFMTBcdCreate([MarshalAs(UnmanagedType.Struct)] ref object ADest, [In] TBcd ABcd)
	{
		// The TBcd is stored in ADest as a boxed object. This overload and the two that call it do
		// no Precision or Scale check.
		ADest = ABcd;
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public static object VarFMTBcdCreate()
	{
		object result = null;
		VarFMTBcdCreate( ref result,  TBcd.Empty());
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public static object VarFMTBcdCreate([In] TBcd ABcd)
	{
		object result = null;
		VarFMTBcdCreate( ref result,  ABcd);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool VarIsFMTBcd([In][MarshalAs(UnmanagedType.Struct)] object AValue)
	{
		bool result;
		// This is a plain type test. A null or a value of any other type gives false.
		result = AValue is TBcd;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int VarFMTBcd()
	{
		int result;
		// This returns the id saved by RegisterVariantType. That id comes from Variants and is not
		// a fixed constant.
		result = VariantTypeId;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TBcd StrToBcd([In] string AValue)
	{
		TBcd result = default(TBcd);
		result.__Initialize__();

		result = TBcd.Parse( AValue);
		result.cmu();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DoubleToBcd([In] double AValue, ref TBcd Bcd)
	{
		Bcd = (TBcd)AValue;
		Bcd.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TBcd DoubleToBcd([In] double AValue)
	{
		TBcd result = default(TBcd);
		result.__Initialize__();

		result = (TBcd)AValue;
		result.cmu();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TBcd VarToBcd([In][MarshalAs(UnmanagedType.Struct)] object AValue)
	{
		TBcd result = default(TBcd);
		result.__Initialize__();

		result = TBcd.op_Implicit( AValue);
		result.cmu();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TBcd IntegerToBcd([In] int AValue)
	{
		TBcd result = default(TBcd);
		result.__Initialize__();

		result = (TBcd)AValue;
		result.cmu();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double BcdToDouble([In] TBcd Bcd)
	{
		double result;
		result = (double)Bcd;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int BcdToInteger([In] TBcd Bcd, [DefaultParameterValue(false)]bool Truncate/* = false*/)
	{
		int result;
		long i;
		// The conversion to a 64-bit integer comes first, using the Truncate flag. Only after that
		// is the range of int enforced.
		i = TBcd.ToInt64( Bcd,  Truncate);
		// Adding 2^31 shifts the int range onto 0 through UInt32.MaxValue. For example,
		// -2147483648 becomes 0 and passes, while 2147483648 becomes 4294967296 and fails. A value
		// below the int range gives a negative sum, which turns into a huge number when cast to
		// ulong, so it fails as well.
		if ( (ulong) (i + 2147483648) > (UInt32.MaxValue))
		{
			throw (global::System.Exception)Borland.Delphi.Units.System.CreateRangeError();
		}
		result = (int) (i);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string RoundAt([In] string Value, short Position)
	{
		string result;
		result = TBcd.RoundAt( Value,  Position);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TBcd NullBcd()
	{
		TBcd result = default(TBcd);
		result.__Initialize__();

		result = TBcd.Empty();
		result.cmu();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool TryStrToBcd([In] string AValue, ref TBcd Bcd)
	{
		bool result;
		// This is the only parsing entry that does not call cmu. Bcd receives whatever TryParse
		// leaves in it, and the return value reports whether parsing succeeded.
		result = TBcd.TryParse( AValue,  ref Bcd);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool NormalizeBcd([In] TBcd InBcd, ref TBcd OutBcd, [In] ushort Prec, [In] ushort Scale)
	{
		bool result;
		// The result is true on every path that returns normally. The normalized value is written
		// only through OutBcd.
		OutBcd = InBcd.Normalize( Prec,  Scale);
		OutBcd.cmu();
		result = true;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int BcdCompare([In] TBcd bcd1, [In] TBcd bcd2)
	{
		int result;
		// This is the public comparison. It delegates to TBcd.Compare and does not use
		// CompareDigits.
		result = TBcd.Compare( bcd1,  bcd2);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdSubtract([In] TBcd bcdIn1, [In] TBcd bcdIn2, ref TBcd bcdOut)
	{
		bcdOut = bcdIn1 - bcdIn2;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdMultiply(string StringIn1, string StringIn2, ref TBcd bcdOut)
	{
		// Both operands stay as strings, and TBcd.StringMultiply does the work. This string
		// overload is the only one that skips the operator form.
		bcdOut = TBcd.StringMultiply( StringIn1,  StringIn2);
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdMultiply([In] TBcd bcdIn1, [In] TBcd bcdIn2, ref TBcd bcdOut)
	{
		bcdOut = bcdIn1 * bcdIn2;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdMultiply([In] TBcd bcdIn, [In] double DoubleIn, ref TBcd bcdOut)
	{
		bcdOut = bcdIn * DoubleIn;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdMultiply([In] TBcd bcdIn, [In] string StringIn, ref TBcd bcdOut)
	{
		bcdOut = bcdIn * StringIn;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdDivide(string Dividend, string Divisor, ref TBcd bcdOut)
	{
		// The dividend and divisor are passed unchanged as strings to TBcd.StringDivide.
		bcdOut = TBcd.StringDivide( Dividend,  Divisor);
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdDivide([In] TBcd Dividend, [In] TBcd Divisor, ref TBcd bcdOut)
	{
		bcdOut = Dividend / Divisor;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdDivide([In] TBcd Dividend, [In] double Divisor, ref TBcd bcdOut)
	{
		bcdOut = Dividend / Divisor;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdDivide([In] TBcd Dividend, [In] string Divisor, ref TBcd bcdOut)
	{
		bcdOut = Dividend / Divisor;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BcdAdd([In] TBcd bcdIn1, [In] TBcd bcdIn2, ref TBcd bcdOut)
	{
		bcdOut = bcdIn1 + bcdIn2;
		bcdOut.cmu();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string BcdToStr([In] TBcd Bcd)
	{
		string result;
		result = Bcd.ToString();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ushort BcdPrecision([In] TBcd Bcd)
	{
		ushort result;
		// The value comes from SignificantDigits, not from a stored Precision field.
		result = Bcd.SignificantDigits();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ushort BcdScale([In] TBcd Bcd)
	{
		ushort result;
		result = Bcd.Scale();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool IsBcdNegative([In] TBcd Bcd)
	{
		bool result;
		result = Bcd.IsNegative();
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool CurrToBCD([In] Borland.Delphi.Currency Curr, ref TBcd BCD, [DefaultParameterValue(32)]int Precision/* = 32*/, [DefaultParameterValue(4)]int Decimals/* = 4*/)
	{
		bool result;
		// Precision 32 and Decimals 4 are the defaults. The method returns true on every path that
		// returns normally.
		BCD = new TBcd( Curr,  Precision,  Decimals);
		BCD.cmu();
		result = true;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool BCDToCurr([In] TBcd BCD, ref Borland.Delphi.Currency Curr)
	{
		bool result;
		// This uses the explicit TBcd-to-Currency conversion. The result is true on every path
		// that completes.
		Curr = (Borland.Delphi.Currency)BCD;
		result = true;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string BcdToStrF([In] TBcd Bcd, TFloatFormat Format, [In] int Precision, [In] int Digits)
	{
		string result;
		result = Bcd.ToString( Format,  Precision,  Digits);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string FormatBcd([In] string Format, TBcd Bcd)
	{
		string result;
		// cmu runs on the Bcd parameter before Format, just as the other wrappers call it on the
		// values they produce.
		Bcd.cmu();
		result = Bcd.Format( Format);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static  void RegisterVariantType()
	{
		// The static constructor calls this method. Calling it again stores the id returned by the
		// newer registration.
		VariantTypeId = Variants.RegisterCustomVariantType( typeof(TBcd));
		return;
	}
	}
}
