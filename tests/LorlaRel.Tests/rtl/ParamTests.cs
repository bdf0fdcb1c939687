using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ParamTests
	{
		[Fact]
		public void DateTimeValueGivesAFreshParamTheDateTimeType()
		{
			TParam param = new TParam((TCollection)null);
			param.Value = (TDateTime)40000.5;
			Assert.Equal(TFieldType.ftDateTime, param.DataType);
		}

	}
}
