using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class SqlQueryFilterTests
	{
		private static object row(int _uid, string _field)
		{
			switch (_field.ToUpperInvariant())
			{
				case "POP": return 1500;
				case "AREA": return 12.5;
				case "NAME": return "Alpha";
				case "CODE": return 7;
				default: return Borland.Vcl.Units.Variants.Null();
			}
		}

		private static bool eval(string _filter)
		{
			DRAROVEL_SqlQuery query = new DRAROVEL_SqlQuery();
			try
			{
				Assert.True(query.Prepare(_filter) < 0, _filter);
				return query.ParseAsBoolean(row, null, null, null, false, 0);
			}
			finally
			{
				query.Dispose();
			}
		}

		[Fact]
		public void FilterIsCompiledAndEvaluatedAgainstTheFields()
		{
			Assert.True(eval("POP > 1000 AND NAME LIKE 'A%'"));
			Assert.False(eval("POP > 1000 AND (NAME = 'beta' OR AREA < 10)"));
			Assert.True(eval("NOT POP < 1000 AND CODE IN (3, 7, 9)"));
			Assert.True(eval("COLOR IS NULL AND NAME IS NOT NULL"));
			Assert.True(eval("POP * 2 - 1000 = 2000 AND AREA BETWEEN 10 AND 20"));
			Assert.True(eval("[NAME] = 'alpha' AND -CODE < 0"));
		}

		[Fact]
		public void UnknownCharacterGivesItsPosition()
		{
			DRAROVEL_SqlQuery query = new DRAROVEL_SqlQuery();
			try
			{
				Assert.Equal(11, query.Prepare("POP > 1000 ^ 2"));
				Assert.Equal(-1, query.Prepare("POP > 1000"));
			}
			finally
			{
				query.Dispose();
			}
		}
	}
}
