using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// What a dbExpress data set lists when it shows schema information instead of a query: the
	/// kind of list, the object it is about (a table, a procedure) and a name pattern.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	[StructLayout(LayoutKind.Auto)]
	public struct TSQLSchemaInfo
	{
		public TSchemaType FType;
		public string ObjectName;
		public string Pattern;
		public string PackageName;
	}
}
