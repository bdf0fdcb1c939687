using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A date and time as stored by SQL servers: separate calendar fields and Fractions in
	/// milliseconds. All zero is the empty timestamp. The 16-byte layout is the native one.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlTimSt")]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TSQLTimeStamp
	{
		public short Year;
		public ushort Month;
		public ushort Day;
		public ushort Hour;
		public ushort Minute;
		public ushort Second;
		public uint Fractions;

		public TSQLTimeStamp(TDateTime AValue)
		{
			this = FromDateTime(DateTime.FromOADate(AValue.ToOADate()));
		}

		internal static TSQLTimeStamp FromDateTime(DateTime AValue)
		{
			TSQLTimeStamp Result;
			Result.Year = (short)AValue.Year;
			Result.Month = (ushort)AValue.Month;
			Result.Day = (ushort)AValue.Day;
			Result.Hour = (ushort)AValue.Hour;
			Result.Minute = (ushort)AValue.Minute;
			Result.Second = (ushort)AValue.Second;
			Result.Fractions = (uint)AValue.Millisecond;
			return Result;
		}

		/// <summary>The same moment as a DateTime; the empty timestamp and a bare time use day 0 of TDateTime.</summary>
		internal DateTime ToDateTime()
		{
			DateTime Result = (Year == 0 && Month == 0 && Day == 0) ? DateTime.FromOADate(0) : new DateTime(Year, Month, Day);
			return Result.Add(new TimeSpan(0, Hour, Minute, Second, (int)Fractions));
		}

		public static TSQLTimeStamp Empty()
		{
			return default(TSQLTimeStamp);
		}

		public static explicit operator TSQLTimeStamp(TDateTime AValue)
		{
			return new TSQLTimeStamp(AValue);
		}

		public static explicit operator TDateTime(TSQLTimeStamp AValue)
		{
			return new TDateTime(AValue.ToDateTime().ToOADate());
		}

		/// <summary>
		/// A variant's value as a timestamp: a timestamp as it is, a date (TDateTime, DateTime or
		/// OLE date number) converted, text parsed; null or an empty variant gives the empty one.
		/// </summary>
		public static TSQLTimeStamp op_Implicit([Variant] object AValue)
		{
			if (AValue == null || AValue is DBNull)
				return Empty();
			if (AValue is TSQLTimeStamp)
				return (TSQLTimeStamp)AValue;
			if (AValue is TDateTime)
				return new TSQLTimeStamp((TDateTime)AValue);
			if (AValue is DateTime)
				return FromDateTime((DateTime)AValue);
			if (AValue is string)
				return Parse((string)AValue);
			return FromDateTime(DateTime.FromOADate(Convert.ToDouble(AValue, CultureInfo.CurrentCulture)));
		}

		/// <summary>Reads text in the current locale's date and time forms.</summary>
		public static TSQLTimeStamp Parse([In] string AValue)
		{
			return FromDateTime(DateTime.Parse(AValue, CultureInfo.CurrentCulture));
		}

		public static bool TryParse([In] string AValue, ref TSQLTimeStamp ATimeStamp)
		{
			DateTime LValue;
			bool Result = DateTime.TryParse(AValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out LValue);
			if (Result)
				ATimeStamp = FromDateTime(LValue);
			return Result;
		}

		/// <summary>The 16-byte native image: the six 16-bit fields, then Fractions, little-endian.</summary>
		public static byte[] ToBytes(TSQLTimeStamp AValue)
		{
			byte[] Result = new byte[16];
			BitConverter.GetBytes(AValue.Year).CopyTo(Result, 0);
			BitConverter.GetBytes(AValue.Month).CopyTo(Result, 2);
			BitConverter.GetBytes(AValue.Day).CopyTo(Result, 4);
			BitConverter.GetBytes(AValue.Hour).CopyTo(Result, 6);
			BitConverter.GetBytes(AValue.Minute).CopyTo(Result, 8);
			BitConverter.GetBytes(AValue.Second).CopyTo(Result, 10);
			BitConverter.GetBytes(AValue.Fractions).CopyTo(Result, 12);
			return Result;
		}

		public static TSQLTimeStamp FromBytes(byte[] AValue)
		{
			TSQLTimeStamp Result;
			Result.Year = BitConverter.ToInt16(AValue, 0);
			Result.Month = BitConverter.ToUInt16(AValue, 2);
			Result.Day = BitConverter.ToUInt16(AValue, 4);
			Result.Hour = BitConverter.ToUInt16(AValue, 6);
			Result.Minute = BitConverter.ToUInt16(AValue, 8);
			Result.Second = BitConverter.ToUInt16(AValue, 10);
			Result.Fractions = BitConverter.ToUInt32(AValue, 12);
			return Result;
		}

		/// <summary>1 for Sunday to 7 for Saturday.</summary>
		public int DayOfWeek()
		{
			return (int)new DateTime(Year, Month, Day).DayOfWeek + 1;
		}

		/// <summary>
		/// Raises EConvertError when the date part (if any field of it is set) is not a calendar
		/// date, or the time part (if set) is out of range. The empty timestamp passes.
		/// </summary>
		public void Validate()
		{
			if (Year + Month + Day + Hour + Minute + Second > 0)
			{
				if (Year + Month + Day > 0)
					if (Year <= 0 || Month == 0 || Day == 0 || Month > 12 || Day > DateTime.DaysInMonth(Year, Month))
						throw new EConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SInvalidSqlTimeStamp));
				if (Hour + Minute + Second > 0)
					if (Hour > 23 || Second > 59 || Minute > 59)
						throw new EConvertError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SInvalidSqlTimeStamp));
			}
		}

		/// <summary>
		/// Formats with a Delphi date format (y, m, d, h, n, s, z, am/pm, quoted text); an empty
		/// format gives the locale's short date and long time.
		/// </summary>
		public string ToString([In] string Format)
		{
			DateTime LValue = ToDateTime();
			if (string.IsNullOrEmpty(Format))
				return LValue.ToString("G", CultureInfo.CurrentCulture);
			return LValue.ToString(DelphiToNetFormat(Format), CultureInfo.CurrentCulture);
		}

		public override string ToString()
		{
			return ToString("");
		}

		/// <summary>
		/// Rewrites a Delphi date format for DateTime.ToString: m right after an hour means
		/// minutes, n is minutes, z milliseconds, h is 24-hour unless am/pm is present.
		/// </summary>
		internal static string DelphiToNetFormat(string Format)
		{
			bool TwelveHour = Format.IndexOf("am/pm", StringComparison.OrdinalIgnoreCase) >= 0 || Format.IndexOf("a/p", StringComparison.OrdinalIgnoreCase) >= 0;
			StringBuilder Result = new StringBuilder();
			bool AfterHour = false;
			int I = 0;
			while (I < Format.Length)
			{
				char C = Format[I];
				char L = char.ToLowerInvariant(C);
				int Run = 1;
				while (I + Run < Format.Length && char.ToLowerInvariant(Format[I + Run]) == L && "ymdhnsz".IndexOf(L) >= 0)
					Run++;
				if (C == '"' || C == '\'')
				{
					int Close = Format.IndexOf(C, I + 1);
					if (Close < 0)
						Close = Format.Length;
					Result.Append('\'').Append(Format, I + 1, Close - I - 1).Append('\'');
					I = Close + 1;
					continue;
				}
				if (L == 'a' && string.Compare(Format, I, "am/pm", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
				{
					Result.Append("tt");
					I += 5;
					continue;
				}
				if (L == 'a' && string.Compare(Format, I, "a/p", 0, 3, StringComparison.OrdinalIgnoreCase) == 0)
				{
					Result.Append('t');
					I += 3;
					continue;
				}
				switch (L)
				{
					case 'y':
						Result.Append(Run <= 2 ? "yy" : "yyyy");
						break;
					case 'm':
						Result.Append(AfterHour ? new string('m', Math.Min(Run, 2)) : new string('M', Math.Min(Run, 4)));
						break;
					case 'd':
						Result.Append(new string('d', Math.Min(Run, 4)));
						break;
					case 'h':
						Result.Append(new string(TwelveHour ? 'h' : 'H', Math.Min(Run, 2)));
						break;
					case 'n':
						Result.Append(new string('m', Math.Min(Run, 2)));
						break;
					case 's':
						Result.Append(new string('s', Math.Min(Run, 2)));
						break;
					case 'z':
						Result.Append(Run >= 3 ? "fff" : "f");
						break;
					default:
						if (char.IsLetter(C) || C == '\\' || C == '%')
							Result.Append('\\');
						Result.Append(C);
						break;
				}
				if (L == 'h')
					AfterHour = true;
				else if (L != ' ' && L != ':')
					AfterHour = false;
				I += Run;
			}
			return Result.ToString();
		}
	}
}
