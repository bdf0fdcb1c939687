namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public sealed partial class SysUtils
	{
		/// <summary>
		/// Turns NaN or infinite intermediate values into OverflowException, so they never reach
		/// string formatting or integer conversion.
		/// </summary>
		private static double EnsureFinite(double value)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				throw new System.OverflowException();
			}
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String FloatToStrF([Borland.Delphi.Extended] double Value, TFloatFormat Format, int Precision, int Digits, System.IFormatProvider Provider)
		{
			int dec;

			bool str_res;
			double dLogVal;

			String str_ = "";
			str_res = true;
			dec = Digits;
			if (Format == TFloatFormat.ffExponent)
			{
				if (Digits <= 0)
				{
					Digits = 1;
				}
				str_ = "0." + Borland.Delphi.Units.System.StringOfChar('0', Precision - 1) + "e+0";
			}
			else
			{
				if (Value == 0)
				{
					dLogVal = 0;
				}
				else
				{
					// Value is checked for zero first because Log10(0) is negative infinity. The
					// magnitude of the log is used, so 0.001 and 1000 both give 3. A NaN or
					// infinite Value makes EnsureFinite throw OverflowException.
					dLogVal = EnsureFinite(System.Math.Abs(System.Math.Log10(EnsureFinite(System.Math.Abs(Value)))));
				}
				// When there are more integer digits than Precision allows, the pattern switches
				// to scientific notation with optional digits. str_res stays true, which skips the
				// padding and currency steps below.
				if (dLogVal >= Precision)
				{
					str_ = "0." + Borland.Delphi.Units.System.StringOfChar('#', Precision - 1) + "e+0";
				}
				else
				{
					str_res = false;
					// dec is the number of fraction digits left after the integer digits within
					// Precision. For 1234.5 with Precision 6 the log is 3.09, so dec = 6 - 3 - 1 =
					// 2.
					dec = (int)(Precision - Borland.Delphi.Units.System.TruncToInt64(dLogVal) - 1L);
					if (Format == TFloatFormat.ffGeneral)
					{
						str_ = Borland.Delphi.Units.System.StringOfChar('#', dec);
						// In general format Digits is set to dec, so the padding step below adds
						// nothing.
						Digits = dec;
					}
					else
					{
						// Fixed, number and currency formats put at most dec fraction zeros in the
						// pattern. Any excess of Digits is padded on afterwards.
						if (Digits < dec)
						{
							dec = Digits;
						}
						str_ = Borland.Delphi.Units.System.StringOfChar('0', dec);
					}
					switch (Format)
					{
						case TFloatFormat.ffNumber:
						case TFloatFormat.ffCurrency:
						{
							str_ = "#,##0." + str_;
						}
							break;

						default:
						{
							str_ = "0." + str_;
						}
							break;
					}
				}
			}
			// A negative currency value is formatted by its magnitude because AddNegCurrencySymbol
			// supplies the sign. The exponent pattern keeps the raw sign.
			if ((str_res) || (Value >= 0) || (Format != TFloatFormat.ffCurrency))
			{
				str_ = Value.ToString(str_, Provider);
			}
			else
			{
				double negValue = EnsureFinite(-Value);
				str_ = negValue.ToString(str_, Provider);
			}
			if (!str_res)
			{
				if (Digits > dec)
				{
					// A "0." pattern with no fraction digits prints no separator, so one is
					// appended before the zeros. 12345 with Precision 5 and Digits 2 gives dec 0
					// and "12345.00". The separator comes from the global DecimalSeparator, not
					// from Provider.
					if (dec == 0)
					{
						str_ = str_ + SysUtils.DecimalSeparator + Borland.Delphi.Units.System.StringOfChar('0', Digits - dec);
					}
					else
					{
						str_ = str_ + Borland.Delphi.Units.System.StringOfChar('0', Digits - dec);
					}
				}
				if (Format == TFloatFormat.ffCurrency)
				{
					if (Value >= 0)
					{
						str_ = AddCurrencySymbol(str_, Provider);
					}
					else
					{
						str_ = AddNegCurrencySymbol(str_, Provider);
					}
				}
			}
			return str_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CurrToStr(Borland.Delphi.Currency Value)
		{
			return CurrToStrF(Value, TFloatFormat.ffGeneral, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CurrToStr(Borland.Delphi.Currency Value, [In]TFormatSettings FormatSettings)
		{
			return CurrToStrF(Value, TFloatFormat.ffGeneral, 0, FormatSettings);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string CurrToStr(Borland.Delphi.Currency Value, System.IFormatProvider Provider)
		{
			return CurrToStrF(Value, TFloatFormat.ffGeneral, 0, Provider);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CurrToStrF(Borland.Delphi.Currency Value, TFloatFormat Format,
			int Digits)
		{
			// The culture's NumberFormat is cloned, so applying the global settings changes a
			// writable private copy and not the shared culture object.
			System.Globalization.NumberFormatInfo nfi = (System.Globalization.NumberFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
            ApplyGlobalFormatSettings(nfi, true);
            return CurrToStrF(Value, Format, Digits, nfi);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CurrToStrF(Borland.Delphi.Currency Value, TFloatFormat Format,
			int Digits, [In] TFormatSettings FormatSettings)
		{
			System.Globalization.NumberFormatInfo nfi = (System.Globalization.NumberFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
			ApplyFormatSettings(nfi, true, FormatSettings);
            return CurrToStrF(Value, Format, Digits, nfi);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string CurrToStrF(Borland.Delphi.Currency Value, TFloatFormat Format, int Digits, System.IFormatProvider Provider)
		{
			string result = null;
			switch (Format)
			{
				case TFloatFormat.ffExponent:
				{
					if (Digits <= 0)
					{
						Digits = 1;
					}
					// The exponent pattern always shows 18 fraction digits. Digits sets the
					// minimum number of exponent digits, at least 1.
					result = ((System.IFormattable)Value).ToString("0." + Borland.Delphi.Units.System.StringOfChar('0', 18) + "e+" + Borland.Delphi.Units.System.StringOfChar('0', Digits), Provider);
				}
					break;

				case TFloatFormat.ffGeneral:
				{
                    result = ((System.IFormattable)Value).ToString(Value.GeneralFormatString(), Provider);

				}
					break;

				case TFloatFormat.ffFixed:
				{
					result = ((System.IFormattable)Value).ToString("0." + Borland.Delphi.Units.System.StringOfChar('0', Digits), Provider);
				}
					break;

				case TFloatFormat.ffNumber:
				case TFloatFormat.ffCurrency:
				{
					Borland.Delphi.Currency LValue = Value;
					// Only ffCurrency formats the magnitude, and AddNegCurrencySymbol restores the
					// sign. ffNumber keeps the minus sign from the format.
					if ((Format == TFloatFormat.ffCurrency) && (Value < (Borland.Delphi.Currency)0))
					{
						LValue = -(Value);
					}
					result = ((System.IFormattable)LValue).ToString("N" + Digits.ToString(System.Globalization.CultureInfo.InvariantCulture), Provider);
					if (Format == TFloatFormat.ffCurrency)
					{
						if (Value >= (Borland.Delphi.Currency)0)
						{
							result = AddCurrencySymbol(result, Provider);
						}
						else
						{
							result = AddNegCurrencySymbol(result, Provider);
						}
					}
				}
					break;

			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.Currency MinCurrency()
		{
			return Borland.Delphi.Currency.MinValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.Currency MaxCurrency()
		{
			return Borland.Delphi.Currency.MaxValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryFloatToCurr([In] [Borland.Delphi.Extended] double Value, out Borland.Delphi.Currency AResult)
		{
            // On failure AResult is set to default rather than left unset, so callers can read it
            // either way.
            bool result = ((Borland.Delphi.Currency)Value >= Borland.Delphi.Currency.MinValue()) && ((Borland.Delphi.Currency)Value <= Borland.Delphi.Currency.MaxValue()) ? true : false;
            if (result)
			{
                AResult = (Borland.Delphi.Currency)Value;
			}
			else
			{
				AResult = default(Borland.Delphi.Currency);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.Currency FloatToCurr([In] [Borland.Delphi.Extended] double Value)
		{
            Borland.Delphi.Currency result;
			if (!TryFloatToCurr(Value, out result))
			{
				// The message shows the rejected value with 15 significant digits.
				RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), global::Strings.ResourceStrings.ResolveString(655130)), new object[]
						{
							FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0)
						});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TTimeStamp DateTimeToTimeStamp(Borland.Delphi.TDateTime ADateTime)
		{
			TTimeStamp result = new TTimeStamp();
			// The day offset added here is subtracted again in TimeStampToDateTime. The two
			// constants must stay equal, or every round trip shifts by whole days.
			result.Date = (System.Int32)(Borland.Delphi.TDateTime.op_Trunc(ADateTime) + 693594L);
            // 86400000 is milliseconds per day, so a time fraction of 0.5 gives 43200000.
            // Convert.ToInt32 rounds to the nearest value, with ties to even, rather than
            // truncating.
            result.Time = System.Convert.ToInt32(EnsureFinite((double)ADateTime.Time() * 86400000));
			// A negative time part is stored as its magnitude, so Time stays non-negative and
			// passes ValidateTimeStamp.
			if (result.Time < 0)
			{
				result.Time = -result.Time;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ValidateTimeStamp([In] TTimeStamp a)
		{
            // Only lower bounds are checked here: Time must be non-negative and Date must be
            // positive. The upper range of Time is not tested.
            if ((a.Time < 0) || (a.Date <= 0))
            {
				RaiseConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), global::Strings.ResourceStrings.ResolveString(655208)), new Object[] { a.Date, a.Time });
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime TimeStampToDateTime([In] TTimeStamp ATimeStamp)
		{
			ValidateTimeStamp(ATimeStamp);
			Borland.Delphi.TDateTime result = (Borland.Delphi.TDateTime)(ATimeStamp.Date - 693594);
			// A negative day number carries its time of day away from zero, so the fraction is
			// subtracted. A Date one below the offset with Time 43200000 yields -1.5.
			if (result < (Borland.Delphi.TDateTime)0)
			{
				result = result - EnsureFinite(ATimeStamp.Time / (double)86400000);
			}
			else
			{
				result = result + EnsureFinite(ATimeStamp.Time / (double)86400000);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TTimeStamp MSecsToTimeStamp(long MSecs)
		{
			TTimeStamp result = new TTimeStamp();
			// There is no validation here. C# division truncates toward zero, so a negative MSecs
			// gives a negative Date and a negative Time. 90000000 gives Date 1 and Time 3600000.
			result.Date = (System.Int32)(MSecs / 86400000);
			result.Time = (System.Int32)(MSecs % 86400000);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long TimeStampToMSecs([In] TTimeStamp ATimeStamp)
		{
			ValidateTimeStamp(ATimeStamp);
			// The (long) operand makes the multiplication 64-bit, so large Date values do not
			// overflow int.
			return ATimeStamp.Date * (long)86400000 + ATimeStamp.Time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryEncodeTime(ushort Hour, ushort Min, ushort Sec, ushort MSec, out Borland.Delphi.TDateTime Time)
		{
			return Borland.Delphi.TDateTime.TryEncodeTime(Hour, Min, Sec, MSec, out Time);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime EncodeTime(ushort Hour, ushort Min, ushort Sec, ushort MSec)
		{
			return Borland.Delphi.TDateTime.EncodeTime(Hour, Min, Sec, MSec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DecodeTime([In] Borland.Delphi.TDateTime ADateTime, ref ushort Hour, ref ushort Min, ref ushort Sec, ref ushort MSec)
		{
            Borland.Delphi.TDateTime.DecodeTime(ADateTime, out Hour, out Min, out Sec, out MSec);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsLeapYear(ushort Year)
		{
			return Borland.Delphi.TDateTime.IsLeapYear(Year);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryEncodeDate(ushort Year, ushort Month, ushort Day, out Borland.Delphi.TDateTime Date)
		{
			return Borland.Delphi.TDateTime.TryEncodeDate(Year, Month, Day, out Date);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime EncodeDate(ushort Year, ushort Month, ushort Day)
		{
			return Borland.Delphi.TDateTime.EncodeDate(Year, Month, Day);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DecodeDateFully([In] Borland.Delphi.TDateTime ADateTime, ref ushort Year, ref ushort Month, ref ushort Day, ref ushort DOW)
		{
            return Borland.Delphi.TDateTime.DecodeDate(ADateTime, out Year, out Month, out Day, out DOW);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DecodeDate([In] Borland.Delphi.TDateTime ADateTime, ref ushort Year, ref ushort Month, ref ushort Day)
		{
            Borland.Delphi.TDateTime.DecodeDate(ADateTime, out Year, out Month, out Day);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DateTimeToSystemTime([In] Borland.Delphi.TDateTime ADateTime, ref _SYSTEMTIME SystemTime)
		{
            DecodeDateFully(ADateTime, ref SystemTime.wYear, ref SystemTime.wMonth, ref SystemTime.wDay, ref SystemTime.wDayOfWeek);
			// DecodeDateFully's day of week is shifted down by one to match SYSTEMTIME, where 0 is
			// Sunday.
			SystemTime.wDayOfWeek--;
            DecodeTime(ADateTime, ref SystemTime.wHour, ref SystemTime.wMinute, ref SystemTime.wSecond, ref SystemTime.wMilliseconds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort DayOfWeek([In] Borland.Delphi.TDateTime ADateTime)
		{
            return (ushort)ADateTime.DayOfWeek();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime Date()
		{
			Borland.Delphi.TDateTime result = Borland.Delphi.TDateTime.TheDate();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime Time()
		{
			Borland.Delphi.TDateTime result = Borland.Delphi.TDateTime.TheTime();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime GetTime()
		{
			Borland.Delphi.TDateTime result = Borland.Delphi.TDateTime.TheTime();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime Now()
		{
			Borland.Delphi.TDateTime result = Borland.Delphi.TDateTime.Now();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime IncMonth([In] Borland.Delphi.TDateTime ADateTime, [DefaultParameterValue(1)] int NumberOfMonths)
		{
			return ADateTime.AddMonth(NumberOfMonths);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void IncAMonth(ref ushort Year, ref ushort Month, ref ushort Day, [DefaultParameterValue(1)] int NumberOfMonths)
		{
            DecodeDate(EncodeDate(Year, Month, Day).AddMonth(NumberOfMonths), ref Year, ref Month, ref Day);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReplaceTime(ref Borland.Delphi.TDateTime ADateTime, [In] Borland.Delphi.TDateTime NewTime)
		{
            ADateTime = ADateTime.ReplaceTime(NewTime);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReplaceDate(ref Borland.Delphi.TDateTime ADateTime, [In] Borland.Delphi.TDateTime NewDate)
		{
            ADateTime = ADateTime.ReplaceDate(NewDate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort CurrentYear()
		{
			return Borland.Delphi.TDateTime.TheYear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DateToStr([In] Borland.Delphi.TDateTime ADateTime)
		{
			String result = null;
			DateTimeToString(ref result, ShortDateFormat, ADateTime);
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String DateToStr([In] Borland.Delphi.TDateTime ADateTime, [In] TFormatSettings FormatSettings)
		{
            String result = null;
			DateTimeToString(ref result, FormatSettings.ShortDateFormat, ADateTime, FormatSettings);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String DateToStr([In] Borland.Delphi.TDateTime ADateTime, System.IFormatProvider Provider)
		{
			System.Globalization.DateTimeFormatInfo dateFormat = null;
			if (Provider != null)
			{
				dateFormat = Provider.GetFormat(typeof(System.Globalization.DateTimeFormatInfo)) as System.Globalization.DateTimeFormatInfo;
			}
			String result = null;
			String format;
			if (dateFormat != null)
			{
				// The provider's pattern is converted from .NET pattern syntax. Without a
				// provider, or without a DateTimeFormatInfo from it, the global ShortDateFormat is
				// used.
				format = ConvertClrDateTimeFormat(dateFormat.ShortDatePattern);
			}
			else
			{
				format = ShortDateFormat;
			}
			DateTimeToString(ref result, format, ADateTime, Provider);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String TimeToStr([In] Borland.Delphi.TDateTime ADateTime)
		{
			String result = null;
			DateTimeToString(ref result, LongTimeFormat, ADateTime);
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String TimeToStr([In] Borland.Delphi.TDateTime ADateTime, [In] TFormatSettings FormatSettings)
		{
            String result = null;
			DateTimeToString(ref result, FormatSettings.LongTimeFormat, ADateTime, FormatSettings);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String TimeToStr([In] Borland.Delphi.TDateTime ADateTime, System.IFormatProvider Provider)
		{
			System.Globalization.DateTimeFormatInfo dateFormat = null;
			if (Provider != null)
			{
				dateFormat = Provider.GetFormat(typeof(System.Globalization.DateTimeFormatInfo)) as System.Globalization.DateTimeFormatInfo;
			}
			String result = null;
			String format;
			if (dateFormat != null)
			{
				format = ConvertClrDateTimeFormat(dateFormat.LongTimePattern);
			}
			else
			{
				format = LongTimeFormat;
			}
			DateTimeToString(ref result, format, ADateTime, Provider);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String DateTimeToStr([In] Borland.Delphi.TDateTime ADateTime)
		{
			String result = null;
            // A value whose time of day is exactly zero prints as a date only. Otherwise an empty
            // format is passed on to DateTimeToString.
            if (ADateTime.Time() == (Borland.Delphi.TDateTime)0)
			{
				DateTimeToString(ref result, ShortDateFormat, ADateTime);
			}
			else
			{
				DateTimeToString(ref result, "", ADateTime);
			}
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String DateTimeToStr([In] Borland.Delphi.TDateTime ADateTime, [In] TFormatSettings FormatSettings)
		{
			String result = null;
			if (ADateTime.Time() == (Borland.Delphi.TDateTime)0)
			{
                DateTimeToString(ref result, FormatSettings.ShortDateFormat, ADateTime, FormatSettings);
			}
			else
			{
                DateTimeToString(ref result, "", ADateTime, FormatSettings);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String DateTimeToStr([In] Borland.Delphi.TDateTime ADateTime, System.IFormatProvider Provider)
		{
			System.Globalization.DateTimeFormatInfo dateFormat = null;
			String result = null;
			if (ADateTime.Time() == (Borland.Delphi.TDateTime)0)
			{
				if (Provider != null)
				{
					dateFormat = Provider.GetFormat(typeof(System.Globalization.DateTimeFormatInfo)) as System.Globalization.DateTimeFormatInfo;
				}
				if (dateFormat != null)
				{
					DateTimeToString(ref result, ConvertClrDateTimeFormat(dateFormat.ShortDatePattern), ADateTime, Provider);
				}
				else
				{
					DateTimeToString(ref result, ShortDateFormat, ADateTime, Provider);
				}
			}
			else
			{
				DateTimeToString(ref result, "", ADateTime, Provider);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String FormatDateTime([In] String Format, Borland.Delphi.TDateTime ADateTime)
		{
			String result = null;
			DateTimeToString(ref result, Format, ADateTime);
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String FormatDateTime([In] String Format, Borland.Delphi.TDateTime ADateTime, [In] TFormatSettings FormatSettings)
        {
            String result = null;
            DateTimeToString(ref result, Format, ADateTime, FormatSettings);
            return result;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String FormatDateTime([In] String Format, Borland.Delphi.TDateTime ADateTime, System.IFormatProvider Provider)
		{
			String result = null;
			DateTimeToString(ref result, Format, ADateTime, Provider);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SkipSpaces([In] String S, ref int Pos)
		{
			int I = Pos;
			// Pos is 1-based, so S[I - 1] is the character at Pos. Only ' ' is skipped, and on
			// return Pos is at the first non-space or at Length + 1. A null S leaves Pos
			// unchanged.
			while ((I <= (S != null ? S.Length : 0)) && (S[I - 1] == ' '))
			{
				I++;
			}
			Pos = I;
		}

        #region Processing

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ParseDigits([In] String S, ref int Pos, ref ushort Number, ref byte Len)
		{
			bool result = false;
			int I;
			ushort Value;
			Len = 0;
			SkipSpaces(S, ref Pos);
			I = Pos;
			Value = 0;

			// Reading stops once Value reaches 1000, so at most four significant digits are taken:
			// "12345" yields 1234 and leaves "5". Leading zeros keep Value low, so "0007" is read
			// whole.
			while ((I <= (S != null ? S.Length : 0)) && (char.IsDigit(S[I - 1])) && (Value < 1000))
			{
				Value = (ushort)(Value * 10 + (S[I - 1] - 48));
				I++;
			}
			// On failure Number is untouched and Len is 0, but Pos has already moved past leading
			// spaces.
			if (I > Pos)
			{
				Len = (byte)(I - Pos);
				Pos = I;
				Number = Value;
				result = true;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchSeparator([In] String S, ref int Pos, [In] String Str)
		{
			bool result = false;
			// An empty separator never matches and leaves Pos unchanged. Otherwise spaces are
			// skipped first, so Pos may move even when the match fails.
			if (Borland.Delphi.Units.System.CompareStrings(Str, "") != 0)
			{
                SkipSpaces(S, ref Pos);
                int I;
                String X = Borland.Delphi.Units.System.CopyStringPart(S, Pos, Str != null ? Str.Length : 0);
				I = WideCompareText(Str, X);
				if (I == 0)
				{
					Pos += (Str != null ? Str.Length : 0);
					result = true;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateFormatInfo.DateOrder GetDateOrder([In] String A)
        {
            DateFormatInfo.DateOrder result = DateFormatInfo.DateOrder.doMDY;
            int I;
            for (I = 1; I <= A?.Length; I++)
			{
				// & 223 clears bit 0x20, folding ASCII lowercase letters to upper case. The first
				// E, Y, M or D decides the order, so "dd/mm/yyyy" gives DMY. A format with none of
				// them yields MDY.
				switch ((char)(A[I - 1] & 223U))
				{
                case 'E':
                    result = DateFormatInfo.DateOrder.doYMD;
                    break;
                case 'Y':
                    result = DateFormatInfo.DateOrder.doYMD;
                    break;
                case 'M':
                    result = DateFormatInfo.DateOrder.doMDY;
                    break;
                case 'D':
                    result = DateFormatInfo.DateOrder.doDMY;
                    break;
				default:
					continue;
				}
				break;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryStrToDate2([In] String S, ref int Pos, ref Borland.Delphi.TDateTime Date)
		{
			ushort n = 0, d = 0, y = 0;
			byte L1 = 0, L2 = 0, L3 = 0;
			ushort Y = 0;
			ushort M = 0;
			ushort D = 0;
			DateFormatInfo.DateOrder Order;
			bool result;
			byte YearDigits = 0;
			result = false;
			// Field order follows the global ShortDateFormat, and fields are split by the global
			// DateSeparator.
			Order = GetDateOrder(ShortDateFormat);
			if ((!ParseDigits(S, ref Pos, ref n, ref L1)) || (!MatchSeparator(S, ref Pos, DateSeparator)) || (!ParseDigits(S, ref Pos, ref d, ref L2)))
			{
                return result;
			}
			if (MatchSeparator(S, ref Pos, DateSeparator))
			{
				if (!ParseDigits(S, ref Pos, ref y, ref L3))
				{
                    return result;
				}
                switch (Order)
                {
                    case DateFormatInfo.DateOrder.doMDY:
                        Y = y; 
                        YearDigits = L3; 
                        M = n; 
                        D = d;
                        break;
                    case DateFormatInfo.DateOrder.doDMY:
                        Y = y; 
                        YearDigits = L3; 
                        M = d; 
                        D = n;
                        break;
                    case DateFormatInfo.DateOrder.doYMD:
                        Y = n; 
                        YearDigits = L1; 
                        M = d; 
                        D = y;
                        break;
                    default:
                        break;
                }
                if (YearDigits <= 2)
                {
                    // A year of at most two digits is put in the century of CenturyBase, then
                    // moved up 100 years if it falls below CenturyBase. With CenturyBase 1980,
                    // "25" becomes 1925 and then 2025, while "85" stays 1985. When
                    // TwoDigitYearCenturyWindow is 0, the year simply takes the current century.
                    int CenturyBase = Borland.Delphi.TDateTime.TheYear() - TwoDigitYearCenturyWindow;
                    Y += (ushort)((CenturyBase / 100) * 100);
                    if ((TwoDigitYearCenturyWindow > 0) && (Y < CenturyBase))
                    {
                        Y += 100;
                    }
                }
			}
			else
			{
				// With only two fields the current year is used. YMD order falls back to month
				// first, as in MDY.
				Y = Borland.Delphi.TDateTime.TheYear();
                if (Order == DateFormatInfo.DateOrder.doDMY)
				{
					D = n;
					M = d;
				}
				else
				{
					M = n;
					D = d;
				}
			}
			// A trailing separator and trailing spaces are consumed, so Pos ends past the date for
			// whatever follows. TryEncodeDate then rejects impossible values such as month 13.
			MatchSeparator(S, ref Pos, DateSeparator);
			SkipSpaces(S, ref Pos);
			result = TryEncodeDate(Y, M, D, out Date);
			return result;
		}
        #endregion

	}
}
