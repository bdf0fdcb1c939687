using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Interop;
using ShellInterop;

namespace Borland.Vcl
{
	[RootDesignerSerializer("", "", false)]
	[TUnitName("Borland.Vcl.ExtCtrls")]
	public class TCustomTrayIcon : Component, IDisposable, IVclComponent, IPersistentComponent
	{
		private const uint NIF_MESSAGE = 0x1;
		private const uint NIF_ICON = 0x2;
		private const uint NIF_TIP = 0x4;
		private const uint NIF_INFO = 0x10;
		private const int NIM_ADD = 0;
		private const int NIM_MODIFY = 1;
		private const int WM_QUERYENDSESSION = 0x11;
		private const int WM_ENDSESSION = 0x16;

		internal bool animating;
		internal _NOTIFYICONDATA notifyData;
		internal bool leftButtonDown;
		internal TIcon userIcon;
		internal TIcon currentIcon;
		internal TImageList iconList;
		internal TPopupMenu menuPopup;
		internal TTimer animateTimer;

		internal string hintText;
		internal int currentIconIndex;
		internal bool visibleFlag;

		internal TMouseMoveEvent mouseMoveHandler;

		internal TNotifyEvent clickHandler;
		internal TNotifyEvent doubleClickHandler; 	   
		internal TMouseEvent mouseDownHandler; 	
		internal TMouseEvent mouseUpHandler;
		internal TNotifyEvent animateHandler;
 
