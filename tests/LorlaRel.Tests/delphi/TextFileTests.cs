using System;
using System.IO;
using Borland.Delphi;
using Xunit;
using DelphiSystem = Borland.Delphi.Units.System;

namespace LorlaRel.Tests
{
	public class TextFileTests
	{
		[Fact]
		public void TextFileIsWrittenThenReadBackLineByLine()
		{
			string path = Path.Combine(Path.GetTempPath(), "lorlarel-text-" + Guid.NewGuid().ToString("N") + ".txt");
			try
			{
				Text file = null;
				DelphiSystem.AssignFile(ref file, path);
				DelphiSystem.RewriteFile(file);
				Assert.Equal(0, DelphiSystem.IOResult());
				file.WriteWideString("alpha", 0).WriteInteger(7, 3);
				file.WriteLn();
				file.WriteWideString("beta", 0);
				file.WriteLn();
				DelphiSystem.CloseFile(file);
				Assert.Equal(0, DelphiSystem.IOResult());
				Assert.Equal(new[] { "alpha  7", "beta" }, File.ReadAllLines(path));

				DelphiSystem.ResetFile(file);
				Assert.Equal("alpha  7", file.ReadWideString());
				file.ReadLn();
				Assert.Equal("beta", file.ReadWideString());
				file.ReadLn();
				Assert.True(file.Eof());
				// A file open for reading takes no output.
				file.WriteWideString("x", 0);
				Assert.Equal(105, DelphiSystem.IOResult());
				DelphiSystem.CloseFile(file);

				// Closing it twice is an error that is only recorded.
				DelphiSystem.CloseFile(file);
				Assert.Equal(103, DelphiSystem.IOResult());
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void FloatWrittenUnderCommaCultureIsReadBack()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			StringWriter writer = new StringWriter();
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				Text output = new Text();
				output.Mode = DelphiSystem.fmOutput;
				output.Writer = writer;
				output.WriteFloat(2.5, 0, 2);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}

			Text input = new Text();
			input.Mode = DelphiSystem.fmInput;
			input.Reader = new StringReader(writer.ToString());
			Assert.Equal(2.5, input.ReadFloat());
		}
	}
}
