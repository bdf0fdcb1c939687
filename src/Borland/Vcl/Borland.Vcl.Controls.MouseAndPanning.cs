using System;
using System.ComponentModel;
namespace Borland.Vcl
{
  using HWND=System.IntPtr;
  using ComponentClassType=Borland.Delphi.ComponentClassType;

    /// <summary>
    /// Per-process mouse state: presence, wheel support and scroll lines, drag settings, capture,
    /// cursor position and at most one panning window. The presence and wheel fields are snapshots
    /// that change only when SettingChanged runs.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public class TMouse : System.IDisposable
    {
      internal bool dragImmediate;
      internal int dragThreshold;
      internal bool mousePresent;
      internal bool isLegacyPlatform;
      internal int wheelScrollLines;
      /// <summary>
      /// wheelMessageCode, wheelWindowHandle and regWheelMessage are filled only by
      /// InitWheelMessage, so only when isLegacyPlatform is false.
      /// </summary>
      internal uint wheelMessageCode;
      internal IntPtr wheelWindowHandle;
      internal uint regWheelMessage;
      internal bool wheelPresent;
      internal uint wheelSupportFlags;
      internal Borland.Vcl.TCustomPanningWindow panningWindow;
      internal TCustomPanningWindow.PanningWindowClassRef panningWindowClass;
      protected internal bool Disposed_;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void DetectMousePresent()
      {
        // The negation does not change the truth value. A metric of 0 gives false, and any other
        // value, such as 1, gives true.
        mousePresent = (-(Display.Monitoring.MonitorApi.GetMetricSafe(19) != 0 ? 1 : 0) != 0);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void DetectWheelSupport()
      {
        {
          // Same rule as mouse presence: a nonzero metric means true.
          wheelPresent = (-(Display.Monitoring.MonitorApi.GetMetricSafe(75) != 0 ? 1 : 0) != 0);

          // Scroll lines are read only when a wheel was found. Otherwise wheelScrollLines keeps
          // its earlier value, which is 0 on a fresh instance. Code 104 is also the setting
          // SettingChanged reacts to.
          if (wheelPresent) Interop.NativeMethods.SystemParametersInfo(104u, 0u, ref wheelScrollLines, 0u);
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void InitWheelMessage()
      {
        {
          // The call fills has3DSupport, but the value is never kept.
          Borland.Delphi.LongBool has3DSupport = default(Borland.Delphi.LongBool);
          wheelWindowHandle = Interop.NativeMethods.HwndMSWheel(ref regWheelMessage, ref wheelSupportFlags, ref wheelMessageCode, ref has3DSupport, ref wheelScrollLines);
          // Presence here depends only on the registered message number and overwrites whatever
          // the metric path set. A number of 0 means no wheel.
          wheelPresent = regWheelMessage != 0u;
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal Borland.Vcl.TPoint GetCursorPosition()
      {
        TPoint result;
        // Win32Check turns a failed call into an exception, so callers never receive an unset
        // point.
        Borland.Vcl.Units.SysUtils.Win32Check(Interop.NativeMethods.GetCursorPos(out result));
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void SetCursorPosition(Borland.Vcl.TPoint Value)
      {
        // Likewise, a rejected move raises instead of failing silently.
        Borland.Vcl.Units.SysUtils.Win32Check(Interop.NativeMethods.SetCursorPos(Value.X, Value.Y));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal HWND GetCapture()
      {
        return Interop.NativeMethods.GetCapture();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void SetCapture(HWND Value)
      {
        // The OS call is skipped when the handle already holds capture. A zero handle releases
        // capture instead of setting it.
        if ((Capture) != (Value))
        {
          if ((Value) == IntPtr.Zero)
            Interop.NativeMethods.ReleaseCapture();
          else
            Interop.NativeMethods.SetCapture(Value);
        }

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal bool GetIsDragging()
      {
        // Any nonzero drag state counts as dragging; only 0 means idle.
        return ((uint) (Borland.Vcl.Units.Controls.DragState) != 0u);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void SetPanningWindow(Borland.Vcl.TCustomPanningWindow Value)
      {
        // Assigning the window already held does nothing, so it is not freed out from under the
        // caller. Assigning null frees the current window and leaves none.
        if (!object.Equals(this.panningWindow, Value))
        {
          if (this.panningWindow != null)
          {
            // FreeAndNil takes an object by ref, so the typed field goes through a local and is
            // copied back. The next step then overwrites the field with Value.
            object obj = this.panningWindow;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
            this.panningWindow = (Borland.Vcl.TCustomPanningWindow) obj;
          }

          this.panningWindow = Value;
        }

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal bool CheckPanningActive()
      {
        // Without a panning window this returns false rather than throwing.
        return ((this.panningWindow != null) && (this.panningWindow.GetIsPanning()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TMouse()
      {
        // isLegacyPlatform must be set before SettingChanged(0), because that call uses it to
        // choose between metric-based detection and the wheel window.
        dragImmediate = true;
        dragThreshold = 5;
        // For example, platform 2 with major version 4 gives true. Platform 1 gives false at 4.0
        // and true at 4.10 or 5.x. Any other platform value gives false.
        isLegacyPlatform = (((Borland.Vcl.Units.SysUtils.Win32Platform == 2) && (Borland.Vcl.Units.SysUtils.Win32MajorVersion >= 4)) ||
        ((Borland.Vcl.Units.SysUtils.Win32Platform == 1) && ((Borland.Vcl.Units.SysUtils.Win32MajorVersion > 4) ||
        ((Borland.Vcl.Units.SysUtils.Win32MajorVersion == 4) && (Borland.Vcl.Units.SysUtils.Win32MinorVersion >= 10)))));
        SettingChanged(0);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void Dispose()
      {
        // Guards against repeat calls, so capture is released only once. The panning window is not
        // touched here.
        if (!Disposed_)
        {
          Capture = ((HWND) 0);
          Disposed_ = true;
        }

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void SettingChanged(int Setting)
      {
        // Setting 0 redetects mouse and wheel from scratch, and 104 only refreshes the scroll line
        // count. Other codes are ignored.
        switch ((uint) Setting)
        {

          case 0u:
            {
              DetectMousePresent();
              {
                if (isLegacyPlatform)
                  DetectWheelSupport();
                else
                  InitWheelMessage();
              }
            }
            break;

          case 104u:
            {
              // With no wheel detected, the cached line count stays as it is.
              if (wheelPresent)
              {
                // The other path asks the wheel window for the count. Its pointer-sized reply is
                // narrowed through long to int.
                if (isLegacyPlatform)
                  Interop.NativeMethods.SystemParametersInfo(104u, 0u, ref wheelScrollLines, 0u);
                else
                  wheelScrollLines = (int) (long) Interop.NativeMethods.SendMessage(wheelWindowHandle, wheelMessageCode, IntPtr.Zero, IntPtr.Zero);

              }

            }
            break;

        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
      public Borland.Vcl.TCustomPanningWindow CreatePanningWindow()
      {
        TCustomPanningWindow result = null;
        // Returns null when no class is set or no wheel is present, and in that case any existing
        // panning window stays.
        if ((panningWindowClass != null) && (WheelPresent))
        {
          // Any current window is freed before a new one is made, so at most one exists.
          PanningWindow = null;
          // The base PanningWindowClassRef returns null, so a descendant ref must be assigned. A
          // result that is not a TCustomPanningWindow also becomes null through the cast. The
          // field is set directly, so a null result leaves no window.
          result = panningWindowClass.CreateInstance(null) as Borland.Vcl.TCustomPanningWindow;
          panningWindow = result;
        }

        return result;
      }

      /// <summary>
      /// Capture is read live from the OS on every access and never cached.
      /// </summary>
      [Browsable(false)]
      public HWND Capture
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return GetCapture();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
          SetCapture(value);
        }

      }

      [Browsable(false)]
      public Borland.Vcl.TPoint CursorPos
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return GetCursorPosition();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
          SetCursorPosition(value);
        }

      }

      [Browsable(false)]
      public bool DragImmediate
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return dragImmediate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
          dragImmediate = value;
        }

      }

      /// <summary>
      /// There is no range check: any int, including zero or negative, is stored as given.
      /// </summary>
      [Browsable(false)]
      public int DragThreshold
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return dragThreshold;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
          dragThreshold = value;
        }

      }

      [Browsable(false)]
      public bool MousePresent
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return mousePresent;
        }

      }

      [Browsable(false)]
      public bool IsDragging
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return GetIsDragging();
        }

      }

      [Browsable(false)]
      public bool IsPanning
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return CheckPanningActive();
        }

      }

      [Browsable(false)]
      public Borland.Vcl.TCustomPanningWindow PanningWindow
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return panningWindow;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
          SetPanningWindow(value);
        }

      }

      [Borland.Delphi.TAliasType(typeof(TCustomPanningWindow.PanningWindowClassRef))]
      [Browsable(false)]
      public Borland.Vcl.TCustomPanningWindow.PanningWindowClassRef PanningWindowClass
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(TCustomPanningWindow.PanningWindowClassRef))]
        get
        {
          return panningWindowClass;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [param: Borland.Delphi.TAliasType(typeof(TCustomPanningWindow.PanningWindowClassRef))]
        set
        {
          panningWindowClass = value;
        }

      }

      [Browsable(false)]
      public uint RegWheelMessage
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return regWheelMessage;
        }

      }

      [Browsable(false)]
      public bool WheelPresent
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return wheelPresent;
        }

      }

      /// <summary>
      /// Cached value. It follows the system setting only after SettingChanged(0) or
      /// SettingChanged(104).
      /// </summary>
      [Browsable(false)]
      public int WheelScrollLines
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return wheelScrollLines;
        }

      }

      /// <summary>
      /// Free and the members below forward to TObjectHelper. The static ones take the metaclass as
      /// Self instead of an instance.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
      public ComponentClassType ClassType()
      {
        return Borland.Delphi.TObjectHelper.ClassType(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static string ClassName(TMouse.MouseClassRef Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static bool ClassNameIs(TMouse.MouseClassRef Self, string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
      public static ComponentClassType ClassParent(TMouse.MouseClassRef Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static Type ClassInfo(TMouse.MouseClassRef Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static bool InheritsFrom(TMouse.MouseClassRef Self, ComponentClassType AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Reflection.MemberInfo MethodAddress(TMouse.MouseClassRef Self, string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static string MethodName(TMouse.MouseClassRef Self, System.Reflection.MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public object FieldAddress(string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }

      /// <summary>
      /// Metaclass for TMouse, with Instance as the shared one. CreateInstance builds a new TMouse,
      /// and its constructor runs detection.
      /// </summary>
      [CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class MouseClassRef: ComponentClassType
      {
        public static Borland.Vcl.TMouse.MouseClassRef Instance = new Borland.Vcl.TMouse.MouseClassRef();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MouseClassRef(): base()
        {
          FInstanceTypeHandle = typeof(Borland.Vcl.TMouse).TypeHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateInstance()
        {
          return new Borland.Vcl.TMouse();
        }

      }

    }

    /// <summary>
    /// Base for panning windows that TMouse can own. Descendants supply the panning state and the
    /// start and stop behaviour.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public abstract class TCustomPanningWindow: Borland.Vcl.TCustomControl
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public abstract bool GetIsPanning();
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public abstract bool StartPanning(HWND AHandle, Borland.Vcl.TControl AControl);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public abstract void StopPanning();

      [CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class PanningWindowClassRef: Borland.Vcl.TCustomControl.ControlClassInfo
      {
        public static Borland.Vcl.TCustomPanningWindow.PanningWindowClassRef Instance = new Borland.Vcl.TCustomPanningWindow.PanningWindowClassRef();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PanningWindowClassRef(): base()
        {
          // Linking the parent to TCustomControl's metaclass lets class-parent walks continue
          // upward from here.
          FClassParent = Borland.Vcl.TCustomControl.ControlClassInfo.Instance;
          FInstanceTypeHandle = typeof(Borland.Vcl.TCustomPanningWindow).TypeHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
          // Returning null here is why CreatePanningWindow returns null when the base ref is
          // assigned.
          return null;
        }

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TCustomPanningWindow(System.ComponentModel.Component AOwner): base(AOwner)
      {
      }

    }

}
