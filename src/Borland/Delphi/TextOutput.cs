using System;

namespace Borland.Delphi
{
	/// <summary>The standard output as a text file (Units.System.Output), open for output.</summary>
	public class TextOutput
	{
		public static readonly Text Output = new Text();

		static TextOutput()
		{
			Output.Mode = Units.System.fmOutput;
			Output.Writer = Console.Out;
		}
	}

	/// <summary>The standard input as a text file (Units.System.Input), open for input.</summary>
	public class TextInput
	{
		public static readonly Text Input = new Text();

		static TextInput()
		{
			Input.Mode = Units.System.fmInput;
			Input.Reader = Console.In;
		}
	}

	/// <summary>The standard error as a text file (Units.System.ErrOutput), open for output.</summary>
	public class TextErrOutput
	{
		public static readonly Text ErrOutput = new Text();

		static TextErrOutput()
		{
			ErrOutput.Mode = Units.System.fmOutput;
			ErrOutput.Writer = Console.Error;
		}
	}
}
