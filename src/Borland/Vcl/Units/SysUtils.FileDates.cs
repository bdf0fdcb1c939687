using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>
		/// Days between 0001-01-01 (day 1 of a TTimeStamp) and 1899-12-30 (day 0 of a TDateTime).
		/// A TTimeStamp holding only a time of day uses it as its date.
		/// </summary>
		public const int DateDelta = (int)Borland.Delphi.Units.System.DateDelta;

		/// <summary>
		/// Decodes a packed DOS date-time: the high word holds the day in bits 0..4, the month in
		/// 5..8 and the year - 1980 in 9..15; the low word the seconds / 2 in 0..4, the minutes in
		/// 5..10 and the hours in 11..15. The inverse of DateTimeToFileDate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TDateTime FileDateToDateTime(int FileDate)
		{
			int hi = (int)((uint)FileDate >> 16);
			int lo = FileDate & 0xFFFF;
			TDateTime date = SysUtils.EncodeDate((ushort)((hi >> 9) + 1980), (ushort)((hi >> 5) & 15), (ushort)(hi & 31));
			TDateTime time = SysUtils.EncodeTime((ushort)(lo >> 11), (ushort)((lo >> 5) & 63), (ushort)((lo & 31) << 1), 0);
			return (TDateTime)((double)date + (double)time);
		}

		/// <summary>
		/// Reads the local last write time of the file open on Handle. False when there is no
		/// handle or the file cannot be queried.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FileGetDate(System.IO.FileStream Handle, out TDateTime FileDateTime)
		{
			FileDateTime = default(TDateTime);
			if (Handle == null)
			{
				return false;
			}
			try
			{
				FileDateTime = (TDateTime)System.IO.File.GetLastWriteTime(Handle.Name);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads a date, optionally followed by a time, with the global format settings. When S
		/// does not start with a date the whole string is tried as a time alone. For dates before
		/// 1899-12-30 the time is subtracted, because the fraction of a negative TDateTime counts
		/// away from zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryStrToDateTime(string S, out TDateTime Value)
		{
			int pos = 1;
			TDateTime date = default(TDateTime);
			TDateTime time = (TDateTime)0.0;
			int length = S == null ? 0 : S.Length;
			if (!TryStrToDate2(S, ref pos, ref date) || !(pos > length || TryScanTime(S, ref pos, ref time)))
			{
				return TryStrToTime(S, out Value);
			}
			Value = (double)date >= 0.0 ? (TDateTime)((double)date + (double)time) : (TDateTime)((double)date - (double)time);
			return true;
		}

		/// <summary>
		/// Same as TryStrToDateTime(S, out Value) with the separators, order and AM/PM strings
		/// taken from FormatSettings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryStrToDateTime(string S, out TDateTime Value, TFormatSettings FormatSettings)
		{
			int pos = 1;
			TDateTime date = default(TDateTime);
			TDateTime time = (TDateTime)0.0;
			int length = S == null ? 0 : S.Length;
			if (!TryScanDateWithSettings(S, ref pos, ref date, FormatSettings) || !(pos > length || TryScanTimeWithSettings(S, ref pos, ref time, FormatSettings)))
			{
				return TryStrToTime(S, out Value, FormatSettings);
			}
			Value = (double)date >= 0.0 ? (TDateTime)((double)date + (double)time) : (TDateTime)((double)date - (double)time);
			return true;
		}
	}
}
