namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;

	/// <summary>
	/// The members of a control that the framework reaches through an interface rather than
	/// through the class (mouse capture, popup menu, drag mode, font, event hooks).
	/// </summary>
	[TUnitName("Borland.Vcl.Controls")]
	public interface IControl
	{
		bool GetMouseCapture();
		void SetMouseCapture(bool Value);
		TPopupMenu GetPopupMenu();
		void SetPopupMenu(TPopupMenu Value);
		TDragMode GetDragMode();
		void SetDragMode(TDragMode Value);
		TFont GetFont();
		void HookDelegate(string EventName, System.MulticastDelegate Handler);
		void UnhookDelegate(string EventName, System.MulticastDelegate Handler);
		void RestoreWndProc();
	}

	/// <summary>The windowed-control counterpart of IControl.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public interface IWinControl
	{
		void CreateParams(ref TCreateParams Params);
		void FocusChanged(TWinControl NewFocusControl);
		void SelectNext(TWinControl CurControl, bool GoForward, bool CheckTabStop);
	}

	/// <summary>
	/// Lays out the controls docked in a dock site (TDockTree is the standard one): inserting,
	/// removing and sizing docked clients, and saving the layout to a stream.
	/// </summary>
	[TUnitName("Borland.Vcl.Controls")]
	public interface IDockManager
	{
		void BeginUpdate();
		void EndUpdate();
		void GetControlBounds(TControl Control, out TRect CtlBounds);
		void InsertControl(TControl Control, TAlign InsertAt, TControl DropCtl);
		void LoadFromStream(TStream Stream);
		void PaintSite(IntPtr DC);
		void PositionDockRect(TControl Client, TControl DropCtl, TAlign DropAlign, ref TRect DockRect);
		void RemoveControl(TControl Control);
		void ResetBounds(bool Force);
		void SaveToStream(TStream Stream);
		void SetReplacingControl(TControl Control);
	}
}
