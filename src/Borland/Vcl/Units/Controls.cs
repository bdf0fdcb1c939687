namespace Borland.Vcl.Units
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using System.Security.Permissions;
   using Borland.Delphi;

   public sealed partial class Controls
   {
      /// <summary>
      /// CM_ codes are offsets from CM_BASE (0xB000) and lie inside the Win32 WM_APP range 0x8000
      /// to 0xBFFF. Offsets are not all below 256; CM_CANCELMODE, for instance, is 0xB104.
      /// </summary>
      public const ushort CM_BASE                       = (ushort)(0xB000U);
      public const ushort CM_CLROFFSET                  = (ushort)(256U);
      public const ushort CM_ACTIVATE                   = (CM_BASE + 0);
      public const ushort CM_DEACTIVATE                 = (CM_BASE + 1);
      public const ushort CM_GOTFOCUS                   = (CM_BASE + 2);
      public const ushort CM_LOSTFOCUS                  = (CM_BASE + 3);
      public const ushort CM_CANCELMODE                 = (CM_BASE + 260);
      public const ushort CM_DIALOGKEY                  = (CM_BASE + 5);
      public const ushort CM_DIALOGCHAR                 = (CM_BASE + 6);
      public const ushort CM_PARENTFONTCHANGED          = (CM_BASE + 264);
      public const ushort CM_PARENTCOLORCHANGED         = (CM_BASE + 9);
      public const ushort CM_HITTEST                    = (CM_BASE + 10);
      public const ushort CM_VISIBLECHANGED             = (CM_BASE + 11);
      public const ushort CM_ENABLEDCHANGED             = (CM_BASE + 12);
      public const ushort CM_COLORCHANGED               = (CM_BASE + 13);
      public const ushort CM_FONTCHANGED                = (CM_BASE + 14);
      public const ushort CM_CURSORCHANGED              = (CM_BASE + 15);
      public const ushort CM_CTL3DCHANGED               = (CM_BASE + 16);
      public const ushort CM_PARENTCTL3DCHANGED         = (CM_BASE + 17);
      public const ushort CM_TEXTCHANGED                = (CM_BASE + 18);
      public const ushort CM_MOUSEENTER                 = (CM_BASE + 19);
      public const ushort CM_MOUSELEAVE                 = (CM_BASE + 20);
      public const ushort CM_MENUCHANGED                = (CM_BASE + 21);
      public const ushort CM_APPKEYDOWN                 = (CM_BASE + 22);
      public const ushort CM_APPSYSCOMMAND              = (CM_BASE + 23);
      public const ushort CM_BUTTONPRESSED              = (CM_BASE + 24);
      public const ushort CM_SHOWINGCHANGED             = (CM_BASE + 25);
      public const ushort CM_ENTER                      = (CM_BASE + 26);
      public const ushort CM_EXIT                       = (CM_BASE + 27);
      public const ushort CM_DESIGNHITTEST              = (CM_BASE + 28);
      public const ushort CM_ICONCHANGED                = (CM_BASE + 29);
      public const ushort CM_WANTSPECIALKEY             = (CM_BASE + 30);
      public const ushort CM_INVOKEHELP                 = (CM_BASE + 31);
      public const ushort CM_WINDOWHOOK                 = (CM_BASE + 32);
      public const ushort CM_RELEASE                    = (CM_BASE + 33);
      public const ushort CM_SHOWHINTCHANGED            = (CM_BASE + 34);
      public const ushort CM_PARENTSHOWHINTCHANGED      = (CM_BASE + 35);
      public const ushort CM_SYSCOLORCHANGE             = (CM_BASE + 36);
      public const ushort CM_WININICHANGE               = (CM_BASE + 37);
      public const ushort CM_FONTCHANGE                 = (CM_BASE + 38);
      public const ushort CM_TIMECHANGE                 = (CM_BASE + 39);
      public const ushort CM_TABSTOPCHANGED             = (CM_BASE + 40);
      public const ushort CM_UIACTIVATE                 = (CM_BASE + 41);
      public const ushort CM_UIDEACTIVATE               = (CM_BASE + 42);
      public const ushort CM_DOCWINDOWACTIVATE          = (CM_BASE + 43);
      public const ushort CM_CHILDKEY                   = (CM_BASE + 46);
      public const ushort CM_DRAG                       = (CM_BASE + 303);
      public const ushort CM_HINTSHOW                   = (CM_BASE + 304);
      public const ushort CM_DIALOGHANDLE               = (CM_BASE + 49);
      public const ushort CM_ISTOOLCONTROL              = (CM_BASE + 50);
      public const ushort CM_RECREATEWND                = (CM_BASE + 51);
      public const ushort CM_INVALIDATE                 = (CM_BASE + 52);
      public const ushort CM_SYSFONTCHANGED             = (CM_BASE + 53);
      public const ushort CM_CHANGED                    = (CM_BASE + 55);
      public const ushort CM_BORDERCHANGED              = (CM_BASE + 59);
      public const ushort CM_BIDIMODECHANGED            = (CM_BASE + 60);
      public const ushort CM_PARENTBIDIMODECHANGED      = (CM_BASE + 61);
      public const ushort CM_ALLCHILDRENFLIPPED         = (CM_BASE + 62);
      public const ushort CM_HINTSHOWPAUSE              = (CM_BASE + 65);
      public const ushort CM_DOCKNOTIFICATION           = (CM_BASE + 322);
      public const ushort CM_MOUSEWHEEL                 = (CM_BASE + 67);
      public const ushort CM_ISSHORTCUT                 = (CM_BASE + 68);
      public const ushort CM_UPDATEACTIONS              = (CM_BASE + 69);
      public const ushort CM_INVALIDATEDOCKHOST         = (CM_BASE + 326);
      public const ushort CM_SETACTIVECONTROL           = (CM_BASE + 71);
      public const ushort CM_POPUPHWNDDESTROY           = (CM_BASE + 72);
      public const ushort CM_CREATEPOPUP                = (CM_BASE + 73);
      public const ushort CM_DESTROYHANDLE              = (CM_BASE + 74);
      public const ushort CM_MOUSEACTIVATE              = (CM_BASE + 75);
      public const ushort CM_BUFFEREDPRINTCLIENT        = (CM_BASE + 77);
      public const ushort CM_UNTHEMECONTROL             = (CM_BASE + 78);
      /// <summary>
      /// Each CN_ code is CN_BASE plus the number of the Win32 message it carries back to the
      /// control. For example, CN_COMMAND is 0xBC00 + WM_COMMAND (273) = 0xBD11, and
      /// DispatchControlMessage relies on this. CN_BASE + 0x400 reaches 0xC000, so only messages
      /// below 0x400 stay inside the WM_APP range.
      /// </summary>
      public const ushort CN_BASE                       = (ushort)(0xBC00U);
      public const ushort CN_CHARTOITEM                 = (CN_BASE + 47);
      public const ushort CN_COMMAND                    = (CN_BASE + 273);
      public const ushort CN_COMPAREITEM                = (CN_BASE + 57);
      public const ushort CN_CTLCOLORBTN                = (CN_BASE + 309);
      public const ushort CN_CTLCOLORDLG                = (CN_BASE + 310);
      public const ushort CN_CTLCOLOREDIT               = (CN_BASE + 307);
      public const ushort CN_CTLCOLORLISTBOX            = (CN_BASE + 308);
      public const ushort CN_CTLCOLORMSGBOX             = (CN_BASE + 306);
      public const ushort CN_CTLCOLORSCROLLBAR          = (CN_BASE + 311);
      public const ushort CN_CTLCOLORSTATIC             = (CN_BASE + 312);
      public const ushort CN_DELETEITEM                 = (CN_BASE + 45);
      public const ushort CN_DRAWITEM                   = (CN_BASE + 43);
      public const ushort CN_HSCROLL                    = (CN_BASE + 276);
      public const ushort CN_MEASUREITEM                = (CN_BASE + 44);
      public const ushort CN_PARENTNOTIFY               = (CN_BASE + 528);
      public const ushort CN_VKEYTOITEM                 = (CN_BASE + 46);
      public const ushort CN_VSCROLL                    = (CN_BASE + 277);
      public const ushort CN_KEYDOWN                    = (CN_BASE + 256);
      public const ushort CN_KEYUP                      = (CN_BASE + 257);
      public const ushort CN_CHAR                       = (CN_BASE + 258);
      public const ushort CN_SYSKEYDOWN                 = (CN_BASE + 260);
      public const ushort CN_SYSCHAR                    = (CN_BASE + 262);
      public const ushort CN_NOTIFY                     = (CN_BASE + 78);
      public const byte mrNone = 0;
      public const byte mrOk = 1;
      public const byte mrCancel = 2;
      public const byte mrAbort = 3;
      public const byte mrRetry = 4;
      public const byte mrIgnore = 5;
      public const byte mrYes = 6;
      public const byte mrNo = 7;
      public const byte mrAll = 8;
      public const byte mrNoToAll = 9;
      public const byte mrYesToAll = 10;
      /// <summary>
      /// The default cursor.
      /// </summary>
      public const TCursor crDefault = 0;
      /// <summary>
      /// The none cursor.
      /// </summary>
      public const TCursor crNone = (TCursor)(-1);
      /// <summary>
      /// The arrow cursor.
      /// </summary>
      public const TCursor crArrow = (TCursor)(-2);
      /// <summary>
      /// The cross cursor.
      /// </summary>
      public const TCursor crCross = (TCursor)(-3);
      /// <summary>
      /// The i beam cursor.
      /// </summary>
      public const TCursor crIBeam = (TCursor)(-4);
      /// <summary>
      /// The size cursor.
      /// </summary>
      public const TCursor crSize = (TCursor)(-22);
      /// <summary>
      /// The size nesw cursor.
      /// </summary>
      public const TCursor crSizeNESW = (TCursor)(-6);
      /// <summary>
      /// The size ns cursor.
      /// </summary>
      public const TCursor crSizeNS = (TCursor)(-7);
      /// <summary>
      /// The size nwse cursor.
      /// </summary>
      public const TCursor crSizeNWSE = (TCursor)(-8);
      /// <summary>
      /// The size we cursor.
      /// </summary>
      public const TCursor crSizeWE = (TCursor)(-9);
      /// <summary>
      /// The up arrow cursor.
      /// </summary>
      public const TCursor crUpArrow = (TCursor)(-10);
      /// <summary>
      /// The hour glass cursor.
      /// </summary>
      public const TCursor crHourGlass = (TCursor)(-11);
      /// <summary>
      /// Special cursors
      /// </summary>
      public const TCursor crDrag = (TCursor)(-12);
      /// <summary>
      /// The no drop cursor.
      /// </summary>
      public const TCursor crNoDrop = (TCursor)(-13);
      /// <summary>
      /// The h split cursor.
      /// </summary>
      public const TCursor crHSplit = (TCursor)(-14);
      /// <summary>
      /// The v split cursor.
      /// </summary>
      public const TCursor crVSplit = (TCursor)(-15);
      /// <summary>
      /// The multi drag cursor.
      /// </summary>
      public const TCursor crMultiDrag = (TCursor)(-16);
      /// <summary>
      /// The sql wait cursor.
      /// </summary>
      public const TCursor crSQLWait = (TCursor)(-17);
      /// <summary>
      /// The no cursor.
      /// </summary>
      public const TCursor crNo = (TCursor)(-18);
      /// <summary>
      /// The app start cursor.
      /// </summary>
      public const TCursor crAppStart = (TCursor)(-19);
      /// <summary>
      /// The help cursor.
      /// </summary>
      public const TCursor crHelp = (TCursor)(-20);
      /// <summary>
      /// The hand point cursor.
      /// </summary>
      public const TCursor crHandPoint = (TCursor)(-21);
      /// <summary>
      /// The size all cursor.
      /// </summary>
      public const TCursor crSizeAll = (TCursor)(-22);
      public static TMouse Mouse;
      public static TAnimateWindowProc AnimateWindowProc;
      public static bool SupportsAnimateWindow;
      [TAliasType(typeof(TDockTree.DockTreeFactory))]
      public static TDockTree.DockTreeFactory DefaultDockTreeClass;
      public static TWinControl CreationControl;
      public static readonly TFNWndProc InitProcDelegate;
      public static readonly TFNWndProc WindowProcDelegate;
      public const ushort CTL3D_ALL = (ushort)(65535U);
      public static TAnchors[] AnchorAlign;
      public static TWinControl NullDockSite;
      public static bool NewStyleControls;
      public const byte meTControl = 1;
      public const byte meTWinControl = 2;
      /// <summary>
      /// Maps window handles to TWinControl. InitWndProc fills it, creating it on first use.
      /// </summary>
      internal static System.Collections.Hashtable HandleControlMap;
      internal static readonly TIdentMapEntry[] CursorIdentMap;
      /// <summary>
      /// Holds a non-windowed control that has capture through its parent window; see
      /// SetCaptureControl.
      /// </summary>
      internal static TControl PendingCaptureControl;
      internal static TControl DragSourceControl;
      internal static TDragObject CurrentDragObject;
      internal static bool DefaultDragObjectCreated;
      internal static nint DragStartHandle;
      internal static TPoint DragStartPos;
      internal static nint DefaultCursorHandle;
      /// <summary>
      /// Minimum movement along either axis before UpdateDrag starts a drag.
      /// </summary>
      internal static int DragThreshold;
      /// <summary>What the current mouse operation is: nothing, a drag, or a dock.</summary>
      internal enum TDragOperation : byte
      {
         None,
         Drag,
         Dock
      }

      /// <summary>
      /// None while idle, and Drag or Dock once UpdateDrag has passed the threshold. DragDone
      /// resets it to None.
      /// </summary>
      internal static TDragOperation DragState;
      internal static TDragImageList DragImageList;
      internal static TList DockSiteList;
      internal static ChildWindowLists.ChildWindowList DockCandidateList;
      internal static TDragObject FinishingDragObject;
      /// <summary>
      /// The most recent CM_DRAG message object. The previous one is freed whenever a new one is
      /// sent, and DragDone frees the last.
      /// </summary>
      internal static TCMDrag LastDragMessage;
      internal static TThreadList ControlCanvasList;
      internal static TControl HiddenControl;
      internal static int DefaultCursorIndex;
      internal static nint ImeModuleHandle;
      internal static global::WindowCallback ImeEnableProc;
      internal static HandleCallbacks.HandleProvider ImmGetContextProc;
      internal static WindowHandles.WindowHandleCallback ImmReleaseContextProc;
      internal static Enumerators.HandleInfoCallback ImmGetConversionProc;
      internal static FontCallbacks.FontEnumCallback ImmSetConversionProc;
      internal static ImeCallbackModels.ImeContextHandler ImmSetOpenProc;
      internal static global::ImeCompositionCallback ImmSetCompositionWindowProc;
      internal static FontInterop.ImeFontEnumCallback ImmSetCompositionFontProc;
      internal static Handles.ImeMessageCallback ImmGetCompositionStringProc;
      internal static App.Interop.Keyboard.KeyboardLayoutCallback ImmIsImeProc;
      internal static global::InputContextCallback ImmNotifyImeProc;
      internal static TSafeModuleHandle ImeModule;
      /// <summary>
      /// Indexed by the IME mode ordinal minus 4 in SetImeMode.
      /// </summary>
      internal static readonly byte[] ImeConversionBits;

      /// <summary>
      /// Field defaults are set before InitializeControls, which runs last. The IME loading it
      /// triggers reads ImeModuleHandle, where zero means not yet loaded.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static Controls()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
         AnimateWindowProc = null;
         SupportsAnimateWindow = false;
         DefaultDockTreeClass = TDockTree.DockTreeFactory.Instance;
         InitProcDelegate = new TFNWndProc(InitWndProc);
         WindowProcDelegate = new TFNWndProc(Interop.NativeMethods.DefWindowProc);
         AnchorAlign = new TAnchors[]
                          {TAnchors.akLeft | TAnchors.akTop, TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight, TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom, TAnchors.akLeft | TAnchors.akTop | TAnchors.akBottom, TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom, TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom, TAnchors.akLeft | TAnchors.akTop};

         TIdentMapEntry[] cc = new TIdentMapEntry[22];

         cc[0].Value = 0;
         cc[0].Name = global::Strings.ResourceStrings.ResolveString(676302);
         cc[1].Value = -2;
         cc[1].Name = global::Strings.ResourceStrings.ResolveString(676324);
         cc[2].Value = -3;
         cc[2].Name = global::Strings.ResourceStrings.ResolveString(676342);
         cc[3].Value = -4;
         cc[3].Name = global::Strings.ResourceStrings.ResolveString(676360);
         cc[4].Value = -6;
         cc[4].Name = global::Strings.ResourceStrings.ResolveString(676378);
         cc[5].Value = -7;
         cc[5].Name = global::Strings.ResourceStrings.ResolveString(676402);
         cc[6].Value = -8;
         cc[6].Name = global::Strings.ResourceStrings.ResolveString(676422);
         cc[7].Value = -9;
         cc[7].Name = global::Strings.ResourceStrings.ResolveString(676446);
         cc[8].Value = -10;
         cc[8].Name = global::Strings.ResourceStrings.ResolveString(676466);
         cc[9].Value = -11;
         cc[9].Name = global::Strings.ResourceStrings.ResolveString(676488);
         cc[10].Value = -12;
         cc[10].Name = global::Strings.ResourceStrings.ResolveString(676514);
         cc[11].Value = -13;
         cc[11].Name = global::Strings.ResourceStrings.ResolveString(676530);
         cc[12].Value = -14;
         cc[12].Name = global::Strings.ResourceStrings.ResolveString(676550);
         cc[13].Value = -15;
         cc[13].Name = global::Strings.ResourceStrings.ResolveString(676570);
         cc[14].Value = -16;
         cc[14].Name = global::Strings.ResourceStrings.ResolveString(676590);
         cc[15].Value = -17;
         cc[15].Name = global::Strings.ResourceStrings.ResolveString(676616);
         cc[16].Value = -18;
         cc[16].Name = global::Strings.ResourceStrings.ResolveString(676638);
         cc[17].Value = -19;
         cc[17].Name = global::Strings.ResourceStrings.ResolveString(676650);
         cc[18].Value = -20;
         cc[18].Name = global::Strings.ResourceStrings.ResolveString(676674);
         cc[19].Value = -21;
         cc[19].Name = global::Strings.ResourceStrings.ResolveString(676690);
         // Entries 20 and 21 both carry -22, the value shared by crSize and crSizeAll, so either
         // name converts to that cursor. Values -1 (crNone) and -5 have no entry, so
         // CursorToString formats them as numbers.
         cc[20].Value = -22;
         cc[20].Name = global::Strings.ResourceStrings.ResolveString(676716);
         cc[21].Value = -22;
         cc[21].Name = global::Strings.ResourceStrings.ResolveString(676738);

         CursorIdentMap = cc;

         PendingCaptureControl = null;
         DefaultCursorIndex = -1;
         ImeModuleHandle = System.IntPtr.Zero;
         ImeConversionBits = new byte[] {0, 8, 9, 3, 11, 9, 1, 9};
         // The class constructors of the units this one depends on are forced to run before
         // InitializeControls.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Display.Monitoring.MonitorApi).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonControls.ClassInitializer).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(App.InputMethod.ImeInterop).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImgList).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Themes).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Gdi.MarginsLoader).TypeHandle);
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Compositing.Dwm.DwmApi).TypeHandle);
         InitializeControls();
      }

      /// <summary>
      /// Swaps left and right justification; any other value, such as centred, is unchanged.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void ChangeBiDiModeAlignment(ref TAlignment Alignment)
      {
         switch (Alignment)
         {
            case TAlignment.taLeftJustify :
               Alignment = TAlignment.taRightJustify;
               break;

            case TAlignment.taRightJustify :
               Alignment = TAlignment.taLeftJustify;
               break;
         }
      }

      /// <summary>
      /// Handles the first message of a window created for CreationControl, which must be set
      /// before the window is created. It binds the handle and installs the control's own procedure
      /// through GWL_WNDPROC (-4). It then forwards this first message there, so later messages
      /// bypass this method.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: THandle]
      public static nint InitWndProc([THandle] nint HWindow, uint Msg, [THandle] nint WParam, [THandle] nint LParam)
      {
         nint func;

         CreationControl.WindowHandle = HWindow;
         Interop.NativeMethods.SetWindowLong(HWindow, - 4, CreationControl.FHandle.FObjInstance);
         // For a WS_CHILD window (0x40000000 in GWL_STYLE, -16) whose control ID is zero, the ID
         // (GWL_ID, -12) is set to the handle value so that it is non-zero.
         if (THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(HWindow, - 16), 1073741824L) != 0L && THandleHelper.op_Equality(Interop.NativeMethods.GetWindowLong(HWindow, - 12), 0L))
         {
            Interop.NativeMethods.SetWindowLong(HWindow, - 12, HWindow);
         }
         // The map is created on first use; FindControl tolerates a null map.
         if (HandleControlMap == null)
         {
            HandleControlMap = new System.Collections.Hashtable();
         }
         // The window is registered before the forwarded call, so the control can be found by
         // handle while it handles this message.
         HandleControlMap[HWindow] = CreationControl;
         func = CreationControl.FHandle.FObjInstance.Invoke(HWindow, Msg, WParam, LParam);
         return func;
      }

      /// <summary>
      /// Returns null when no window has been registered yet or when the handle is not mapped.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TWinControl FindControl([THandle] nint Handle)
      {
         TWinControl a;

         if (HandleControlMap != null)
         {
            a = HandleControlMap[Handle] as TWinControl;
         }
         else
         {
            a = null;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsVCLControl([THandle] nint Handle)
      {
         return FindControl(Handle) != null;
      }

      /// <summary>
      /// Returns 0 without sending while the application window does not exist.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
      public static int SendAppMessage(uint Msg, int WParam, int LParam)
      {
         int a;

         if (THandleHelper.op_Inequality(Forms.Application.Handle, 0L))
         {
            a = (int)THandleHelper.op_Implicit(Interop.NativeMethods.SendMessage(Forms.Application.Handle, Msg, THandleHelper.op_Implicit(WParam), THandleHelper.op_Implicit(LParam)));
         }
         else
         {
            a = 0;
         }
         return a;
      }

      /// <summary>
      /// An unknown cursor value is formatted with a numeric format string instead of failing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string CursorToString(TCursor Cursor)
      {
         string a = default;

         if (!CursorToIdent((short)Cursor, ref a))
         {
            string c = global::Strings.ResourceStrings.ResolveString(676754);
            object[] b = new object[1];
            b[0] = Cursor;
            SysUtils.FmtStr(ref a, c, b);
         }
         return a;
      }

      /// <summary>
      /// Text that is not a cursor name is parsed as an integer and truncated to 16 bits, so 70000
      /// becomes 4464.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TCursor StringToCursor([In] string S)
      {
         TCursor a;
         int     b = default;

         if (!IdentToCursor(S, ref b))
         {
            b = SysUtils.StrToInt(S);
         }
         a = (TCursor)(short)b;
         return a;
      }

      /// <summary>
      /// Passes Proc the names at indexes 0 through 20 of CursorIdentMap, so the map needs at least
      /// 21 entries.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void GetCursorValues(TGetStrProc Proc)
      {
         int a = 0;

         do
         {
            Proc.Invoke(CursorIdentMap[a].Name);
            a++;
         }
         while (a != 21);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool CursorToIdent(int Cursor, ref string Ident)
      {
         return Classes.IntToIdent(Cursor, ref Ident, CursorIdentMap);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IdentToCursor([In] string Ident, ref int Cursor)
      {
         return Classes.IdentToInt(Ident, ref Cursor, CursorIdentMap);
      }

      /// <summary>
      /// Returns the hint text before the separator, or the whole hint when there is none. Pos is
      /// 1-based and returns 0 when the separator is absent; with the separator at position 6,
      /// characters 1 to 5 are returned.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string GetShortHint([In] string Hint)
      {
         string a;
         int    b = Borland.Delphi.Units.System.Pos(global::Strings.ResourceStrings.ResolveString(676762), Hint);
         if (b == 0)
         {
            a = Hint;
         }
         else
         {
            a = Borland.Delphi.Units.System.CopyStringPart(Hint, 1, b - 1);
         }
         return a;
      }

      /// <summary>
      /// Returns the text after the separator, or the whole hint when there is none. Copying starts
      /// at b + 1, so the separator is treated as one character; with it at position 6, the result
      /// starts at character 7.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string GetLongHint([In] string Hint)
      {
         string a;
         int    b = Borland.Delphi.Units.System.Pos(global::Strings.ResourceStrings.ResolveString(676768), Hint);
         if (b == 0)
         {
            a = Hint;
         }
         else
         {
            a = Borland.Delphi.Units.System.CopyStringPart(Hint, b + 1, int.MaxValue);
         }
         return a;
      }

      /// <summary>
      /// Lets the parent paint the control's background into DC. The origin is shifted by the
      /// control's Left and Top so the parent draws in its own coordinates, WM_ERASEBKGND (20) is
      /// sent, and the origin is restored. Control.Parent must not be null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void PerformEraseBackground(TControl Control, [THandle] nint DC)
      {
         TPoint a;

         Interop.NativeMethods.GetWindowOrgEx(DC, out a);
         Interop.NativeMethods.SetWindowOrgEx(DC, a.X + Control.Left, a.Y + Control.Top, System.IntPtr.Zero);
         Control.Parent.Perform(20u, DC, DC);
         Interop.NativeMethods.SetWindowOrgEx(DC, a.X, a.Y, System.IntPtr.Zero);
      }

      /// <summary>
      /// Win32 capture belongs to windows. A non-windowed control holding capture is returned in
      /// place of its parent window, but only while the captured window is that parent.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
      public static TControl GetCaptureControl()
      {
         TControl control = FindControl(Interop.NativeMethods.GetCapture());
         if (control != null && PendingCaptureControl != null && object.Equals(PendingCaptureControl.Parent, control))
            control = PendingCaptureControl;
         return control;
      }

      /// <summary>
      /// Any existing capture is released first. A non-windowed control captures through its parent
      /// window and is remembered in PendingCaptureControl. One without a parent ends with no
      /// capture at all.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
      public static void SetCaptureControl(TControl Control)
      {
         Interop.NativeMethods.ReleaseCapture();
         PendingCaptureControl = null;
         if (Control != null)
         {
            if (!(Control is TWinControl))
            {
               if (Control.Parent == null)
                  return;
               PendingCaptureControl = Control;
               Control = Control.Parent;
            }
            Interop.NativeMethods.SetCapture(((TWinControl)Control).Handle);
         }
      }

      /// <summary>
      /// Matches by class name against TDragObject up the class chain, not by type identity.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsDragObject(object Sender)
      {
         Borland.Delphi.ComponentClassType Comparand = Borland.Delphi.TObjectHelper.ClassType(Sender);

         while (Comparand != null)
         {
            if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.TObjectHelper.ClassName(Comparand), TDragObject.ClassName(TDragObject.DragObjectFactory.DefaultDragFactory)) == 0)
               return true;

            Comparand = Borland.Delphi.TObjectHelper.ClassParent(Comparand);
         }

         return false;
      }

      /// <summary>
      /// Decides whether dock site b may take a drop at a.Position when another window may lie on
      /// top. The default answer is true. It becomes false only when the thread-window enumeration
      /// sets MouseLeft and the site's dock rectangle overlaps the hovered top-level window. That
      /// window being the current host dock site of the dragged control also keeps the answer true.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool CanDropOnWindow([In] ref MouseTargetModels.MouseTarget a, TWinControl b)
      {
         TRect                             i = default;
         TWinControl                       c;
         HitTestTracking.HitTestTracker    e;

         bool f = true;
         e = new HitTestTracking.HitTestTracker();

         e.HoveredWindow = FindVCLWindowHandleAt(a.Position);
         // GetWindow with 4 is GW_OWNER. A hovered window not owned by the application window is
         // replaced by the handle of its top-level control. If the hovered window has no control,
         // the drop is allowed.
         if (Interop.NativeMethods.GetWindow(e.HoveredWindow, 4u) != Forms.Application.Handle)
         {
            c = FindControl(e.HoveredWindow);

            if (c == null)
               return f;

            while (c.Parent != null)
            {
               c = c.Parent;
            }
            e.HoveredWindow = c.Handle;
         }

         // Hovering over the site's own top-level window always allows the drop.
         if (!THandleHelper.op_Equality(e.HoveredWindow, 0L))
         {
            c = b;

            while (c.Parent != null)
            {
               c = c.Parent;
            }

            e.IgnoredWindow = c.Handle;
            if (!(e.HoveredWindow == e.IgnoredWindow))
            {
               // FallbackWindow is the top-level window of the dragged control. For a parentless
               // windowed control it is that control's own handle, and otherwise zero.
               if (a.Control.Parent != null)
               {
                  c = a.Control.Parent;

                  while (c.Parent != null)
                  {
                     c = c.Parent;
                  }
                  e.FallbackWindow = c.Handle;
               }
               else if (a.Control is TWinControl)
               {
                  e.FallbackWindow = ((TWinControl) a.Control).Handle;
               }
               else
               {
                  e.FallbackWindow = System.IntPtr.Zero;
               }

               e.MouseLeft = false;
               e.HitPoint = a.Position;

               // e.HitTestWindow is called for each top-level window of this thread and may set
               // MouseLeft.
               Interop.NativeMethods.EnumThreadWindows(Interop.NativeMethods.GetCurrentThreadId(), new TFNWndEnumProc(e.HitTestWindow), System.IntPtr.Zero);
               if (e.MouseLeft)
               {
                  TRect h;

                  Interop.NativeMethods.GetWindowRect(e.HoveredWindow, out h);
                  b.GetSiteInfo(a.Control, ref i, a.Position, ref a.IsHandled);
                  if (!(CurrentDragObject is TDragDockObject) || ((TDragDockObject) CurrentDragObject).Control.HostDockSite == null || !(((TDragDockObject) CurrentDragObject).Control.HostDockSite.Handle == e.HoveredWindow))
                  {
                     if (Types.IntersectRect(out h, h, i))
                     {
                        f = false;
                     }
                  }
               }
            }
         }

         return f;
      }

      /// <summary>
      /// True when the candidate site window is a child of the dragged windowed control. A
      /// non-windowed dragged control never counts.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsChildWindowOfDragSource([In] ref MouseTargetModels.MouseTarget a)
      {
         if (a.Control is TWinControl)
            return (uint) (int) Interop.NativeMethods.IsChild(((TWinControl) a.Control).Handle, a.Window.Handle) != 0u;

         return false;
      }

      /// <summary>
      /// Returns the topmost registered dock site under point a that accepts control b, or null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TWinControl FindDockSiteAtPoint(TPoint a, TControl b)
      {
         MouseTargetModels.MouseTarget c = default;
         c.Control = b;
         c.Position = a;
         TWinControl h = null;
         TRect       i = default;

         if (DockSiteList == null)
            return h;

         // GetKeyState(17) reads the Ctrl key, and the high bit means it is down. Holding Ctrl
         // inverts AutoDragDocking: with it true, Ctrl suppresses docking; with it false, Ctrl
         // enables it.
         if (!(Forms.Application.AutoDragDocking ^ (Interop.NativeMethods.GetKeyState(17) & - 32768) != 0))
            return h;

         // DockCandidateList must exist here; DragDone frees it and sets it to null.
         DockCandidateList.Clear();

         int f = DockSiteList.Count;
         for (int e = 0; e < f; e++)
         {
            c.Window = DockSiteList[e] as TWinControl;

            // A site qualifies when it is not the dragged control, is showing, enabled and visible
            // on screen, is not inside the dragged control, and accepts it through
            // IsQualifyingSite.
            if (!object.Equals(c.Window, c.Control) && c.Window.Showing && c.Window.Enabled && (int) Interop.NativeMethods.IsWindowVisible(c.Window.Handle) != 0 && !IsChildWindowOfDragSource(ref c) && c.Window.IsQualifyingSite(c.Control))
            {
               // IsHandled starts true, so GetSiteInfo can veto the site by clearing it.
               c.IsHandled = true;
               c.Window.GetSiteInfo(c.Control, ref i, c.Position, ref c.IsHandled);
               if (c.IsHandled && Types.PtInRect(i, c.Position))
               {
                  DockCandidateList.AddControl(c.Window);
               }
            }
         }

         if (DockCandidateList.Count > 0)
         {
            h = DockCandidateList.GetTopControl();
         }
         // Even the topmost candidate is rejected when another window covers it.
         if (h != null && !CanDropOnWindow(ref c, h))
         {
            h = null;
         }

         return h;
      }

      /// <summary>
      /// b true adds a once; b false removes it. Repeats and a null a are ignored, and the list is
      /// created on first use.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void RegisterDockSite(TWinControl a, bool b)
      {
         int c;

         if (a != null)
         {
            if (DockSiteList == null)
            {
               DockSiteList = new TList();
            }

            c = DockSiteList.IndexOf(a);
            if (b)
            {
               if (c == -1)
               {
                  DockSiteList.Add(a);
               }
            }
            else if (c != -1)
            {
               DockSiteList.Delete(c);
            }
         }
      }

      /// <summary>
      /// Sends CM_DRAG synchronously and returns the receiver's result, or 0 when Handle is zero.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static int SendDragMessage([THandle] nint Handle, TDragMessage a, TDragObject b, object c, [In] TPoint e)
      {
         TDragRec   f;
         TCMDrag    h;
         int        i = 0;
         if (THandleHelper.op_Inequality(Handle, 0L))
         {
            f = new TDragRec();
            f.Pos = e;
            f.Target = c;
            f.Source = b;
            f.Docking = DragState == TDragOperation.Dock;
            h = new TCMDrag();
            h.DragMessage = a;
            h.DragRec = f;
            i = (int) THandleHelper.op_Implicit(Interop.NativeMethods.SendMessage(Handle, CM_DRAG, h.OriginalMessage.WParam, h.OriginalMessage.LParam));
            if (LastDragMessage != null)
            {
               LastDragMessage.Free();
            }
            LastDragMessage = h;
         }
         return i;
      }

      /// <summary>
      /// The receiver names the target by filling Target in the record. The result is null when
      /// Handle is zero or no receiver sets it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object QueryDragTarget([THandle] nint Handle, TDragMessage a, TDragObject b, [In] TPoint c)
      {
         TDragRec   e;
         TCMDrag    f;
         object     h = null;
         if (THandleHelper.op_Inequality(Handle, 0L))
         {
            e = new TDragRec();
            e.Pos = c;
            e.Target = null;
            e.Source = b;
            e.Docking = DragState == TDragOperation.Dock;
            f = new TCMDrag();
            f.DragMessage = a;
            f.DragRec = e;
            Interop.NativeMethods.SendMessage(Handle, CM_DRAG, f.OriginalMessage.WParam, f.OriginalMessage.LParam);
            h = e.Target;
            if (LastDragMessage != null)
            {
               LastDragMessage.Free();
            }
            LastDragMessage = f;
         }
         return h;
      }

      /// <summary>
      /// Only windows of the current process are looked up; GetWindowThreadProcessId returns 0 for
      /// an invalid handle.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsVCLWindow([THandle] nint Handle)
      {
         bool a = false;
         uint b;
         if (THandleHelper.op_Inequality(Handle, 0L) && Interop.NativeMethods.GetWindowThreadProcessId(Handle, out b) != 0u && b == Interop.NativeMethods.GetCurrentProcessId())
         {
            a = FindControl(Handle) != null;
         }
         return a;
      }

      /// <summary>
      /// Starts at the window under the point and steps through GetParent until it finds a window
      /// of this process mapped to a control. Returns zero when there is none.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: THandle]
      internal static nint FindVCLWindowHandleAt([In] TPoint a)
      {
         nint b = Interop.NativeMethods.WindowFromPoint(a);
         while (THandleHelper.op_Inequality(b, 0L))
         {
            if (!IsVCLWindow(b))
            {
               b = Interop.NativeMethods.GetParent(b);
               continue;
            }
            break;
         }
         return b;
      }

      /// <summary>
      /// For dkDrag, Handle is set to the found window even when no target answers. For docking,
      /// Handle changes only when a site is found.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetDragTargetAt([In] TPoint a, [THandle] ref nint Handle, TDragKind b, TControl c)
      {
         object e;
         if (b == TDragKind.dkDrag)
         {
            Handle = FindVCLWindowHandleAt(a);
            e = QueryDragTarget(Handle, TDragMessage.dmFindTarget, CurrentDragObject, a);
         }
         else
         {
            e = FindDockSiteAtPoint(a, c);
            if (e != null)
            {
               Handle = ((TWinControl) e).Handle;
            }
         }
         return e;
      }

      /// <summary>
      /// False when there is no current target; otherwise true when the target's CM_DRAG result is
      /// non-zero. CurrentDragObject must not be null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool NotifyDragTarget(TDragMessage a)
      {
         bool b = false;
         if (CurrentDragObject.DragTarget != null)
         {
            b = SendDragMessage(CurrentDragObject.DragHandle, a, CurrentDragObject, CurrentDragObject.DragTarget, CurrentDragObject.DragPos) != 0;
         }
         return b;
      }

      /// <summary>
      /// Returns the dock client under the drag point within the target site. It returns null when
      /// the site has no dock manager, has no clients, or holds only the dragged control. The
      /// search climbs the parent chain from the control under the point and stops at the site. It
      /// casts CurrentDragObject to TDragDockObject, so it is only for docking.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TControl FindDockTargetControl()
      {
         TControl     a;
         TWinControl  b;
         int          c;
         TControl     e = null;

         b = CurrentDragObject.DragTarget as TWinControl;

         if (!(b?.UseDockManager == true) || b.DockClients == null || b.DockClientCount == 0 || b.DockClientCount == 1 && object.Equals(b.DockClients[0], ((TDragDockObject) CurrentDragObject).Control))
            return e;

         for (a = FindDragTarget(CurrentDragObject.DragPos, false); a != null && !object.Equals(a, b); a = a.Parent)
         {
            c = b.DockClients.IndexOf(a);
            if (c != -1)
            {
               e = b[c];
               break;
            }
         }

         return e;
      }

      /// <summary>
      /// Runs on each mouse move of a drag. Nothing happens until the pointer has moved
      /// DragThreshold or more along either axis from DragStartPos; after that, every move is
      /// processed. With a threshold of 5 and a start at (100,100), a move to (103,104) is ignored
      /// and a move to (105,100) starts the drag.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void UpdateDrag([In] TPoint a)
      {
         nint h = default;
         if (DragState != TDragOperation.None || System.Math.Abs(DragStartPos.X - a.X) >= DragThreshold || System.Math.Abs(DragStartPos.Y - a.Y) >= DragThreshold)
         {
            TControl b = GetDragTargetAt(a, ref h, DragSourceControl.DragKind, DragSourceControl) as TControl;
            // The drag image is started at the original press point, and only on the first
            // processed move.
            if (DragState == TDragOperation.None && DragImageList != null)
            {
               DragImageList.BeginDrag(Interop.NativeMethods.GetDesktopWindow(), DragStartPos.X, DragStartPos.Y);
            }

            TCursor c;
            TDragDockObject e, f;
            bool i;
            if (DragSourceControl.DragKind == TDragKind.dkDrag)
            {
               DragState = TDragOperation.Drag;
               i = false;
            }
            else
            {
               // Records whether a docking drag was already active, so the first dock move does
               // not erase a dock image that was never drawn.
               i = DragState != TDragOperation.None;
               DragState = TDragOperation.Dock;
            }

            // When the target changes, the old target gets dmDragLeave and the new one gets
            // dmDragEnter. Either handler can end the drag and set CurrentDragObject to null,
            // hence the checks.
            if (!object.Equals(b, CurrentDragObject.DragTarget))
            {
               NotifyDragTarget(TDragMessage.dmDragLeave);
               if (CurrentDragObject == null)
                  return;
               CurrentDragObject.DragTarget = b;
               CurrentDragObject.DragHandle = h;
               CurrentDragObject.DragPos = a;
               NotifyDragTarget(TDragMessage.dmDragEnter);
               if (CurrentDragObject == null)
                  return;
            }

            CurrentDragObject.DragPos = a;
            if (CurrentDragObject.DragTarget != null)
            {
               CurrentDragObject.DragTargetPos = ((TControl) CurrentDragObject.DragTarget).ScreenToClient(a);
            }

            // Whether the target accepted dmDragMove is passed to GetDragCursor together with the
            // position.
            c = CurrentDragObject.GetDragCursor(NotifyDragTarget(TDragMessage.dmDragMove), a.X, a.Y);
            if (DragImageList != null)
            {
               // The drag image is shown over empty space, over controls with csDisplayDragImage,
               // or when the drag object asks for it. Otherwise the image is ended and only the
               // cursor is shown.
               if (b == null || (b.ControlStyle & TControlStyle.csDisplayDragImage) != 0 || CurrentDragObject.AlwaysShowDragImages)
               {
                  DragImageList.DragCursor = c;
                  if (!DragImageList.Dragging)
                  {
                     DragImageList.BeginDrag(Interop.NativeMethods.GetDesktopWindow(), a.X, a.Y);
                  }
                  else
                  {
                     DragImageList.DragMove(a.X, a.Y);
                  }
               }
               else
               {
                  DragImageList.EndDrag();
                  Interop.NativeMethods.SetCursor(Forms.Screen.get_Cursors((short) c));
               }
            }
            Interop.NativeMethods.SetCursor(Forms.Screen.get_Cursors((short) c));
            if (DragState == TDragOperation.Dock)
            {
               e = (TDragDockObject) CurrentDragObject;
               if (b == null)
               {
                  e.Control.DockTrackNoTarget((TDragDockObject) CurrentDragObject, a.X, a.Y);
               }
               else
               {
                  // When the point is over a dock client, that client's edge is used; otherwise
                  // the edge of the site itself.
                  e.DropControl = FindDockTargetControl();
                  if (e.DropControl == null)
                  {
                     e.DockAlign = ((TWinControl) CurrentDragObject.DragTarget).GetDockEdge(CurrentDragObject.DragTargetPos);
                  }
                  else
                  {
                     e.DockAlign = e.DropControl.GetDockEdge(e.DropControl.ScreenToClient(a));
                  }
               }
               // The tracking handlers above may end the drag, so the object is checked again.
               if (CurrentDragObject != null)
               {
                  f = (TDragDockObject) CurrentDragObject;
                  // The dock outline is redrawn only when the rectangle changed. EraseRect
                  // remembers the rectangle drawn last.
                  if (!f.CurrentDockRect.Equals(f.EraseRect))
                  {
                     if (i && f.EraseWhenMoving)
                     {
                        f.EraseDragDockImage();
                     }
                     f.DrawDragDockImage();
                     f.EraseRect = f.CurrentDockRect;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Makes a the current drag object and records where the drag starts: the cursor position,
      /// the capture window that receives the mouse messages, the threshold c and the drag images.
      /// For a dock object the press point is also kept as a fraction of the dock rectangle. With b
      /// set the drag starts at once; otherwise UpdateDrag starts it when the mouse has moved c
      /// pixels.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void InitDrag(TDragObject a, bool b, int c)
      {
         CurrentDragObject = a;
         a.DragTarget = null;
         Interop.NativeMethods.GetCursorPos(out DragStartPos);
         a.DragPos = DragStartPos;
         DragStartHandle = a.AllocateWindowHandle();
         DragThreshold = c;
         if (a is TDragDockObject)
         {
            TRect r = ((TDragDockObject) a).CurrentDockRect;
            a.MouseDeltaXAmount = r.Right > r.Left ? (double) (DragStartPos.X - r.Left) / (r.Right - r.Left) : 0;
            a.MouseDeltaYAmount = r.Bottom > r.Top ? (double) (DragStartPos.Y - r.Top) / (r.Bottom - r.Top) : 0;
         }
         DragState = TDragOperation.None;
         DragImageList = a.GetDragImages();
         if (b)
         {
            // No threshold applies to an immediate drag, so the first update starts it.
            DragThreshold = 0;
            UpdateDrag(DragStartPos);
         }
      }

      /// <summary>
      /// Starts a drag or dock from control a, passing b and c on to InitDrag. A start handler can
      /// cancel by clearing DragSourceControl, for instance through CancelDrag, and the method then
      /// returns quietly.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void BeginControlDrag(TControl a, bool b, int c)
      {
         DragSourceControl = a;
         try
         {
            TDragObject e = null;
            DefaultDragObjectCreated = false;
            if (a.dragKind == TDragKind.dkDrag)
            {
               a.DoStartDrag(ref e);
               if (DragSourceControl == null)
               {
                  Borland.Delphi.Units.System.ExceptionObject = null;
                  return;
               }
               // When the handler supplies no object, a default one is created and
               // DefaultDragObjectCreated is set.
               if (e == null)
               {
                  e = new TDragControlObject(a);
                  DefaultDragObjectCreated = true;
               }
            }
            else
            {
               a.DoStartDock(ref e);
               if (DragSourceControl == null)
               {
                  Borland.Delphi.Units.System.ExceptionObject = null;
                  return;
               }
               if (e == null)
               {
                  e = new TDragDockObject(a);
                  DefaultDragObjectCreated = true;
               }
               // The initial dock rectangle is the window rectangle for a windowed control.
               // Otherwise it is Width by Height, placed at the cursor when there is no parent, or
               // at the control's client origin. An 80×20 control whose client origin is at screen
               // (200,150) gives (200,150)-(280,170).
               TPoint  f;
               TDragDockObject h = (TDragDockObject) e;
               if (h.Control is TWinControl)
               {
                  Interop.NativeMethods.GetWindowRect(((TWinControl) h.Control).Handle, out h.CurrentDockRect);
               }
               else
               {
                  if (h.Control.Parent == null && !(h.Control is TWinControl))
                  {
                     Interop.NativeMethods.GetCursorPos(out f);
                     h.CurrentDockRect.TopLeft = f;
                  }
                  else
                  {
                     h.CurrentDockRect.TopLeft = h.Control.ClientToScreen(Types.Point(0, 0));
                  }
                  h.CurrentDockRect.BottomRight = Types.Point(h.CurrentDockRect.Left + h.Control.Width, h.CurrentDockRect.Top + h.Control.Height);
               }
               // EraseRect starts equal to the dock rectangle, so UpdateDrag draws nothing until
               // the rectangle changes.
               h.EraseRect = h.CurrentDockRect;
            }
            InitDrag(e, b, c);
         }
         catch (Exception l)
         {
            // On failure the source is cleared, so no half-started drag remains, and the exception
            // is rethrown.
            object i = l;
            Borland.Delphi.Units.System.ExceptionObject = i;
            DragSourceControl = null;
            throw;
         }
      }

      /// <summary>
      /// Outside a docking drop, the result is simply whether a target exists. When docking with
      /// Drop set, a floating control or one with no hostDockSiteValue may always undock; otherwise
      /// hostDockSiteValue.DoUnDock decides.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool CanUndockOnDrop([In] ref Flags.FlagHolder a)
      {
         bool b;
         b = CurrentDragObject.DragTarget != null;
         if (a.IsSet && DragState == TDragOperation.Dock)
         {
            if (DragSourceControl.Floating || DragSourceControl.hostDockSiteValue == null)
            {
               b = true;
            }
            else if (DragSourceControl.hostDockSiteValue != null)
            {
               b = DragSourceControl.hostDockSiteValue.DoUnDock(CurrentDragObject.DragTarget as TWinControl, DragSourceControl);
            }
         }
         return b;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void DragDone(bool Drop)
      {
         Flags.FlagHolder a;
         a.IsSet = Drop;
         TDragDockObject b = null;
         bool            c = false;
         TDragMessage    e;
         TDragObject     f;
         TPoint          h = default;

         // Cancelling also guards against re-entry. A DragDone started while this one runs returns
         // here, and so does one started after CurrentDragObject has been cleared.
         if (CurrentDragObject == null || CurrentDragObject.Cancelling)
            return;

         try
         {
            // FinishingDragObject keeps the object after CurrentDragObject is cleared below. This
            // is how the final drop or cancel message and Finished still reach it.
            FinishingDragObject = CurrentDragObject;
            try
            {
               CurrentDragObject.Cancelling = true;
               CurrentDragObject.HasDropped = a.IsSet;
               CurrentDragObject.ReleaseWindowHandle(DragStartHandle);
               if (DragState == TDragOperation.Dock)
               {
                  b = (TDragDockObject) CurrentDragObject;
                  b.EraseDragDockImage();
                  // A docking drag with no target ends floating.
                  b.Floating = b.DragTarget == null;
               }

               // Finished receives target-relative coordinates when the target is a control, and
               // screen coordinates otherwise.
               if (CurrentDragObject.DragTarget != null && CurrentDragObject.DragTarget is TControl)
               {
                  h = CurrentDragObject.DragTargetPos;
               }
               else
               {
                  h = CurrentDragObject.DragPos;
               }

               int l;
               // A drop succeeds only when three things hold: CanUndockOnDrop agrees, Drop is
               // true, and either a docking drag ended floating or a non-idle drag's target
               // returned non-zero for dmDragLeave. Because of short-circuiting, dmDragLeave is
               // sent only after CanUndockOnDrop passes and only when the drag is not a floating
               // dock. It is sent even when Drop is false, since IsSet is tested last. A dock that
               // ends floating is accepted without asking the target.
               if (!CanUndockOnDrop(ref a) || ((DragState != TDragOperation.Dock || !b.Floating) && (DragState == TDragOperation.None || !NotifyDragTarget(TDragMessage.dmDragLeave)) || !a.IsSet))
               {
                  l = 0;
               }
               else
               {
                  l = 1;
               }

               c = l != 0;
               if (DragState == TDragOperation.Dock)
               {
                  if (c && b.Floating)
                  {
                     TCustomForm i = Forms.GetParentForm(b.Control, true);
                     if (i != null && object.Equals(i.ActiveControl, b.Control))
                     {
                        i.ActiveControl = null;
                     }
                     DragSourceControl.FloatControl((TDragDockObject) CurrentDragObject);
                  }
               }
               else if (DragImageList != null)
               {
                  DragImageList.EndDrag();
               }
               else
               {
                  Interop.NativeMethods.SetCursor(DefaultCursorHandle);
               }

               DragSourceControl = null;

               if (LastDragMessage != null)
               {
                  LastDragMessage.Free();
                  LastDragMessage = null;
               }
               // Cleared before the final message, so handlers of dmDragDrop or dmDragCancel see
               // no drag in progress.
               CurrentDragObject = null;

               if (FinishingDragObject != null && FinishingDragObject.DragTarget != null)
               {
                  e = TDragMessage.dmDragDrop;
                  // A cancelled drop reports position (0,0) both in the drag object and to
                  // Finished.
                  if (!c)
                  {
                     e = TDragMessage.dmDragCancel;
                     FinishingDragObject.DragPosition.X = 0;
                     FinishingDragObject.DragPosition.Y = 0;
                     h.X = 0;
                     h.Y = 0;
                  }

                  f = FinishingDragObject;

                  try
                  {
                     SendDragMessage(FinishingDragObject.DragHandle, e, FinishingDragObject, FinishingDragObject.DragTarget, FinishingDragObject.DragPos);
                  }
                  finally
                  {
                     // If a handler clears FinishingDragObject, it is restored here so that
                     // Finished below still runs for this object.
                     if (FinishingDragObject == null)
                        FinishingDragObject = f;
                  }
               }
            }
            finally
            {
               // The candidate list is freed at the end of every drag. It must exist again before
               // FindDockSiteAtPoint next runs.
               DockCandidateList.Free();
               DockCandidateList = null;
               // Runs on success and failure alike. c is still false when an exception struck
               // before the drop was decided, so Finished then reports no drop.
               if (FinishingDragObject != null)
               {
                  FinishingDragObject.Cancelling = false;
                  FinishingDragObject.Finished(FinishingDragObject.DragTarget, h.X, h.Y, c);
               }
               if (LastDragMessage != null)
               {
                  LastDragMessage.Free();
                  LastDragMessage = null;
               }
               CurrentDragObject = null;
            }
         }
         finally
         {
            // The outermost cleanup always returns the drag state to idle, even when Finished
            // throws.
            DragSourceControl = null;
            FinishingDragObject = null;
            DragState = TDragOperation.None;
         }
      }

      /// <summary>
      /// Clears DragSourceControl even when there is no drag object. This is how a start handler
      /// aborts BeginControlDrag.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void CancelDrag()
      {
         if (CurrentDragObject != null)
         {
            DragDone(false);
         }
         DragSourceControl = null;
      }

      /// <summary>
      /// Unlike FindVCLWindowHandleAt, this does not check the process. It returns the first mapped
      /// control up the chain, or null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TWinControl FindVCLWindow([In] TPoint Pos)
      {
         TWinControl      a;
         nint     b = Interop.NativeMethods.WindowFromPoint(Pos);
         a = null;

         while (THandleHelper.op_Inequality(b, 0L))
         {
            a = FindControl(b);
            if (a != null)
            {
               break;
            }
            b = Interop.NativeMethods.GetParent(b);
         }

         return a;
      }

      /// <summary>
      /// Returns the child control that ControlAtPos finds at Pos, or the window control itself
      /// when there is none. Returns null over windows without a control.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TControl FindDragTarget([In] TPoint Pos, bool AllowDisabled)
      {
         TWinControl      a;
         TControl    b = null;
         a = FindVCLWindow(Pos);

         if (a != null)
         {
            b = a;
            TControl c = a.ControlAtPos(a.ScreenToClient(Pos), AllowDisabled, false, false);
            if (c != null)
            {
               b = c;
            }
         }

         return b;
      }

      /// <summary>
      /// Creates the list on first add. RemoveFromList frees the list and sets it to null once it
      /// empties, and it needs a non-null list.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void AddToList(ref TList a, object b)
      {
         if (a == null)
         {
            a = new TList();
         }
         a.Add(b);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void RemoveFromList(ref TList a, object b)
      {
         a.Remove(b);
         if (a.Count == 0)
         {
            a.Free();
            a = null;
         }
      }

      /// <summary>
      /// Moves the DC origin so that logical (0,0) lands at device (DX,DY). Starting from origin
      /// (0,0), DX 10 and DY 5 give origin (-10,-5).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void MoveWindowOrg([THandle] nint DC, int DX, int DY)
      {
         TPoint a;

         Interop.NativeMethods.GetWindowOrgEx(DC, out a);
         Interop.NativeMethods.SetWindowOrgEx(DC, a.X - DX, a.Y - DY, System.IntPtr.Zero);
      }

      /// <summary>
      /// Frees the handle of the first canvas in the list that can be locked, then stops. Canvases
      /// locked elsewhere are skipped.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void ReleaseCanvasHandle()
      {
         TControlCanvas a;
         int       b, c;

         TList e = ControlCanvasList.LockList();
         try
         {
            b = e.Count;
            for (c = 0; c < b; c++)
            {
               a = e[c] as TControlCanvas;

               if (a.TryLock())
               {
                  try
                  {
                     a.FreeHandle();
                     Borland.Delphi.Units.System.ExceptionObject = null;
                     return;
                  }
                  finally
                  {
                     a.Unlock();
                  }
               }
            }
         }
         finally
         {
            ControlCanvasList.UnlockList();
         }
      }

      /// <summary>
      /// Frees the handles of every canvas not locked elsewhere, walking from the end of the list.
      /// The list stays locked throughout.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void ReleaseAllCanvasHandles()
      {
         int b;
         TControlCanvas a;

         TList c = ControlCanvasList.LockList();
         try
         {
            b = c.Count - 1;
            if (b >= 0)
            {
               do
               {
                  a = c[b] as TControlCanvas;
                  if (a.TryLock())
                  {
                     try
                     {
                        a.FreeHandle();
                     }
                     finally
                     {
                        a.Unlock();
                     }
                  }
                  b--;
               }
               while (b != -1);
            }
         }
         finally
         {
            ControlCanvasList.UnlockList();
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TFNWndProc CreateWndProcThunk(nint a)
      {
         Wrappers.WindowProc  b;

         b = new Wrappers.WindowProc(a);
         return new TFNWndProc(b.CallWindowProc);
      }

      /// <summary>
      /// Copies the class fields. The menu name pointer is converted to a string, and a zero
      /// pointer gives null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static tagWNDCLASS ToWndClass(TWndClassInfo a)
      {
         tagWNDCLASS b = default;

         b.style = a.style;
         b.cbClsExtra = a.cbClsExtra;
         b.cbWndExtra = a.cbWndExtra;
         b.hInstance = a.hInstance;
         b.hIcon = a.hIcon;
         b.hCursor = a.hCursor;
         b.hbrBackground = a.hbrBackground;
         b.lpszMenuName = System.Runtime.InteropServices.Marshal.PtrToStringAuto(a.lpszMenuName);
         return b;
      }

      /// <summary>
      /// Sends a message to its control as CN_BASE plus the message number, so WM_COMMAND arrives
      /// as CN_COMMAND. Returns false when no control owns the handle, leaving the message to the
      /// caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool DispatchControlMessage([THandle] nint ControlHandle, ref object a)
      {
         TMessage          b;
         TWinControl      c;
         bool             e = false;

         c = FindControl(ControlHandle);
         if (c != null)
         {
            b = Messages.UnwrapMessage(a);
            b.Result = c.Perform((uint)(b.Msg + CN_BASE), b.WParam, b.LParam);
            e = true;
         }
         return e;
      }

      /// <summary>
      /// Converts a client point to coordinates relative to the window's outer rectangle. With the
      /// window at screen (100,50) and the client origin at (108,80), client (0,0) becomes (8,30).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TPoint ClientToWindowPos([THandle] nint Handle, int a, int b)
      {
         TPoint c;
         TRect e;
         TPoint f;

         f.X = a;
         f.Y = b;
         Interop.NativeMethods.ClientToScreen(Handle, ref f);
         Interop.NativeMethods.GetWindowRect(Handle, out e);
         c.X = f.X - e.Left;
         c.Y = f.Y - e.Top;
         return c;
      }

      /// <summary>
      /// Returns the first visible zone from a along its siblings, or null when a is null or none
      /// is visible.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TDockZone GetVisibleDockZone(TDockZone a)
      {
         TDockZone       b = a;
         for (; b?.Visible == false; b = b.NextSibling) {}

         return b;
      }

      /// <summary>
      /// True when the parent zone has an orientation, or when a is the root zone and has one of
      /// its own.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool HasZoneOrientation(TDockZone a)
      {
         int c;
         if ((a.Parent == null || a.Parent.Orientation == TDockOrientation.doNoOrient) && (!object.Equals(a.Tree.RootZone, a) || a.Orientation == TDockOrientation.doNoOrient))
         {
            c = 0;
         }
         else
         {
            c = 1;
         }
         return c != 0;
      }

      /// <summary>
      /// Runs only in East Asian locales. Error mode 0x8000 (SEM_NOOPENFILEERRORBOX) suppresses the
      /// system error box while modules are looked up and loaded, and the old mode is restored
      /// afterwards.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void LoadImeFunctions()
      {
         if (SysUtils.SysLocale.FarEast)
         {
            int    a = (int) Interop.NativeMethods.SetErrorMode(32768u);
            try
            {
               if (ImeEnableProc == null)
               {
                  // GetModuleHandle does not load a module, so this entry point is bound only if
                  // its module is already loaded.
                  nint     b = Interop.NativeMethods.GetModuleHandle(global::Strings.ResourceStrings.ResolveString(676774));
                  object  c = ImeEnableProc;
                  WinUtils.BindProcAddress(ref c, typeof(global::WindowCallback), b, global::Strings.ResourceStrings.ResolveString(676790));
                  ImeEnableProc = c as global::WindowCallback;
               }
               // The input-method entry points are bound once, after the library loads. If loading
               // fails the handle stays zero, and every Imm32 wrapper returns its failure value.
               if (THandleHelper.op_Equality(ImeModuleHandle, 0L))
               {
                  ImeModuleHandle = Interop.NativeMethods.LoadLibrary(global::Strings.ResourceStrings.ResolveString(676824));
                  if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
                  {
                     ImeModule = new TSafeModuleHandle(ImeModuleHandle);
                     object e = ImmGetContextProc;
                     WinUtils.BindProcAddress(ref e, typeof(HandleCallbacks.HandleProvider), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(676846));
                     ImmGetContextProc = e as HandleCallbacks.HandleProvider;
                     object f = ImmReleaseContextProc;
                     WinUtils.BindProcAddress(ref f, typeof(WindowHandles.WindowHandleCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(676876));
                     ImmReleaseContextProc = f as WindowHandles.WindowHandleCallback;
                     object h = ImmGetConversionProc;
                     WinUtils.BindProcAddress(ref h, typeof(Enumerators.HandleInfoCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(676914));
                     ImmGetConversionProc = h as Enumerators.HandleInfoCallback;
                     object i = ImmSetConversionProc;
                     WinUtils.BindProcAddress(ref i, typeof(FontCallbacks.FontEnumCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(676962));
                     ImmSetConversionProc = i as FontCallbacks.FontEnumCallback;
                     object l = ImmSetOpenProc;
                     WinUtils.BindProcAddress(ref l, typeof(ImeCallbackModels.ImeContextHandler), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(677010));
                     ImmSetOpenProc = l as ImeCallbackModels.ImeContextHandler;
                     object n = ImmSetCompositionWindowProc;
                     WinUtils.BindProcAddress(ref n, typeof(global::ImeCompositionCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(677046));
                     ImmSetCompositionWindowProc = n as global::ImeCompositionCallback;
                     object o = ImmSetCompositionFontProc;
                     WinUtils.BindProcAddress(ref o, typeof(FontInterop.ImeFontEnumCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(677096));
                     ImmSetCompositionFontProc = o as FontInterop.ImeFontEnumCallback;
                     object p = ImmGetCompositionStringProc;
                     WinUtils.BindProcAddress(ref p, typeof(Handles.ImeMessageCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(677144));
                     ImmGetCompositionStringProc = p as Handles.ImeMessageCallback;
                     object r = ImmIsImeProc;
                     WinUtils.BindProcAddress(ref r, typeof(App.Interop.Keyboard.KeyboardLayoutCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(677196));
                     ImmIsImeProc = r as App.Interop.Keyboard.KeyboardLayoutCallback;
                     object s = ImmNotifyImeProc;
                     WinUtils.BindProcAddress(ref s, typeof(global::InputContextCallback), ImeModuleHandle, global::Strings.ResourceStrings.ResolveString(677216));
                     ImmNotifyImeProc = s as global::InputContextCallback;
                  }
               }
            }
            finally
            {
               Interop.NativeMethods.SetErrorMode((uint) a);
            }
         }
      }

      /// <summary>
      /// Enable is passed as LongBool -1 or 0. Returns false when the entry point was not bound.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Win32NLSEnableIME([THandle] nint hWnd, bool Enable)
      {
         bool a;

         if (ImeEnableProc != null)
         {
            a = ImeEnableProc.Invoke(hWnd, (Borland.Delphi.LongBool)(-(Enable != false ? 1 : 0)));
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SetImeMode([THandle] nint hWnd, TImeMode Mode)
      {
         nint     a;
         uint     b = default;
         uint     c = default;

         // Does nothing outside East Asian locales or for imDontCare. imDisable only turns
         // input-method input off for the window. Other modes turn it on and, when the
         // input-method library is loaded, adjust the window's input context.
         if (!SysUtils.SysLocale.FarEast || Mode == TImeMode.imDontCare)
            return;

         if (Mode == TImeMode.imDisable)
         {
            Win32NLSEnableIME(hWnd, false);
         }
         else
         {
            Win32NLSEnableIME(hWnd, true);
            if (!THandleHelper.op_Equality(ImeModuleHandle, 0L))
            {
               a = ImmGetContextProc.Invoke(hWnd);
               if (!THandleHelper.op_Equality(a, 0L))
               {
                  // The current conversion and sentence modes are read first, so imClose and
                  // imOpen write them back unchanged.
                  ImmGetConversionProc.Invoke(a, ref b, ref c);

                  switch (Mode)
                  {
                     case TImeMode.imClose :
                        ImmSetOpenProc.Invoke(a, false);
                        break;

                     case TImeMode.imOpen :
                        ImmSetOpenProc.Invoke(a, true);
                        break;

                     default :
                        ImmSetOpenProc.Invoke(a, true);
                        ImmGetConversionProc.Invoke(a, ref b, ref c);
                        // Bits 0, 1 and 3 are cleared (mask 0xFFFFFFF4) and replaced by the table
                        // entry for the mode. The index is the mode's ordinal minus 4, so modes
                        // reaching this branch must have ordinals 4 to 11.
                        b = (b & 4294967284u | ImeConversionBits[(byte) Mode - 4]);
                        break;
                  }

                  ImmSetConversionProc.Invoke(a, b, c);
                  // The context obtained above is released on every path that got one.
                  ImmReleaseContextProc.Invoke(hWnd, a);
               }
            }
         }
      }

      /// <summary>
      /// Activates the keyboard layout registered for Name, or the default layout when Name is not
      /// in Screen.Imes. An empty name, no installed IMEs, or a non-East-Asian locale changes
      /// nothing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SetImeName([TImeName] string Name)
      {
         int     a;
         nint   b;
         if (SysUtils.SysLocale.FarEast && Borland.Delphi.Units.System.CompareStrings(Name, "") != 0 && Forms.Screen.Imes.Count != 0)
         {
            b = Forms.Screen.DefaultKbLayout;

            a = Forms.Screen.Imes.IndexOf(Name);

            if (a >= 0)
            {
               b = (nint) Forms.Screen.Imes.get_Objects(a);
            }
            Interop.NativeMethods.ActivateKeyboardLayout(b, 1u);
         }
      }

      /// <summary>
      /// Each Imm32 wrapper calls through only when the input-method library is loaded; otherwise
      /// it returns zero, false or 0.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: THandle]
      public static nint Imm32GetContext([THandle] nint hWnd)
      {
         nint a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmGetContextProc.Invoke(hWnd);
         }
         else
         {
            a = System.IntPtr.Zero;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32ReleaseContext([THandle] nint hWnd, [THandle] nint hImc)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmReleaseContextProc.Invoke(hWnd, hImc);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32GetConversionStatus([THandle] nint hImc, ref uint Conversion, ref uint Sentence)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmGetConversionProc.Invoke(hImc, ref Conversion, ref Sentence);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32SetConversionStatus([THandle] nint hImc, uint Conversion, uint Sentence)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmSetConversionProc.Invoke(hImc, Conversion, Sentence);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32SetOpenStatus([THandle] nint hImc, bool fOpen)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmSetOpenProc.Invoke(hImc, fOpen);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32SetCompositionWindow([THandle] nint hImc, tagCOMPOSITIONFORM lpCompForm)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmSetCompositionWindowProc.Invoke(hImc, ref lpCompForm);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32SetCompositionFont([THandle] nint hImc, ref tagLOGFONT lpLogfont)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmSetCompositionFontProc.Invoke(hImc, ref lpLogfont);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int Imm32GetCompositionString([THandle] nint hImc, uint dWord1, nint lpBuf, uint dwBufLen)
      {
         int a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmGetCompositionStringProc.Invoke(hImc, dWord1, lpBuf, dwBufLen);
         }
         else
         {
            a = 0;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32IsIME([THandle] nint hKl)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmIsImeProc.Invoke(hKl);
         }
         else
         {
            a = false;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Imm32NotifyIME([THandle] nint hImc, uint dwAction, uint dwIndex, uint dwValue)
      {
         bool a;

         if (THandleHelper.op_Inequality(ImeModuleHandle, 0L))
         {
            a = ImmNotifyImeProc.Invoke(hImc, dwAction, dwIndex, dwValue);
         }
         else
         {
            a = false;
         }
         return a;
      }

      /// <summary>
      /// mrOk, mrYes, mrAll and mrYesToAll count as positive; mrAll is also an "all" result.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsPositiveResult([In] TModalResult AModalResult)
      {
         bool a;
         switch (AModalResult)
         {
            case TModalResult.mrOk :
            case TModalResult.mrYes :
            case TModalResult.mrAll :
            case TModalResult.mrYesToAll :
               a = true;
               break;

            default :
               a = false;
               break;
         }
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsNegativeResult([In] TModalResult AModalResult)
      {
         bool a;
         if (AModalResult == TModalResult.mrNo || AModalResult == TModalResult.mrNoToAll)
            a = true;
         else
            a = false;
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsAbortResult([In] TModalResult AModalResult)
      {
         bool a;

         if (AModalResult == TModalResult.mrCancel || AModalResult == TModalResult.mrAbort)
            a = true;
         else
            a = false;
         return a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool IsAnAllResult([In] TModalResult AModalResult)
      {
         bool a;

         if (AModalResult == TModalResult.mrAll || AModalResult == TModalResult.mrNoToAll || AModalResult == TModalResult.mrYesToAll)
            a = true;
         else
            a = false;
         return a;
      }

      /// <summary>
      /// Maps each "to all" result to its single form, so mrYesToAll becomes mrYes; all other
      /// results pass through.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TModalResult StripAllFromResult([In] TModalResult AModalResult)
      {
         TModalResult a;
         switch (AModalResult)
         {
            case TModalResult.mrAll :
               a = TModalResult.mrOk;
               break;

            case TModalResult.mrNoToAll :
               a = TModalResult.mrNo;
               break;

            case TModalResult.mrYesToAll :
               a = TModalResult.mrYes;
               break;

            default :
               a = AModalResult;
               break;
         }
         return a;
      }

      /// <summary>
      /// Tears down in a fixed order: the hidden control, the application, the screen, the mouse,
      /// the canvas list, then the input-method module. Also runs on application domain unload.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void FinalizeVcl()
      {
         object a = HiddenControl;
         SysUtils.FreeAndNil(ref a);
         HiddenControl = a as TControl;
         Forms.Application.Free();
         Forms.Application = null;
         Forms.Screen.Free();
         Forms.Screen = null;
         Mouse.Free();
         Mouse = null;
         ControlCanvasList.Free();
         ControlCanvasList = null;
         ImeModule?.Close();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void OnDomainUnload(object a, System.EventArgs b)
      {
         FinalizeVcl();
      }

      /// <summary>
      /// The canvas list and input-method functions are set up before the mouse, screen and
      /// application objects. AnimateWindow support is flagged only when its entry point binds from
      /// an already loaded module.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
      internal static void InitializeVcl()
      {
         ControlCanvasList = new TThreadList();
         LoadImeFunctions();
         Mouse = new TMouse();
         Forms.Screen = new TScreen(null);
         Forms.Application = new TApplication(null);
         Forms.Application.ShowHint = true;
         HiddenControl = new TControl(null);
         nint a = Interop.NativeMethods.GetModuleHandle(global::Strings.ResourceStrings.ResolveString(677244));
         System.AppDomain.CurrentDomain.DomainUnload += new System.EventHandler(OnDomainUnload);
         // Registers the cursor name conversions for TCursor with Classes.
         Classes.RegisterIntegerConsts(typeof(TCursor), new TIdentToInt(IdentToCursor), new TIntToIdent(CursorToIdent));
         if (THandleHelper.op_Inequality(a, 0L))
         {
            object b = AnimateWindowProc;
            WinUtils.BindProcAddress(ref b, typeof(TAnimateWindowProc), a, global::Strings.ResourceStrings.ResolveString(677260));
            AnimateWindowProc = b as TAnimateWindowProc;
            SupportsAnimateWindow = AnimateWindowProc != null;
         }
      }

      /// <summary>
      /// NewStyleControls is set when the low byte of GetVersion, the major version, is 4 or more,
      /// so 6 gives true and 3 gives false. NullDockSite is created after InitializeVcl.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void InitializeControls()
      {
         NewStyleControls = (byte) (ushort) Interop.NativeMethods.GetVersion() >= 4u;
         InitializeVcl();
         NullDockSite = new TWinControl(null);
      }
   }
}
