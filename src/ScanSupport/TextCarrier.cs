using System.Runtime.InteropServices;

namespace ScanSupport
{
	/// <summary>
	/// Holds the text cut out of a format control while it is parsed.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TextCarrier
	{
		public string Text;
	}
}
