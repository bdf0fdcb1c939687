using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class WhereClauseTests
	{
		private static object Row(string field, object pop, object name, object code)
		{
			switch (field.ToUpperInvariant())
			{
				case "POP": return pop;
				case "NAME": return name;
				default: return code;
			}
		}

		private static bool Test(string where, object pop, object name, object code)
		{
			DRAROVEL_SqlQuery query = new DRAROVEL_SqlQuery();
			Assert.Equal(-1, query.Prepare(where));
			DRAROVEL_SqlQueryFieldFun fields = (uid, field) => Row(field, pop, name, code);
			return query.ParseAsBoolean(fields, null, null, null, false, 0);
		}

		[Fact]
		public void ComparisonsLikeAndInEvaluateAgainstTheFieldValues()
		{
			Assert.True(Test("POP > 1000 AND NAME LIKE 'A%'", 2000, "Alpha", 1));
			Assert.False(Test("POP > 1000 AND NAME LIKE 'A%'", 2000, "Beta", 1));
			Assert.True(Test("CODE IN (1, 2, 3)", 0, "", 2));
			Assert.False(Test("CODE IN (1, 2, 3)", 0, "", 4));
			Assert.True(Test("NOT (POP <= 10)", 11, "", 0));
			Assert.True(Test("POP * 2 - 1 = 19", 10, "", 0));
		}

		[Fact]
		public void LikeWithoutLeadingPercentIsAnchoredAtTheStart()
		{
			Assert.False(Test("NAME LIKE 'A%'", 0, "_Alpha", 0));
			Assert.True(Test("NAME LIKE '_A%'", 0, "_Alpha", 0));
		}

		[Fact]
		public void AndBindsTighterThanOr()
		{
			// POP = 1 OR (NAME = 'x' AND CODE = 3)
			Assert.True(Test("POP = 1 OR NAME = 'x' AND CODE = 3", 1, "y", 0));
			Assert.False(Test("POP = 2 OR NAME = 'x' AND CODE = 3", 1, "x", 0));
			// Subtraction groups to the left: 10 - 2 + 3 is 11, not 5.
			Assert.True(Test("POP - 2 + 3 = 11", 10, "", 0));
		}

		[Fact]
		public void FalseFirstTermBeforeAndLeavesALaterOrToDecide()
		{
			// (POP > 1000 AND NAME = 'x') OR CODE = 3
			Assert.True(Test("(POP > 1000) AND NAME = 'x' OR CODE = 3", 10, "y", 3));
			Assert.True(Test("FALSE AND NAME = 'x' OR CODE = 3", 10, "y", 3));
		}

		[Fact]
		public void IsNullTestsANullField()
		{
			object nullValue = Borland.Vcl.Units.Variants.Null();
			Assert.True(Test("NAME IS NULL", 0, nullValue, 0));
			Assert.False(Test("NAME IS NOT NULL", 0, nullValue, 0));
			Assert.True(Test("NAME IS NOT NULL", 0, "a", 0));
		}

		[Fact]
		public void UnknownOperatorIsReportedAsAnErrorPosition()
		{
			DRAROVEL_SqlQuery query = new DRAROVEL_SqlQuery();
			Assert.NotEqual(-1, query.Prepare("POP ? 3"));
		}

		[Fact]
		public void RemoveLastEmptiesAListOfOneItem()
		{
			Inventory.ItemList list = new Inventory.ItemList();
			list.AddRaw(SqlQueryEvaluator.CharValue.Begin);
			list.RemoveLast();
			Assert.True(list.IsEmpty());
		}
	}
}
