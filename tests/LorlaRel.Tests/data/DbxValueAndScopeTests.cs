using Borland.Data;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class DbxValueAndScopeTests
	{
		[Fact]
		public void StreamValueGivesBackPendingBytesAsAStream()
		{
			TDBXContext context = new TDBXContext();
			TDBXValueType type = new TDBXValueType(context);
			type.DataType = TDBXDataTypes.BlobType;
			// Flag 64 asks for extended types, so the bytes are held by a byte reader.
			type.ValueTypeFlags = 64;
			type.Freeze();
			TDBXStreamValue value = new TDBXStreamValue(type);
			value.SetDynamicBytes(0, new byte[] { 9, 1, 2, 3 }, 1, 3);

			TStream stream = value.GetStream();
			byte[] read = new byte[4];
			Assert.Equal(3, stream.Read(ref read, 0, 4));
			Assert.Equal(new byte[] { 1, 2, 3, 0 }, read);
		}

		[Fact]
		public void TableScopesUseTheSystemTableAndSynonymCodes()
		{
			// System tables are code 4 and synonyms code 8, as eSQLSystemTable and eSQLSynonym.
			Assert.EndsWith(" = 4", Borland.Vcl.Units.SqlExpr.ScopesToString(TTableScopes.tsTable | TTableScopes.tsSysTable));
			Assert.EndsWith(" = 8", Borland.Vcl.Units.SqlExpr.ScopesToString(TTableScopes.tsTable | TTableScopes.tsSynonym));
		}

		[Fact]
		public void TextBetweenTwoQuotedRunsIsKept()
		{
			Assert.Equal("x = '' and y = ''", Borland.Vcl.Units.SqlExpr.ReplaceQuotedTokens("x = 'a' and y = 'b'", 1, "'"));
		}

		[Fact]
		public void ScopesWithoutTablesDoNotBeginWithAnOr()
		{
			Assert.Equal("1 = 2 or 1 = 4", Borland.Vcl.Units.SqlExpr.ScopesToString(TTableScopes.tsView | TTableScopes.tsSysTable));
		}
	}
}
