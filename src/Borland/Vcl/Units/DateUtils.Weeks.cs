using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed partial class DateUtils
	{
		/// <summary>1 for January 1st up to 365 (366 in a leap year) for December 31st.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort DayOfTheYear(TDateTime AValue)
		{
			return (ushort)(TDateTime.op_Trunc(AValue) - TDateTime.op_Trunc(StartOfAYear(YearOf(AValue))) + 1);
		}

		/// <summary>The length of the span between the two moments, in days.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double DaySpanBetween(TDateTime ANow, TDateTime AThen)
		{
			return CheckFinite(System.Math.Abs((double)ANow - (double)AThen));
		}

		/// <summary>
		/// The ISO 8601 week of AValue: week 1 is the week (Monday to Sunday) holding the year's
		/// first Thursday, so early January days can belong to the last week of the year before
		/// and late December days to week 1 of the next; ADayOfWeek is 1 (Monday) to 7 (Sunday).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DecodeDateWeek(TDateTime AValue, out ushort AYear, out ushort AWeekOfYear, out ushort ADayOfWeek)
		{
			AYear = YearOf(AValue);
			ADayOfWeek = DayOfTheWeek(AValue);
			TDateTime LStart = TDateTime.EncodeDate(AYear, 1, 1);
			int LDayOfYear = (int)(TDateTime.op_Trunc(AValue) - TDateTime.op_Trunc(LStart)) + 1;
			int LStartDayOfWeek = DayOfTheWeek(LStart);
			// A year starting on Friday to Sunday begins with days of the previous year's last week.
			if (LStartDayOfWeek >= 5)
				LDayOfYear -= 8 - LStartDayOfWeek;
			else
				LDayOfYear += LStartDayOfWeek - 1;
			if (LDayOfYear <= 0)
			{
				ushort LDayOfWeek;
				DecodeDateWeek(LStart - 1, out AYear, out AWeekOfYear, out LDayOfWeek);
			}
			else
			{
				AWeekOfYear = (ushort)(LDayOfYear / 7);
				if (LDayOfYear % 7 != 0)
					AWeekOfYear++;
				if (AWeekOfYear > 52)
				{
					int LEndDayOfWeek = LStartDayOfWeek;
					if (SysUtils.IsLeapYear(AYear))
						LEndDayOfWeek = LEndDayOfWeek == 7 ? 1 : LEndDayOfWeek + 1;
					// A year ending on Monday to Wednesday gives its last days to week 1 of the next.
					if (LEndDayOfWeek <= 3)
					{
						AYear++;
						AWeekOfYear = 1;
					}
				}
			}
		}
	}
}
