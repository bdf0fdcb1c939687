using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class FilterExprTests
	{
		[Fact]
		public void BooleanConstantIsWrittenAsATwoByteValue()
		{
			TFilterExpr filter = new TFilterExpr(null, default(TFilterOptions), default(TParserOptions), "", null, new byte[42]);

			TExprNode constant = filter.NewNode(TExprNodeKind.enConst, TCANOperator.coNOTDEFINED, true, null, null);
			constant.FDataType = TFieldType.ftBoolean;

			byte[] data = filter.GetFilterData(constant);

			// One 14-byte constant node behind the 10-byte header, then the two value bytes.
			Assert.Equal(26, data.Length);
			Assert.Equal(new byte[] { 1, 0 }, new byte[] { data[24], data[25] });
		}
	}
}
