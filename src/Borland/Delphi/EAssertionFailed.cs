using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Raised by Units.System.RaiseAssertionFailed when an assertion fails. Besides the formatted
	/// message it keeps the assertion's own message and where it failed.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class EAssertionFailed : Exception
	{
		public string ShortMessage;
		public string Filename;
		public int LineNumber;

		public EAssertionFailed(string message) : base(message)
		{
		}
	}
}
