using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// What the driver registry needs to find or load a driver: its name, its properties and the
	/// context that reports errors.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public struct TDBXDriverDef
	{
		public string FDriverName;
		public TDBXProperties FDriverProperties;
		public TDBXContext FDBXContext;
	}
}
