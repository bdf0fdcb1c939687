using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class IndexDefTests
	{
		[Fact]
		public void ExpressionAndFieldListShareOneSlot()
		{
			TIndexDef def = new TIndexDef((TCollection)null);
			def.Expression = "UPPER(NAME)";
			Assert.NotEqual((TIndexOptions)0, def.Options & TIndexOptions.ixExpression);
			Assert.Equal("UPPER(NAME)", def.Expression);
			Assert.Equal("", def.Fields);

			def.Fields = "";
			Assert.Equal("UPPER(NAME)", def.Expression);

			def.Fields = "NAME;ID";
			Assert.Equal((TIndexOptions)0, def.Options & TIndexOptions.ixExpression);
			Assert.Equal("NAME;ID", def.Fields);
			Assert.Equal("", def.Expression);
		}

		[Fact]
		public void NamingDescendingOrCaseInsensitiveFieldsSetsTheOption()
		{
			TIndexDef def = new TIndexDef((TCollection)null);
			def.Fields = "NAME;ID";
			def.DescFields = "ID";
			def.CaseInsFields = "NAME";
			Assert.NotEqual((TIndexOptions)0, def.Options & TIndexOptions.ixDescending);
			Assert.NotEqual((TIndexOptions)0, def.Options & TIndexOptions.ixCaseInsensitive);

			def.DescFields = "";
			Assert.NotEqual((TIndexOptions)0, def.Options & TIndexOptions.ixDescending);
		}

		[Fact]
		public void FieldDefListFactoryMakesAListWhenCalledAsFlatListFactory()
		{
			TFlatList.FlatListFactory factory = TFieldDefList.FieldDefListFactory.Instance163;
			Assert.IsType<TFieldDefList>(factory.CreateInstance((TDataSet)null));
			factory = TFieldList.FieldListFactory.Instance164;
			Assert.IsType<TFieldList>(factory.CreateInstance((TDataSet)null));
		}
	}
}
