using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ParserTests
	{
		[Fact]
		public void ParserSplitsAFormTextIntoTokens()
		{
			TStringStream text = new TStringStream("object Form1: TForm\r\n  Caption = 'It''s'#33\r\n  Left = $1F\r\n  Scale = 1.5\r\nend\r\n");
			TParser parser = new TParser(text, null);

			Assert.Equal((char)1, parser.Token);
			Assert.True(parser.TokenSymbolIs("OBJECT"));
			Assert.Equal((char)1, parser.NextToken());
			Assert.Equal("Form1", parser.TokenString());
			Assert.Equal(':', parser.NextToken());
			Assert.Equal((char)1, parser.NextToken());
			Assert.Equal("TForm", parser.TokenString());

			parser.NextToken();
			Assert.Equal("Caption", parser.TokenString());
			Assert.Equal('=', parser.NextToken());
			Assert.Equal((char)2, parser.NextToken());
			Assert.Equal("It's!", parser.TokenString());

			parser.NextToken();
			Assert.Equal('=', parser.NextToken());
			Assert.Equal((char)3, parser.NextToken());
			Assert.Equal(31L, parser.TokenInt());

			parser.NextToken();
			parser.NextToken();
			Assert.Equal((char)4, parser.NextToken());

			Assert.Equal((char)1, parser.NextToken());
			Assert.True(parser.TokenSymbolIs("end"));
			Assert.Equal((char)0, parser.NextToken());
		}
	}
}
