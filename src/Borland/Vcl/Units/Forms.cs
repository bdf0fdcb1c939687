using System;

using System.Runtime.CompilerServices;

using Borland.Vcl;


namespace Borland.Vcl.Units
{
public sealed class Forms
{

public static TApplication Application = null;

public static TScreen Screen = null;

[Borland.Delphi.TAliasType(typeof(THintWindow.HintWindowFactory))]
public static THintWindow.HintWindowFactory HintWindowClass;

public static TSetLayeredWindowAttributes SetLayeredWindowAttributes = null;

public static bool SupportsLayeredWindowAttributes = false;

internal static bool IsLoaded;

internal static int FocusState = 0;

internal static uint RegisteredMessageId;

internal static nint ActiveTaskWindow = System.IntPtr.Zero;

internal static nint PrimaryCandidate = System.IntPtr.Zero;

internal static nint SecondaryCandidate = System.IntPtr.Zero;

internal static bool DisablingTaskWindows = false;

internal static WindowLists.WindowListNode DisabledWindowList = null;

internal static uint LastTickCount;

internal static WaitEvents.DelphiWindow WaitState;

internal static nint MessageHookHandle;

internal static nint WaitThreadHandle;

/// <summary>
/// The native timer, thread and hook APIs keep only raw callback pointers. Holding these delegates
/// in static fields keeps them reachable while native code may still call them.
/// </summary>
internal static readonly TFNTimerProc TimerCallback;

internal static readonly TFNThreadStartRoutine WaitThreadRoutine;

internal static readonly TFNHookProc HookCallback;

internal static readonly uint[] PriorityOrder;

internal static int HintTimerId;

internal static TFNTimerProc TimerProc;

internal static bool HintsPaused = false;

[MethodImpl(MethodImplOptions.NoInlining)]
static Forms()
{
	// Dependent class constructors run before InitializeUnit, so their statics are ready when it
	// registers messages and finder callbacks.
	Bootstrap.RuntimeInitializer.Initialize();
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
	HintWindowClass = THintWindow.HintWindowFactory.Instance;
	IsLoaded = true;
	TimerCallback = new TFNTimerProc(HandleHintTimer);
	WaitThreadRoutine = new TFNThreadStartRoutine(WaitForInputLoop);
	HookCallback = new TFNHookProc(MessageHookProc);
	PriorityOrder = new uint[3] { 2u, 0u, 1u };
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::App.InputMethod.ImeInterop).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Display.Monitoring.MonitorApi).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpIntfs).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ComInterop.OleNativeMethods).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Printers).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommonControls.ClassInitializer).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdActns).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Themes).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Compositing.Dwm.DwmApi).TypeHandle);
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Gdi.MarginsLoader).TypeHandle);
	InitializeUnit();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Borland.Delphi.LongBool GetWindowEnabled([System.Runtime.InteropServices.In] [THandle] System.IntPtr hWnd)
{
	Borland.Delphi.LongBool result;
	if (hWnd == Application.Handle)
	{
		result = (Borland.Delphi.LongBool)(-(Application.minimizedByUser ? 1 : 0));
	}
	else
	{
		result = global::Interop.NativeMethods.IsIconic(hWnd);
	}
	return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[return: TFocusState]
public static int SaveFocusState()
{
	return FocusState;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void RestoreFocusState([TFocusState] int FocusState)
{
	Forms.FocusState = FocusState;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetClientEdgeStyle([THandle] nint ClientHandle, bool clientEdge)
{
	if (ClientHandle != 0L)
	{
		int exStyle = (int)global::Interop.NativeMethods.GetWindowLong(ClientHandle, -20);
		int newStyle;
		if (clientEdge)
		{
			// Returns early when the client-edge bit already matches, so no frame recalculation
			// happens.
			if ((exStyle & 0x200) != 0)
			{
				return;
			}
			newStyle = exStyle | 0x200;
		}
		else
		{
			if ((exStyle & 0x200) == 0)
			{
				return;
			}
			newStyle = exStyle & -513;
		}
		global::Interop.NativeMethods.SetWindowLong(ClientHandle, -20, newStyle);
		// The flags keep size, position and Z order and only make Windows recalculate the frame
		// for the new extended style.
		global::Interop.NativeMethods.SetWindowPos(ClientHandle, System.IntPtr.Zero, 0, 0, 0, 0, 55u);
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetAppWindowStyle([System.Runtime.InteropServices.In] [THandle] nint Handle, [System.Runtime.InteropServices.In] bool appWindow, [System.Runtime.InteropServices.In] bool restoreVisible)
{
	int exStyle = (int)global::Interop.NativeMethods.GetWindowLong(Handle, -20);
	// Acts only when the app-window bit differs from the requested state. 262144 equals 0x40000.
	if ((appWindow && (exStyle & 0x40000) == 0) || (!appWindow && (exStyle & 0x40000) == 262144))
	{
		bool wasIconic = (uint)(int)global::Interop.NativeMethods.IsIconic(Handle) != 0;
		bool wasVisible = (uint)(int)global::Interop.NativeMethods.IsWindowVisible(Handle) != 0;
		// The window is hidden before its app-window style changes and shown again afterwards, so
		// the taskbar picks up the new style.
		if (wasVisible || wasIconic)
		{
			global::Interop.NativeMethods.ShowWindow(Handle, 0);
		}
		if (appWindow)
		{
			global::Interop.NativeMethods.SetWindowLong(Handle, -20, exStyle | 0x40000);
		}
		else
		{
			global::Interop.NativeMethods.SetWindowLong(Handle, -20, exStyle & -262145);
		}
		// A minimized window is always shown again, minimized, whatever restoreVisible says. A
		// visible one is shown again only when restoreVisible is set.
		if ((restoreVisible && wasVisible) || wasIconic)
		{
			if (wasIconic)
			{
				global::Interop.NativeMethods.ShowWindow(Handle, 6);
			}
			else
			{
				global::Interop.NativeMethods.ShowWindow(Handle, 5);
			}
		}
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ReleaseApplicationResources()
{
	if (Application.Handle != IntPtr.Zero)
	{
		global::Interop.NativeMethods.ShowOwnedPopups(Application.Handle, (Borland.Delphi.LongBool)0);
	}
	Application.CancelHint();
	Application.ShowHint = false;
	Application.Destroying();
	Application.DestroyComponents();
	if (Application.reservedHandle != IntPtr.Zero)
	{
		global::Interop.NativeMethods.FreeLibrary(Application.reservedHandle);
		Application.reservedHandle = System.IntPtr.Zero;
	}
	if (Application.Handle != IntPtr.Zero && Application.standaloneWindow && Controls.NewStyleControls)
	{
		// Clears the large window icon before the icon object is freed below.
		global::Interop.NativeMethods.SendMessage(Application.Handle, 128u, 1, System.IntPtr.Zero);
	}
	// FreeAndNil takes an object by reference, so each field is copied into a local and assigned
	// back as null afterwards.
	object icon = Application.iconValue;
	SysUtils.FreeAndNil(ref icon);
	Application.iconValue = icon as TIcon;
	object screen = Screen;
	SysUtils.FreeAndNil(ref screen);
	Screen = screen as TScreen;
	object mouse = Controls.Mouse;
	SysUtils.FreeAndNil(ref mouse);
	Controls.Mouse = mouse as TMouse;
	Application.UnhookMainWindow(new TWindowHook(Application.HandleFormatChange));
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Borland.Delphi.LongBool DisableWindowCallback([THandle] System.IntPtr Window, [THandle] nint Data)
{
	// Skips the active window, hidden windows and windows that are already disabled. Re-enabling
	// the list therefore restores only windows that this pass disabled.
	if (Window != ActiveTaskWindow && (int)global::Interop.NativeMethods.IsWindowVisible(Window) != 0 && (int)global::Interop.NativeMethods.IsWindowEnabled(Window) != 0)
	{
		WindowLists.WindowListNode node = new WindowLists.WindowListNode();
		// Pushes onto the head, so the list holds windows in reverse enumeration order.
		node.Next = DisabledWindowList;
		node.Window = Window;
		DisabledWindowList = node;
		global::Interop.NativeMethods.EnableWindow(Window, (Borland.Delphi.LongBool)0);
	}
	// A nonzero return tells EnumThreadWindows to keep enumerating.
	return (Borland.Delphi.LongBool)(-1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
public static object DisableTaskWindows([THandle] nint ActiveWindow)
{
	object result = null;
	// Saves the current list and active window so that a nested call, such as a modal dialog
	// opened from another modal dialog, cannot overwrite the outer call's state. The finally block
	// puts both back.
	WindowLists.WindowListNode savedList = DisabledWindowList;
	nint savedActiveWindow = ActiveTaskWindow;
	ActiveTaskWindow = ActiveWindow;
	DisabledWindowList = null;
	TFNWndEnumProc callback = new TFNWndEnumProc(DisableWindowCallback);
	try
	{
		DisablingTaskWindows = true;
		try
		{
			global::Interop.NativeMethods.EnumThreadWindows(global::Interop.NativeMethods.GetCurrentThreadId(), callback, System.IntPtr.Zero);
			// The returned list is the only record of what was disabled and must be passed to
			// EnableTaskWindows. It is null when no window needed disabling.
			result = DisabledWindowList;
		}
		catch (Exception ex)
		{
			// If enumeration fails, the windows disabled so far are re-enabled before the
			// exception is rethrown, so none are left disabled.
			global::Borland.Delphi.Units.System.ExceptionObject = ex;
			EnableTaskWindows(DisabledWindowList);
			throw;
		}
	}
	finally
	{
		DisablingTaskWindows = false;
		DisabledWindowList = savedList;
		ActiveTaskWindow = savedActiveWindow;
	}
	return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
public static void EnableTaskWindows(object WindowList)
{
	WindowLists.WindowListNode node = WindowList as WindowLists.WindowListNode;
	// Null or a non-list object leaves every window unchanged.
	if (node == null)
	{
		return;
	}
	do
	{
		// Skips windows that were destroyed while the others were disabled.
		if ((int)global::Interop.NativeMethods.IsWindow(node.Window) != 0)
		{
			global::Interop.NativeMethods.EnableWindow(node.Window, (Borland.Delphi.LongBool)(-1));
		}
		node = node.Next;
	}
	while (node != null);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Borland.Delphi.LongBool FindTaskWindowCallback([THandle] System.IntPtr Window, [THandle] nint Param)
{
	// Ignores the active window, the application window, hidden windows and disabled windows.
	if (Window != ActiveTaskWindow && Window != Application.Handle && (int)global::Interop.NativeMethods.IsWindowVisible(Window) != 0 && (int)global::Interop.NativeMethods.IsWindowEnabled(Window) != 0)
	{
		// Non-topmost windows go to PrimaryCandidate, topmost ones to SecondaryCandidate. Only the
		// first of each kind is kept.
		if ((global::Interop.NativeMethods.GetWindowLong(Window, -20) & 8) == 0L)
		{
			if (PrimaryCandidate == 0)
			{
				PrimaryCandidate = Window;
			}
		}
		else if (SecondaryCandidate == 0)
		{
			SecondaryCandidate = Window;
		}
	}
	return (Borland.Delphi.LongBool)(-1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[return: THandle]
internal static nint FindSiblingTaskWindow([THandle] nint ActiveWindow)
{
	ActiveTaskWindow = ActiveWindow;
	PrimaryCandidate = System.IntPtr.Zero;
	SecondaryCandidate = System.IntPtr.Zero;
	TFNWndEnumProc callback = new TFNWndEnumProc(FindTaskWindowCallback);
	global::Interop.NativeMethods.EnumThreadWindows(global::Interop.NativeMethods.GetCurrentThreadId(), callback, System.IntPtr.Zero);
	// Prefers a non-topmost window and returns zero when no candidate was found.
	return (PrimaryCandidate != 0L) ? PrimaryCandidate : SecondaryCandidate;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool SendFocusMessage([THandle] nint Window, ushort message)
{
	int savedState = FocusState;
	global::Interop.NativeMethods.SendMessage(Window, message, System.IntPtr.Zero, System.IntPtr.Zero);
	// True only if nothing changed FocusState while the message was handled synchronously. A
	// change means focus handling ran again inside the send.
	return FocusState == savedState;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool CheckForegroundTaskWindows(bool reserved)
{
	WindowEnumeration.WindowFinder finder = new WindowEnumeration.WindowFinder();
	finder.WindowHandle = global::Interop.NativeMethods.GetActiveWindow();
	finder.Found = false;
	TFNWndEnumProc callback = new TFNWndEnumProc(finder.TestWindowHandle);
	global::Interop.NativeMethods.EnumThreadWindows(global::Interop.NativeMethods.GetCurrentThreadId(), callback, System.IntPtr.Zero);
	return finder.Found;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static bool ForegroundTask()
{
	return CheckForegroundTaskWindows(false);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.ComponentModel.Component FindComponentByName([System.Runtime.InteropServices.In] string name)
{
	int i = 0;
	int formLimit = Screen.FormCount - 1;
	if (formLimit >= i)
	{
		// The loop runs from 0 to FormCount - 1. A count of zero skips it.
		formLimit++;
		do
		{
			System.ComponentModel.Component component = Screen.get_Forms(i);
			// Inline components are skipped. Names are compared without regard to case, and forms
			// are searched before data modules.
			if ((TComponentHelper.get_ComponentState(component) & TComponentState.csInline) == 0 && SysUtils.CompareText(name, TComponentHelper.get_Name(component)) == 0)
			{
				return component;
			}
			i++;
		}
		while (i != formLimit);
	}
	int j = 0;
	int moduleLimit = Screen.DataModuleCount - 1;
	if (moduleLimit >= j)
	{
		moduleLimit++;
		do
		{
			System.ComponentModel.Component component = Screen.get_DataModules(j);
			if (SysUtils.CompareText(name, TComponentHelper.get_Name(component)) == 0)
			{
				return component;
			}
			j++;
		}
		while (j != moduleLimit);
	}
	// Null when no form or data module has the name.
	return null;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static TShiftState KeysToShiftState(ushort Keys)
{
	TShiftState shiftState = 0;
	// Keys uses mouse-message key flags. Shift+left button gives 4 | 1, which is ssShift and
	// ssLeft.
	if ((Keys & 4) != 0)
	{
		shiftState |= TShiftState.ssShift;
	}
	if ((Keys & 8) != 0)
	{
		shiftState |= TShiftState.ssCtrl;
	}
	if ((Keys & 1) != 0)
	{
		shiftState |= TShiftState.ssLeft;
	}
	if ((Keys & 2) != 0)
	{
		shiftState |= TShiftState.ssRight;
	}
	if ((Keys & 0x10) != 0)
	{
		shiftState |= TShiftState.ssMiddle;
	}
	// Alt has no flag in Keys, so it is read live. A negative key state means the key is down.
	if (global::Interop.NativeMethods.GetKeyState(18) < 0)
	{
		shiftState |= TShiftState.ssAlt;
	}
	return shiftState;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static TShiftState KeyDataToShiftState(int KeyData)
{
	TShiftState shiftState = 0;
	if (global::Interop.NativeMethods.GetKeyState(16) < 0)
	{
		shiftState |= TShiftState.ssShift;
	}
	if (global::Interop.NativeMethods.GetKeyState(17) < 0)
	{
		shiftState |= TShiftState.ssCtrl;
	}
	// Bit 29 of key data signals Alt. Shift and Ctrl are read live instead.
	if ((KeyData & 0x20000000) != 0)
	{
		shiftState |= TShiftState.ssAlt;
	}
	return shiftState;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static TShiftState KeyboardStateToShiftState([System.Runtime.InteropServices.In] byte[] KeyboardState)
{
	TShiftState shiftState = 0;
	// Indices are virtual-key codes, so the array needs at least 19 entries. The high bit 0x80
	// marks a key as down.
	if ((KeyboardState[16] & 0x80) != 0)
	{
		shiftState |= TShiftState.ssShift;
	}
	if ((KeyboardState[17] & 0x80) != 0)
	{
		shiftState |= TShiftState.ssCtrl;
	}
	if ((KeyboardState[18] & 0x80) != 0)
	{
		shiftState |= TShiftState.ssAlt;
	}
	if ((KeyboardState[1] & 0x80) != 0)
	{
		shiftState |= TShiftState.ssLeft;
	}
	if ((KeyboardState[2] & 0x80) != 0)
	{
		shiftState |= TShiftState.ssRight;
	}
	if ((KeyboardState[4] & 0x80) != 0)
	{
		shiftState |= TShiftState.ssMiddle;
	}
	return shiftState;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static TShiftState KeyboardStateToShiftState()
{
	// GetKeyboardState fills 256 bytes.
	byte[] keyState = new byte[256];
	global::Interop.NativeMethods.GetKeyboardState(keyState);
	return KeyboardStateToShiftState(keyState);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static bool IsAccel(ushort VK, [System.Runtime.InteropServices.In] string Str)
{
	// Compares case-insensitively. A VK that is a letter matches that letter in either case.
	return SysUtils.CompareText(global::Borland.Delphi.Units.System.CharToString((char)VK), Menus.GetHotkey(Str)) == 0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static TCustomForm FindParentForm(TControl control, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool topForm)
{
	// With topForm the walk goes to the outermost parent. Without it, the walk stops at the
	// nearest form. The result is null if the control reached is not a form.
	while ((topForm || !(control is TCustomForm)) && control.Parent != null)
	{
		control = control.Parent;
	}
	TCustomForm result;
	if (!(control is TCustomForm))
	{
		result = null;
	}
	else
	{
		result = control as TCustomForm;
	}
	return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
public static TCustomForm GetParentForm(TControl Control, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool TopForm)
{
	// At design time the nearest form is always used, even when TopForm is true.
	if ((TComponentHelper.get_ComponentState(Control) & TComponentState.csDesigning) != 0)
	{
		TopForm = false;
	}
	return FindParentForm(Control, TopForm);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static TCustomForm ValidParentForm(TControl Control, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool TopForm)
{
	TCustomForm parentForm = GetParentForm(Control, TopForm);
	// Throws instead of returning null when the control has no parent form.
	if (parentForm == null)
	{
		EInvalidOperation.EInvalidOperationMetaclass errorCode = EInvalidOperation.EInvalidOperationMetaclass.Instance;
		string format = global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(674982));
		object[] args = new object[1] { Control.Name };
		throw EInvalidOperation.CreateFmt(errorCode, format, args);
	}
	return parentForm;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[return: THandle]
internal static nint FindNonToolWindow([THandle] nint WndParent)
{
	nint window = global::Interop.NativeMethods.GetParent(WndParent);
	// Climbs past tool-window owners. When none is left, falls back to the main form, or to the
	// application window if the main form is missing or is itself a tool window.
	while (window != 0L && (global::Interop.NativeMethods.GetWindowLong(window, -20) & 0x80) == 128)
	{
		window = global::Interop.NativeMethods.GetParent(window);
	}
	if (window == 0L)
	{
		window = ((Application.MainForm == null || (global::Interop.NativeMethods.GetWindowLong(Application.MainForm.Handle, -20) & 0x80) != 0) ? Application.Handle : Application.MainForm.Handle);
	}
	return window;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SendMessageToOwnerForm(uint message, TWinControl control, TCustomForm excludedForm)
{
	if (control == null)
	{
		return;
	}
	// Walks up to the nearest form or the outermost parent. Nothing is sent when that control is
	// excludedForm.
	while (control.Parent != null && !(control is TCustomForm))
	{
		control = control.Parent;
	}
	if (control != null && !object.Equals(control, excludedForm))
	{
		global::Interop.NativeMethods.SendMessage(control.Handle, message, System.IntPtr.Zero, System.IntPtr.Zero);
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static bool GetNonClientMetrics(ref tagNONCLIENTMETRICS NCM)
{
	// cbSize must be set before the call, or SystemParametersInfo rejects the structure.
	NCM.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagNONCLIENTMETRICS));
	return (uint)(int)global::Interop.NativeMethods.SystemParametersInfo(41u, 0u, ref NCM, 0u) != 0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static string GetHintText(TControl control)
{
	if (control != null)
	{
		do
		{
			// Returns the first non-empty Hint up the parent chain. A null control, or a chain
			// with no hint, gives an empty string.
			if (global::Borland.Delphi.Units.System.CompareStrings(control.Hint, "") != 0)
			{
				return control.Hint;
			}
			control = control.Parent;
		}
		while (control != null);
	}
	return "";
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static TControl FindHintControl(TControl control)
{
	TControl hintControl;
	// Finds the nearest control with ShowHint set. Returns null when none has it, or at design
	// time.
	for (hintControl = control; hintControl != null && !hintControl.ShowHint; hintControl = hintControl.Parent)
	{
	}
	if (hintControl != null && (TComponentHelper.get_ComponentState(hintControl) & TComponentState.csDesigning) != 0)
	{
		hintControl = null;
	}
	return hintControl;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HandleHintTimer([THandle] nint Wnd, uint message, [THandle] nint TimerID, uint time)
{
	if (Application != null)
	{
		try
		{
			Application.OnHintTimer();
		}
		catch (Exception ex)
		{
			global::Borland.Delphi.Units.System.ExceptionObject = ex;
			Application.HandleException(Application);
			global::Borland.Delphi.Units.System.ExceptionObject = null;
		}
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static uint WaitForInputLoop(nint parameter)
{
	// Records the wait thread's own id so UninstallHooks can tell whether it is running on this
	// thread.
	LastTickCount = global::Interop.NativeMethods.GetCurrentThreadId();
	// 258 is a timeout. The loop polls every 100 ms and ends once the event is signalled or the
	// wait fails.
	while (global::Interop.NativeMethods.WaitForSingleObject(WaitState.Handle, 100u) == 258)
	{
		if (Application != null && Application.hintControl != null)
		{
			global::Interop.NativeMethods.GetCursorPos(out var lpPoint);
			// A hint is cancelled when the cursor is over no VCL window.
			if (Controls.FindVCLWindow(lpPoint) == null)
			{
				Application.CancelHint();
			}
		}
	}
	return 0u;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[return: THandle]
internal static nint MessageHookProc(int code, [THandle] nint wParam, [THandle] nint LParam)
{
	// The next hook is always called first, and its result is returned unchanged. A negative code
	// must be passed on without processing.
	nint result = global::Interop.NativeMethods.CallNextHookEx(MessageHookHandle, code, wParam, LParam);
	if (code >= 0 && Application != null)
	{
		// With hook type 3, set in InstallHooks, LParam points to a MSG structure.
		tagMSG lpMsg = (tagMSG)System.Runtime.InteropServices.Marshal.PtrToStructure(LParam, typeof(tagMSG));
		Application.IsHintMsg(ref lpMsg);
	}
	return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void InstallHooks()
{
	// Each hook, event and thread is created only once, guarded by its zero or null check, so
	// repeated calls are harmless.
	if (Application.runningFlag)
	{
		return;
	}
	if (MessageHookHandle == 0L)
	{
		MessageHookHandle = global::Interop.NativeMethods.SetWindowsHookEx(3, HookCallback, System.IntPtr.Zero, global::Interop.NativeMethods.GetCurrentThreadId());
	}
	if (WaitState == null)
	{
		WaitState = new WaitEvents.DelphiWindow();
	}
	if (WaitThreadHandle == 0L)
	{
		// Starts the thread with a 1000-byte stack size.
		WaitThreadHandle = global::Interop.NativeMethods.CreateThread(System.IntPtr.Zero, 1000u, WaitThreadRoutine, System.IntPtr.Zero, 0u, out _);
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void UninstallHooks()
{
	if (MessageHookHandle != 0L)
	{
		global::Interop.NativeMethods.UnhookWindowsHookEx(MessageHookHandle);
	}
	MessageHookHandle = System.IntPtr.Zero;
	if (WaitThreadHandle != 0L)
	{
		global::Interop.NativeMethods.SetEvent(WaitState.Handle);
		// Waiting for the wait thread from inside that thread would never return, so the wait is
		// skipped there. The event is set first so the loop exits on its next wake.
		if (global::Interop.NativeMethods.GetCurrentThreadId() != LastTickCount)
		{
			global::Interop.NativeMethods.WaitForSingleObject(WaitThreadHandle, uint.MaxValue);
		}
		global::Interop.NativeMethods.CloseHandle(WaitThreadHandle);
		WaitThreadHandle = System.IntPtr.Zero;
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool GetAnimationEnabled()
{
	bool result;
	tagANIMATIONINFO lpvParam = default(tagANIMATIONINFO);
	lpvParam.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagANIMATIONINFO));
	if ((int)global::Interop.NativeMethods.SystemParametersInfo(72u, lpvParam.cbSize, ref lpvParam, 0u) != 0)
	{
		result = lpvParam.iMinAnimate != 0;
	}
	else
	{
		// Reports animation as disabled when the query fails.
		result = false;
	}
	return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetAnimationEnabled(bool enabled)
{
	tagANIMATIONINFO lpvParam;
	lpvParam.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagANIMATIONINFO));
	lpvParam.iMinAnimate = -(enabled ? 1 : 0);
	global::Interop.NativeMethods.SystemParametersInfo(73u, lpvParam.cbSize, ref lpvParam, 0u);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ShowWindowWithoutAnimation([THandle] nint Handle, int showCommand)
{
	// Animation is a system-wide setting. It is turned off around ShowWindow and turned back on
	// only if it was enabled before.
	bool animationEnabled = GetAnimationEnabled();
	if (animationEnabled)
	{
		SetAnimationEnabled(false);
	}
	global::Interop.NativeMethods.ShowWindow(Handle, showCommand);
	if (animationEnabled)
	{
		SetAnimationEnabled(true);
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HandleHintHideTimer([THandle] nint Wnd, uint message, [THandle] nint TimerID, uint time)
{
	if (Application != null)
	{
		try
		{
			// Kills its own timer first, so each start fires only once.
			global::Interop.NativeMethods.KillTimer(System.IntPtr.Zero, HintTimerId);
			HintTimerId = 0;
			Application.UpdateAllActions();
		}
		catch (Exception ex)
		{
			global::Borland.Delphi.Units.System.ExceptionObject = ex;
			Application.HandleException(Application);
			global::Borland.Delphi.Units.System.ExceptionObject = null;
		}
	}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void BindLayeredWindowAttributes()
{
	nint module = global::Interop.NativeMethods.GetModuleHandle(Strings.ResourceStrings.ResolveString(675054));
	if (module != 0L)
	{
		object procedure = SetLayeredWindowAttributes;
		WinUtils.BindProcAddress(ref procedure, typeof(TSetLayeredWindowAttributes), module, Strings.ResourceStrings.ResolveString(675078));
		SetLayeredWindowAttributes = procedure as TSetLayeredWindowAttributes;
	}
	// Stays false when the module is not loaded or the entry point is not found.
	SupportsLayeredWindowAttributes = SetLayeredWindowAttributes != null;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void InitializeUnit()
{
	BindLayeredWindowAttributes();
	RegisteredMessageId = global::Interop.NativeMethods.RegisterWindowMessage(Strings.ResourceStrings.ResolveString(675134));
	Classes.RegisterFindGlobalComponentProc(new TFindGlobalComponent(FindComponentByName));
	// Zero means no hint timer is running.
	HintTimerId = 0;
}
}
}
