using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// One open transaction of a TSQLConnection: its description and driver transaction, linked
	/// to the one started before it (the connection holds the latest).
	/// </summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	public class TTransactionItem
	{
		internal TTransactionDesc FTransactionDesc;
		internal Borland.Data.TDBXTransaction FTransaction;
		internal TTransactionItem FNext;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
