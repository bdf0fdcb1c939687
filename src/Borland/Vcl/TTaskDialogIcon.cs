namespace Borland.Vcl
{
	/// <summary>
	/// The standard icon of a task dialog; the values are the tdiXxx constants of the Dialogs
	/// unit and index Dialogs.CustomIconIds.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public enum TTaskDialogIcon : byte
	{
		tdiNone = 0,
		tdiWarning = 1,
		tdiError = 2,
		tdiInformation = 3,
		tdiShield = 4
	}
}
