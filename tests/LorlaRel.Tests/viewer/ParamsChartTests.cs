using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class ParamsChartTests
	{
		[Fact]
		public void LegendKeepsItsColonSeparatedParts()
		{
			DRAROVEL_ParamsChart chart = new DRAROVEL_ParamsChart();
			chart.Legend = "::Roads:Rivers";
			Assert.Equal("::Roads:Rivers", chart.Legend);
		}

		[Fact]
		public void LegendWithoutAPartFromTheThirdOnIsDropped()
		{
			DRAROVEL_ParamsChart chart = new DRAROVEL_ParamsChart();
			chart.Legend = "A:B";
			Assert.Equal("", chart.Legend);
		}

		[Fact]
		public void ValuesAreReadFromColonSeparatedNumbers()
		{
			DRAROVEL_ParamsChart chart = new DRAROVEL_ParamsChart();
			chart.Values = "10:20:30";
			Assert.Equal(new double[] { 10, 20, 30 }, chart.ValuesInternal);
		}
	}
}
