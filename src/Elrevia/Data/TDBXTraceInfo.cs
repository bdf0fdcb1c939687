using Elrevia.Delphi;

namespace Elrevia.Data
{
	/// <summary>
	/// One trace message as handed to a TDBXTraceEvent: the text and the TDBXTraceFlags bit that
	/// classifies it.
	/// </summary>
	[TUnitName("Elrevia.Data.DBXCommon")]
	public struct TDBXTraceInfo
	{
		public string Message;
		public int TraceFlag;
	}
}
