using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Names a transaction of a TSQLConnection: the caller's ID for it and the isolation level it
	/// is started with.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TTransactionDesc
	{
		public uint TransactionID;
		public TTransIsolationLevel IsolationLevel;
	}
}
