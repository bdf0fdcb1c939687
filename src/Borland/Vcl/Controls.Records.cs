namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;

	/// <summary>Where and what a hint shows; filled by TApplication.ActivateHint and CM_HINTSHOW.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public struct THintInfo
	{
		public TControl HintControl;
		public THintWindow.HintWindowFactory HintWindowClass;
		public TPoint HintPos;
		public int HintMaxWidth;
		public TColor HintColor;
		public TRect CursorRect;
		public TPoint CursorPos;
		public int ReshowTimeout;
		public int HideTimeout;
		public string HintStr;
		public object HintData;
	}

	/// <summary>The drag state that CM_DRAG carries: position, drag object, target, docking.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TDragRec
	{
		public TPoint Pos;
		public TDragObject Source;
		public object Target;
		public bool Docking;
	}

	/// <summary>What CM_MOUSEACTIVATE carries about the click that activates a control.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TMouseActivateRec
	{
		public TPoint MousePos;
		public int HitTest;
		public IntPtr TopLevel;
		public TMouseButton Button;
		public TShiftState ShiftState;
	}

	/// <summary>A message of a docked client passed on to its dock site (CM_DOCKNOTIFICATION).</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TDockNotifyRec
	{
		public uint ClientMsg;
		public IntPtr MsgWParam;
		public IntPtr MsgLParam;
	}
}
