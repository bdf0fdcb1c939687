using Borland.Delphi;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ValueTypeTests
	{
		[Fact]
		public void RectanglesIntersectUniteAndContain()
		{
			TRect a = TRect.Create(0, 0, 10, 10);
			TRect b = TRect.Bounds(5, 5, 10, 10);
			TRect common;
			Assert.True(a.GetIntersect(b, out common));
			Assert.True(common.Equals(TRect.Create(5, 5, 10, 10)));
			TRect both;
			Assert.True(a.GetUnion(b, out both));
			Assert.True(both.Equals(TRect.Create(0, 0, 15, 15)));
			Assert.False(a.GetIntersect(TRect.Create(20, 20, 30, 30), out common));
			Assert.True(common.IsEmpty());
			Assert.True(a.Contains(TPoint.Create(9, 0)));
			Assert.False(a.Contains(10, 5));
			Assert.True(both.Contains(a));
			Assert.True(a.GetCenterPoint().Equals(TPoint.Create(5, 5)));
		}

		[Fact]
		public void BcdParsesFormatsNormalizesAndComputes()
		{
			TBcd value = TBcd.Parse("-0012.3400");
			Assert.True(value.IsNegative());
			Assert.Equal(4, value.Scale());
			Assert.Equal(6, value.SignificantDigits());
			Assert.Equal(-12.34, (double)value);

			TBcd money = value.Normalize(18, 2);
			Assert.Equal(18, money.Precision);
			Assert.Equal(2, money.Scale());
			Assert.Equal(0, TBcd.Compare(money, value));

			TBcd copy = TBcd.FromBytes(TBcd.ToBytes(money));
			Assert.Equal(0, TBcd.Compare(copy, money));
			Assert.Equal(34, TBcd.ToBytes(copy).Length);

			TBcd sum = TBcd.Parse("0.1") + TBcd.Parse("0.2");
			Assert.Equal(0, TBcd.Compare(sum, TBcd.Parse("0.3")));
			Assert.Equal(1, TBcd.Compare(TBcd.Parse("2"), TBcd.Parse("-3")));
			Assert.Equal(3, TBcd.ToInt64(TBcd.Parse("2.5"), false));
			Assert.Equal(2, TBcd.ToInt64(TBcd.Parse("2.5"), true));
		}

		[Fact]
		public void BcdCopiesDoNotShareDigits()
		{
			TBcd first = TBcd.Parse("5");
			TBcd second = first;
			second.cmu();
			second.Fraction[0] = 0x90;
			Assert.Equal(5.0, (double)first);
			Assert.Equal(9.0, (double)second);
		}

		[Fact]
		public void SqlTimeStampRoundTripsAndValidates()
		{
			TSQLTimeStamp stamp = new TSQLTimeStamp(new TDateTime(2024, 2, 29, 13, 45, 30, 250));
			Assert.Equal(2024, stamp.Year);
			Assert.Equal(29, stamp.Day);
			Assert.Equal(250u, stamp.Fractions);
			Assert.Equal(5, stamp.DayOfWeek());

			TSQLTimeStamp copy = TSQLTimeStamp.FromBytes(TSQLTimeStamp.ToBytes(stamp));
			Assert.Equal(stamp, copy);
			Assert.Equal("2024-02-29 13:45:30.250", copy.ToString("yyyy-mm-dd hh:nn:ss.zzz").Replace('/', '-'));
			TSQLTimeStamp.Empty().Validate();

			TSQLTimeStamp bad = stamp;
			bad.Month = 13;
			Assert.Throws<EConvertError>(() => bad.Validate());
		}

		[Fact]
		public void CurrencyFormatsItsValue()
		{
			Currency amount = new Currency(1.5);
			Assert.Equal(1.5m, decimal.Parse(amount.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture));
		}

		[Fact]
		public void CurrencyInNumberFormatKeepsItsDecimals()
		{
			Assert.Equal("1,234.50", Borland.Vcl.Units.SysUtils.CurrToStrF((Currency)1234.5, TFloatFormat.ffNumber, 2, System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
