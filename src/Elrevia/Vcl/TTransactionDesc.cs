using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Names a transaction of a TSQLConnection: the caller's ID for it and the isolation level it
	/// is started with.
	/// </summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TTransactionDesc
	{
		public uint TransactionID;
		public TTransIsolationLevel IsolationLevel;
	}
}
