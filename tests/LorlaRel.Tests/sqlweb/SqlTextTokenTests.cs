using System;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class SqlTextTokenTests
	{
		[Fact]
		public void TokensAreFoundAndReplacedOutsideQuotedLiterals()
		{
			string sql = "SELECT * FROM T WHERE {#guid#} = 5 AND NAME = '{#GUID#}'";

			Assert.Equal("SELECT * FROM T WHERE GID = 5 AND NAME = '{#GUID#}'",
			             GisDefs.ReplaceSQLToken(sql, "{#GUID#}", "GID"));
			Assert.True(GisDefs.TestSQLTokens("AREA > {#AREA#}", "{#"));
			Assert.False(GisDefs.TestSQLTokens("NAME = 'its {#X#}' AND A = 1", "{#"));
		}

		[Fact]
		public void ADoubledQuoteDoesNotEndAQuotedLiteral()
		{
			Assert.Equal("NAME = 'it''s {#GUID#}' AND GID = 1",
			             GisDefs.ReplaceSQLToken("NAME = 'it''s {#GUID#}' AND {#GUID#} = 1", "{#GUID#}", "GID"));
			Assert.False(GisDefs.TestSQLTokens("NAME = 'it''s {#X#}'", "{#"));
		}

		[Fact]
		public void MacroExpansionKeepsLiteralsAndTokensAndRejectsUnknownMacros()
		{
			string sql = "NAME = 'a#b' AND {#GUID#} > 1";

			Assert.Equal(sql, GisDefs.ExpandSQLMacros(sql, null));
			Assert.ThrowsAny<Exception>(() => GisDefs.ExpandSQLMacros("D > #NOSUCHMACRO", null));
		}
	}
}
