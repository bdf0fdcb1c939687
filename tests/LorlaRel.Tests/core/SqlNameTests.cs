using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class SqlNameTests
	{
		[Fact]
		public void CanonicalNameKeepsLettersDigitsAndGivenChars()
		{
			Assert.Equal("Road_name_2", GisDefs.CanonicalSQLName("Road name-2", "_"));
			Assert.Equal("Road_name-2", GisDefs.CanonicalSQLName("Road name-2", "_-"));
			Assert.Equal("", GisDefs.CanonicalSQLName("", "_"));
		}

		[Fact]
		public void NormalizedNameIsBracketedOnlyWhenNeededAndDenormalizesBack()
		{
			Assert.Equal("[Road name]", GisDefs.NormalizedSQLName("Road name"));
			Assert.Equal("Road name", GisDefs.DeNormalizedSQLName(GisDefs.NormalizedSQLName("Road name")));
			Assert.Equal("[Road name]", GisDefs.NormalizedSQLName("[Road name]"));
			Assert.Equal("Road", GisDefs.NormalizedSQLName("Road"));
		}
	}
}
