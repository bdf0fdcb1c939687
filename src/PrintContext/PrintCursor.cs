using System.Runtime.InteropServices;

namespace PrintContext
{
	/// <summary>
	/// Text output position on the printer page: the current point, the printable page size and
	/// the height of the line being written (0 until text has been measured on it).
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct PrintCursor
	{
		public Borland.Vcl.TPoint Position;
		public Borland.Vcl.TPoint PageSize;
		public int LineHeight;
	}
}
