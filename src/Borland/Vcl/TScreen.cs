using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Borland.Vcl {
  [global::Borland.Delphi.TUnitName(@"Borland.Vcl.Forms")]
  [global::System.ComponentModel.Design.Serialization.RootDesignerSerializer("", "", false)]
  public partial class TScreen : global::System.ComponentModel.Component, global::System.IDisposable, IVclComponent, IPersistentComponent {

    #pragma warning disable 1591

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ScreenClass : global::Borland.Delphi.ComponentClassType {
      public static TScreen.ScreenClass Instance;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ScreenClass() {
        global::Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TScreen).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ScreenClass() {
        global::Bootstrap.RuntimeInitializer.Initialize();
        Instance = new TScreen.ScreenClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScreen).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance([In] System.ComponentModel.Component AOwner) {
        object a = new TScreen(AOwner);
        return a;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }
    }
    internal global::Borland.Vcl.TStrings FontNames;
    internal global::Borland.Vcl.TStrings ImeNames;
    internal string DefaultImeName;
    internal IntPtr DefaultKbLayoutHandle;
    internal int DpiX;
    internal global::Borland.Vcl.TCursor CurrentCursor;
    internal int CursorChangeCount;
    internal global::Borland.Vcl.TList FormList;
    internal global::Borland.Vcl.TList CustomFormList;
    internal global::Borland.Vcl.TList DataModuleList;
    internal global::Borland.Vcl.TList MonitorList;
    internal global::Borland.Vcl.TWinControl CurrentControl;
    internal global::Borland.Vcl.TCustomForm CurrentCustomForm;
    internal global::Borland.Vcl.TForm CurrentForm;
    internal global::Borland.Vcl.TWinControl PreviousControl;
    internal global::Borland.Vcl.TCustomForm PreviousCustomForm;
    internal global::Borland.Vcl.TCustomForm FocusedCustomForm;
    internal global::Borland.Vcl.TList FocusSaveList;
    internal global::Borland.Vcl.TFont HintFontInstance;
    internal global::Borland.Vcl.TFont IconFontInstance;
    internal global::Borland.Vcl.TFont MenuFontInstance;
    internal ushort AlignDisableCount;
    internal global::Borland.Vcl.TControlState ControlStateFlags;
    internal global::Borland.Vcl.TNotifyEvent ActiveControlChangeHandler;
    internal global::Borland.Vcl.TNotifyEvent ActiveFormChangeHandler;
    internal global::Borland.Vcl.TCursorInfo CursorState;
    protected internal bool Disposed_;

    #pragma warning restore 1591

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ArrangeAlignedForms(global::Borland.Vcl.TCustomForm a, [In][Out] ref global::Borland.Vcl.TRect b) {
      global::ListForms.ListFormRecord c;
      c.Form = a;
      if (HasAlignedForms(this)) {
        c.List = new global::Borland.Vcl.TList();
        try {
          AlignFormsWith(ref b, this, ref c, global::Borland.Vcl.TAlign.alTop);
          AlignFormsWith(ref b, this, ref c, global::Borland.Vcl.TAlign.alBottom);
          AlignFormsWith(ref b, this, ref c, global::Borland.Vcl.TAlign.alLeft);
          AlignFormsWith(ref b, this, ref c, global::Borland.Vcl.TAlign.alRight);
          AlignFormsWith(ref b, this, ref c, global::Borland.Vcl.TAlign.alClient);
        }
        finally {
          c.List.Free();
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void RegisterDataModule(global::Borland.Vcl.TDataModule a) {
      DataModuleList.Add(a);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void RegisterCustomForm(global::Borland.Vcl.TCustomForm a) {
      CustomFormList.Add(a);
      if (a is TForm) {
        FormList.Add(a);
        global::Borland.Vcl.Units.Forms.Application.UpdateTaskBarButton();
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ClearMonitors() {
      int c = 0;
      int a = MonitorList.Count - 1;
      int b = c;
      if (a >= b) {
        a++;
        do {
          (MonitorList[b] as global::Borland.Vcl.TMonitor).Free();
          b++;
        } while (b != a);
      }
      global::Borland.Vcl.Units.Forms.Screen.MonitorList.Clear();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void LoadCursors() {
      CursorState = new global::Borland.Vcl.TCursorInfo();
      CursorState.CursorHandle = global::Interop.NativeMethods.LoadCursor(IntPtr.Zero, 32512);
      int a = -22;
      do {
        IntPtr b;
        if (a >= -17 && a <= -12 || a == -21) {
          b = Units.WinUtils.HInstance();
        }
        else {
          b = IntPtr.Zero;
        }
        AddCursorRecord(a, global::Interop.NativeMethods.LoadCursor(b, global::KeyCodes.KeyCodeTable.Codes[a - -22]));
        a++;
      } while (a != -1);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void RemoveCursor(int a) {
      if (CursorState != null) {
        global::Borland.Vcl.TCursorRec b = CursorState.CursorData;
        global::Borland.Vcl.TCursorRec c = null;
        for (; b != null && b.Index != a; b = b.Next) {
          c = b;
        }
        if (b != null) {
          global::Interop.NativeMethods.DestroyCursor(b.Handle);
          if (c == null) {
            CursorState.CursorData = b.Next;
          }
          else {
            c.Next = b.Next;
          }
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void DestroyCursors() {
      if (CursorState != null) {
        global::Borland.Vcl.TCursorRec a = CursorState.CursorData;
        global::Borland.Vcl.TCursorRec b;
        if (a != null) {
          do {
            if (a.Index >= -17 && a.Index <= -12 || a.Index == -21 || a.Index > 0) {
              global::Interop.NativeMethods.DestroyCursor(a.Handle);
            }
            b = a.Next;
            a = b;
          } while (a != null);
        }
        CursorState.CursorData = null;
        IntPtr c = global::Interop.NativeMethods.LoadCursor(IntPtr.Zero, 32512);
        if (c != CursorState.CursorHandle) {
          global::Interop.NativeMethods.DestroyCursor(CursorState.CursorHandle);
          CursorState.CursorHandle = c;
        }
        CursorState = null;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TMonitor FindMonitorByHandle([Borland.Vcl.THandle] IntPtr Handle) {
      int a, b;
      global::Borland.Vcl.TMonitor c = null;
      int e = 0;
      b = MonitorCount - 1;
      a = e;
      if (b >= a) {
        b++;
        do {
          if (get_Monitors(a).Handle == Handle) {
            c = get_Monitors(a);
            break;
          }
          a++;
        } while (a != b);
      }
      return c;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void OnFontChanged([In] object a) {
      global::Borland.Vcl.Units.Forms.Application.PerformOnAllForms(45109);
      if (object.Equals(a, HintFontInstance) && Units.Forms.Application != null && Units.Forms.Application.ShowHint) {
        Units.Forms.Application.ShowHint = false;
        Units.Forms.Application.ShowHint = true;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetCustomFormCount() {
      return CustomFormList.Count;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TCustomForm GetCustomForm(int a) {
      return (CustomFormList[a] as global::Borland.Vcl.TCustomForm);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.THandle]
    internal IntPtr GetCursorHandle(int a) {
      global::Borland.Vcl.TCursorRec b;
      IntPtr c = IntPtr.Zero;
      if (CursorState != null && a != -1) {
        b = CursorState.CursorData;
        for (; b != null && b.Index != a; b = b.Next) {
        }
        if (b == null) {
          c = CursorState.CursorHandle;
        }
        else {
          c = b.Handle;
        }
      }
      return c;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TDataModule GetDataModule(int a) {
      return (DataModuleList[a] as global::Borland.Vcl.TDataModule);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetDataModuleCount() {
      return DataModuleList.Count;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal string GetDefaultIme() {
      LoadImeList();
      return DefaultImeName;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadDesktopTop() {
      return (global::Display.Monitoring.MonitorApi.GetMetricSafe(77));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadDesktopLeft() {
      return (global::Display.Monitoring.MonitorApi.GetMetricSafe(76));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadDesktopHeight() {
      return (global::Display.Monitoring.MonitorApi.GetMetricSafe(79));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadDesktopWidth() {
      return (global::Display.Monitoring.MonitorApi.GetMetricSafe(78));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TRect GetDesktopRect() {
      return global::Borland.Vcl.Units.Types.Bounds(DesktopLeft, DesktopTop, DesktopWidth, DesktopHeight);
    }

    /// <summary>
    /// Lays out the aligned top-level forms over the desktop's work area, AForm being the one
    /// that changed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void AlignForm(global::Borland.Vcl.TCustomForm AForm) {
      global::Borland.Vcl.TRect a = GetWorkArea();
      ArrangeAlignedForms(AForm, ref a);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TRect GetWorkArea() {
      global::Borland.Vcl.TRect a = new global::Borland.Vcl.TRect();
      global::Interop.NativeMethods.SystemParametersInfo(48u, 0u, ref a, 0u);
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadWorkAreaHeight() {
      int a;
      global::Borland.Vcl.TRect b = WorkAreaRect;
      a = b.Bottom - b.Top;
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadWorkAreaLeft() {
      return WorkAreaRect.Left;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadWorkAreaTop() {
      return WorkAreaRect.Top;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadWorkAreaWidth() {
      int a;
      global::Borland.Vcl.TRect b = WorkAreaRect;
      a = b.Right - b.Left;
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TStrings LoadImeList() {
      int a, b;
      System.Text.StringBuilder c;
      int e;
      global::Borland.Vcl.TStrings f;
      int h;
      IntPtr[] i = new IntPtr[(64)];
      if (ImeNames == null) {
        ImeNames = new global::Borland.Vcl.TStringList();
        DefaultImeName = "";
        e = (int)global::Interop.NativeMethods.GetKeyboardLayoutList(64, i);
        int o = 0;
        b = e - 1;
        a = o;
        if (b >= a) {
          b++;
          do {
            if (global::Borland.Vcl.Units.Controls.Imm32IsIME(i[a])) {
              IntPtr p = new IntPtr(unchecked((int)2147483650u));
              string r = global::Strings.ResourceStrings.ResolveString(26254);
              IntPtr l;
              object[] n = new object[1];
              n[0] = (int)(i[a]);
              if (global::Interop.NativeMethods.RegOpenKeyEx(p, Units.SysUtils.Format(r, n), 0u, 131097u, out l) == 0) {
                try {
                  c = new System.Text.StringBuilder(256);
                  h = c.Capacity;
                  if (global::Interop.NativeMethods.RegQueryValueEx(l, global::Strings.ResourceStrings.ResolveString(26366), IntPtr.Zero, IntPtr.Zero, c, ref h) == 0) {
                    ImeNames.AddObject(c.ToString(), i[a]);
                    if (i[a] == DefaultKbLayoutHandle) {
                      DefaultImeName = c.ToString();
                    }
                  }
                }
                finally {
                  global::Interop.NativeMethods.RegCloseKey(l);
                }
              }
            }
            a++;
          } while (a != b);
        }
        (ImeNames as global::Borland.Vcl.TStringList).Duplicates = global::Borland.Vcl.TDuplicates.dupIgnore;
        (ImeNames as global::Borland.Vcl.TStringList).Sorted = true;
      }
      f = ImeNames;
      return f;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadScreenHeight() {
      return (global::Display.Monitoring.MonitorApi.GetMetricSafe(1));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TMonitor GetMonitor(int a) {
      return (MonitorList[a] as global::Borland.Vcl.TMonitor);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadMonitorCount() {
      int a;
      if (MonitorList.Count == 0) {
        a = (global::Display.Monitoring.MonitorApi.GetMetricSafe(80));
      }
      else {
        a = MonitorList.Count;
      }
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void EnumerateMonitors() {
      ClearMonitors();
      global::Display.Monitoring.MonitorApi.EnumDisplayMonitorsSafe(IntPtr.Zero, IntPtr.Zero, new global::MonitorEnumeration.MonitorEnumerator(global::Borland.Vcl.Units.Forms.Screen.MonitorList).EnumCallback, IntPtr.Zero);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TStrings LoadFontNames() {
      global::Borland.Vcl.TStrings a;
      IntPtr b;
      tagLOGFONT c = new tagLOGFONT();
      if (FontNames == null) {
        FontNames = new global::Borland.Vcl.TStringList();
        b = global::Interop.NativeMethods.GetDC(IntPtr.Zero);
        try {
          FontNames.Add(global::Strings.ResourceStrings.ResolveString(26392));
          c.lfCharSet = 1;
          global::Interop.NativeMethods.EnumFontFamiliesEx(b, ref c, new global::FontEnumeration.FontNameCollector(FontNames).FontEnumProc, IntPtr.Zero, 0);
          (FontNames as TStringList).Sorted = true;
        }
        finally {
          global::Interop.NativeMethods.ReleaseDC(IntPtr.Zero, b);
        }
      }
      a = FontNames;
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TForm GetForm(int a) {
      return (FormList[a] as global::Borland.Vcl.TForm);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetFormCount() {
      return FormList.Count;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void LoadSystemFonts() {
      uint a;
      bool b = false;
      if (Units.Forms.Application != null) {
        b = Units.Forms.Application.ShowHint;
      }
      tagLOGFONT c = new tagLOGFONT();
      tagNONCLIENTMETRICS e = new tagNONCLIENTMETRICS();
      try {
        if (Units.Forms.Application != null) {
          Units.Forms.Application.ShowHint = false;
        }
        a = (uint)Marshal.SizeOf(typeof(tagLOGFONT));
        if ((int)global::Interop.NativeMethods.SystemParametersInfo(31u, a, ref c, 0u) != 0) {
          IconFontInstance.Handle = global::Interop.NativeMethods.CreateFontIndirect(ref c);
        }
        else {
          IconFontInstance.Handle = global::Interop.NativeMethods.GetStockObject(13);
        }
        a = (uint)Marshal.SizeOf(typeof(tagNONCLIENTMETRICS));
        e.cbSize = a;
        if ((int)global::Interop.NativeMethods.SystemParametersInfo(41u, 0u, ref e, 0u) != 0) {
          HintFontInstance.Handle = global::Interop.NativeMethods.CreateFontIndirect(ref e.lfStatusFont);
          MenuFontInstance.Handle = global::Interop.NativeMethods.CreateFontIndirect(ref e.lfMenuFont);
        }
        else {
          HintFontInstance.Size = 8;
          MenuFontInstance.Handle = global::Interop.NativeMethods.GetStockObject(13);
        }
        HintFontInstance.Color = Borland.Vcl.Units.Graphics.clInfoText;
        MenuFontInstance.Color = Borland.Vcl.Units.Graphics.clMenuText;
      }
      finally {
        if (Units.Forms.Application != null) {
          Units.Forms.Application.ShowHint = b;
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int ReadScreenWidth() {
      return (global::Display.Monitoring.MonitorApi.GetMetricSafe(0));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void AddCursorRecord(int a, [Borland.Vcl.THandle] IntPtr Handle) {
      if (CursorState == null) {
        CursorState = new global::Borland.Vcl.TCursorInfo();
      }
      global::Borland.Vcl.TCursorRec b = new global::Borland.Vcl.TCursorRec();
      b.Next = CursorState.CursorData;
      b.Index = a;
      b.Handle = Handle;
      CursorState.CursorData = b;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void UnregisterDataModule(global::Borland.Vcl.TDataModule a) {
      DataModuleList.Remove(a);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void UnregisterCustomForm(global::Borland.Vcl.TCustomForm a) {
      CustomFormList.Remove(a);
      FormList.Remove(a);
      global::Borland.Vcl.Units.Forms.Application.UpdateTaskBarButton();
      if (CustomFormList.Count == 0 && Units.Forms.Application.hintWindowInstance != null) {
        Units.Forms.Application.hintWindowInstance.ReleaseHandle();
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetCursorHandle(int a, [Borland.Vcl.THandle] IntPtr Handle) {
      if (CursorState == null) {
        CursorState = new global::Borland.Vcl.TCursorInfo();
      }
      if (a == 0) {
        if (Handle == (System.IntPtr)0) {
          CursorState.CursorHandle = global::Interop.NativeMethods.LoadCursor(IntPtr.Zero, 32512);
        }
        else {
          CursorState.CursorHandle = Handle;
        }
      }
      else if (a != -1) {
        RemoveCursor(a);
        if (Handle != (System.IntPtr)0) {
          AddCursorRecord(a, Handle);
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ApplyCursor(global::Borland.Vcl.TCursor a) {
      if (a != Cursor) {
        CurrentCursor = a;
        if ((a) == 0) {
          int b;
          global::Borland.Vcl.TPoint c;
          global::Interop.NativeMethods.GetCursorPos(out c);
          IntPtr e = global::Interop.NativeMethods.WindowFromPoint(c);
          if (e != (System.IntPtr)0 && global::Interop.NativeMethods.GetWindowThreadProcessId(e, IntPtr.Zero) == global::Interop.NativeMethods.GetCurrentThreadId()) {
            b = (int)((System.IntPtr)global::Interop.NativeMethods.SendMessage(e, 132u, IntPtr.Zero, Units.WinUtils.PointToLParam(c)));
            global::Interop.NativeMethods.SendMessage(e, 32u, e, (System.IntPtr)((ushort)b | 33554432));
            return;
          }
          else {
            global::Interop.NativeMethods.SetCursor(get_Cursors((short)(a)));
          }
        }
        else {
          global::Interop.NativeMethods.SetCursor(get_Cursors((short)(a)));
        }
      }
      CursorChangeCount = CursorChangeCount + 1;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetHintFont(global::Borland.Vcl.TFont a) {
      HintFontInstance.Assign(a);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetIconFont(global::Borland.Vcl.TFont a) {
      IconFontInstance.Assign(a);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetMenuFont(global::Borland.Vcl.TFont a) {
      MenuFontInstance.Assign(a);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void NotifyActiveChanges() {
      if (!object.Equals(PreviousCustomForm, CurrentCustomForm)) {
        PreviousCustomForm = CurrentCustomForm;
        if (ActiveFormChangeHandler != null) {
          ActiveFormChangeHandler(this);
        }
      }
      if (!object.Equals(PreviousControl, CurrentControl)) {
        PreviousControl = CurrentControl;
        if (ActiveControlChangeHandler != null) {
          ActiveControlChangeHandler(this);
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal global::Borland.Vcl.TMonitor FindPrimaryMonitor() {
      int a, b, c;
      global::Borland.Vcl.TMonitor e = null;
      int f = 0;
      b = MonitorCount - 1;
      a = f;
      if (b >= a) {
        b++;
        do {
          if (get_Monitors(a).Primary) {
            e = get_Monitors(a);
            return e;
          }
          a++;
        } while (a != b);
      }
      EnumerateMonitors();
      int h = 0;
      c = MonitorCount - 1;
      a = h;
      if (c >= a) {
        c++;
        do {
          if (get_Monitors(a).Primary) {
            e = get_Monitors(a);
            break;
          }
          a++;
        } while (a != c);
      }
      return e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TScreen([In][Out] System.ComponentModel.Component AOwner) {
      global::Bootstrap.RuntimeInitializer.Initialize();
      TComponentHelper.Create(this, AOwner);
      global::Borland.Vcl.Units.Classes.AddDataModule = new global::Borland.Vcl.DataModuleCreateHandler(RegisterDataModule);
      global::Borland.Vcl.Units.Classes.RemoveDataModule = new global::Borland.Vcl.DataModuleNotifier(UnregisterDataModule);
      LoadCursors();
      DefaultKbLayoutHandle = global::Interop.NativeMethods.GetKeyboardLayout(0u);
      FormList = new global::Borland.Vcl.TList();
      CustomFormList = new global::Borland.Vcl.TList();
      DataModuleList = new global::Borland.Vcl.TList();
      MonitorList = new global::Borland.Vcl.TList();
      FocusSaveList = new global::Borland.Vcl.TList();
      IntPtr a = global::Interop.NativeMethods.GetDC(IntPtr.Zero);
      DpiX = global::Interop.NativeMethods.GetDeviceCaps(a, 90);
      global::Interop.NativeMethods.ReleaseDC(IntPtr.Zero, a);
      global::Display.Monitoring.MonitorApi.EnumDisplayMonitorsSafe(IntPtr.Zero, IntPtr.Zero, new global::MonitorEnumeration.MonitorEnumerator(MonitorList).EnumCallback, IntPtr.Zero);
      IconFontInstance = new global::Borland.Vcl.TFont();
      MenuFontInstance = new global::Borland.Vcl.TFont();
      HintFontInstance = new global::Borland.Vcl.TFont();
      LoadSystemFonts();
      IconFontInstance.set_OnChange(new global::Borland.Vcl.TNotifyEvent(OnFontChanged));
      MenuFontInstance.set_OnChange(new global::Borland.Vcl.TNotifyEvent(OnFontChanged));
      HintFontInstance.set_OnChange(new global::Borland.Vcl.TNotifyEvent(OnFontChanged));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose() {
      if (!Disposed_) {
        int a, b;
        object c = HintFontInstance;
        Units.SysUtils.FreeAndNil(ref c);
        HintFontInstance = c as TFont;
        object e = MenuFontInstance;
        Units.SysUtils.FreeAndNil(ref e);
        MenuFontInstance = e as TFont;
        object f = IconFontInstance;
        Units.SysUtils.FreeAndNil(ref f);
        IconFontInstance = f as TFont;
        object h = DataModuleList;
        Units.SysUtils.FreeAndNil(ref h);
        DataModuleList = h as TList;
        object i = CustomFormList;
        Units.SysUtils.FreeAndNil(ref i);
        CustomFormList = i as TList;
        object l = FormList;
        Units.SysUtils.FreeAndNil(ref l);
        FormList = l as TList;
        object n = FontNames;
        Units.SysUtils.FreeAndNil(ref n);
        FontNames = n as TStrings;
        object o = ImeNames;
        Units.SysUtils.FreeAndNil(ref o);
        ImeNames = o as TStrings;
        object p = FocusSaveList;
        Units.SysUtils.FreeAndNil(ref p);
        FocusSaveList = p as TList;
        if (MonitorList != null) {
          int s = 0;
          a = MonitorList.Count - 1;
          b = s;
          if (a >= b) {
            a++;
            do {
              (MonitorList[b] as TMonitor).Free();
              b++;
            } while (b != a);
          }
        }
        object r = MonitorList;
        Units.SysUtils.FreeAndNil(ref r);
        MonitorList = r as TList;
        DestroyCursors();
        Units.Classes.AddDataModule = null;
        Units.Classes.RemoveDataModule = null;
        base.Dispose();
        Disposed_ = true;
      }
    }

    /// <summary>
    ///   <para>
    ///     Increments internal realignment lock.
    ///   </para>
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DisableAlign() {
      AlignDisableCount++;
    }

    /// <summary>
    ///   <para>
    ///     Decrements internal realignment lock.
    ///   </para>
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void EnableAlign() {
      AlignDisableCount--;
      if (AlignDisableCount == 0 && (ControlStateFlags & TControlState.csAlignmentNeeded) != 0) {
        Realign();
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TMonitor MonitorFromPoint([In] TPoint Point, [global::System.Runtime.InteropServices.DefaultParameterValue(TMonitorDefaultTo.mdNearest), In] TMonitorDefaultTo MonitorDefault) {
      return FindMonitorByHandle(global::Display.Monitoring.MonitorApi.MonitorFromPointSafe(Point, global::Borland.Vcl.Units.Forms.PriorityOrder[(byte)MonitorDefault]));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TMonitor MonitorFromRect([In][Out] TRect Rect, [global::System.Runtime.InteropServices.DefaultParameterValue(TMonitorDefaultTo.mdNearest), In] TMonitorDefaultTo MonitorDefault) {
      return FindMonitorByHandle(global::Display.Monitoring.MonitorApi.MonitorFromRectSafe(Rect, global::Borland.Vcl.Units.Forms.PriorityOrder[(byte)MonitorDefault]));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TMonitor MonitorFromWindow([In][Out][Borland.Vcl.THandle] IntPtr Handle, [global::System.Runtime.InteropServices.DefaultParameterValue(TMonitorDefaultTo.mdNearest), In] TMonitorDefaultTo MonitorDefault) {
      return FindMonitorByHandle(global::Display.Monitoring.MonitorApi.MonitorFromWindowSafe(Handle, global::Borland.Vcl.Units.Forms.PriorityOrder[(byte)MonitorDefault]));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Realign() {
      AlignForm(null);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ResetFonts() {
      object a = FontNames;
      Units.SysUtils.FreeAndNil(ref a);
      FontNames = a as TStrings;
    }

    /// <summary>
    ///   <para>
    ///     Provides access to the control with input focus.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public global::Borland.Vcl.TWinControl ActiveControl {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return CurrentControl;
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides access to the active, visible form, whether it belongs to
    ///       the current application or not.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public global::Borland.Vcl.TCustomForm ActiveCustomForm {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return CurrentCustomForm;
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides access to the active, visible form that belongs to the
    ///       current application.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public global::Borland.Vcl.TForm ActiveForm {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return CurrentForm;
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the total number of currently created CustomForm objects,
    ///       regardless of application ownership.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int CustomFormCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetCustomFormCount();
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides access to the list of CustomForm objects.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false), global::System.Runtime.CompilerServices.IndexerName("CustomForms")]
#endif
    public global::Borland.Vcl.TCustomForm this[[In] int Index] {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetCustomForm(Index);
      }
    }

    /// <summary>
    ///   <para>
    ///     Stores the number of different cursors.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int CursorCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return CursorChangeCount;
      }
    }

    /// <summary>
    ///   <para>
    ///     Specifies/retrieves the current cursor.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TCursor Cursor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return CurrentCursor;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        ApplyCursor(value);
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides the handle of the cursor with the given index.
    ///   </para>
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.THandle]
    [global::System.Runtime.CompilerServices.SpecialName]
    public IntPtr get_Cursors([In] int Index) {
      return GetCursorHandle(Index);
    }

    /// <summary>
    ///   <para>
    ///     Sets the handle of the cursor with the given index.
    ///   </para>
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public void set_Cursors([In] int Index, [In][Borland.Vcl.THandle] IntPtr Handle) {
      SetCursorHandle(Index, Handle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::Borland.Vcl.TDataModule get_DataModules([In] int Index) {
      return GetDataModule(Index);
    }

    /// <summary>
    ///   <para>
    ///     Indicates how many data modules are currently created.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int DataModuleCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetDataModuleCount();
      }
    }

    /// <summary>
    ///   <para>
    ///     Specifies which custom form currently has the focus (even when the
    ///       custom form is not active or even open).
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public global::Borland.Vcl.TCustomForm FocusedForm {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return FocusedCustomForm;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        FocusedCustomForm = value;
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides the list used to save focus information.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TList SaveFocusedList {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return FocusSaveList;
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates how many monitors the used system has.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int MonitorCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadMonitorCount();
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::Borland.Vcl.TMonitor get_Monitors([In] int Index) {
      return GetMonitor(Index);
    }

    /// <summary>
    ///   <para>
    ///     Indicates the full size of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TRect DesktopRect {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetDesktopRect();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the height of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int DesktopHeight {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadDesktopHeight();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the left coordinate of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int DesktopLeft {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadDesktopLeft();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the top coordinate of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int DesktopTop {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadDesktopTop();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the width of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int DesktopWidth {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadDesktopWidth();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the work part of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TRect WorkAreaRect {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetWorkArea();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the height of the work part of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int WorkAreaHeight {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadWorkAreaHeight();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the left coordinate of the work part of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int WorkAreaLeft {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadWorkAreaLeft();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the top coordinate of the work part of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int WorkAreaTop {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadWorkAreaTop();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the width of the work part of the desktop.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int WorkAreaWidth {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadWorkAreaWidth();
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides a font object to be assigned to <c>Application.Hint</c>.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TFont HintFont {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return HintFontInstance;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        SetHintFont(value);
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides a font that will be used for all application icons.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TFont IconFont {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return IconFontInstance;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        SetIconFont(value);
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides a font that will be used for menu objects.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TFont MenuFont {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return MenuFontInstance;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        SetMenuFont(value);
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides the list of fonts for the monitor.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public global::Borland.Vcl.TStrings Fonts {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return LoadFontNames();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates how many forms are currently created.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int FormCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetFormCount();
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides access to the list of forms.
    ///   </para>
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::Borland.Vcl.TForm get_Forms([In] int Index) {
      return GetForm(Index);
    }

    /// <summary>
    ///   <para>
    ///     Provides the list of Ime objects.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public global::Borland.Vcl.TStrings Imes {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return LoadImeList();
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides the name of the system default Ime to be used in an
    ///       application.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public string DefaultIme {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return GetDefaultIme();
      }
    }

    /// <summary>
    ///   <para>
    ///     Provides the default keyboard layout handle.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    [Borland.Vcl.THandle]
    public IntPtr DefaultKbLayout {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Vcl.THandle]
      get {
        return DefaultKbLayoutHandle;
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the height of the screen in pixels.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int Height {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadScreenHeight();
      }
    }

    /// <summary>
    ///   <para>
    ///     Identifies the number of pixels per logical inch along the screen
    ///       height.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int PixelsPerInch {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return DpiX;
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the primary monitor system.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public TMonitor PrimaryMonitor {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return FindPrimaryMonitor();
      }
    }

    /// <summary>
    ///   <para>
    ///     Indicates the width of the screen in pixels.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public int Width {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return ReadScreenWidth();
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public global::Borland.Vcl.TNotifyEvent get_OnActiveControlChange() {
      return ActiveControlChangeHandler;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnActiveControlChange([In] global::Borland.Vcl.TNotifyEvent Value) {
      ActiveControlChangeHandler = Value;
    }

    /// <summary>
    ///   <para>
    ///     Method executed when the focus changes from one control to another.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public event global::Borland.Vcl.TNotifyEvent OnActiveControlChange {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        set_OnActiveControlChange(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if (get_OnActiveControlChange() == value) {
          set_OnActiveControlChange(null);
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public global::Borland.Vcl.TNotifyEvent get_OnActiveFormChange() {
      return ActiveFormChangeHandler;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnActiveFormChange([In] global::Borland.Vcl.TNotifyEvent Value) {
      ActiveFormChangeHandler = Value;
    }

    /// <summary>
    ///   <para>
    ///     Method executed when the focus changes from one form to another.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(false)]
#endif
    public event global::Borland.Vcl.TNotifyEvent OnActiveFormChange {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        set_OnActiveFormChange(value);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        if (get_OnActiveFormChange() == value) {
          set_OnActiveFormChange(null);
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TComponentName]
    protected internal string GetName() {
      return TComponentHelper.GetName(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TComponentName]
    /// <inheritdoc cref="GetName"/>
    [global::System.Runtime.CompilerServices.SpecialName]
    public string get_Name() {
      return GetName();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void SetName([In][TComponentName] string NewName) {
      TComponentHelper.SetName(this, NewName);
    }

    void IVclComponent.SetName(string NewName) {
      this.SetName(NewName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <inheritdoc cref="SetName"/>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void set_Name([In][TComponentName] string NewName) {
      SetName(NewName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool stored_Name() {
      return TComponentHelper.stored_Name(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Variant]
    protected internal object GetTag() {
      return TComponentHelper.GetTag(this);
    }

    /// <summary>
    ///   <para>
    ///     Holds a value that you can use when programming your application.
    ///   </para>
    /// </summary>
#if !(SILVERLIGHT || (COMPACT_FRAMEWORK && !WindowsCE))
    [Browsable(true)]
#endif
    [Variant]
    public object Tag {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Variant]
      get {
        return GetTag();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: Variant]
      set {
        SetTag(value);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetTag([In][Variant] object Value) {
      TComponentHelper.SetTag(this, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void ChangeName([In][TComponentName] string NewName) {
      TComponentHelper.ChangeName(this, NewName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void DefineProperties(TFiler Filer) {
      TComponentHelper.DefineProperties(this, Filer);
    }

    void IPersistentComponent.DefineProperties(TFiler Filer) {
      this.DefineProperties(Filer);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void GetChildren([In] TGetChildProc Proc, [In] global::System.ComponentModel.Component Root) {
      TComponentHelper.GetChildren(this, Proc, Root);
    }

    void IVclComponent.GetChildren(global::Borland.Vcl.TGetChildProc Proc, global::System.ComponentModel.Component Root) {
      this.GetChildren(Proc, Root);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual global::System.ComponentModel.Component GetChildOwner() {
      return TComponentHelper.GetChildOwner(this);
    }

    global::System.ComponentModel.Component IVclComponent.GetChildOwner() {
      return this.GetChildOwner();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual global::System.ComponentModel.Component GetChildParent() {
      return TComponentHelper.GetChildParent(this);
    }

    global::System.ComponentModel.Component IVclComponent.GetChildParent() {
      return this.GetChildParent();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual System.MarshalByRefObject GetOwner() {
      return TComponentHelper.GetOwner(this);
    }

    System.MarshalByRefObject IPersistentComponent.GetOwner() {
      return this.GetOwner();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal TComponentSite GetSiteObject() {
      return TComponentHelper.GetSiteObject(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void HandleDisposed([In][Out] object Sender, [In] global::System.EventArgs Args) {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Loaded() {
      TComponentHelper.Loaded(this);
    }

    void IVclComponent.Loaded() {
      this.Loaded();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Notification([In][Out] global::System.ComponentModel.Component AComponent, TOperation Operation) {
      TComponentHelper.Notification(this, AComponent, Operation);
    }

    void IVclComponent.Notification(global::System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      this.Notification(AComponent, Operation);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void PaletteCreated() {
      TComponentHelper.PaletteCreated(this);
    }

    void IVclComponent.PaletteCreated() {
      this.PaletteCreated();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void ReadState([In] TReader Reader) {
      TComponentHelper.ReadState(this, Reader);
    }

    void IVclComponent.ReadState(global::Borland.Vcl.TReader Reader) {
      this.ReadState(Reader);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetAncestor(bool Value) {
      TComponentHelper.SetAncestor(this, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetDesigning(bool Value, [global::System.Runtime.InteropServices.DefaultParameterValue(true), In] bool SetChildren) {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetInline(bool Value) {
      TComponentHelper.SetInline(this, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetDesignInstance(bool Value) {
      TComponentHelper.SetDesignInstance(this, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void SetChildOrder([In][Out] global::System.ComponentModel.Component Child, [In] int Order) {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }

    void IVclComponent.SetChildOrder(global::System.ComponentModel.Component Child, int Order) {
      this.SetChildOrder(Child, Order);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Updating() {
      TComponentHelper.Updating(this);
    }

    void IVclComponent.Updating() {
      this.Updating();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Updated() {
      TComponentHelper.Updated(this);
    }

    void IVclComponent.Updated() {
      this.Updated();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void ValidateRename([In][Out] global::System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName) {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }

    void IVclComponent.ValidateRename(global::System.ComponentModel.Component AComponent, string CurName, string NewName) {
      this.ValidateRename(AComponent, CurName, NewName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void ValidateContainer([In][Out] global::System.ComponentModel.Component AComponent) {
      TComponentHelper.ValidateContainer(this, AComponent);
    }

    void IVclComponent.ValidateContainer(global::System.ComponentModel.Component AComponent) {
      this.ValidateContainer(AComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void ValidateInsert([In][Out] global::System.ComponentModel.Component AComponent) {
      TComponentHelper.ValidateInsert(this, AComponent);
    }

    void IVclComponent.ValidateInsert(global::System.ComponentModel.Component AComponent) {
      this.ValidateInsert(AComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void WriteState([In] TWriter Writer) {
      TComponentHelper.WriteState(this, Writer);
    }

    void IVclComponent.WriteState(global::Borland.Vcl.TWriter Writer) {
      this.WriteState(Writer);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DestroyComponents() {
      TComponentHelper.DestroyComponents(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Destroying() {
      TComponentHelper.Destroying(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual bool ExecuteAction([In] TBasicAction Action) {
      return TComponentHelper.ExecuteAction(this, Action);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public global::System.ComponentModel.Component FindComponent([In] string AName) {
      return TComponentHelper.FindComponent(this, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void FreeNotification([In][Out] global::System.ComponentModel.Component AComponent) {
      TComponentHelper.FreeNotification(this, AComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RemoveFreeNotification([In][Out] global::System.ComponentModel.Component AComponent) {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TComponentEnumerator GetEnumerator() {
      return TComponentHelper.GetEnumerator(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual global::System.ComponentModel.Component GetParentComponent() {
      return TComponentHelper.GetParentComponent(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual string GetNamePath() {
      return TComponentHelper.GetNamePath(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual bool HasParent() {
      return TComponentHelper.HasParent(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void InsertComponent([In][Out] global::System.ComponentModel.Component AComponent) {
      TComponentHelper.InsertComponent(this, AComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RemoveComponent([In][Out] global::System.ComponentModel.Component AComponent) {
      TComponentHelper.RemoveComponent(this, AComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void SetParentComponent([In][Out] global::System.ComponentModel.Component Value) {
      TComponentHelper.SetParentComponent(this, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetSubComponent(bool IsSubComponent) {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual bool UpdateAction([In] TBasicAction Action) {
      return TComponentHelper.UpdateAction(this, Action);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsImplementorOf([In][Out][global::Borland.Delphi.IInterface] object I) {
      return TComponentHelper.IsImplementorOf(this, I);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool ReferenceInterface([In][Out][global::Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation) {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ChangeComponentName([In][Out] global::System.ComponentModel.Component Instance, [In] string NewName) {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetComponentParent([In][Out] global::System.ComponentModel.Component Instance, [In][Out] global::System.ComponentModel.Component Parent) {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void AssignTo([In] System.MarshalByRefObject Dest) {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest) {
      this.AssignTo(Dest);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Assign([In] System.MarshalByRefObject Source) {
      TPersistentHelper.Assign(this, Source);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual IDesignerNotify GetRootDesigner() {
      return TPersistentHelper.GetRootDesigner(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free() {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType() {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(TScreen.ScreenClass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(TScreen.ScreenClass Self, [In] string Name) {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(TScreen.ScreenClass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(TScreen.ScreenClass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(TScreen.ScreenClass Self, global::Borland.Delphi.ComponentClassType AClass) {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(TScreen.ScreenClass Self, [In] string AName) {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(TScreen.ScreenClass Self, [In] System.Reflection.MemberInfo ACode) {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([In] string AName) {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch([In][Out] ref object Message) {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TScreen() {
      global::Bootstrap.RuntimeInitializer.Initialize();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsFormBefore(global::Borland.Vcl.TCustomForm form, global::Borland.Vcl.TCustomForm other, global::Borland.Vcl.TAlign align) {
      bool result = false;
      switch (align) {
        case global::Borland.Vcl.TAlign.alTop:
          result = form.Top < other.Top;
          break;
        case global::Borland.Vcl.TAlign.alBottom:
          result = form.Top + form.Height > other.Top + other.Height;
          break;
        case global::Borland.Vcl.TAlign.alLeft:
          result = form.Left < other.Left;
          break;
        case global::Borland.Vcl.TAlign.alRight:
          result = form.Left + form.Width > other.Left + other.Width;
          break;
      }
      return result;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void PositionAlignedForm([In] ref global::Borland.Vcl.TRect rect, global::Borland.Vcl.TCustomForm form, global::Borland.Vcl.TAlign align) {
      int width = rect.Right - rect.Left;
      if (width < 0 || align == global::Borland.Vcl.TAlign.alLeft || align == global::Borland.Vcl.TAlign.alRight) {
        width = form.Width;
      }
      int height = rect.Bottom - rect.Top;
      if (height < 0 || align == global::Borland.Vcl.TAlign.alTop || align == global::Borland.Vcl.TAlign.alBottom) {
        height = form.Height;
      }
      int left, top;
      if (align == global::Borland.Vcl.TAlign.alTop && form.WindowState == global::Borland.Vcl.TWindowState.wsMaximized) {
        left = form.Left;
        top = form.Top;
        width = global::Display.Monitoring.MonitorApi.GetMetricSafe(61);
      }
      else {
        left = rect.Left;
        top = rect.Top;
      }
      switch (align) {
        case global::Borland.Vcl.TAlign.alTop:
          rect.Top = rect.Top + height;
          break;
        case global::Borland.Vcl.TAlign.alBottom:
          rect.Bottom = rect.Bottom - height;
          top = rect.Bottom;
          break;
        case global::Borland.Vcl.TAlign.alLeft:
          rect.Left = rect.Left + width;
          break;
        case global::Borland.Vcl.TAlign.alRight:
          rect.Right = rect.Right - width;
          left = rect.Right;
          break;
      }
      (form).SetBounds(left, top, width, height);
      if (form.WindowState == global::Borland.Vcl.TWindowState.wsMaximized) {
        width -= left;
        height -= top;
      }
      if (form.Width != width || form.Height != height) {
        switch (align) {
          case global::Borland.Vcl.TAlign.alTop:
            rect.Top = rect.Top - (height - form.Height);
            break;
          case global::Borland.Vcl.TAlign.alBottom:
            rect.Bottom = rect.Bottom + (height - form.Height);
            break;
          case global::Borland.Vcl.TAlign.alLeft:
            rect.Left = rect.Left - (width - form.Width);
            break;
          case global::Borland.Vcl.TAlign.alRight:
            rect.Right = rect.Right + (width - form.Width);
            break;
          case global::Borland.Vcl.TAlign.alClient:
            rect.Right = rect.Right + (width - form.Width);
            rect.Bottom = rect.Bottom + (height - form.Height);
            break;
        }
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void AlignFormsWith([In] ref global::Borland.Vcl.TRect rect, [In] TScreen screen, [In] ref global::ListForms.ListFormRecord state, global::Borland.Vcl.TAlign align) {
      state.List.Clear();
      if (state.Form != null && state.Form.Parent == null && (TComponentHelper.get_ComponentState(state.Form) & TComponentState.csDesigning) == 0 && state.Form.Visible && state.Form.Align == align && state.Form.WindowState != global::Borland.Vcl.TWindowState.wsMinimized) {
        state.List.Add(state.Form);
      }
      int formCount = screen.CustomFormCount;
      for (int i = 0; i < formCount; i++) {
        global::Borland.Vcl.TCustomForm form = screen[i];
        if (form.Parent == null && form.Align == align && (TComponentHelper.get_ComponentState(form) & TComponentState.csDesigning) == 0 && form.Visible && form.WindowState != global::Borland.Vcl.TWindowState.wsMinimized && !object.Equals(form, state.Form)) {
          int position = 0;
          while (position < state.List.Count && !IsFormBefore(form, state.List[position] as global::Borland.Vcl.TCustomForm, align)) {
            position++;
          }
          state.List.Insert(position, form);
        }
      }
      int alignCount = state.List.Count;
      for (int i = 0; i < alignCount; i++) {
        PositionAlignedForm(ref rect, state.List[i] as global::Borland.Vcl.TCustomForm, align);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasAlignedForms([In] TScreen screen) {
      for (int i = screen.CustomFormCount - 1; i >= 0; i--) {
        global::Borland.Vcl.TCustomForm form = screen[i];
        if (form.Parent == null && (TComponentHelper.get_ComponentState(form) & TComponentState.csDesigning) == 0 && form.Align != global::Borland.Vcl.TAlign.alNone && form.Visible && form.WindowState != global::Borland.Vcl.TWindowState.wsMinimized) {
          return true;
        }
      }
      return false;
    }
  }
}
