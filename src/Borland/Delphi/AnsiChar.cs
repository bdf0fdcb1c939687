namespace Borland.Delphi
{
	/// <summary>
	/// A one-byte character of the ANSI code page (Units.System.AnsiEncoding); casts to and from
	/// byte and char take its code.
	/// </summary>
	public enum AnsiChar : byte
	{
		MinValue = 0,
		MaxValue = 255
	}
}
