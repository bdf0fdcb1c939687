using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// One trace message as handed to a TDBXTraceEvent: the text and the TDBXTraceFlags bit that
	/// classifies it.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public struct TDBXTraceInfo
	{
		public string Message;
		public int TraceFlag;
	}
}
