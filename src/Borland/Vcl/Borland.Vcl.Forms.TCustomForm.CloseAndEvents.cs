using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    public partial class TCustomForm : TScrollingWinControl, IMDIForm, System.IServiceProvider
    {
        /// <summary>
        /// The owner is passed to the base constructor before InitializeNewForm runs.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [DefaultParameterValue(default(CreateMode)), In]CreateMode information) : base(AOwner)
        {
            InitializeNewForm();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Once a Dispose call has completed, later calls do nothing.
            if (!Disposed_)
            {
                bool lockTaken = false;
                // The writer lock is taken only when the component is not already flagged
                // csDestroying. lockTaken records that, so the finally block releases the lock
                // exactly when this call acquired it.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                {
                    lockTaken = true;
                    // The timeout is int.MaxValue milliseconds: 2,147,483,647 ms, or about 24.8
                    // days.
                    Borland.Vcl.Units.Classes.GlobalNameSpace.AcquireWriterLock(int.MaxValue);
                    Destroying();
                }
                try
                {
                    // This is the teardown order. The form first leaves the focused-form list and
                    // drops its fixup references. Next it is hidden and DoDestroy runs, while the
                    // window handle may still exist. The handle is destroyed before the form is
                    // removed from Screen, and the owned objects are freed last.
                    Borland.Vcl.Units.Forms.Screen.FocusSaveList.Remove(this);
                    Borland.Vcl.Units.Classes.RemoveFixupReferences(this, "");
                    if (OleForm != null)
                        OleForm.OnDestroy();
                    // An MDI child is not hidden here. Only other form styles are hidden before
                    // DoDestroy.
                    if (FormStyle != TFormStyle.fsMDIChild)
                        Hide();
                    DoDestroy();
                    MergeMainMenu(false);
                    if (HandleAllocated())
                        DestroyWindowHandle();
                    Borland.Vcl.Units.Forms.Screen.UnregisterCustomForm(this);
                    // FreeAndNil is called with a ref object argument, and C# does not allow a
                    // typed field to be passed by ref as object. So each field goes through this
                    // object local and is assigned back with an as-cast. The cast stores whatever
                    // FreeAndNil leaves in the local.
                    object freed = formCanvas;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
                    formCanvas = freed as TControlCanvas;
                    freed = FormIcon;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
                    FormIcon = freed as TIcon;
                    freed = FixupList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
                    FixupList = freed as TList;
                    freed = FreeNotifyList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
                    FreeNotifyList = freed as TList;
                    freed = glassFrame;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
                    glassFrame = freed as TGlassFrame;
                    // base.Dispose stays inside the try, so the writer lock is still released if
                    // it throws.
                    base.Dispose();
                }
                finally
                {
                    if (lockTaken)
                        Borland.Vcl.Units.Classes.GlobalNameSpace.ReleaseWriterLock();
                }
                // Disposed_ is set only after the try/finally completes normally. If any step
                // above throws, the flag stays false, and a later Dispose call runs the whole
                // sequence again.
                Disposed_ = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            // A modal form only gets ModalResult set to mrCancel. CloseQuery, DoClose and the
            // close actions below are skipped for it.
            if ((FFormState & TFormState.fsModal) != 0)
                ModalResult = TModalResult.mrCancel;
            else
                if (CloseQuery())
                {
                    TCloseAction closeAction;
                    // This sets the default action before DoClose. An MDI child with the minimize
                    // border icon minimizes, and an MDI child without it does nothing. Every other
                    // form style hides. The last else pairs with the outer FormStyle test, not
                    // with the BorderIcons test.
                    if (FormStyle == TFormStyle.fsMDIChild)
                        if ((BorderIcons & TBorderIcons.biMinimize) != 0)
                            closeAction = TCloseAction.caMinimize;
                        else
                            closeAction = TCloseAction.caNone;
                        else
                            closeAction = TCloseAction.caHide;
                    // DoClose receives the action by ref and may replace it. The value after the
                    // call decides what happens next.
                    DoClose(ref closeAction);
                    // caNone ends the close with no effect. If this form is the application's main
                    // form, any other action terminates the application, even caHide or
                    // caMinimize. For other forms, caHide hides, caMinimize minimizes, and any
                    // remaining action calls Release.
                    if (closeAction != TCloseAction.caNone)
                        if (object.Equals(Borland.Vcl.Units.Forms.Application.MainForm, this))
                            Borland.Vcl.Units.Forms.Application.Terminate();
                        else
                            if (closeAction == TCloseAction.caHide)
                                Hide();
                            else
                                if (closeAction == TCloseAction.caMinimize)
                                    WindowState = TWindowState.wsMinimized;
                                else
                                    Release();
                }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool CloseQuery()
        {
            bool result;
            // An MDI parent asks every child first, in index order. The first child that refuses
            // makes this return false at once. Later children are not asked, and this form's own
            // CloseQueryHandler is never called. With no children, lastIndex is -1 and the loop
            // body never runs.
            if (FormStyle == TFormStyle.fsMDIForm)
            {
                int lastIndex = MDIChildCount - 1;
                for (int index = 0; index <= lastIndex; index++)
                    if (!get_MDIChildren(index).CloseQuery())
                        return false;
            }
            // The handler starts from true and may set the ref argument to false to veto the
            // close.
            result = true;
            if (CloseQueryHandler != null)
                CloseQueryHandler(this, ref result);
            return result;
        }
        /// <summary>
        /// The single-slot events here keep one handler. Add replaces whatever handler was set.
        /// Remove clears the slot only when the given delegate equals the current one, so removing
        /// a handler that was already replaced leaves the newer one in place. The single-slot
        /// events are OnCloseQuery, OnCreate, OnDestroy, OnDeactivate, OnHelp, OnHide, OnPaint,
        /// OnShortCut and OnShow.
        /// </summary>
        [Browsable(false)]
        protected internal event TCloseQueryEvent OnCloseQuery
        {
            // Synchronized on an instance accessor locks on the form object itself. So these
            // accessors serialize with each other, with every other Synchronized member of this
            // form, and with any code that locks on the form.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnCloseQuery(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                // This uses delegate equality, so an equal delegate with the same target and
                // method also clears the slot, not only the identical instance.
                if (CloseQueryHandler == value)
                    set_OnCloseQuery(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnCreate()
        {
            return CreateHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnCreate(TNotifyEvent Value)
        {
            CreateHandler = Value;
        }
        /// <summary>
        /// Each stored_ method returns exactly what IsTopLevelForm returns and depends on nothing
        /// else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnCreate()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnCreate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnCreate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnCreate() == value)
                    set_OnCreate(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnDblClick()
        {
            return base.get_OnDblClick();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnDblClick(TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnDblClick()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // OnDblClick, and the other events that forward to the base event with += and -=,
                // follow the base event's add and remove rules. They do not use the single-slot
                // replacement.
                base.OnDblClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDblClick -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnDestroy()
        {
            return DestroyHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnDestroy(TNotifyEvent Value)
        {
            DestroyHandler = Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnDestroy()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnDestroy
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnDestroy(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDestroy() == value)
                    set_OnDestroy(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnDeactivate()
        {
            return DeactivateHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnDeactivate(TNotifyEvent Value)
        {
            DeactivateHandler = Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnDeactivate()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnDeactivate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnDeactivate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDeactivate() == value)
                    set_OnDeactivate(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TDragDropEvent get_OnDragDrop()
        {
            return base.get_OnDragDrop();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnDragDrop(TDragDropEvent Value)
        {
            base.set_OnDragDrop(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnDragDrop()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TDragDropEvent OnDragDrop
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragDrop += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragDrop -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TDragOverEvent get_OnDragOver()
        {
            return base.get_OnDragOver();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnDragOver(TDragOverEvent Value)
        {
            base.set_OnDragOver(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnDragOver()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TDragOverEvent OnDragOver
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragOver += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragOver -= value;
            }
        }
        /// <summary>
        /// OnHelp and OnShortCut have get and set accessors but no stored_ method, unlike the other
        /// handlers here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal THelpEvent get_OnHelp()
        {
            return HelpHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnHelp(THelpEvent Value)
        {
            HelpHandler = Value;
        }
        [Browsable(false)]
        protected internal event THelpEvent OnHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnHelp(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnHelp() == value)
                    set_OnHelp(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnHide()
        {
            return OnHide2;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnHide(TNotifyEvent Value)
        {
            OnHide2 = Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnHide()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnHide
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnHide(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnHide() == value)
                    set_OnHide(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TKeyEvent get_OnKeyDown()
        {
            return base.get_OnKeyDown();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnKeyDown(TKeyEvent Value)
        {
            base.set_OnKeyDown(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnKeyDown()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TKeyEvent OnKeyDown
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnKeyDown += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnKeyDown -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TKeyPressEvent get_OnKeyPress()
        {
            return base.get_OnKeyPress();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnKeyPress(TKeyPressEvent Value)
        {
            base.set_OnKeyPress(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnKeyPress()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TKeyPressEvent OnKeyPress
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnKeyPress += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnKeyPress -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TKeyEvent get_OnKeyUp()
        {
            return base.get_OnKeyUp();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnKeyUp(TKeyEvent Value)
        {
            base.set_OnKeyUp(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnKeyUp()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TKeyEvent OnKeyUp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnKeyUp += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnKeyUp -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TMouseActivateEvent get_OnMouseActivate()
        {
            return base.get_OnMouseActivate();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnMouseActivate(TMouseActivateEvent Value)
        {
            base.set_OnMouseActivate(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnMouseActivate()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TMouseActivateEvent OnMouseActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseActivate += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseActivate -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TMouseEvent get_OnMouseDown()
        {
            return base.get_OnMouseDown();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnMouseDown(TMouseEvent Value)
        {
            base.set_OnMouseDown(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnMouseDown()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TMouseEvent OnMouseDown
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseDown += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseDown -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TMouseMoveEvent get_OnMouseMove()
        {
            return base.get_OnMouseMove();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.set_OnMouseMove(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnMouseMove()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TMouseMoveEvent OnMouseMove
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseMove += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseMove -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TMouseEvent get_OnMouseUp()
        {
            return base.get_OnMouseUp();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnMouseUp(TMouseEvent Value)
        {
            base.set_OnMouseUp(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnMouseUp()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TMouseEvent OnMouseUp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseUp += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseUp -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnPaint()
        {
            return OnPaint2;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnPaint(TNotifyEvent Value)
        {
            OnPaint2 = Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnPaint()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnPaint
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnPaint(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnPaint() == value)
                    set_OnPaint(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnResize()
        {
            return base.get_OnResize();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnResize(TNotifyEvent Value)
        {
            base.set_OnResize(Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnResize()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnResize
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnResize += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnResize -= value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TShortCutEvent get_OnShortCut()
        {
            return ShortCutHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnShortCut(TShortCutEvent Value)
        {
            ShortCutHandler = Value;
        }
        [Browsable(false)]
        protected internal event TShortCutEvent OnShortCut
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnShortCut(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnShortCut() == value)
                    set_OnShortCut(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnShow()
        {
            // OnShow reads and writes the OnDestroy2 field, which is separate from the
            // DestroyHandler field behind OnDestroy. Setting one of these events never changes the
            // other.
            return OnDestroy2;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnShow(TNotifyEvent Value)
        {
            OnDestroy2 = Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal bool stored_OnShow()
        {
            bool stored;
            stored = IsTopLevelForm();
            return stored;
        }
        [Browsable(false)]
        protected internal event TNotifyEvent OnShow
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnShow(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnShow() == value)
                    set_OnShow(null);
            }
        }
    }
}
