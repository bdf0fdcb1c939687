namespace Elrevia.Vcl
{
	/// <summary>
	/// The standard icon of a task dialog; the values are the tdiXxx constants of the Dialogs
	/// unit and index Dialogs.CustomIconIds.
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Dialogs")]
	public enum TTaskDialogIcon : byte
	{
		tdiNone = 0,
		tdiWarning = 1,
		tdiError = 2,
		tdiInformation = 3,
		tdiShield = 4
	}
}
