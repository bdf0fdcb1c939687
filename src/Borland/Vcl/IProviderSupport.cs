using System;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// What a data set offers a provider that resolves updates through it: its command, key
	/// fields, parameters and indexes, statement execution and transactions.
	/// </summary>
	[TUnitName("Borland.Vcl.Db")]
	public interface IProviderSupport
	{
		void PSEndTransaction(bool Commit);
		void PSExecute();
		int PSExecuteStatement(string ASQL, TParams AParams, ref object ResultSet);
		void PSGetAttributes(TList List);
		string PSGetCommandText();
		TPSCommandType PSGetCommandType();
		TIndexDef PSGetDefaultOrder();
		string PSGetKeyFields();
		TParams PSGetParams();
		string PSGetQuoteChar();
		string PSGetTableName();
		TIndexDefs PSGetIndexDefs(TIndexOptions IndexTypes);
		EUpdateError PSGetUpdateException(Exception E, EUpdateError Prev);
		bool PSInTransaction();
		bool PSIsSQLBased();
		bool PSIsSQLSupported();
		void PSReset();
		void PSSetParams(TParams AParams);
		void PSSetCommandText(string CommandText);
		void PSStartTransaction();
		bool PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta);
	}
}
