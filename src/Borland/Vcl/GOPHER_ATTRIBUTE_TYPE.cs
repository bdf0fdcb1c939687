using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// WinInet's GOPHER_ATTRIBUTE_TYPE, the record that GOPHER_ATTRIBUTE_ENUMERATOR is handed:
	/// the category and attribute ids, then the attribute's data (a union in the native record,
	/// whose members start with a pointer or a DWORD).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GOPHER_ATTRIBUTE_TYPE
	{
		public uint CategoryId;
		public uint AttributeId;
		public nint AttributeType;
	}
}