		internal string balloonHintText;
		internal string balloonTitleText;
		internal TBalloonFlags balloonFlagsValue;
		internal static uint taskbarRestartMessage;
		protected internal bool Disposed_;

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TrayIconClass : ComponentClassType
		{
			// Fields
			public static TCustomTrayIcon.TrayIconClass SharedInstance;

			// Methods
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TrayIconClass()
			{
				base.FInstanceTypeHandle = typeof(TCustomTrayIcon).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TrayIconClass()
			{
				// Running the outer class constructor here makes sure the ExtCtrls unit is set up
				// before an instance can be made through this class.
				SharedInstance = new TCustomTrayIcon.TrayIconClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomTrayIcon).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Component Owner)
			{
				// Builds the component for the given owner. The metaclass uses this when a form
				// creates components by class.
				return new TCustomTrayIcon(Owner);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateRegistry2(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		};

		#region Private Auxilliary Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TShiftState GetShiftState()
		{
			TShiftState result = 0;
			// GetKeyState is negative while the key is held down, and each held key adds its
			// modifier. The result reflects the state when the message was handled.
			if (NativeMethods.GetKeyState(16) < 0)
			{
				result |= TShiftState.ssShift;
			}
			if (NativeMethods.GetKeyState(17) < 0)
			{
				result |= TShiftState.ssCtrl;
			}
			if (NativeMethods.GetKeyState(18) < 0)
			{
				result |= TShiftState.ssAlt;
			}
			return result;
		}
		#endregion

		#region Protected Internal Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetHint([In] string Value)
		{
			// string.Compare treats two nulls as equal and null as less than any string. Going
			// from null to empty therefore still counts as a change.
			if (string.Compare(hintText, Value, false) != 0)
			{
				hintText = Value;
				notifyData.szTip = Hint;

				// NIF_TIP is kept only while there is hint text, so an empty hint clears the
				// tooltip instead of showing an empty one.
				if ((Hint != null) && (Hint.Length > 0))
					notifyData.uFlags |= NIF_TIP;
				else
					notifyData.uFlags = notifyData.uFlags & ~NIF_TIP;

				Refresh();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal uint GetAnimateInterval()
		{
			return animateTimer.Interval;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAnimateInterval(uint Value)
		{
			animateTimer.Interval = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAnimate([In] bool Value)
		{
			if (animating != Value)
			{
				animating = Value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					// The timer starts only when the list has icons and the tray icon is visible.
					// Otherwise Animate stays true and SetVisible starts the timer later.
					if ((((this.iconList != null) && (iconList.Count > 0)) && (Visible))) 
						animateTimer.Enabled = Value;
					// On stop, the frame being shown becomes the user icon, so a later
					// SetDefaultIcon keeps that frame instead of going back to the earlier icon.
					if ((!animating) && (!currentIcon.Empty))
						userIcon.Assign(currentIcon);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetBalloonHint([In] string Value)
		{
			if (string.Compare(balloonHintText, Value, false) != 0)
			{
				balloonHintText = Value;
				notifyData.szInfo = balloonHintText;
				// The new text is sent now, but the balloon appears only while NIF_INFO is in
				// uFlags, which ShowBalloonHint sets.
				Refresh(1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int GetBalloonTimeout()
		{
			return (int)notifyData.uTimeout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetBalloonTimeout(int Value)
		{
			// The value is cast without a check, so -1 is stored as 4294967295. The value takes
			// effect with the next shell call.
			notifyData.uTimeout = (uint)Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetBalloonTitle([In] string Value)
		{
			if (string.Compare(balloonTitleText, Value, false) != 0)
			{
				balloonTitleText = Value;
				notifyData.szInfoTitle = balloonTitleText;
				Refresh(1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetVisible([In] bool Value)
		{
			if (visibleFlag != Value)
			{
				this.visibleFlag = Value;
				// A running animation keeps its current frame. The default icon is picked only
				// when there is no animation or the animation has no frame yet.
				if ((animating == false) || ((animating && currentIcon.Empty)))
				    SetDefaultIcon();
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					if (visibleFlag)
					{
						if (!Refresh(0))
							throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(28960)));
					}
					else if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) && (!Refresh(2)))
						throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(29042)));
					// The timer follows Visible only when Animate is on, so a hidden icon never
					// steps through frames.
					if (animating)
						animateTimer.Enabled = Value;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetIconIndex([In] int Value)
		{
			if (currentIconIndex != Value)
			{
				currentIconIndex = Value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					// The index is not range-checked here, and the list is consulted only outside
					// design time.
					if (iconList != null)
						iconList.GetIcon(currentIconIndex, currentIcon);
					Refresh();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetIcon([In] TIcon Value)
		{
			// userIcon is what SetDefaultIcon falls back to, and currentIcon is what is shown.
			// Both take the new icon.
			userIcon.Assign(Value);
			currentIcon.Assign(Value);
			Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetIconList([In] TImageList Value)
		{
			if (!object.Equals(iconList, Value))
			{
				iconList = Value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					if (iconList != null)
						iconList.GetIcon(currentIconIndex, currentIcon);
					else
						SetDefaultIcon();
					Refresh();
				}
			}
		}

		[SecurityPermissionAttribute(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WindowProc(ref TMessage Message)
		{
			TShiftState Shift;
			TPoint ccurPos;
			switch (Message.Msg)
			{
				// Returning 1 tells Windows this component does not block the session from ending.
				case WM_QUERYENDSESSION:
					Message.Result = (IntPtr)1;
					break;
				case WM_ENDSESSION:
					// Once the session really ends, the icon is taken out of the tray.
					if (((TWMEndSession)Message).EndSession)
					{
						Refresh(2);
					}
					break;
				case 0x401:
					switch ((int)((IntPtr)Message.LParam).ToInt64())
					{
						// Mouse moves report the cursor's screen position, not a point relative to
						// the icon.
						case 0x200:
							if (mouseMoveHandler != null)
							{
								Shift = GetShiftState();
								NativeMethods.GetCursorPos(out ccurPos);
								mouseMoveHandler(this, Shift, ccurPos.X, ccurPos.Y);
							}
							break;
						case 0x201:
							if (mouseDownHandler != null)
							{
								Shift = GetShiftState() | TShiftState.ssLeft;
								NativeMethods.GetCursorPos(out ccurPos);
								mouseDownHandler(this, TMouseButton.mbLeft, Shift, ccurPos.X, ccurPos.Y);
							}
							// The press is recorded even without a down handler, so a later
							// release can still raise OnClick.
							leftButtonDown = true;
							break;
						case 0x202:
							Shift = GetShiftState() | TShiftState.ssLeft;
							NativeMethods.GetCursorPos(out ccurPos);
							// The click is raised before OnMouseUp, and only when a left press was
							// seen first. Shift and the cursor position are read before either
							// handler runs, so both handlers get the same values.
							if (leftButtonDown && (clickHandler != null)) 
							{
								clickHandler(this);
								leftButtonDown = false;
							}
							if (mouseUpHandler != null)
							{
								mouseUpHandler(this, TMouseButton.mbLeft, Shift, ccurPos.X, ccurPos.Y);
							}
							break;
						// All three double-click codes go to one handler, so which button was used
						// is not reported.
						case 0x203:
						case 0x206:
						case 0x209:
							if (doubleClickHandler != null)
							{
								doubleClickHandler(this);
							}
							break;
						case 0x204:
							if (mouseDownHandler != null)
							{
								Shift = GetShiftState() | TShiftState.ssRight;
								NativeMethods.GetCursorPos(out ccurPos);
								mouseDownHandler(this, TMouseButton.mbRight, Shift, ccurPos.X, ccurPos.Y);
							}
							break;
						case 0x205:
							Shift = GetShiftState() | TShiftState.ssRight;
							NativeMethods.GetCursorPos(out ccurPos);
							if (mouseUpHandler != null)
							{
								mouseUpHandler(this, TMouseButton.mbRight, Shift, ccurPos.X, ccurPos.Y);
							}
							if (menuPopup != null)
							{
								// The application window is brought to the front and its pending
								// messages are run before the menu opens. This lets the menu close
								// when the user clicks elsewhere on the desktop. The cursor
								// position is in screen coordinates, which is what Popup takes.
								NativeMethods.SetForegroundWindow(Borland.Vcl.Units.Forms.Application.Handle);
								Borland.Vcl.Units.Forms.Application.ProcessMessages();
								// PopupComponent is set to the tray icon's owner, so menu handlers
								// see that component as the caller.
								menuPopup.AutoPopup = false;
								menuPopup.PopupComponent = TComponentHelper.get_Owner(this);
								menuPopup.Popup(ccurPos.X, ccurPos.Y);
							}
							break;
						case 0x207:
							if (mouseDownHandler != null)
							{
								Shift = GetShiftState() | TShiftState.ssMiddle;
								NativeMethods.GetCursorPos(out ccurPos);
								mouseDownHandler(this, TMouseButton.mbMiddle, Shift, ccurPos.X, ccurPos.Y);
							}
							break;
						case 0x208:
							if (mouseUpHandler != null)
							{
								Shift = GetShiftState() | TShiftState.ssMiddle;
								NativeMethods.GetCursorPos(out ccurPos);
								mouseUpHandler(this, TMouseButton.mbMiddle, Shift, ccurPos.X, ccurPos.Y);
							}
							break;
						case 0x403:
						case 0x404:
							// Clearing NIF_INFO here matters because notifyData keeps the balloon
							// text and flags between calls. If the flag stayed set, every later
							// NIM_MODIFY from an icon, hint or animation change would send the
							// balloon to the shell again.
							this.notifyData.uFlags = this.notifyData.uFlags & ~NIF_INFO;
							break;
					}
					break;
				default:
					// When the message equals taskbarRestartMessage and the icon is visible, the
					// icon is added again with NIM_ADD rather than modified, because a taskbar
					// that has just started holds none of the old icons. A hidden icon is left
					// alone and is added when Visible next becomes true.
					if ((Message.Msg == taskbarRestartMessage) && (Visible))
						Refresh(NIM_ADD);
					break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoOnAnimate(Object Sender)
		{
			// The handler runs before the index moves on, so it sees the frame that is currently
			// shown. With three icons the index goes 0, 1, 2, 0. With no list it stays at 0.
			if (animateHandler != null)
			{
				animateHandler(this);
			}

			// Setting IconIndex reloads currentIcon from the list and refreshes, so the change
			// reaches the shell through that setter.
			if ((iconList != null) && (currentIconIndex < this.iconList.Count - 1))
				IconIndex = currentIconIndex + 1;
			else
				IconIndex = 0;

			Refresh();
		}
		#endregion
		
		#region Protected Internal Properties

		protected internal _NOTIFYICONDATA Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return notifyData;
			}
		}

		#endregion

		#region Protected Internal Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool Refresh(int Message)
		{
			// Returns true when the shell accepts the command. 0 and 1 are NIM_ADD and NIM_MODIFY.
			// 2 is the command this class sends when hiding, when the session ends and on dispose.
			return ShellExecuteInterop.Shell_NotifyIcon((uint)Message, ref notifyData) != 0;
		}
		#endregion

		#region Constructors / Destructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomTrayIcon()
		{
			// Forces the ExtCtrls unit to initialise before any tray icon is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomTrayIcon(Component Owner)
		{
			TComponentHelper.Create(this, Owner);
			animating = false;
			balloonFlagsValue = TBalloonFlags.bfNone;
			BalloonTimeout = 3000;

			currentIcon = new TIcon();
			userIcon = new TIcon();
			animateTimer = new TTimer(null);
			currentIconIndex = 0;
			visibleFlag = false;
			leftButtonDown = false;
			animateTimer.Enabled = false;
			animateTimer.OnTimer += DoOnAnimate;
			// The interval is in milliseconds, so the default of 1000 steps one frame per second.
			animateTimer.Interval = 1000;
			// At design time no window is allocated and nothing is sent to the shell. notifyData
			// then stays unset, which is why every other shell call checks csDesigning first.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
				// cbSize must be set before any Shell_NotifyIcon call, since the shell reads it to
				// know which layout of the structure it was given.
				notifyData.cbSize = (uint)Marshal.SizeOf(notifyData);
				notifyData.Wnd = WinUtils.AllocateHWnd(WindowProc);
				notifyData.szTip = Borland.Vcl.Units.Forms.Application.Title;
				// The hidden window's handle doubles as the icon id. Each instance allocates its
				// own window, so the pair of window and id stays distinct between instances.
				notifyData.uID = (uint)notifyData.Wnd;
				notifyData.uTimeout = 3000;
				notifyData.hIcon = currentIcon.Handle;
				notifyData.uFlags = NIF_MESSAGE | NIF_ICON;
				// This is the message the shell posts back to the hidden window. WindowProc reads
				// the mouse or balloon code from LParam.
				notifyData.uCallbackMessage = 0x401;

				if ((Borland.Vcl.Units.Forms.Application.Title != null) && (Borland.Vcl.Units.Forms.Application.Title.Length > 0))
					notifyData.uFlags |= NIF_TIP;
				// visibleFlag is still false here, so this sends nothing. The icon first appears
				// when Visible is set to true.
				this.Refresh();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					// The icon is removed from the shell before the window it reports to is freed,
					// while Wnd and uID still name it. Disposed_ makes a second Dispose do
					// nothing.
					Refresh(2);
				}
				currentIcon.Free();
				userIcon.Free();
				animateTimer.Free();
				// animateTimer was created without an owner, so it and both icons are freed here
				// explicitly.
				WinUtils.DeallocateHWnd(notifyData.Wnd);
				base.Dispose();

				Disposed_ = true;
			}
		}

		#endregion

		#region Public Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Refresh()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
				// hIcon is read from currentIcon each time rather than kept from construction.
				// Changes made while hidden are held in notifyData and go out with the NIM_ADD
				// that SetVisible sends.
				notifyData.hIcon = currentIcon.Handle;
				// The shell only accepts a modify for an icon it already has, so nothing is sent
				// while hidden.
				if (visibleFlag)
					Refresh(NIM_MODIFY);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefaultIcon()
		{
			if (!userIcon.Empty)
				currentIcon.Assign(userIcon);
			else
				currentIcon.Assign(Borland.Vcl.Units.Forms.Application.Icon);
			Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ShowBalloonHint()
		{
			notifyData.uFlags |= NIF_INFO;
			// The flags are narrowed to a byte. Only values up to 255 keep their meaning.
			notifyData.dwInfoFlags = (byte)balloonFlagsValue;
			Refresh(NIM_MODIFY);
		}
		#endregion
		#region Public Properties
		[Browsable(false)]
		public bool Animate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return animating;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAnimate(value);
			}
		}

		[Browsable(false)]
		public uint AnimateInterval
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAnimateInterval();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAnimateInterval(value);
			}
		}

		[Browsable(false)]
		public string Hint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hintText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetHint(value);
			}
		}

		[Browsable(false)]
		public string BalloonHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return balloonHintText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetBalloonHint(value);
			}
		}

		[Browsable(false)]
		public string BalloonTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return balloonTitleText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetBalloonTitle(value);
			}
		}

		[Browsable(false)]
		public int BalloonTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetBalloonTimeout();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetBalloonTimeout(value);
			}
		}

		[Browsable(false)]
		public TBalloonFlags BalloonFlags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return balloonFlagsValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				balloonFlagsValue = value;
			}
		}

		[Browsable(false)]
		public TIcon Icon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userIcon;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetIcon(value);
			}
		}

