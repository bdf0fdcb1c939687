using Xunit;
using DelphiSystem = Borland.Delphi.Units.System;

namespace LorlaRel.Tests
{
	public class SystemRoutineTests
	{
		[Fact]
		public void StringsAreCutDeletedAndInsertedByOneBasedIndex()
		{
			Assert.Equal("ell", DelphiSystem.CopyStringPart("hello", 2, 3));
			Assert.Equal("llo", DelphiSystem.CopyStringPart("hello", 3, 100));
			Assert.Equal(3, DelphiSystem.Pos("ll", "hello"));
			Assert.Equal(0, DelphiSystem.Pos("x", "hello"));

			string s = "hello world";
			DelphiSystem.DeleteFromString(ref s, 6, 6);
			Assert.Equal("hello", s);
			DelphiSystem.InsertString(", you", ref s, 6);
			Assert.Equal("hello, you", s);
			DelphiSystem.InsertString(">", ref s, 0);
			Assert.Equal(">hello, you", s);
		}

		[Fact]
		public void ValParsesNumbersAndGivesThePositionOfTheFirstBadCharacter()
		{
			int code = -1;
			Assert.Equal(-42, DelphiSystem.ParseInt32("-42", ref code));
			Assert.Equal(0, code);
			Assert.Equal(255, DelphiSystem.ParseInt32("$FF", ref code));
			Assert.Equal(0, code);
			DelphiSystem.ParseInt32("12x4", ref code);
			Assert.Equal(3, code);
			Assert.Equal(2.5e3, DelphiSystem.ParseDouble("2.5E3", ref code));
			Assert.Equal(0, code);
			DelphiSystem.ParseDouble("1.5.", ref code);
			Assert.Equal(4, code);
		}

		[Fact]
		public void UnsignedValReadsHexDigitsThatAreZero()
		{
			int code = -1;
			Assert.Equal(0u, DelphiSystem.ParseUInt32("$0", ref code));
			Assert.Equal(0, code);
			Assert.Equal(10u, DelphiSystem.ParseUInt32("$0A", ref code));
			Assert.Equal(0, code);
		}

		[Fact]
		public void ByteSlicesStartAtTheirOffsetAndEqualBytesCompareEqual()
		{
			byte[] bytes = { 1, 2, 3, 4, 5 };
			Assert.Equal(new byte[] { 3, 4 }, DelphiSystem.SubBytes(bytes, 2, 2));
			Assert.Equal(new byte[] { 4 }, DelphiSystem.SubBytesToNull(new byte[] { 1, 2, 0, 4, 0, 6 }, 3, 3));
			Assert.Equal(0, DelphiSystem.CompareBytesN(new byte[] { 7, 8 }, new byte[] { 7, 8 }, 2));
		}

		[Fact]
		public void SetsIncludeExcludeUniteAndCompare()
		{
			byte[] digits = DelphiSystem.MakeRangeSet(3, 10, 4);
			Assert.Equal(new byte[] { 0xF8, 0x07, 0, 0 }, digits);
			Assert.True(DelphiSystem.SetContains(digits, 10, 4));
			Assert.False(DelphiSystem.SetContains(digits, 11, 4));

			byte[] other = null;
			DelphiSystem.IncludeElement(ref other, 20, 4);
			DelphiSystem.IncludeElement(ref other, 4, 4);
			Assert.True(DelphiSystem.IsSubsetOf(new byte[] { 0x10, 0, 0, 0 }, digits, 4));
			Assert.False(DelphiSystem.IsSubsetOf(other, digits, 4));

			DelphiSystem.UnionSetInto(ref digits, other, 4);
			Assert.True(DelphiSystem.IsSubsetOf(other, digits, 4));
			DelphiSystem.ExcludeElement(ref digits, 20, 4);
			Assert.False(DelphiSystem.SetContains(digits, 20, 4));
		}
	}
}
