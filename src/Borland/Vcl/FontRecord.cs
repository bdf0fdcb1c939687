using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>The font attributes that Graphics.ComputeFontHash folds into a hash.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct FontRecord
	{
		public TColor Color;
		public int Height;
		public _SMALL_RECT Bounds;
		public byte Charset;
		public TFontStyles Style;
	}
}
