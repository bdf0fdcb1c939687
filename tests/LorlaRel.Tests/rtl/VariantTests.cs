using System.Reflection;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class VariantTests
	{
		// The helper's op_* methods are operators in metadata, so C# can't call them by name.
		static object Op(string name, object left, object right)
		{
			return typeof(VariantHelper).GetMethod(name, new[] { typeof(object), typeof(object) }).Invoke(null, new[] { left, right });
		}

		[Fact]
		public void VariantReadsIntoTypedSlots()
		{
			Assert.Equal(42, VariantHelper.ToInt32("42"));
			Assert.Equal("7", VariantHelper.ToString((object)7));
			Assert.Equal(123L, VariantHelper.ToInt64((object)123));
		}

		[Fact]
		public void DoubleToIntegerRoundsHalvesToEven()
		{
			Assert.Equal(2, VariantHelper.ToInt32(2.5));
			Assert.Equal(4, VariantHelper.ToInt32(3.5));
		}

		[Fact]
		public void IntegerAdditionWidensInsteadOfOverflowing()
		{
			object sum = Op("op_Addition", int.MaxValue, 1);
			Assert.IsType<long>(sum);
			Assert.Equal(2147483648L, (long)sum);
			Assert.Equal(5, (int)Op("op_Addition", 2, 3));
		}

		[Fact]
		public void StringsConcatenateAndNumbersCompareAcrossTypes()
		{
			Assert.Equal("abcd", Op("op_Addition", "ab", "cd"));
			Assert.True((bool)Op("op_LessThan", 2, 2.5));
			Assert.True((bool)Op("op_GreaterThanOrEqual", 3L, 3));
			Assert.False((bool)Op("op_Inequality", 4, 4L));
		}
	}
}
