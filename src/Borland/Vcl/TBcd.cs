using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A decimal number of up to 64 digits, as the FMTBcd unit and dbExpress store it: Precision
	/// digits packed two to a byte in Fraction (most significant first, high nibble first), and
	/// SignSpecialPlaces holding the sign in bit 7 and the number of decimal places in bits 0..5.
	/// The 34-byte image (ToBytes/FromBytes) is Precision, SignSpecialPlaces, Fraction.
	/// Arithmetic and conversions go through System.Decimal.
	/// </summary>
	[TUnitName("Borland.Vcl.FMTBcd")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TBcd
	{
		public byte Precision;
		public byte SignSpecialPlaces;
		public byte[] Fraction;

		internal const int SizeOfFraction = 32;

		public TBcd(Currency AValue, int APrecision, int AScale)
		{
			this = FromDecimal((decimal)AValue).Normalize((ushort)APrecision, (ushort)AScale);
		}

		/// <summary>The number written in AValue (see Parse), fitted to APrecision and AScale.</summary>
		public TBcd(string AValue, int APrecision, int AScale)
		{
			this = Parse(AValue).Normalize((ushort)APrecision, (ushort)AScale);
		}

		public TBcd(double AValue, int APrecision, int AScale)
		{
			this = FromDecimal((decimal)AValue).Normalize((ushort)APrecision, (ushort)AScale);
		}

		/// <summary>A variant's value (see op_Implicit), fitted to APrecision and AScale.</summary>
		public TBcd([Variant] object AValue, int APrecision, int AScale)
		{
			this = op_Implicit(AValue).Normalize((ushort)APrecision, (ushort)AScale);
		}

		#region Value-type housekeeping

		/// <summary>Gives the record its own, zeroed digit array.</summary>
		public void __Initialize__()
		{
			Fraction = new byte[SizeOfFraction];
		}

		/// <summary>Makes sure the record has a digit array.</summary>
		public void checkUninitFlag()
		{
			if (Fraction == null)
				Fraction = new byte[SizeOfFraction];
		}

		/// <summary>
		/// Called after the record was copied: it takes its own copy of the digit array, so
		/// changing one copy cannot change another.
		/// </summary>
		public void cmu()
		{
			Fraction = Fraction == null ? new byte[SizeOfFraction] : (byte[])Fraction.Clone();
		}

		public static TBcd Empty()
		{
			TBcd Result = default(TBcd);
			Result.__Initialize__();
			return Result;
		}

		#endregion

		#region Digits

		internal int GetDigit(int Index)
		{
			byte B = Fraction == null ? (byte)0 : Fraction[Index >> 1];
			return (Index & 1) == 0 ? B >> 4 : B & 15;
		}

		public bool IsNegative()
		{
			return (SignSpecialPlaces & 0x80) != 0;
		}

		/// <summary>The number of decimal places.</summary>
		public ushort Scale()
		{
			return (ushort)(SignSpecialPlaces & 0x3F);
		}

		/// <summary>Digits from the first non-zero one on (at least the places, at least 1).</summary>
		public ushort SignificantDigits()
		{
			int Lead = 0;
			while (Lead < Precision - Scale() && GetDigit(Lead) == 0)
				Lead++;
			int Result = Precision - Lead;
			return (ushort)(Result < 1 ? 1 : Result);
		}

		/// <summary>Builds a value from a sign, decimal digits and the number of places among them.</summary>
		internal static TBcd FromDigits(bool Negative, string Digits, int Places)
		{
			while (Digits.Length > 64 && Places > 0)
			{
				Digits = Digits.Substring(0, Digits.Length - 1);
				Places--;
			}
			if (Digits.Length > 64)
				throw new OverflowException();
			TBcd Result = Empty();
			Result.Precision = (byte)Digits.Length;
			for (int I = 0; I < Digits.Length; I++)
			{
				int D = Digits[I] - '0';
				Result.Fraction[I >> 1] |= (byte)((I & 1) == 0 ? D << 4 : D);
			}
			bool IsZero = Digits.TrimStart('0').Length == 0;
			Result.SignSpecialPlaces = (byte)((Negative && !IsZero ? 0x80 : 0) | (Places & 0x3F));
			return Result;
		}

		/// <summary>The digits without sign or separator; places are the last Scale() of them.</summary>
		internal string Digits()
		{
			StringBuilder Result = new StringBuilder(Precision);
			for (int I = 0; I < Precision; I++)
				Result.Append((char)('0' + GetDigit(I)));
			return Result.ToString();
		}

		/// <summary>Plain text with '.' as separator, no trailing zero places and no leading zeros.</summary>
		internal string ToInvariantString()
		{
			string D = Digits();
			int Places = Math.Min(Scale(), D.Length);
			string IntPart = D.Substring(0, D.Length - Places).TrimStart('0');
			string FracPart = D.Substring(D.Length - Places).TrimEnd('0');
			if (IntPart.Length == 0)
				IntPart = "0";
			string Result = FracPart.Length > 0 ? IntPart + "." + FracPart : IntPart;
			if (IsNegative() && Result != "0")
				Result = "-" + Result;
			return Result;
		}

		/// <summary>Reads plain invariant text: optional sign, digits, optional '.' and digits.</summary>
		internal static bool TryFromInvariant(string S, out TBcd Result)
		{
			Result = Empty();
			if (S == null)
				return false;
			S = S.Trim();
			bool Negative = false;
			if (S.StartsWith("-") || S.StartsWith("+"))
			{
				Negative = S[0] == '-';
				S = S.Substring(1);
			}
			int Dot = S.IndexOf('.');
			string IntPart = Dot >= 0 ? S.Substring(0, Dot) : S;
			string FracPart = Dot >= 0 ? S.Substring(Dot + 1) : "";
			if (IntPart.Length + FracPart.Length == 0)
				return false;
			foreach (char C in IntPart + FracPart)
				if (C < '0' || C > '9')
					return false;
			IntPart = IntPart.TrimStart('0');
			if (IntPart.Length + FracPart.Length == 0)
				IntPart = "0";
			if (FracPart.Length > 63)
				FracPart = FracPart.Substring(0, 63);
			Result = FromDigits(Negative, IntPart + FracPart, FracPart.Length);
			return true;
		}

		internal static TBcd FromDecimal(decimal AValue)
		{
			TBcd Result;
			TryFromInvariant(AValue.ToString(CultureInfo.InvariantCulture), out Result);
			return Result;
		}

		internal decimal ToDecimal()
		{
			return decimal.Parse(ToInvariantString(), NumberStyles.Number, CultureInfo.InvariantCulture);
		}

		#endregion

		#region Text

		/// <summary>
		/// Reads a number written with the current locale's decimal separator (or '.'), with an
		/// optional sign; anything else raises EConvertError.
		/// </summary>
		public static TBcd Parse([In] string AValue)
		{
			TBcd Result = Empty();
			if (!TryParse(AValue, ref Result))
				throw new EConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SInvalidBcdValue));
			return Result;
		}

		public static bool TryParse([In] string AValue, ref TBcd ABcd)
		{
			string S = AValue;
			string Separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (S != null && Separator != "." && S.IndexOf(Separator, StringComparison.Ordinal) >= 0)
				S = S.Replace(Separator, ".");
			TBcd Result;
			bool Ok = TryFromInvariant(S, out Result);
			if (Ok)
				ABcd = Result;
			return Ok;
		}

		/// <summary>The number with the locale's decimal separator and no trailing zero places.</summary>
		public override string ToString()
		{
			string Separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			return ToInvariantString().Replace(".", Separator);
		}

		/// <summary>
		/// As FloatToStrF: general or exponent with Precision significant digits, fixed, number
		/// (grouped) or currency with Digits places.
		/// </summary>
		public string ToString(TFloatFormat Format, int Precision, int Digits)
		{
			decimal Value = ToDecimal();
			switch (Format)
			{
				case TFloatFormat.ffExponent:
					return Value.ToString("E" + Math.Max(Precision - 1, 0), CultureInfo.CurrentCulture);
				case TFloatFormat.ffFixed:
					return Value.ToString("F" + Digits, CultureInfo.CurrentCulture);
				case TFloatFormat.ffNumber:
					return Value.ToString("N" + Digits, CultureInfo.CurrentCulture);
				case TFloatFormat.ffCurrency:
					return Value.ToString("C" + Digits, CultureInfo.CurrentCulture);
				default:
					return Value.ToString("G" + Precision, CultureInfo.CurrentCulture);
			}
		}

		/// <summary>Formats with a FormatFloat-style picture such as "#,##0.00".</summary>
		public string Format([In] string AFormat)
		{
			return ToDecimal().ToString(AFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>Value rounded (half away from zero) to Position decimal places, as text.</summary>
		public static string RoundAt([In] string Value, short Position)
		{
			TBcd LValue = Parse(Value);
			return FromDecimal(Math.Round(LValue.ToDecimal(), Math.Max((int)Position, 0), MidpointRounding.AwayFromZero)).ToString();
		}

		#endregion

		#region Bytes

		public static byte[] ToBytes(TBcd AValue)
		{
			byte[] Result = new byte[2 + SizeOfFraction];
			Result[0] = AValue.Precision;
			Result[1] = AValue.SignSpecialPlaces;
			if (AValue.Fraction != null)
				Array.Copy(AValue.Fraction, 0, Result, 2, Math.Min(AValue.Fraction.Length, SizeOfFraction));
			return Result;
		}

		public static TBcd FromBytes(byte[] AValue)
		{
			TBcd Result = Empty();
			Result.Precision = AValue[0];
			Result.SignSpecialPlaces = AValue[1];
			Array.Copy(AValue, 2, Result.Fraction, 0, Math.Min(AValue.Length - 2, SizeOfFraction));
			return Result;
		}

		#endregion

		#region Normalizing and comparing

		/// <summary>Drops the leading zero digits in place, keeping the value.</summary>
		public void Normalize()
		{
			string D = Digits();
			int Lead = D.Length - SignificantDigits();
			if (Lead > 0)
				this = FromDigits(IsNegative(), D.Substring(Lead), Scale());
		}

		/// <summary>
		/// The value with exactly APlaces decimal places (rounded half away from zero when places
		/// are dropped) in a field of APrecision digits; a value that does not fit raises an
		/// overflow.
		/// </summary>
		public TBcd Normalize(ushort APrecision, ushort APlaces)
		{
			decimal Value = Math.Round(ToDecimal(), Math.Min((int)APlaces, 28), MidpointRounding.AwayFromZero);
			string S = Math.Abs(Value).ToString(CultureInfo.InvariantCulture);
			int Dot = S.IndexOf('.');
			string IntPart = Dot >= 0 ? S.Substring(0, Dot) : S;
			string FracPart = Dot >= 0 ? S.Substring(Dot + 1) : "";
			FracPart = FracPart.PadRight(APlaces, '0').Substring(0, APlaces);
			string D = IntPart + FracPart;
			if (D.Length > APrecision)
			{
				string Extra = D.Substring(0, D.Length - APrecision);
				if (Extra.TrimStart('0').Length > 0)
					throw new OverflowException();
				D = D.Substring(D.Length - APrecision);
			}
			else
				D = D.PadLeft(APrecision, '0');
			return FromDigits(Value < 0, D, APlaces);
		}

		/// <summary>-1, 0 or 1 as Value1 is less than, equal to or greater than Value2.</summary>
		public static int Compare(TBcd Value1, TBcd Value2)
		{
			return Math.Sign(decimal.Compare(Value1.ToDecimal(), Value2.ToDecimal()));
		}

		/// <summary>The whole part, truncated or rounded half away from zero.</summary>
		public static long ToInt64(TBcd AValue, bool Truncate)
		{
			decimal Value = AValue.ToDecimal();
			return (long)(Truncate ? decimal.Truncate(Value) : Math.Round(Value, MidpointRounding.AwayFromZero));
		}

		#endregion

		#region Conversions and arithmetic

		/// <summary>
		/// A variant's value as a BCD: a BCD as it is, a number converted, text parsed; null or
		/// an empty variant gives the empty BCD.
		/// </summary>
		public static TBcd op_Implicit([Variant] object AValue)
		{
			if (AValue == null || AValue is DBNull)
				return Empty();
			if (AValue is TBcd)
				return (TBcd)AValue;
			if (AValue is string)
				return Parse((string)AValue);
			if (AValue is Currency)
				return FromDecimal((decimal)(Currency)AValue);
			if (AValue is double || AValue is float)
				return (TBcd)Convert.ToDouble(AValue, CultureInfo.InvariantCulture);
			return FromDecimal(Convert.ToDecimal(AValue, CultureInfo.InvariantCulture));
		}

		public static explicit operator TBcd(double AValue)
		{
			return FromDecimal((decimal)AValue);
		}

		public static explicit operator TBcd(int AValue)
		{
			return FromDecimal(AValue);
		}

		public static explicit operator TBcd(Currency AValue)
		{
			return FromDecimal((decimal)AValue);
		}

		public static explicit operator double(TBcd AValue)
		{
			return (double)AValue.ToDecimal();
		}

		public static explicit operator Currency(TBcd AValue)
		{
			return new Currency(AValue.ToDecimal());
		}

		public static TBcd operator +(TBcd Left, TBcd Right)
		{
			return FromDecimal(Left.ToDecimal() + Right.ToDecimal());
		}

		public static TBcd operator -(TBcd Left, TBcd Right)
		{
			return FromDecimal(Left.ToDecimal() - Right.ToDecimal());
		}

		public static TBcd operator *(TBcd Left, TBcd Right)
		{
			return FromDecimal(Left.ToDecimal() * Right.ToDecimal());
		}

		public static TBcd operator *(TBcd Left, double Right)
		{
			return FromDecimal(Left.ToDecimal() * (decimal)Right);
		}

		public static TBcd operator *(TBcd Left, string Right)
		{
			return FromDecimal(Left.ToDecimal() * Parse(Right).ToDecimal());
		}

		public static TBcd operator /(TBcd Left, TBcd Right)
		{
			return FromDecimal(Left.ToDecimal() / Right.ToDecimal());
		}

		public static TBcd operator /(TBcd Left, double Right)
		{
			return FromDecimal(Left.ToDecimal() / (decimal)Right);
		}

		public static TBcd operator /(TBcd Left, string Right)
		{
			return FromDecimal(Left.ToDecimal() / Parse(Right).ToDecimal());
		}

		public static TBcd StringMultiply([In] string Value1, [In] string Value2)
		{
			return Parse(Value1) * Parse(Value2);
		}

		public static TBcd StringDivide([In] string Value1, [In] string Value2)
		{
			return Parse(Value1) / Parse(Value2);
		}

		#endregion
	}
}
