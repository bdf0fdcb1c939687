using Borland.Delphi;
using Borland.Vcl.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class DateTimeTests
	{
		[Fact]
		public void IsoWeeksCrossYearEnds()
		{
			ushort year, week, day;
			DateUtils.DecodeDateWeek(TDateTime.EncodeDate(2021, 1, 1), out year, out week, out day);
			Assert.Equal(2020, year);
			Assert.Equal(53, week);
			Assert.Equal(5, day);

			DateUtils.DecodeDateWeek(TDateTime.EncodeDate(2024, 12, 30), out year, out week, out day);
			Assert.Equal(2025, year);
			Assert.Equal(1, week);
			Assert.Equal(1, day);

			DateUtils.DecodeDateWeek(TDateTime.EncodeDate(2024, 6, 15), out year, out week, out day);
			Assert.Equal(2024, year);
			Assert.Equal(24, week);
			Assert.Equal(6, day);
		}

		[Fact]
		public void DosFileDatesDecodeAndRoundTrip()
		{
			TDateTime expected = TDateTime.EncodeDateTime(2024, 3, 15, 13, 45, 30, 0);
			TDateTime decoded = SysUtils.FileDateToDateTime(1483697583);
			Assert.Equal((double)expected, (double)decoded, 6);
			Assert.Equal(1483697583, SysUtils.DateTimeToFileDate(decoded));
		}

		[Fact]
		public void UnixTimeRoundTripsToTheSameSecond()
		{
			Assert.Equal(9973L, DateUtils.DateTimeToUnix(DateUtils.UnixToDateTime(9973)));
		}
	}
}
