namespace Borland.Vcl
{
	using Borland.Delphi;

	/// <summary>
	/// A lock that many readers may hold at once and one writer alone. BeginWrite tells whether
	/// no other writer got the lock in between (the data read before is still current).
	/// </summary>
	[TUnitName("Borland.Vcl.SysUtils")]
	public interface IReadWriteSync
	{
		void BeginRead();
		void EndRead();
		bool BeginWrite();
		void EndWrite();
	}
}
