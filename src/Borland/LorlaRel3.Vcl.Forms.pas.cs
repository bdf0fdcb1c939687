/*
 * Supplies TCustomForm's lifecycle, streaming, painting, window-style and docking overrides on top
 * of TScrollingWinControl. InitializeNewForm sets the defaults, including DesignPixelsPerInch.
 * ReadState later uses that value to rescale a form loaded from a stream, and Loaded re-applies
 * focus and the glass frame. GetBorderStyles and GetBorderIconStyles turn BorderStyleValue,
 * FormStyle and borderIcons into style bits, and both apply the same MDI-child substitution.
 * DestroyHandle, SetParent and Notification share FixupList, FreeNotifyList and the recreating
 * flag, so that dependent forms and references stay consistent when handles are torn down or
 * components are freed. PaintWindow binds the shared formCanvas to the paint DC for one pass and
 * then hands off to either the designer grid or Paint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland {
  namespace Vcl {
    public partial class TCustomForm : TScrollingWinControl, IMDIForm, System.IServiceProvider {
        /// <summary>
        /// Sends message 45057 with ActiveControl to the owner form before DeactivateHandler is
        /// raised, so the owner is told even when no handler is attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void Deactivate () {
            Borland.Vcl.Units.Forms.SendMessageToOwnerForm(45057u, ActiveControl, this);
            if (DeactivateHandler != null) {
                DeactivateHandler(this);
            }
        }
        /// <summary>
        /// Registers four extra streamed properties under resource-string names after the inherited
        /// ones. The first two are stored only when IsControl is false; the first has only a
        /// writer. The last two have only readers and pass false, so they are accepted when a
        /// stream is loaded but are never written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void DefineProperties (TFiler Filer) {
            base.DefineProperties(Filer);
            Filer.DefineProperty(Strings.ResourceStrings.ResolveString(25644), null, new TWriterProc(WritePosition), !IsControl);
            Filer.DefineProperty(Strings.ResourceStrings.ResolveString(25674), new TReaderProc(ReadLoadedOffset), new TWriterProc(WriteMonitor), !IsControl);
            Filer.DefineProperty(Strings.ResourceStrings.ResolveString(25698), new TReaderProc(ReadParentFont), null, false);
            Filer.DefineProperty(Strings.ResourceStrings.ResolveString(25738), new TReaderProc(ReadFormIdent), null, false);
        }
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void DestroyHandle () {
            if (WindowHandle != System.IntPtr.Zero) {
                App.ChildWindows.ChildWindowEnumerator enumerator;
                // Each form in FixupList loses its handle before this one does, and each is
                // collected into the GetPopupForms list. During recreation each one carries the
                // recreating flag around its own DestroyHandle, and the finally clears the flag
                // even if destruction throws.
                if (FixupList != null) {
                    TList popupForms = GetPopupForms();
                    for (int i = 0; i <= FixupList.Count - 1; i++) {
                        if ((ControlState & TControlState.csRecreating) != 0) {
                            (FixupList[i] as TCustomForm).UpdateRecreatingFlag(true);
                        }
                        try {
                            popupForms.Add(FixupList[i]);
                            (FixupList[i] as TCustomForm).DestroyHandle();
                        } finally {
                            if ((ControlState & TControlState.csRecreating) != 0) {
                                (FixupList[i] as TCustomForm).UpdateRecreatingFlag(false);
                            }
                        }
                    }
                }
                // Enumerates the current thread's windows with an enumerator that knows this
                // form's handle; the lParam is 1 while recreating and 0 otherwise. The whole block
                // is skipped when WindowHandle is zero, but base.DestroyHandle runs in every case.
                enumerator = new App.ChildWindows.ChildWindowEnumerator();
                enumerator.OwnerWindow = WindowHandle;
                Interop.NativeMethods.EnumThreadWindows(Interop.NativeMethods.GetCurrentThreadId(), new TFNWndEnumProc(enumerator.OnEnumWindow), ((ControlState & TControlState.csRecreating) != 0 ? 1 : 0));
            }
            base.DestroyHandle();
        }
        /// <summary>
        /// A form flagged fsCreatedMDIChild is destroyed by sending message 545 with its Handle to
        /// the main form's ClientHandle instead of going through the base. HandleWrapper is zeroed
        /// on both paths so it never keeps the old handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void DestroyWindowHandle () {
            if ((FFormState & TFormState.fsCreatedMDIChild) != 0) {
                Interop.NativeMethods.SendMessage(Borland.Vcl.Units.Forms.Application.MainForm.ClientHandle, 545u, Handle, System.IntPtr.Zero);
            } else {
                base.DestroyWindowHandle();
            }
            if (HandleWrapper != null) {
                HandleWrapper.Handle = System.IntPtr.Zero;
            }
        }
        /// <summary>
        /// Action is passed by reference, so OnClose2 can replace the close action that the caller
        /// then acts on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void DoClose (ref TCloseAction Action) {
            if (OnClose2 != null) {
                OnClose2(this, ref Action);
            }
        }
        /// <summary>
        /// While HandleCreateException runs, an exception from CreateHandler is held in
        /// ExceptionObject. A false result rethrows it with its original stack. The base version
        /// returns true, so by default the error is reported and swallowed. If the fsVisible state
        /// flag is set afterwards, the form is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void DoCreate () {
            if (CreateHandler != null) {
                try {
                    CreateHandler(this);
                } catch (System.Exception val) {
                    Borland.Delphi.Units.System.ExceptionObject = val;
                    if (!HandleCreateException()) {
                        throw ;
                    }
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
            if ((FFormState & TFormState.fsVisible) != 0) {
                Visible = true;
            }
        }
        /// <summary>
        /// Errors from DestroyHandler never leave this method: every one goes to
        /// Application.HandleException, with ExceptionObject set for the length of that call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void DoDestroy () {
            if (DestroyHandler != null) {
                try {
                    DestroyHandler(this);
                } catch (System.Exception val) {
                    Borland.Delphi.Units.System.ExceptionObject = val;
                    Borland.Vcl.Units.Forms.Application.HandleException(this);
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void DoHide () {
            if (OnHide2 != null) {
                OnHide2(this);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void DoShow () {
            if (OnDestroy2 != null) {
                OnDestroy2(this);
            }
        }
        /// <summary>
        /// Turns borderIcons into the minimize, maximize, system-menu and help style bits for the
        /// effective border style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetBorderIconStyles (ref uint Style, ref uint ExStyle) {
            TBorderIcons LocalBorderIcons;
            TFormBorderStyle LocalFormBorderStyle;
            // 720896 is 131072 + 65536 + 524288, exactly the Style bits this method may set, and
            // 1024 is the only ExStyle bit it sets. Clearing them first makes the result depend
            // only on the current properties and not on the previous style.
            Style = (Style & ~720896u);
            ExStyle = (ExStyle & ~1024u);
            LocalFormBorderStyle = BorderStyleValue;
            // An MDI child is never treated as bsNone or bsDialog here. GetBorderStyles makes the
            // same substitution, so frame bits and icon bits stay consistent.
            if (FormStyle == TFormStyle.fsMDIChild) {
                if (LocalFormBorderStyle == TFormBorderStyle.bsNone || LocalFormBorderStyle == TFormBorderStyle.bsDialog) {
                    LocalFormBorderStyle = TFormBorderStyle.bsSizeable;
                }
            }
            LocalBorderIcons = borderIcons;
            // bsNone drops all icons, bsDialog keeps only the system menu and help, and both
            // tool-window styles keep only the system menu.
            switch (LocalFormBorderStyle) {
            case TFormBorderStyle.bsNone:
                LocalBorderIcons = 0;
                break;
            case TFormBorderStyle.bsDialog:
                LocalBorderIcons = LocalBorderIcons & (TBorderIcons.biSystemMenu | TBorderIcons.biHelp);
                break;
            case TFormBorderStyle.bsToolWindow:
            case TFormBorderStyle.bsSizeToolWin:
                LocalBorderIcons = LocalBorderIcons & TBorderIcons.biSystemMenu;
                break;
            }
            // Minimize and maximize bits apply only to border styles that compare below bsDialog,
            // and for an MDI child only when its system menu survives. For example, a plain form
            // of such a style with biMinimize and biSystemMenu gets 131072 | 524288 = 655360.
            if (LocalFormBorderStyle < TFormBorderStyle.bsDialog) {
                if (!(FormStyle == TFormStyle.fsMDIChild && (LocalBorderIcons & TBorderIcons.biSystemMenu) == 0)) {
                    if ((LocalBorderIcons & TBorderIcons.biMinimize) != 0) {
                        Style = Style | 131072;
                    }
                    if ((LocalBorderIcons & TBorderIcons.biMaximize) != 0) {
                        Style = Style | 65536;
                    }
                }
            }
            if ((LocalBorderIcons & TBorderIcons.biSystemMenu) != 0) {
                Style = Style | 524288;
            }
            // Help adds 1024 to ExStyle only if biHelp survived the filter above, so the
            // tool-window styles never get it.
            if ((LocalBorderIcons & TBorderIcons.biHelp) != 0) {
                ExStyle = ExStyle | 1024;
            }
        }
        /// <summary>
        /// Sets the frame bits in Style, ExStyle and ClassStyle for the effective border style,
        /// with the same MDI-child substitution as GetBorderIconStyles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetBorderStyles (ref uint Style, ref uint ExStyle, ref uint ClassStyle) {
            TFormBorderStyle LocalFormBorderStyle;
            // 2160328832 is 2147483648 + 12845056 + 128. 12845056 contains both 12582912 and
            // 4194304, so this clears every Style bit the switch below can add.
            Style = (Style & ~2160328832u);
            ExStyle = ExStyle & ~385u;
            // 10240 is 8192 + 2048. Both are cleared before bsDialog adds them back.
            ClassStyle = ClassStyle & ~10240u;
            LocalFormBorderStyle = BorderStyleValue;
            if (FormStyle == TFormStyle.fsMDIChild) {
                if (LocalFormBorderStyle == TFormBorderStyle.bsNone || LocalFormBorderStyle == TFormBorderStyle.bsDialog) {
                    LocalFormBorderStyle = TFormBorderStyle.bsSizeable;
                }
            }
            switch (LocalFormBorderStyle) {
            case TFormBorderStyle.bsNone:
                // A borderless form gets 2147483648 only when it is top-level, with neither a
                // Parent nor a ParentWindow; an embedded borderless form does not.
                if (Parent == null && ParentWindow == System.IntPtr.Zero) {
                    Style = Style | 2147483648;
                }
                break;
            case TFormBorderStyle.bsSingle:
            case TFormBorderStyle.bsToolWindow:
                Style = Style | 12582912;
                break;
            case TFormBorderStyle.bsSizeable:
            case TFormBorderStyle.bsSizeToolWin:
                // 12845056 is 12582912 + 262144, so the sizeable styles add one bit on top of what
                // the single-border styles set.
                Style = Style | 12845056;
                break;
            case TFormBorderStyle.bsDialog:
                // A dialog being designed inside a parent leaves out 2147483648 and keeps only
                // 12582912. Everywhere else it gets both, plus ExStyle 1 | 256 and ClassStyle 8 |
                // 2048 | 8192.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null) {
                    Style = Style | 12582912;
                } else {
                    Style = Style | 2147483648 | 12582912;
                }
                ExStyle = ExStyle | 1 | 256;
                // 4194304 | 128 is added only when NewStyleControls is false.
                if (!Borland.Vcl.Units.Controls.NewStyleControls) {
                    Style = Style | 4194304 | 128;
                }
                ClassStyle = ClassStyle | 8 | 2048 | 8192;
                break;
            }
            // Tool-window styles add ExStyle 128 unless the form is an MDI child, matching the
            // child's forced bsSizeable above.
            if ((LocalFormBorderStyle == TFormBorderStyle.bsToolWindow || LocalFormBorderStyle == TFormBorderStyle.bsSizeToolWin) && FormStyle != TFormStyle.fsMDIChild) {
                ExStyle = ExStyle | 128;
            }
        }
        /// <summary>
        /// Works out the client size from the real window styles. AdjustWindowRectEx grows an empty
        /// rect by the frame and menu, and that growth is taken off Width and Height. For example,
        /// a frame that grows the rect to (-8,-31,8,8) with Width 320 and Height 240 gives a client
        /// rect of 304 x 201.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override TRect GetClientRect () {
            TRect Result;
            if ((int)Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) != 0) {
                Interop.NativeMethods.SetRect(out Result, 0, 0, 0, 0);
                Interop.NativeMethods.AdjustWindowRectEx(ref Result, (uint)Interop.NativeMethods.GetWindowLong(Handle, -16), (Borland.Delphi.LongBool)(-(Menu != null ? 1 : 0)), (uint)Interop.NativeMethods.GetWindowLong(Handle, -20));
                Interop.NativeMethods.SetRect(out Result, 0, 0, Width - (Result.Right - Result.Left), Height - (Result.Bottom - Result.Top));
            } else {
                Result = base.GetClientRect();
            }
            return Result;
        }
        /// <summary>
        /// A form counts as floating when it is not docked and FloatingDockSiteClass is its own
        /// class. InitializeNewForm sets exactly that, so a new undocked form is floating until the
        /// class is changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool GetFloating () {
            return (HostDockSite == null && Equals(FloatingDockSiteClass, ClassType()));
        }
        /// <summary>
        /// Returns zero when WindowHandle is zero; otherwise it returns what GetWindow reports for
        /// command 4 on that handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: THandle]
        protected internal virtual nint GetOwnerWindow () {
            nint Result;
            if (WindowHandle != System.IntPtr.Zero) {
                Result = Interop.NativeMethods.GetWindow(WindowHandle, 4);
            } else {
                Result = System.IntPtr.Zero;
            }
            return Result;
        }
        /// <summary>
        /// The base version always reports the exception through Application.HandleException and
        /// returns true, which tells DoCreate not to rethrow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool HandleCreateException () {
            bool Result;
            Borland.Vcl.Units.Forms.Application.HandleException(this);
            Result = true;
            return Result;
        }
        /// <summary>
        /// Sets the defaults for a new form: 320 x 240 at 0,0, sizeable with the system-menu,
        /// minimize and maximize icons, hidden, and 255 alpha. Change events on the icon and the
        /// glass frame are wired to ApplyNewStyleFrame and UpdateGlassFrame. DesignPixelsPerInch
        /// takes the screen's current value so ReadState can compare against it, and the form is
        /// registered with Screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void InitializeNewForm () {
            ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csPannable;
            Left = 0;
            Top = 0;
            Width = 320;
            Height = 240;
            FormIcon = new TIcon();
            FormIcon.Width = Display.Monitoring.MonitorApi.GetMetricSafe(49);
            FormIcon.Height = Display.Monitoring.MonitorApi.GetMetricSafe(50);
            FormIcon.set_OnChange(new TNotifyEvent(ApplyNewStyleFrame));
            position = TPosition.poDefaultPosOnly;
            formCanvas = new TControlCanvas();
            formCanvas.Control = this;
            borderIcons = TBorderIcons.biSystemMenu | TBorderIcons.biMinimize | TBorderIcons.biMaximize;
            BorderStyleValue = TFormBorderStyle.bsSizeable;
            WindowStateValue = TWindowState.wsNormal;
            defaultMonitor = TDefaultMonitor.dmActiveForm;
            IsFlagSet = false;
            DesignPixelsPerInch = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
            glassFrame = new TGlassFrame(this);
            glassFrame.set_OnChange(new TNotifyEvent(UpdateGlassFrame));
            SkipGlassErase = false;
            printScale = TPrintScale.poProportional;
            FloatingDockSiteClass = ClassType() as TWinControl.ControlFactory;
            alphaBlendValue = 255;
            BackgroundColor = 0;
            Visible = false;
            ParentColor = false;
            ParentFont = false;
            Ctl3D = true;
            Borland.Vcl.Units.Forms.Screen.RegisterCustomForm(this);
            DefaultGap = 10;
        }
        /// <summary>
        /// Re-applies the ActiveControl read from the stream. focusedControl is cleared first, and
        /// SetActiveControl runs only if the control can focus. A parented form at design time
        /// skips this step. The glass frame is refreshed afterwards if it is extended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Loaded () {
            base.Loaded();
            if (ActiveControl != null) {
                if (Parent == null || (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
                    TWinControl control;
                    control = ActiveControl;
                    focusedControl = null;
                    if (control.CanFocus()) {
                        SetActiveControl(control);
                    }
                }
            }
            if (glassFrame.FrameExtended()) {
                UpdateGlassFrame(null);
            }
        }
        /// <summary>
        /// On insert, while not loading and with no Menu yet, the first TMainMenu owned by this
        /// form becomes its Menu. On remove, every reference to the freed component is cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Notification (Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            switch (Operation) {
            case TOperation.opInsert:
                if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) && (Menu == null) && Equals(TComponentHelper.get_Owner(AComponent), this) && ((AComponent as TMainMenu) != null)) {
                    Menu = AComponent as TMainMenu;
                }
                break;
            case TOperation.opRemove:
                if (Equals(Menu, AComponent)) {
                    Menu = null;
                }
                if (Equals(WindowMenu, AComponent)) {
                    WindowMenu = null;
                }
                if (Equals(ObjectMenuItem, AComponent)) {
                    ObjectMenuItem = null;
                }
                if (Equals(PopupParent, AComponent)) {
                    PopupParent = null;
                }
                // Entries are dropped from FixupList and FreeNotifyList together with their free
                // notifications, so the registration and the list stay paired.
                if (FixupList != null) {
                    int index = FixupList.IndexOf (AComponent);
                    if (index >= 0) {
                        FixupList.Delete (index);
                        TComponentHelper.RemoveFreeNotification(AComponent, this);
                    }
                }
                if (FreeNotifyList != null) {
                    int index = FreeNotifyList.IndexOf (AComponent);
                    if (index >= 0) {
                        FreeNotifyList.Delete (index);
                        TComponentHelper.RemoveFreeNotification(AComponent, this);
                    }
                }
                if (Equals(LastActiveForm, AComponent)) {
                    LastActiveForm = null;
                }
                break;
            }
            // The designer hook sees every notification after the form has updated its own
            // references.
            if (designerHook != null) {
                designerHook.Notification(AComponent, Operation);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void Paint () {
            if (OnPaint2 != null) {
                OnPaint2(this);
            }
        }
        /// <summary>
        /// formCanvas is locked and bound to DC only for this call. The finally blocks reset its
        /// handle to zero and unlock it even when painting throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void PaintWindow ([THandle] nint DC) {
            formCanvas.Lock();
            try {
                formCanvas.Handle = DC;
                try {
                    TGlassFrame frame;
                    int savedDC;
                    // The DC is saved so that the clip exclusion and brush state used for the
                    // glass area are undone before Paint or PaintGrid draws.
                    savedDC = Interop.NativeMethods.SaveDC(DC);
                    try {
                        frame = glassFrame;
                        // Glass is painted when the frame is extended, or at design time when it
                        // is enabled. For example, with a 400 x 300 client and 10-pixel margins,
                        // the rect (10,10)-(390,290) is excluded and only the margins are filled.
                        if (frame.FrameExtended() || (designerHook != null && frame.Enabled)) {
                            TRect clientArea;
                            clientArea = ClientRect;
                            // SkipGlassErase works once: when it suppresses the exclusion it is
                            // reset, so the next paint excludes again.
                            if (!frame.SheetOfGlass && !SkipGlassErase) {
                                Interop.NativeMethods.ExcludeClipRect(DC, frame.Left, frame.Top, clientArea.Right - frame.Right, clientArea.Bottom - frame.Bottom);
                            } else {
                                SkipGlassErase = false;
                            }
                            if (designerHook == null) {
                                Interop.NativeMethods.FillRect(formCanvas.Handle, ref clientArea, Interop.NativeMethods.GetStockObject(4));
                            } else {
                                // At design time the area is hatched with a diagonal brush over a
                                // background in the form's Color instead of the stock fill used at
                                // runtime.
                                formCanvas.Brush.Color = (TColor)((nint)(-16777214));
                                formCanvas.Brush.Style = TBrushStyle.bsBDiagonal;
                                Interop.NativeMethods.SetBkColor(formCanvas.Handle, (uint)Borland.Vcl.Units.Graphics.ColorToRGB(Color));
                                formCanvas.FillRect(clientArea);
                            }
                        }
                    } finally {
                        Interop.NativeMethods.RestoreDC(DC, savedDC);
                    }
                    // The designer grid takes the place of Paint, so OnPaint2 never fires while a
                    // designer hook is attached.
                    if (designerHook != null) {
                        designerHook.PaintGrid();
                    } else {
                        Paint();
                    }
                } finally {
                    formCanvas.Handle = System.IntPtr.Zero;
                }
            } finally {
                formCanvas.Unlock();
            }
        }
        /// <summary>
        /// Passes a palette change to the MDI children, starting with the active one. In the
        /// foreground, the first child that reports true stops the loop, and the base is then not
        /// called. In the background, every child is visited, the results are ORed together, and
        /// the base runs as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool PaletteChanged (bool Foreground) {
            bool Result;
            TForm activeChild;
            Result = false;
            activeChild = ActiveMDIChild;
            if (activeChild != null) {
                Result = (activeChild).PaletteChanged(Foreground);
            }
            for (int i = 0; i <= MDIChildCount - 1; i++) {
                TForm Child;
                if (Foreground && Result) {
                    break;
                }
                Child = get_MDIChildren(i);
                if (!Equals(activeChild, Child)) {
                    Result = ((Child).PaletteChanged(Foreground) | Result);
                }
            }
            if (!(Foreground && Result)) {
                Result = base.PaletteChanged(Foreground);
            }
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void ReadState (TReader Reader) {
            DisableAlign();
            try {
                // These are zeroed before base.ReadState so that afterwards only values read from
                // the stream are non-zero. No scaling happens unless LoadedPixelsPerInch came back
                // positive.
                DesignClientWidth = 0;
                DesignClientHeight = 0;
                LoadedPixelsPerInch = 0;
                int newTextHeight;
                bool scaled;
                scaled = false;
                base.ReadState(Reader);
                if (DesignPixelsPerInch != 0 && LoadedPixelsPerInch > 0) {
                    // With sfFont set, the font is scaled from design to screen DPI. For example,
                    // MulDiv(-11, 120, 96) rounds -13.75 to a Font.Height of -14.
                    if ((ScalingFlags & TScalingFlags.sfFont) != 0 && DesignPixelsPerInch != Borland.Vcl.Units.Forms.Screen.PixelsPerInch) {
                        Font.Height = Interop.NativeMethods.MulDiv(Font.Height, Borland.Vcl.Units.Forms.Screen.PixelsPerInch, DesignPixelsPerInch);
                    }
                    DesignPixelsPerInch = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
                    newTextHeight = GetCanvasTextHeight();
                    // When the stored value differs from the new canvas text height, scroll bars,
                    // constraints, controls and the flagged design sizes are scaled by that ratio.
                    // For example, MulDiv(300, 16, 13) turns a DesignClientWidth of 300 into 369.
                    if (LoadedPixelsPerInch != newTextHeight) {
                        scaled = true;
                        ScaleScrollBars(newTextHeight, LoadedPixelsPerInch);
                        ScaleConstraints(newTextHeight, LoadedPixelsPerInch);
                        ScaleControls(newTextHeight, LoadedPixelsPerInch);
                        if ((ScalingFlags & TScalingFlags.sfWidth) != 0) {
                            DesignClientWidth = Interop.NativeMethods.MulDiv(DesignClientWidth, newTextHeight, LoadedPixelsPerInch);
                        }
                        if ((ScalingFlags & TScalingFlags.sfHeight) != 0) {
                            DesignClientHeight = Interop.NativeMethods.MulDiv(DesignClientHeight, newTextHeight, LoadedPixelsPerInch);
                        }
                        if ((ScalingFlags & TScalingFlags.sfDesignSize) != 0) {
                            FDesignSize.X = Interop.NativeMethods.MulDiv(FDesignSize.X, newTextHeight, LoadedPixelsPerInch);
                            FDesignSize.Y = Interop.NativeMethods.MulDiv(FDesignSize.Y, newTextHeight, LoadedPixelsPerInch);
                        }
                    }
                }
                // The design client size is applied after any scaling, and only when positive, so
                // a stream without it keeps the current size.
                if (DesignClientWidth > 0) {
                    base.ClientWidth = DesignClientWidth;
                }
                if (DesignClientHeight > 0) {
                    base.ClientHeight = DesignClientHeight;
                }
                // ScalingFlags is cleared so the form is not scaled again. An unscaled form still
                // goes through ScaleScrollBars and ScaleControls with a 1:1 ratio.
                ScalingFlags = 0;
                if (!scaled) {
                    ScaleScrollBars(1, 1);
                    ScaleControls (1, 1);
                }
                // Message 45117 is performed after loading, and the alignment disabled at the
                // start is re-enabled in the finally even if reading fails.
                Perform(45117, System.IntPtr.Zero, System.IntPtr.Zero);
            } finally {
                EnableAlign();
            }
        }
        /// <summary>
        /// A top-level form is aligned by Screen.AlignForm. A parented form is aligned by the base
        /// class, except at design time, when no alignment is requested.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void RequestAlign () {
            if (Parent == null) {
                Borland.Vcl.Units.Forms.Screen.AlignForm(this);
            } else if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
                base.RequestAlign();
            }
        }
        /// <summary>
        /// Controls are reordered by the base class. Other components are placed among the
        /// components that report no parent: Order has ControlCount taken off and is counted only
        /// over those. For example, with ControlCount 3, Order 5 moves Child to the index of the
        /// third such component. If there are too few, nothing moves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetChildOrder (Component Child, int Order) {
            if (Child as TControl != null) {
                base.SetChildOrder(Child, Order);
            } else {
                Order -= ControlCount;
                int index;
                index = -1;
                for (int q = 0; q <= TComponentHelper.get_ComponentCount(this) - 1; q++) {
                    if (!(Borland.Delphi.Units.System.ObjectAsHelper(TComponentHelper.get_Components(this, q), typeof(TComponentHelper)) as IVclComponent).HasParent()) {
                        ++index;
                        if (index == Order) {
                            TComponentHelper.set_ComponentIndex (Child, q);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Acts only on a real change. A top-level form then performs message 45117, the same one
        /// ReadState performs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetParentBiDiMode (bool Value) {
            if (ParentBiDiMode != Value) {
                base.SetParentBiDiMode (Value);
                if (Parent == null) {
                    Perform(45117, System.IntPtr.Zero, System.IntPtr.Zero);
                }
            }
        }
        /// <summary>
        /// Docking a floating form saves its border style and switches it to bsNone, and undocking
        /// restores the saved style. Re-docking into the same site leaves the style untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void DoDock (TWinControl NewDockSite, ref TRect ARect) {
            if (!Equals(NewDockSite, HostDockSite) && (NewDockSite == null || Floating)) {
                if (NewDockSite == null) {
                    BorderStyleValue = SavedBorderStyle;
                } else {
                    SavedBorderStyle = BorderStyle;
                    BorderStyleValue = TFormBorderStyle.bsNone;
                }
            }
            base.DoDock(NewDockSite, ref ARect);
        }
        /// <summary>
        /// Setting the same parent, or the form itself, does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected internal override void SetParent (TWinControl AParent) {
            bool wasTopLevel;
            if (!Equals(Parent, AParent) && !Equals(AParent, this)) {
                wasTopLevel = Parent == null;
                // A top-level form moving under a parent has its handle destroyed under the
                // recreating flag, and the finally clears the flag even if SetParent throws.
                if (wasTopLevel) {
                    UpdateRecreatingFlag(true);
                }
                try {
                    if (wasTopLevel) {
                        DestroyHandle();
                    }
                    // At runtime the remembered focused control is dropped, and the focus
                    // container is always dropped, because both refer to the old window tree.
                    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
                        focusedControl = null;
                    }
                    FocusContainer = null;
                    base.SetParent(AParent);
                    if (Parent == null) {
                        UpdateControlState();
                    }
                } finally {
                    if (wasTopLevel) {
                        UpdateRecreatingFlag(false);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing at design time or while the form is not showing. Otherwise it updates the
        /// form's own action, then each visible top-level menu item, then the client controls
        /// through TraverseClients.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void UpdateActions () {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || !Showing) {
                return;
            }
            InitiateAction();
            if (Menu != null) {
                TMenuItem menuItem;
                for (int q = 0; q <= Menu.Items.Count - 1; q++) {
                    menuItem = Menu.Items[q];
                    if (menuItem.Visible) {
                        menuItem.InitiateAction();
                    }
                }
            }
            TraverseClients(this);
        }
        /// <summary>
        /// length must be filled in before GetWindowPlacement is called. A showCmd of 2 maps to
        /// wsMinimized, 3 to wsMaximized, and any other value to wsNormal. Without a handle,
        /// WindowStateValue is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal unsafe void UpdateWindowState () {
            tagWINDOWPLACEMENT Placement;
            if (HandleAllocated()) {
                Placement.length = (uint)(sizeof(tagWINDOWPLACEMENT));
                Interop.NativeMethods.GetWindowPlacement(Handle, out Placement);
                switch (Placement.showCmd) {
                case 2:
                    WindowStateValue = TWindowState.wsMinimized;
                    break;
                case 3:
                    WindowStateValue = TWindowState.wsMaximized;
                    break;
                default:
                    WindowStateValue = TWindowState.wsNormal;
                    break;
                }
            }
        }
        /// <summary>
        /// The base check runs first, then the designer hook, and either one can reject the new
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void ValidateRename (Component AComponent, [In()] string CurName, [In()] string NewName) {
            base.ValidateRename(AComponent, CurName, NewName);
            if (designerHook != null) {
                designerHook.ValidateRename(AComponent, CurName, NewName);
            }
        }
        /// <summary>
        /// Raises EInvalidOperation with a resource message whenever an MDI child with no Parent is
        /// currently Visible. All other forms pass through without a check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void VisibleChanging () {
            if (this.FormStyle == TFormStyle.fsMDIChild && Visible && Parent == null) {
                throw new EInvalidOperation(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(25770)));
            }
        }
    }
  }
}