		[Browsable(false)]
		public TImageList Icons
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return iconList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetIconList(value);
			}
		}

		[Browsable(false)]
		public int IconIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return currentIconIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetIconIndex(value);
			}
		}

		[Browsable(false)]
		public TPopupMenu PopupMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return menuPopup;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				menuPopup = value;
			}
		}

		[Browsable(false)]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return visibleFlag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetVisible(value);
			}
		}

		[Browsable(false)]
		public event TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Adding a handler replaces the stored one rather than combining them. Removing it
				// clears the slot only when the same delegate is passed. The same rule holds for
				// every event below.
				set_OnClick(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnClick() == value)
					set_OnClick(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return clickHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			clickHandler = Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnDblClick(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnDblClick() == value)
					set_OnDblClick(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			return doubleClickHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			doubleClickHandler = Value;
		}

		[Browsable(false)]
		public event TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnMouseMove(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnMouseMove() == value)
					set_OnMouseMove(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseMoveEvent get_OnMouseMove()
		{
			return mouseMoveHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseMove(TMouseMoveEvent Value)
		{
			mouseMoveHandler = Value;
		}

		[Browsable(false)]
		public event TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnMouseUp(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnMouseUp() == value)
					set_OnMouseUp(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseUp()
		{
			return mouseUpHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseUp(TMouseEvent Value)
		{
			mouseUpHandler = Value;
		}

		[Browsable(false)]
		public event TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnMouseDown(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnMouseDown() == value)
					set_OnMouseDown(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseDown()
		{
			return mouseDownHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseDown(TMouseEvent Value)
		{
			mouseDownHandler = Value;
		}


		[Browsable(false)]
		public event TNotifyEvent OnAnimate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnAnimate(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnAnimate() == value)
					set_OnAnimate(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAnimate()
		{
			return animateHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnAnimate(TNotifyEvent Value)
		{
			animateHandler = Value;
		}



		#endregion

		#region Introduced by Import

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		[return: TComponentName]
		public string get_Name()
		{
			return GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([In] [TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		void IVclComponent.SetName([In] string NewName)
		{
			SetName(NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void set_Name([In] [TComponentName] string NewName)
		{
			SetName(NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		[Browsable(true)]
		[Variant]
		public object Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetTag();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeName([In] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			GetChildren(Proc, Root);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		Component IVclComponent.GetChildOwner()
		{
			return GetChildOwner();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		Component IVclComponent.GetChildParent()
		{
			return GetChildParent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return GetOwner();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(Object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void IVclComponent.Loaded()
		{
			Loaded();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{
			Notification(AComponent, Operation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void IVclComponent.PaletteCreated()
		{
			PaletteCreated();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void IVclComponent.ReadState(TReader Reader)
		{
			ReadState(Reader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAncestor([In] bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesigning([In] bool Value, [DefaultParameterValue(true)] [In] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetInline([In] bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance([In] bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void IVclComponent.SetChildOrder(Component Child, int Order)
		{
			SetChildOrder(Child, Order);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void IVclComponent.Updating()
		{
			Updating();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void IVclComponent.Updated()
		{
			Updated();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			ValidateRename(AComponent, CurName, NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void IVclComponent.ValidateContainer(Component AComponent)
		{
			ValidateContainer(AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void IVclComponent.ValidateInsert(Component AComponent)
		{
			ValidateInsert(AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void IVclComponent.WriteState(TWriter Writer)
		{
			WriteState(Writer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([In] [IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(TrayIconClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(TrayIconClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TrayIconClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(TrayIconClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(TrayIconClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TrayIconClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(TrayIconClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion
	}
}
