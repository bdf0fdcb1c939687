using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// The transaction isolation levels passed to TDBXConnection.BeginTransaction. TSQLConnection
	/// maps xilREADCOMMITTED, xilREPEATABLEREAD and xilDIRTYREAD onto these values.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXIsolations : System.Object
	{
		public const int ReadCommitted = 0;
		public const int RepeatableRead = 1;
		public const int DirtyRead = 2;
	}
}
