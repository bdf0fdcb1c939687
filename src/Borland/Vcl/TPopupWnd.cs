namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;

	/// <summary>A popup form of a form: its popup id and the control window that opened it.</summary>
	[TUnitName("Borland.Vcl.Forms")]
	public struct TPopupWnd
	{
		public int ID;
		[THandle]
		public IntPtr ControlWnd;
	}
}
