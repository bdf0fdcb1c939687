using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// One open transaction of a TSQLConnection: its description and driver transaction, linked
	/// to the one started before it (the connection holds the latest).
	/// </summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	public class TTransactionItem
	{
		internal TTransactionDesc FTransactionDesc;
		internal Elrevia.Data.TDBXTransaction FTransaction;
		internal TTransactionItem FNext;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
