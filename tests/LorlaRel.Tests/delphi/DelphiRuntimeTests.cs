using System;
using System.IO;
using Borland.Delphi;
using Xunit;

namespace LorlaRel.Tests
{
	public class DelphiMessageBase
	{
		public string Handled = "";

		[MessageMethod(10)]
		public void WmTen(ref object Message)
		{
			Handled += "base10;";
		}

		[MessageMethod(20)]
		public void WmTwenty(ref object Message)
		{
			Handled += "base20;";
		}

		public virtual void DefaultHandler(ref object Message)
		{
			Handled += "default;";
		}
	}

	public class DelphiMessageDerived : DelphiMessageBase
	{
		[MessageMethod(10)]
		public void WmTenDerived(ref object Message)
		{
			Handled += "derived10;";
			Message = "answered";
		}
	}

	public class DelphiMessageRecord
	{
		public int Msg;

		public DelphiMessageRecord(int AMsg)
		{
			Msg = AMsg;
		}
	}

	public class DelphiRuntimeTests
	{
		[Fact]
		public void DispatchRunsTheHandlerOfTheMessageIdNearestToTheClassElseTheDefaultHandler()
		{
			DelphiMessageDerived target = new DelphiMessageDerived();
			object message = new DelphiMessageRecord(10);
			TObjectHelper.Dispatch(target, ref message);
			Assert.Equal("derived10;", target.Handled);
			Assert.Equal("answered", message);

			message = new DelphiMessageRecord(20);
			TObjectHelper.Dispatch(target, ref message);
			Assert.Equal("derived10;base20;", target.Handled);

			message = new DelphiMessageRecord(99);
			TObjectHelper.Dispatch(target, ref message);
			Assert.Equal("derived10;base20;default;", target.Handled);
		}

		[Fact]
		public void DispatchTakesTheIdOfAMessageGivenAsANumber()
		{
			DelphiMessageBase target = new DelphiMessageBase();
			object message = 20;
			TObjectHelper.Dispatch(target, ref message);
			Assert.Equal("base20;", target.Handled);
		}

		[Fact]
		public void ClassTypeIsTheClassReferenceTheClassDeclaresAndItCreatesInstances()
		{
			ComponentClassType cls = TObjectHelper.ClassType(new EFileNotFound("x"));
			Assert.IsType<EFileNotFound.EFileNotFoundFactory>(cls);
			Assert.Equal("EFileNotFound", TObjectHelper.ClassName(cls));
			Assert.IsType<ERuntimeError.ERuntimeErrorFactory>(TObjectHelper.ClassParent(cls));
			Assert.True(TObjectHelper.InheritsFrom(cls, ERuntimeError.ERuntimeErrorFactory.Instance));
			Assert.IsType<EFileNotFound>(cls.NewInstance());
		}

		[Fact]
		public void ClassOfASubclassWithoutItsOwnReferenceHasTheParentsReferenceAsParent()
		{
			ComponentClassType parent = TObjectHelper.ClassType(new EFileNotFound("x"));
			ComponentClassType cls = Borland.Delphi.Units.System.GetObjectClassInfo(new DelphiFileNotFoundSub());
			Assert.IsAssignableFrom<EFileNotFound.EFileNotFoundFactory>(cls);
			Assert.Equal(typeof(DelphiFileNotFoundSub), cls.InstanceType());
			Assert.Same(parent, cls.ClassParent());
			Assert.IsType<DelphiFileNotFoundSub>(cls.NewInstance());
		}

		[Fact]
		public void TextWritesAndReadsBackNumbersBooleansAndStrings()
		{
			StringWriter writer = new StringWriter();
			Text output = new Text();
			output.Mode = Borland.Delphi.Units.System.fmOutput;
			output.Writer = writer;
			output.WriteInteger(42, 5).WriteBoolean(true, 0).WriteWideString("x", 3);
			output.WriteLn();
			output.WriteBoolean(false, 6);
			Assert.Equal("   42TRUE  x" + writer.NewLine + " FALSE", writer.ToString());

			Text input = new Text();
			input.Mode = Borland.Delphi.Units.System.fmInput;
			input.Reader = new StringReader("  -17 123456789012 abc\r\nrest");
			Assert.Equal(-17, input.ReadInteger());
			Assert.Equal(123456789012L, input.ReadInt64());
			Assert.Equal(0, Borland.Delphi.Units.System.IOResult());
			Assert.Equal(0, input.ReadInteger());
			Assert.Equal(106, Borland.Delphi.Units.System.IOResult());
		}

		[Fact]
		public void TextReadsAShortStringCutToTheMaximumLength()
		{
			Text input = new Text();
			input.Mode = Borland.Delphi.Units.System.fmInput;
			input.Reader = new StringReader("abcdef\r\n");
			ShortString s = input.ReadShortString(4);
			Assert.Equal(4, s.Data[0]);
			Assert.Equal("abcd", Borland.Delphi.Units.System.ShortStringToString(s.Data));
		}

		[Fact]
		public void LongBoolComparesItsValueWithAnInteger()
		{
			LongBool yes = (LongBool)5;
			Assert.True(yes != 0);
			Assert.False(yes == 0);
			Assert.True((LongBool)0 == 0);
			Assert.Equal(uint.MaxValue, (uint)(LongBool)true);
		}

		[Fact]
		public void RoundGoesHalfwayValuesToTheEvenInteger()
		{
			Assert.Equal(2L, Borland.Delphi.Units.System.Round(2.5));
			Assert.Equal(4L, Borland.Delphi.Units.System.Round(3.5));
			Assert.Equal(-3L, Borland.Delphi.Units.System.Round(-2.6));
		}

		[Fact]
		public void AssertionFailureKeepsItsMessageFileAndLine()
		{
			EAssertionFailed e = Assert.Throws<EAssertionFailed>(() => Borland.Delphi.Units.System.RaiseAssertionFailed("m", "f.pas", 7));
			Assert.Equal("m", e.ShortMessage);
			Assert.Equal("f.pas", e.Filename);
			Assert.Equal(7, e.LineNumber);
		}
	}

	public class DelphiFileNotFoundSub : EFileNotFound
	{
		public DelphiFileNotFoundSub()
		{
		}
	}
}
