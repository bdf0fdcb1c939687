using Elrevia.Delphi;

namespace Elrevia.Data
{
	/// <summary>
	/// What the driver registry needs to find or load a driver: its name, its properties and the
	/// context that reports errors.
	/// </summary>
	[TUnitName("Elrevia.Data.DBXCommon")]
	public struct TDBXDriverDef
	{
		public string FDriverName;
		public TDBXProperties FDriverProperties;
		public TDBXContext FDBXContext;
	}
}
