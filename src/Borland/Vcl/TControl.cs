using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using Borland.Delphi;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Borland.Vcl
{
	[ToolboxItem(false)]
	[DesignerSerializer("","")]
	[TUnitName("Borland.Vcl.Controls")]
	public partial class TControl : Component, IDisposable, IControl, IPersistentComponent, IVclComponent
	{
		internal TWinControl ParentControl;
		internal TWndMethod windowProc;
		internal int boundsLeft;
		internal int boundsTop;
		internal int boundsWidth;
		internal int boundsHeight;
		internal TControlStyle ControlStyleValue;
		internal TControlState ControlStateValue;
		internal bool UsesSystemFont;
		internal bool IsVisible;
		internal bool isDockedFlag;
		internal bool UsesParentFont;
		internal bool ColorValid;
		internal TAlign AlignValue;
		internal bool dragFlag;
		internal TDragMode dragModeValue;
		internal bool ExplicitlyAnchored;
		internal TBiDiMode BiDiModeValue;
		internal bool UsesParentBiDiMode;
		internal TAnchors Anchors2;
		internal TFont FontStorage;
		internal TControlActionLink actionLinkObject;
		internal TColor ColorStorage;
		internal TSizeConstraints ConstraintsStorage;
		internal TMargins MarginsStorage;
		internal TCursor CursorValue;
		internal TCursor dragCursorValue;
		internal TPopupMenu popupMenuObject;
		internal string HintText;
		internal int fontHeightValue;
		internal TScalingFlags ScalingState;
		internal bool ShowHintEnabled;
		internal bool UsesParentShowHint;
		internal TDragKind dragKind;
		internal TDockOrientation DockOrientationValue;
		internal TWinControl hostDockSiteValue;
		internal int undockLeft;
		internal int UndockWidthValue;
		internal int UndockHeightValue;
		internal int LRDockWidthValue;
		internal int TBDockHeightValue;
		internal TWinControl.ControlFactory FloatingDockSiteClassValue;
		internal TCanResizeEvent CanResizeHandler;
		internal TConstrainedResizeEvent constrainedResizeHandler;
		internal TMouseEvent mouseDownHandler;
		internal TMouseMoveEvent mouseMoveHandler;
		internal TMouseEvent mouseUpHandler;
		internal TDragDropEvent dragDropHandler;
		internal TDragOverEvent dragOverHandler;
		internal TNotifyEvent resizeHandler;
		internal TStartDockEvent startDockHandler;
		internal TEndDragEvent endDragHandler;
		internal TStartDragEvent startDragHandler;
		internal TEndDragEvent endDockHandler;
		internal TNotifyEvent dblClickHandler;
		internal TNotifyEvent enterHandler;
		internal TContextPopupEvent contextPopupHandler;
		internal TMouseActivateEvent mouseActivateHandler;
		internal TNotifyEvent MouseLeaveHandler;
		internal TNotifyEvent MouseEnterHandler;
		internal TMouseWheelEvent mouseWheelHandler;
		internal TMouseWheelUpDownEvent mouseWheelUpHandler;
		internal TMouseWheelUpDownEvent mouseWheelDownHandler;
		internal THelpType HelpTypeValue;
		internal string HelpKeywordValue;
		internal THelpContext HelpContextValue;
		internal string TextValue;
		protected internal bool FAnchorMove;
		protected internal TPoint FAnchorRules;
		protected internal TPoint FAnchorOrigin;
		protected internal TPoint FOriginalParentSize;
		/// <summary>
		/// Bounds restored when alignment returns to alNone or anchors return to left and top.
		/// </summary>
		protected internal int FExplicitLeft;
		protected internal int FExplicitTop;
		protected internal int FExplicitWidth;
		protected internal int FExplicitHeight;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SaveDockSize() {
			// A floating control records its undocked size; a docked one records only the
			// dimension its dock direction leaves free.
			if (Floating)
			{
				{
					UndockHeight = Height;
					UndockWidth = Width;
				}
			}
			else
			{
				if (!ReferenceEquals(HostDockSite, null))
				{
					// The vertical orientation test comes first, so a vertical dock in a left or
					// right aligned host still records height.
					if (DockOrientation == TDockOrientation.doVertical || HostDockSite.Align == TAlign.alTop || HostDockSite.Align == TAlign.alBottom)
					{
						TBDockHeight = Height;
					}
					else if (DockOrientation == TDockOrientation.doHorizontal || HostDockSite.Align == TAlign.alLeft || HostDockSite.Align == TAlign.alRight)
					{
						LRDockWidth = Width;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ConstrainAutoSize(ref int width, ref int height) {
			bool result = false;
			int newWidth = width;
			int newHeight = height;
			if (CanResizeTo(ref newWidth, ref newHeight)) {
				int autoWidth = newWidth;
				int autoHeight = newHeight;
				// The second CanResizeTo runs only when the auto size differs from the constrained
				// size or CanAutoSize refuses. On false, width and height are left as passed in.
				if (AutoSize && (!GetAlignedAutoSize(ref autoWidth, ref autoHeight) || autoWidth != newWidth || autoHeight != newHeight) && !CanResizeTo(ref autoWidth, ref autoHeight))
				{
					result = false;
				}
				else
				{
					// When AutoSize is off, the constrained size from the first check is written
					// back.
					result = true;
					width = autoWidth;
					height = autoHeight;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TWinControl CreateFloatingDockSite(TRect bounds) {
			TWinControl site = null;
			// Returns null when no site class is set or when it is this control's own class.
			if (!ReferenceEquals(FloatingDockSiteClass, null) && !Object.Equals(FloatingDockSiteClass, ClassType() as TWinControl.ControlFactory))
			{
				{
					site = FloatingDockSiteClass.CreateInstance(Borland.Vcl.Units.Forms.Application) as TWinControl;
					site.Top = bounds.Top;
					site.Left = bounds.Left;
					// Bounds are taken as client size: a rect of (10,20,110,70) gives ClientWidth
					// 100 and ClientHeight 50.
					site.ClientWidth = bounds.Right - bounds.Left;
					site.ClientHeight = bounds.Bottom - bounds.Top;
				}
			}
			return site;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ActionChanged(object sender) {
			// Only changes from the linked action are applied; other senders are ignored.
			if (Object.Equals(sender, Action))
			{
				ActionChange(sender, false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool GetAlignedAutoSize(ref int width, ref int height) {
			bool result;
			// An alClient control never auto-sizes: true is returned and both sizes stay as
			// passed.
			if (Align != TAlign.alClient)
			{
				int newWidth = width;
				int newHeight = height;
				result = CanAutoSize(ref newWidth, ref newHeight);
				// Only the dimension the alignment leaves free is taken from CanAutoSize. alCustom
				// takes neither but still returns its result.
				if (Align == TAlign.alNone || Align == TAlign.alLeft || Align == TAlign.alRight)
				{
					width = newWidth;
				}
				if (Align == TAlign.alNone || Align == TAlign.alTop || Align == TAlign.alBottom)
				{
					height = newHeight;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool CanResizeTo(ref int width, ref int height) {
			bool result = CanResize(ref width, ref height);
			if (result)
			{
				{
					ApplyConstraints(ref width, ref height);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleAdjustSize(object sender) {
			AdjustSize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyConstraints(ref int width, ref int height) {
			int minWidth;
			if (Constraints.MinWidth > 0)
			{
				minWidth = (int)Constraints.MinWidth;
			}
			else
			{
				minWidth = 0;
			}
			int minHeight;
			if (Constraints.MinHeight > 0)
			{
				minHeight = (int)Constraints.MinHeight;
			}
			else
			{
				minHeight = 0;
			}
			int maxWidth;
			if (Constraints.MaxWidth > 0)
			{
				maxWidth = (int)Constraints.MaxWidth;
			}
			else
			{
				maxWidth = 0;
			}
			int maxHeight;
			if (Constraints.MaxHeight > 0)
			{
				maxHeight = (int)Constraints.MaxHeight;
			}
			else
			{
				maxHeight = 0;
			}
			// The four limits go by reference, so ConstrainedResize may change them before they
			// are applied.
			ConstrainedResize(ref minWidth, ref minHeight, ref maxWidth, ref maxHeight);
			// A limit of zero or less means no limit. The max test runs first, so with MinWidth
			// 100 and MaxWidth 80 a width of 120 becomes 80 and a width of 50 becomes 100.
			if (maxWidth > 0 && width > maxWidth)
			{
				width = maxWidth;
			}
			else
			{
				if (minWidth > 0 && width < minWidth)
				{
					width = minWidth;
				}
			}
			if (maxHeight > 0 && height > maxHeight)
			{
				height = maxHeight;
			}
			else
			{
				if (minHeight > 0 && height < minHeight)
				{
					height = minHeight;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleDragMessage(ref TCMDrag message) {
			object source;
			source = message.DragRec.Source;
			bool isDockDrag = source is TDragDockObject;
			// With a default drag object, handlers receive the dragged control rather than its
			// wrapper.
			if (Borland.Vcl.Units.Controls.DefaultDragObjectCreated && !isDockDrag)
			{
				source = ((TDragControlObject)source).Control;
			}
			bool accept;
			TPoint pos = ScreenToClient(message.DragRec.Pos);
			switch(message.DragMessage)
			{
				case TDragMessage.dmDragEnter:
				case TDragMessage.dmDragLeave:
				case TDragMessage.dmDragMove:
				accept = true;
				if (isDockDrag)
				{
					{
						(message.DragRec.Target as TWinControl).DockOver(source as TDragDockObject, pos.X, pos.Y, (TDragState)message.DragMessage, ref accept);
					}
				}
				else
				{
					{
						DragOver(source, pos.X, pos.Y, (TDragState)message.DragMessage, ref accept);
					}
				}
				// 1 reports the drop as accepted, 0 as refused.
				message.Result = (sbyte)(accept ? 1 : 0);
				break;
				
				case TDragMessage.dmDragDrop:
				if (isDockDrag)
				{
					{
						(message.DragRec.Target as TWinControl).DockDrop(source as TDragDockObject, pos.X, pos.Y);
					}
				}
				else
				{
					{
						DragDrop(source, pos.X, pos.Y);
					}
				}
				break;
				
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleMouseActivate(ref TCMMouseActivate message) {
			message.Result = (sbyte) MouseActivate(message.MouseActivateRec.Button, message.MouseActivateRec.ShiftState, message.MouseActivateRec.MousePos.X, message.MouseActivateRec.MousePos.Y, message.MouseActivateRec.HitTest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleMouseDownMessage(ref TWMMouse message, TMouseButton button, TShiftState shift) {
			if ((ControlStyle & TControlStyle.csNoStdEvents) == 0)
			{
				// Mouse messages carry 16-bit coordinates, so a control wider or taller than 32768
				// takes the position from CalcCursorPos instead of the message.
				if ((Width > 32768 || Height > 32768))
				{
					{
						TPoint cursorPos = CalcCursorPos();
						MouseDown(button, Borland.Vcl.Units.Forms.KeysToShiftState((ushort)message.Keys) | shift, cursorPos.X, cursorPos.Y);
					}
				}
				else
				{
					{
						MouseDown(button, Borland.Vcl.Units.Forms.KeysToShiftState((ushort)message.Keys) | shift, message.XPos, message.YPos);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleMouseUpMessage(ref TWMMouse message, TMouseButton button) {
			if ((ControlStyle & TControlStyle.csNoStdEvents) == 0)
			{
				MouseUp(button, Borland.Vcl.Units.Forms.KeysToShiftState((ushort)message.Keys), message.XPos, message.YPos);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleRequestAlign(object sender) {
			RequestAlign();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsAlignWithMargins() {
			return (ControlStyleValue & TControlStyle.csAlignWithMargins) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TRect CalcBoundsRect() {
			TRect rect;
			rect.Left = Left;
			rect.Top = Top;
			// Right and Bottom lie one past the last pixel, so Right - Left equals Width.
			rect.Right = Left + Width;
			rect.Bottom = Top + Height;
			return rect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetClientBottom() {
			return ClientRect.Bottom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetClientRight() {
			return ClientRect.Right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDockedWidth() {
			int result;
			// Falls back through UndockWidth, which itself falls back to Width when no undocked
			// width is set.
			if (LRDockWidthValue > 0)
			{
				result = LRDockWidthValue;
			}
			else
			{
				result = UndockWidth;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermissionAttribute(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
		internal bool GetMouseCapture() {
			return Object.Equals(Borland.Vcl.Units.Controls.GetCaptureControl(), this);
		}

		bool IControl.GetMouseCapture() {
			return this.GetMouseCapture();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDockedHeight() {
			int result;
			// Falls back through UndockHeight, which itself falls back to Height when no undocked
			// height is set.
			if (TBDockHeightValue > 0)
			{
				result = TBDockHeightValue;
			}
			else
			{
				result = UndockHeight;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDockWidth() {
			int result;
			if (UndockWidthValue > 0)
			{
				result = UndockWidthValue;
			}
			else
			{
				result = Width;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDockHeight() {
			int result;
			if (UndockHeightValue > 0)
			{
				result = UndockHeightValue;
			}
			else
			{
				result = Height;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RepositionWindow(bool force, bool noErase) {
			// Acts only when forced or at design time while the control is shown in the designer,
			// and only once the parent has a handle.
			if ((force || ((ComponentState & TComponentState.csDesigning) != 0 && (ControlState & TControlState.csDesignerHide) == 0 && (ControlStyle & TControlStyle.csNoDesignVisible) == 0)))
			{
				if (!ReferenceEquals(Parent, null) && Parent.HandleAllocated())
				{
					{
						App.Bounds.BoundsHolder bounds;
						bounds.Rectangle = BoundsRect;
						IntPtr handle = Parent.Handle;
						ref TRect rect = ref bounds.Rectangle;
						int erase;
						// The background is erased only when erasing is allowed, the parent is not
						// opaque and no opaque sibling covers this area.
						if (!noErase && (Parent.ControlStyle & TControlStyle.csOpaque) == 0 && !IsCoveredByOpaqueSibling(ref bounds, this))
						{
							erase = 1;
						}
						else
						{
							erase = 0;
						}
						// Negating the flag passes -1 for true and 0 for false.
						Interop.NativeMethods.InvalidateRect(handle, ref rect, (LongBool)(-(erase != 0 ? 1 : 0)));
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasCustomAnchors() {
			// True when the anchors differ from the default ones for the current Align.
			return !(Anchors == Borland.Vcl.Units.Controls.AnchorAlign[(int)Align]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreBiDiMode() {
			// The property is streamed only when it is not taken from the parent.
			return !ParentBiDiMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreCaption() {
			// The caption is streamed only when a linked action does not supply it.
			return !(ActionLink != null && ActionLink.IsCaptionLinked());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreColor() {
			return !ParentColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreEnabled() {
			return !(ActionLink != null && ActionLink.IsEnabledLinked());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreFont() {
			return !(ParentFont || DesktopFont);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreHint() {
			return !(ActionLink != null && ActionLink.IsHintLinked());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreHelpContext() {
			return !(ActionLink != null && ActionLink.IsHelpContextLinked());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreOnExecute() {
			return !(ActionLink != null && ActionLink.IsOnExecuteLinked());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreShowHint() {
			return !ParentShowHint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldStoreVisible() {
			return !(ActionLink != null && ActionLink.IsVisibleLinked());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadAutoSize(TReader reader) {
			ExplicitlyAnchored = reader.ReadBoolean();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadExplicitLeft(TReader reader) {
			FExplicitLeft = reader.ReadInteger();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadExplicitTop(TReader reader) {
			FExplicitTop = reader.ReadInteger();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadExplicitWidth(TReader reader) {
			FExplicitWidth = reader.ReadInteger();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadExplicitHeight(TReader reader) {
			FExplicitHeight = reader.ReadInteger();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAnchors(TAnchors value) {
			if (Anchors2 != value)
			{
				TAnchors oldAnchors = Anchors2;
				Anchors2 = value;
				// While loading, only the value is stored; bounds and anchor rules are left alone.
				if ((ComponentState & TComponentState.csLoading) == 0)
				{
					// Returning to left and top anchoring restores the explicit bounds when the
					// current ones differ from them.
					if ((oldAnchors != (TAnchors.akLeft|TAnchors.akTop) && Anchors2 == (TAnchors.akLeft|TAnchors.akTop) && (FExplicitLeft != Left || FExplicitTop != Top || FExplicitWidth != Width || FExplicitHeight != Height)))
					{
						SetBounds(FExplicitLeft, FExplicitTop, FExplicitWidth, FExplicitHeight);
					}
					else
					{
						{
							UpdateAnchorRules();
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAlign(TAlign value) {
			if (AlignValue != value)
			{
				TAlign oldAlign = AlignValue;
				AlignValue = value;
				// Anchors reset to the default for the new align on every change, even while
				// loading.
				Anchors = Borland.Vcl.Units.Controls.AnchorAlign[(int)value];
				if ((ComponentState & TComponentState.csLoading) == 0)
				{
					if ((ComponentState & TComponentState.csDesigning) == 0 || !ReferenceEquals(Parent, null))
					{
						if (value != TAlign.alCustom && oldAlign != TAlign.alCustom)
						{
							// Swaps width and height between these align values; an alTop control
							// of 300x40 set to alLeft becomes 40x300. alNone, alClient and
							// alCustom never swap.
							if (((oldAlign == TAlign.alTop || oldAlign == TAlign.alBottom) == (value == TAlign.alLeft || value == TAlign.alRight))
							&&
							oldAlign != TAlign.alNone && oldAlign != TAlign.alClient && value != TAlign.alNone && value != TAlign.alClient)
							{
								SetBounds(Left, Top, Height, Width);
							}
							else
							if (oldAlign != TAlign.alNone && value == TAlign.alNone)
							{
								SetBounds(FExplicitLeft, FExplicitTop, FExplicitWidth, FExplicitHeight);
							}
							else
							{
								AdjustSize();
							}
						}
					}
				}
			}
			// Runs even when the align value is unchanged, so setting the same value still asks
			// the parent to realign.
			RequestAlign();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBoundsRect([In] TRect rect) {
			// A rect of (10,20,110,70) becomes SetBounds(10, 20, 100, 50).
			SetBounds(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetClientWidth(int value) {
			SetClientSize(Borland.Vcl.Units.Types.Point(value, ClientHeight));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetClientSize(TPoint size) {
			TRect client = GetClientRect();
			// Non-client space is kept: Width 100 with a client right of 96 and a requested client
			// width of 200 gives a width of 204.
			SetBounds(boundsLeft, boundsTop, Width - client.Right + size.X, Height - client.Bottom + size.Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetClientHeight(int value) {
			SetClientSize(Borland.Vcl.Units.Types.Point(ClientWidth, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetColor(TColor value) {
			if (ColorStorage != value)
			{
				{
					ColorStorage = value;
					ColorValid = false;
					// A color set in the designer, outside reading, also clears ParentBackground
					// on windowed controls.
					if (((ComponentState & TComponentState.csDesigning) != 0 && (ComponentState & TComponentState.csReading) == 0 && this is TWinControl))
					{
						(this as TWinControl).ParentBackground = false;
					}
					// Notifies the control and its children that the color changed.
					Perform(0xB00D, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCursor(TCursor value) {
			if (CursorValue != value)
			{
				{
					CursorValue = value;
					Perform(0xB00F, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetEnabled2(bool value) {
			if (UsesSystemFont != value)
			{
				{
					UsesSystemFont = value;
					Perform(0xB035, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFont(TFont value) {
			FontStorage.Assign(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetHeight(int value) {
			SetBounds(boundsLeft, boundsTop, boundsWidth, value);
			{
				// Marks the height as set, for later scaling.
				ScalingState |= TScalingFlags.sfHeight;
				// The explicit height is taken after SetBounds, so it holds the value as
				// constrained.
				if ((ComponentState & TComponentState.csReading) != 0)
				{
					FExplicitHeight = boundsHeight;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetHelpContext([In] THelpContext value) {
			// While loading, HelpType keeps its streamed value instead of switching to context
			// help.
			if ((ComponentState & TComponentState.csLoading) == 0)
			{
				HelpTypeValue = THelpType.htContext;
			}
			HelpContextValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetHelpKeyword([In] string value) {
			// While loading, HelpType keeps its streamed value instead of switching to keyword
			// help.
			if ((ComponentState & TComponentState.csLoading) == 0)
			{
				HelpTypeValue = THelpType.htKeyword;
			}
			HelpKeywordValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DockToControl(TWinControl site) {
			Dock(site, BoundsRect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLeft(int value) {
			SetBounds(value, boundsTop, boundsWidth, boundsHeight);
			{
				ScalingState |= TScalingFlags.sfLeft;
				// The explicit left is taken after SetBounds, so it holds the value as applied.
				if ((ComponentState & TComponentState.csReading) != 0)
				{
					FExplicitLeft = boundsLeft;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermissionAttribute(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
		internal void SetMouseCapture(bool Value) {
			// Does nothing when capture already matches; releasing clears the global capture
			// control.
			if (MouseCapture != Value)
			{
				if (Value)
				{
					Borland.Vcl.Units.Controls.SetCaptureControl(this);
				}
				else
				{
					Borland.Vcl.Units.Controls.SetCaptureControl(null);
				}
			}
		}

		void IControl.SetMouseCapture(bool Value) {
			this.SetMouseCapture(Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetParentColor(bool value) {
			if (ColorValid != value)
			{
				{
					ColorValid = value;
					if ((ParentControl != null && (ComponentState & TComponentState.csReading) == 0))
					{
						Perform(0xB009, IntPtr.Zero, IntPtr.Zero);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDoubleBuffered(bool value) {
			if (UsesParentFont != value)
			{
				{
					UsesParentFont = value;
					if ((ParentControl != null && (ComponentState & TComponentState.csReading) == 0))
					{
						Perform(0xB108, IntPtr.Zero, IntPtr.Zero);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetParentFont(bool value) {
			if (ShowHintEnabled != value)
			{
				{
					ShowHintEnabled = value;
					UsesParentShowHint = false;
					Perform(0xB022, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetShowHint(bool value) {
			if (UsesParentShowHint != value)
			{
				{
					UsesParentShowHint = value;
					if ((ParentControl != null && (ComponentState & TComponentState.csReading) == 0))
					{
						Perform(0xB023, IntPtr.Zero, IntPtr.Zero);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPopupMenu(TPopupMenu Value) {
			popupMenuObject = Value;
			if (!ReferenceEquals(Value, null))
			{
				{
					// Brings the menu's BiDi mode in line with this control.
					Value.ParentBiDiModeChanged(this);
					// Asks the menu to notify this control when it is freed. A null value just
					// clears the stored menu.
					Value.FreeNotification(this);
				}
			}
		}

		void IControl.SetPopupMenu(TPopupMenu Value) {
			this.SetPopupMenu(Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTop(int value) {
			SetBounds(boundsLeft, value, boundsWidth, boundsHeight);
			{
				ScalingState |= TScalingFlags.sfTop;
				// The explicit top is taken after SetBounds, so it holds the value as applied.
				if ((ComponentState & TComponentState.csReading) != 0)
				{
					FExplicitTop = boundsTop;
				}
			}
		}
	}
}
