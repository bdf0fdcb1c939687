using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The error an automation server reports through an EXCEPINFO: its description, code, source and help.
	/// </summary>
	[TUnitName("Borland.Vcl.ComObj")]
	public class EOleException : EOleSysError
	{
		private string source;
		private string helpFile;

		/// <summary>
		/// Trailing blanks, control characters and periods of Message are dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOleException([In] string Message, [HRESULT] int ErrorCode, [In] string Source, [In] string HelpFile, int HelpContext)
			: base(TrimPunctuation(Message), ErrorCode, HelpContext)
		{
			this.source = Source;
			this.helpFile = HelpFile;
		}

		public override string Source
		{
			get { return this.source; }
			set { this.source = value; }
		}

		public string HelpFile
		{
			get { return this.helpFile; }
			set { this.helpFile = value; }
		}

		private static string TrimPunctuation(string S)
		{
			if (S == null)
				return "";
			int i = S.Length;
			while (i > 0 && (S[i - 1] <= ' ' || S[i - 1] == '.'))
				i--;
			return S.Substring(0, i);
		}
	}

	/// <summary>
	/// Raised when a COM server cannot be written to or removed from the registry.
	/// </summary>
	[TUnitName("Borland.Vcl.ComObj")]
	public class EOleRegistrationError : EOleError
	{
		public EOleRegistrationError()
		{
		}

		public EOleRegistrationError(string message) : base(message)
		{
		}

		public EOleRegistrationError(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
