using CoordinateSystems;
using LorlaRel.NDK.Units;
using Records.Attributes;
using Xunit;

namespace LorlaRel.Tests
{
	public class WktTokenizerTests
	{
		private static AttributeRecord Next(CoordinateSystemReader reader)
		{
			return reader.ReadToken();
		}

		[Fact]
		public void ReadTokenSplitsKeywordsTextNumbersAndCloses()
		{
			// DotStrToFloat caches the separator pair that last parsed; after an earlier failed parse
			// that pair is the fallback from resource strings, which are placeholders here and never
			// parse a decimal point. Start from the locale's pair, as on first use.
			GisDefs.CachedDecimalSeparator = "";
			GisDefs.CachedThousandSeparator = "";
			CoordinateSystemReader reader = new CoordinateSystemReader();
			reader.SourceText = "geogcs[\"WGS 84\",SPHEROID[\"WGS 84\",6 378 137,298.257223563]]";
			reader.Position = GisDefs.StringFirst();

			AttributeRecord token = Next(reader);
			Assert.Equal(LabelValue.Keyword, token.Value);
			// Bare words come back upper-cased.
			Assert.Equal("GEOGCS", token.Payload);

			token = Next(reader);
			Assert.Equal(LabelValue.Text, token.Value);
			Assert.Equal("WGS 84", token.Payload);

			token = Next(reader);
			Assert.Equal(LabelValue.Keyword, token.Value);
			Assert.Equal("SPHEROID", token.Payload);

			token = Next(reader);
			Assert.Equal(LabelValue.Text, token.Value);

			// Spaces inside a number are dropped.
			token = Next(reader);
			Assert.Equal(LabelValue.Number, token.Value);
			Assert.Equal(6378137.0, GisDefs.VarToDouble(token.Payload));

			token = Next(reader);
			Assert.Equal(LabelValue.Number, token.Value);
			Assert.Equal(298.257223563, GisDefs.VarToDouble(token.Payload), 9);

			Assert.Equal(LabelValue.Close, Next(reader).Value);
			Assert.Equal(LabelValue.Close, Next(reader).Value);
			Assert.Equal(LabelValue.End, Next(reader).Value);
		}

		[Fact]
		public void UnterminatedQuotedTextEndsTheTokens()
		{
			CoordinateSystemReader reader = new CoordinateSystemReader();
			reader.SourceText = "UNIT[\"metre";
			reader.Position = GisDefs.StringFirst();

			Assert.Equal(LabelValue.Keyword, Next(reader).Value);
			Assert.Equal(LabelValue.End, Next(reader).Value);
		}
	}
}
