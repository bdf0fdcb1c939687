using Borland.Delphi;
using Xunit;

namespace LorlaRel.Tests
{
	public class DelphiDateTimeTests
	{
		[Fact]
		public void DateTimeEncodesDecodesAndReplacesItsParts()
		{
			TDateTime moment = TDateTime.EncodeDateTime(2024, 1, 31, 18, 0, 0, 0);
			// Day numbers count from 30 December 1899; the time is the fraction of the day.
			Assert.Equal(45322.75, (double)moment, 9);

			ushort year, month, day, dow;
			Assert.True(TDateTime.DecodeDate(moment, out year, out month, out day, out dow));
			Assert.Equal(2024, year);
			Assert.Equal(1, month);
			Assert.Equal(31, day);
			Assert.Equal(4, dow);
			Assert.Equal(0.75, (double)moment.Time(), 9);

			TDateTime next = moment.AddMonth(1);
			Assert.Equal(29, next.Day());
			Assert.Equal(18, next.Hour());

			TDateTime morning = moment.ReplaceTime(6, 30, 0, 0);
			Assert.Equal(45322.0 + 6.5 / 24, (double)morning, 9);
			Assert.Equal(28, TDateTime.DaysInMonth(2023, 2));
		}
	}
}
