namespace Elrevia.Vcl
{
	using System;
	using Elrevia.Delphi;

	/// <summary>A popup form of a form: its popup id and the control window that opened it.</summary>
	[TUnitName("Elrevia.Vcl.Forms")]
	public struct TPopupWnd
	{
		public int ID;
		[THandle]
		public IntPtr ControlWnd;
	}
}
