/*
 * Wraps the Win32 Task Dialog as a VCL component. Fields hold the dialog's text, icons, button
 * lists, flags and one handler per event, and Execute picks a parent window before handing off to
 * DoExecute. While the dialog runs, the native callback CallbackProc receives each notification
 * code. On TDN_DIALOG_CONSTRUCTED it stores the window handle, and it routes every code to a DoOn
 * method that records state such as Button, URL or RadioButton before calling the stored handler.
 * Setters for text and icons update their field and, once WindowHandle is non-zero, push the
 * change into the live window with a message. The remaining members forward component, persistence
 * and class-type services to TComponentHelper, TPersistentHelper and TObjectHelper.
 */
namespace Borland.Vcl {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    
    
    /// <summary>
    /// Extensible/customizable Task Dialog component (base class)
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public partial class TCustomTaskDialog : Component, IDisposable, IVclComponent, IPersistentComponent {
        
        /// <summary>
        /// Notification codes the native dialog passes as msg to CallbackProc. The switch there
        /// compares against these values directly, so they must match the codes the dialog sends,
        /// from 0 for creation up to 10 for the expand button.
        /// </summary>
        private const uint TDN_CREATED = 0;
        
        private const uint TDN_NAVIGATED = 1;
        
        private const uint TDN_BUTTON_CLICKED = 2;
        
        private const uint TDN_HYPERLINK_CLICKED = 3;
        
        private const uint TDN_TIMER = 4;
        
        private const uint TDN_DESTROYED = 5;
        
        private const uint TDN_RADIO_BUTTON_CLICKED = 6;
        
        private const uint TDN_DIALOG_CONSTRUCTED = 7;
        
        private const uint TDN_VERIFICATION_CLICKED = 8;
        
        private const uint TDN_HELP = 9;
        
        private const uint TDN_EXPANDO_BUTTON_CLICKED = 10;
        
        /// <summary>
        /// Message sent to the live dialog through WindowHandle to set the verification check box;
        /// SetFlags is its only sender here.
        /// </summary>
        private const uint TDM_CLICK_VERIFICATION = 0x0471;
        
        /// <summary>
        /// Message that replaces the text of one dialog element. Its wParam is one of the TDE_
        /// indices below, and the text travels through SendTextMessage.
        /// </summary>
        private const uint TDM_UPDATE_ELEMENT_TEXT = 0x0472;
        
        /// <summary>
        /// Message that replaces the main or footer icon. Its wParam picks the slot with a TDIE_
        /// index, and lParam carries an entry taken from CustomIconIds.
        /// </summary>
        private const uint TDM_UPDATE_ICON = 0x0474;
        
        /// <summary>
        /// Element indices for TDM_UPDATE_ELEMENT_TEXT. SetText uses TDE_CONTENT, SetExpandedText
        /// uses TDE_EXPANDED_INFORMATION, SetFooterText uses TDE_FOOTER and SetTitle uses
        /// TDE_MAIN_INSTRUCTION.
        /// </summary>
        private const int TDE_CONTENT = 0;
        
        private const int TDE_EXPANDED_INFORMATION = 1;
        
        private const int TDE_FOOTER = 2;
        
        private const int TDE_MAIN_INSTRUCTION = 3;
        
        /// <summary>
        /// Icon slot indices for TDM_UPDATE_ICON, used by SetMainIcon and SetFooterIcon
        /// respectively.
        /// </summary>
        private const int TDIE_ICON_MAIN = 0;
        
        private const int TDIE_ICON_FOOTER = 1;
        
        /// <summary>
        /// Return values of CallbackProc. S_OK lets the dialog carry on with its default
        /// processing; S_FALSE is returned when a button handler refuses to close or a timer
        /// handler requests a reset.
        /// </summary>
        private const int S_OK = 0;
        
        private const int S_FALSE = 1;
        
        /// <summary>
        /// Written by DoOnButtonClicked just before the click handler runs. The as cast leaves it
        /// null when the lookup result is not a TTaskDialogButtonItem.
        /// </summary>
        internal TTaskDialogButtonItem ClickedButton;
        
        /// <summary>
        /// Owned collection of custom buttons, created in the constructor and freed in Dispose. The
        /// Buttons setter copies into it with Assign instead of replacing the reference.
        /// </summary>
        internal TTaskDialogButtons ButtonList;
        
        internal String CaptionText;
        
        internal TTaskDialogCommonButtons CommonButtonsValue;
        
        /// <summary>
        /// Owned icon objects, created once in the constructor. They are updated in place by
        /// Assign, so references handed out by CustomFooterIcon and CustomMainIcon keep pointing at
        /// the live images.
        /// </summary>
        internal TIcon FooterIconImage;
        
        internal TIcon MainIconImage;
        
        internal TTaskDialogCommonButton DefaultButtonValue;
        
        internal String ExpandButtonText;
        
        /// <summary>
        /// Expand state last reported through DoOnExpandButtonClicked and read by the Expanded
        /// property.
        /// </summary>
        internal Boolean ExpandedState;
        
        internal String ExpandedTextValue;
        
        internal TTaskDialogFlags FlagsValue;
        
        internal TTaskDialogIcon FooterIconValue;
        
        internal String FooterTextValue;
        
        /// <summary>
        /// Native dialog window, zero from the constructor until CallbackProc receives
        /// TDN_DIALOG_CONSTRUCTED. Every live-updating setter tests it against zero before sending
        /// a message.
        /// </summary>
        internal IntPtr WindowHandle;
        
        /// <summary>
        /// Help context handed to Application.HelpContext when TDN_HELP arrives; the value 0
        /// suppresses the help call.
        /// </summary>
        internal int HelpContextId;
        
        internal TTaskDialogIcon MainIconValue;
        
        /// <summary>
        /// Cleared to 0 by Execute(IntPtr) before each run and exposed through ModalResult.
        /// </summary>
        internal TModalResult ModalResultValue;
        
        internal TTaskDialogProgressBar ProgressBarValue;
        
        /// <summary>
        /// Written by DoOnRadioButtonClicked from a lookup in RadioButtonList and read through
        /// RadioButton.
        /// </summary>
        internal TTaskDialogRadioButtonItem SelectedRadioButton;
        
        internal TTaskDialogButtons RadioButtonList;
        
        internal String TextValue;
        
        internal String TitleValue;
        
        /// <summary>
        /// Link target stored by DoOnHyperlinkClicked and read through URL.
        /// </summary>
        internal String UrlValue;
        
        internal String VerificationValue;
        
        /// <summary>
        /// Backing fields for the events. Each holds a single delegate, and the DoOn methods test
        /// it for null before calling it.
        /// </summary>
        internal TTaskDlgClickEvent ButtonClickedHandler;
        
        internal TNotifyEvent FOnDialogConstructed;
        
        internal TNotifyEvent DialogCreatedHandler;
        
        internal TNotifyEvent DialogDestroyedHandler;
        
        internal TNotifyEvent FOnExpanded;
        
        internal TNotifyEvent HyperlinkClickedHandler;
        
        internal TNotifyEvent NavigatedHandler;
        
        internal TNotifyEvent RadioButtonClickedHandler;
        
        internal TTaskDlgTimerEvent TimerHandler;
        
        internal TNotifyEvent VerificationClickedHandler;
        
        /// <summary>
        /// Guards Dispose so the owned objects are released once. It is set only after base.Dispose
        /// has returned.
        /// </summary>
        protected internal bool Disposed_;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetButtons([In] TTaskDialogButtons Value) {
            // Equals here is the static object.Equals. Passing the list already held, for example
            // the instance returned by Buttons, skips the copy; any other list has its items
            // copied into the owned collection.
            if (!Equals(Value, this.ButtonList)) {
                this.ButtonList.Assign(Value);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetExpandedText([In] String Value) {
            // CompareStrings returns 0 for equal strings, so assigning the same text again changes
            // nothing and sends no message.
            if (Borland.Delphi.Units.System.CompareStrings(Value, this.ExpandedTextValue) != 0) {
                this.ExpandedTextValue = Value;
                // Before TDN_DIALOG_CONSTRUCTED the handle is zero, so only the field is updated.
                if (this.WindowHandle != IntPtr.Zero) {
                    // Replaces the expanded-information text of the open dialog with the stored
                    // value.
                    Borland.Vcl.Units.Messages.SendTextMessage(this.WindowHandle, TDM_UPDATE_ELEMENT_TEXT, new IntPtr(TDE_EXPANDED_INFORMATION), this.ExpandedTextValue);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFooterIcon([In] TTaskDialogIcon Value) {
            // An unchanged enum value sends nothing to the window.
            if (Value != this.FooterIconValue) {
                this.FooterIconValue = Value;
                if (this.WindowHandle != IntPtr.Zero) {
                    // The enum ordinal indexes CustomIconIds, so that table's order must follow
                    // TTaskDialogIcon's order. The entry found is cast to IntPtr and sent as
                    // lParam for the footer slot.
                    Interop.NativeMethods.SendMessage(this.WindowHandle, TDM_UPDATE_ICON, new IntPtr(TDIE_ICON_FOOTER), ((IntPtr)(Borland.Vcl.Units.Dialogs.CustomIconIds[((int)(this.FooterIconValue))])));
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFooterText([In] String Value) {
            // Same change test as the other text setters: equal strings leave the field and the
            // window alone.
            if (Borland.Delphi.Units.System.CompareStrings(Value, this.FooterTextValue) != 0) {
                this.FooterTextValue = Value;
                if (this.WindowHandle != IntPtr.Zero) {
                    // Replaces the footer text of the open dialog with the stored value.
                    Borland.Vcl.Units.Messages.SendTextMessage(this.WindowHandle, TDM_UPDATE_ELEMENT_TEXT, new IntPtr(TDE_FOOTER), this.FooterTextValue);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFlags([In] TTaskDialogFlags Value) {
            if (Value != this.FlagsValue) {
                // WasChecked reads the verification bit of the flags stored so far.
                bool WasChecked = (this.FlagsValue & TTaskDialogFlags.tfVerificationFlagChecked) != 0;
                // IsChecked needs both the new verification bit and a live window, so with no
                // handle it is false whatever the new bit says.
                bool IsChecked = ((Value & TTaskDialogFlags.tfVerificationFlagChecked) != 0) && (this.WindowHandle != IntPtr.Zero);
                // A message is sent only when these two computed states differ.
                if (WasChecked != IsChecked) {
                    // Sends wParam -1 when the new flags have the verification bit and zero when
                    // they do not; lParam is always zero.
                    Interop.NativeMethods.SendMessage(this.WindowHandle, TDM_CLICK_VERIFICATION, (((Value & TTaskDialogFlags.tfVerificationFlagChecked) != 0) ? new IntPtr(-1) : IntPtr.Zero), IntPtr.Zero);
                }
                // The new flags are stored whether or not a message went out.
                this.FlagsValue = Value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMainIcon([In] TTaskDialogIcon Value) {
            // An unchanged main icon sends nothing.
            if (Value != this.MainIconValue) {
                this.MainIconValue = Value;
                if (this.WindowHandle != IntPtr.Zero) {
                    // Looks up the main icon's ordinal in CustomIconIds, as SetFooterIcon does,
                    // and sends it for the main slot.
                    Interop.NativeMethods.SendMessage(this.WindowHandle, TDM_UPDATE_ICON, new IntPtr(TDIE_ICON_MAIN), ((IntPtr)(Borland.Vcl.Units.Dialogs.CustomIconIds[((int)(this.MainIconValue))])));
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRadioButtons([In] TTaskDialogButtons Value) {
            // Same pattern as SetButtons: an equal list is ignored, and any other list is copied
            // into the owned RadioButtonList.
            if (!Equals(Value, this.RadioButtonList)) {
                this.RadioButtonList.Assign(Value);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetText([In] String Value) {
            // Equal content text is ignored, so no redundant message reaches the window.
            if (Borland.Delphi.Units.System.CompareStrings(Value, this.TextValue) != 0) {
                this.TextValue = Value;
                if (this.WindowHandle != IntPtr.Zero) {
                    // Replaces the content text of the open dialog.
                    Borland.Vcl.Units.Messages.SendTextMessage(this.WindowHandle, TDM_UPDATE_ELEMENT_TEXT, new IntPtr(TDE_CONTENT), this.TextValue);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetTitle([In] String Value) {
            // Equal title text is ignored, just as in SetText.
            if (Borland.Delphi.Units.System.CompareStrings(Value, this.TitleValue) != 0) {
                this.TitleValue = Value;
                if (this.WindowHandle != IntPtr.Zero) {
                    // Replaces the main instruction text of the open dialog.
                    Borland.Vcl.Units.Messages.SendTextMessage(this.WindowHandle, TDM_UPDATE_ELEMENT_TEXT, new IntPtr(TDE_MAIN_INSTRUCTION), this.TitleValue);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCustomFooterIcon([In] TIcon Value) {
            // Copies the image into the owned TIcon with Assign; the FooterIconImage reference
            // itself never changes. No message goes to a live dialog here.
            if (!Equals(Value, this.FooterIconImage)) {
                this.FooterIconImage.Assign(Value);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCustomMainIcon([In] TIcon Value) {
            // Copies the image into the owned MainIconImage, keeping the same object reference.
            if (!Equals(Value, this.MainIconImage)) {
                this.MainIconImage.Assign(Value);
            }
        }
        
        /// <summary>
        /// Invokes the OnButtonClicked event handler
        /// </summary>
        /// <param name="AModalResult">Modal result code that identifies the clicked button.</param>
        /// <param name="CanClose">Set this to True if the dialog can be cancelled, False otherwise.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnButtonClicked(int AModalResult, ref bool CanClose) {
            // With no handler assigned nothing is recorded: ClickedButton keeps its previous value
            // and CanClose stays as the caller passed it.
            if (this.ButtonClickedHandler != null) {
                // The lookup runs before the handler call, so Button already reflects this click
                // inside the handler.
                this.ClickedButton = this.ButtonList.FindButton(((TModalResult)(AModalResult))) as TTaskDialogButtonItem;
                // The handler may set CanClose to false; CallbackProc then returns S_FALSE and the
                // dialog stays open.
                this.ButtonClickedHandler(this, ((TModalResult)(AModalResult)), ref CanClose);
            }
        }
        
        /// <summary>
        /// Invokes the OnDialogConstructed event handler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnDialogContructed() {
            // CallbackProc calls this last in its TDN_DIALOG_CONSTRUCTED case, after WindowHandle,
            // initial selections and the progress bar are set, so the handler can already use
            // Handle.
            if (this.FOnDialogConstructed != null) {
                this.FOnDialogConstructed(this);
            }
        }
        
        /// <summary>
        /// Invokes the OnDialogCreated event handler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnDialogCreated() {
            // Called for TDN_CREATED; WindowHandle is not written in this case.
            if (this.DialogCreatedHandler != null) {
                this.DialogCreatedHandler(this);
            }
        }
        
        /// <summary>
        /// Invokes the OnDialogDestroyed event handler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnDialogDestroyed() {
            // Called for TDN_DESTROYED; WindowHandle keeps its last value afterwards.
            if (this.DialogDestroyedHandler != null) {
                this.DialogDestroyedHandler(this);
            }
        }
        
        /// <summary>
        /// Invokes the OnExpanded event handler
        /// </summary>
        /// <param name="Expanded">Specifies whether the dialog is expanded and the OnExpanded event triggered because the user
        ///  clicked on the expand button, or whether the event was triggered because the
        ///  application set the Expanded property to True .</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnExpandButtonClicked(bool Expanded) {
            // ExpandedState is written only when a handler is assigned, so without one Expanded
            // keeps its old value.
            if (this.FOnExpanded != null) {
                // Stored before the handler runs, so Expanded reports the new state inside it.
                this.ExpandedState = Expanded;
                this.FOnExpanded(this);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnHelp() {
            // A zero context skips help entirely. Any exception thrown by the help call is caught
            // here, so it does not propagate out of CallbackProc.
            if (this.HelpContextId != 0) {
                try {
                    Borland.Vcl.Units.Forms.Application.HelpContext(((THelpContext)(this.HelpContextId)));
                }
                catch (Exception E) {
                    // ExceptionObject holds the caught exception while ShowHelpException runs and
                    // is reset to null afterwards.
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    this.ShowHelpException(E);
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
        }
        
        /// <summary>
        /// Invokes the OnHyperlinkClicked event handler
        /// </summary>
        /// <param name="AURL">URL of the hyperlink that was clicked</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnHyperlinkClicked([In] String AURL) {
            // The URL is recorded only when a handler exists, so URL keeps its previous value
            // otherwise.
            if (this.HyperlinkClickedHandler != null) {
                this.UrlValue = AURL;
                this.HyperlinkClickedHandler(this);
            }
        }
        
        /// <summary>
        /// Invokes the OnNavigated event handler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnNavigated() {
            // Called for TDN_NAVIGATED with no extra data.
            if (this.NavigatedHandler != null) {
                this.NavigatedHandler(this);
            }
        }
        
        /// <summary>
        /// Invokes the OnRadioButtonClicked event handler
        /// </summary>
        /// <param name="ButtonID">Modal result identifier of the radio button that was clicked</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnRadioButtonClicked(int ButtonID) {
            // Radio selection is recorded only when a handler is assigned, so RadioButton can lag
            // behind the dialog without one.
            if (this.RadioButtonClickedHandler != null) {
                // The ID from wParam is converted to TModalResult for the lookup. The as cast
                // yields null when no TTaskDialogRadioButtonItem comes back.
                this.SelectedRadioButton = this.RadioButtonList.FindButton(((TModalResult)(ButtonID))) as TTaskDialogRadioButtonItem;
                this.RadioButtonClickedHandler(this);
            }
        }
        
        /// <summary>
        /// Invokes the OnTimer event handler
        /// </summary>
        /// <param name="TickCount">Total time (in milliseconds) since the dialog was displayed.</param>
        /// <param name="Reset">Set this to True if you want to reset the timer counter to zero. Set it to False otherwise.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnTimer(uint TickCount, ref bool Reset) {
            // Reset starts false in CallbackProc; a handler that sets it true makes CallbackProc
            // return S_FALSE.
            if (this.TimerHandler != null) {
                this.TimerHandler(this, TickCount, ref Reset);
            }
        }
        
        /// <summary>
        /// Displays a message box with information about a runtime exception.
        /// </summary>
        /// <param name="E">The Delphi exception that needs to be displayed</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ShowHelpException(Exception E) {
            // Builds the MessageBox style: an error icon, plus right-to-left reading when the
            // application uses it.
            int MB_ICONERROR = 0x00000010;
            int MB_RTLREADING = 0x00100000;
            int Flags = MB_ICONERROR;
            if (Borland.Vcl.Units.Forms.Application.UseRightToLeftReading()) {
                Flags = Flags | MB_RTLREADING;
            }
            String Message_ = E.Message;
            // Walks to the innermost exception and keeps the deepest non-empty message. For
            // example, an outer exception "A" wrapping an inner "B" moves to the inner one and
            // takes "B", and the next pass ends because GetBaseException returns the inner
            // exception itself. Had the inner message been empty, "A" would remain.
            while (true) {
                Exception BaseException = E.GetBaseException();
                if (!Equals(BaseException, E)) {
                    E = BaseException;
                    if (Borland.Delphi.Units.System.CompareStrings(E.Message, "") != 0) {
                        Message_ = E.Message;
                    }
                }
                else {
                    break;
                }
            }
            
            if (Borland.Delphi.Units.System.CompareStrings(Message_, "") != 0) {
                if ((Message_[((Message_.Length)) - 1] > '.')) {
                    Message_ = Message_ + "";
                }
            }
            
            // Shown with the dialog window as owner and the application title as caption. Before
            // TDN_DIALOG_CONSTRUCTED the owner handle is zero.
            Interop.NativeMethods.MessageBox(this.WindowHandle, Message_, Borland.Vcl.Units.Forms.Application.Title, ((uint)(Flags)));
        }
        
        /// <summary>
        /// Callback procedure for Win32 notifications
        /// </summary>
        /// <param name="hwnd">Window handle of dialog</param>
        /// <param name="msg">Specifies the notification code</param>
        /// <param name="wParam">Indicates additional information: button ID for OnButtonClicked notification, checked value for OnVerificationClicked notification, or tick count for OnTick notification.</param>
        /// <param name="lParam">Indicates additional information: hyperlink URL for OnHyperlinkClicked notification, checked value for OnRadioButtonClicked notification, or expanded state for OnExpanded notification.</param>
        /// <param name="lpRefData">Pointer to application-defined context data provided when creating the dialog</param>
        /// <returns>Host calls this function synchronously, returning S_OK to allow additional processing, or S_FALSE to prevent default processing. For example, to prevent the Task Dialog from closing when a button is clicked, return S_FALSE when the TDN_BUTTON_CLICKED notification is received.</returns>
        [return: HRESULT]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int CallbackProc([THandle] IntPtr hwnd, uint msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam, [THandle] IntPtr lpRefData) {
            // Starts as S_OK; only the button and timer cases can change it.
            int Result = Convert.ToInt32(S_OK);
            // Codes not listed fall through the switch and return S_OK.
            switch (msg) {
                case TDN_CREATED:
                    this.DoOnDialogCreated();
                    break;
                case TDN_NAVIGATED:
                    this.DoOnNavigated();
                    break;
                case TDN_BUTTON_CLICKED:
                    {
                        // CanClose defaults to true, so a click closes the dialog unless a handler
                        // clears it.
                        Boolean CanClose = true;
                        // wParam carries the button ID, which DoOnButtonClicked converts to
                        // TModalResult.
                        this.DoOnButtonClicked(((int)(wParam)), ref CanClose);
                        if (Equals(CanClose, false)) {
                            Result = Convert.ToInt32(S_FALSE);
                        }
                    }
                    break;
                case TDN_HYPERLINK_CLICKED:
                    // lParam points to a UTF-16 link string, which PtrToStringUni copies into a
                    // managed string before the handler sees it.
                    this.DoOnHyperlinkClicked(Marshal.PtrToStringUni(lParam));
                    break;
                case TDN_TIMER:
                    {
                        // Reset defaults to false, so the count continues unless the handler asks
                        // for a reset.
                        Boolean Reset = false;
                        // wParam carries the elapsed tick count, narrowed to uint.
                        this.DoOnTimer(((uint)(wParam)), ref Reset);
                        if (Equals(Reset, true)) {
                            Result = Convert.ToInt32(S_FALSE);
                        }
                    }
                    break;
                case TDN_DESTROYED:
                    this.DoOnDialogDestroyed();
                    break;
                case TDN_RADIO_BUTTON_CLICKED:
                    // wParam carries the ID of the radio button that was clicked.
                    this.DoOnRadioButtonClicked(((int)(wParam)));
                    break;
                // The order in this case matters: the handle is stored first, then the initial
                // list selections, then the progress bar, and the OnDialogConstructed handler runs
                // last.
                case TDN_DIALOG_CONSTRUCTED:
                    // Keep a window handle internally
                    this.WindowHandle = hwnd;
                    // Apply initial selections
                    this.ButtonList.SetInitialState();
                    this.RadioButtonList.SetInitialState();
                    // Setup progress bar
                    this.ProgressBarValue.Initialize();
                    // Notify
                    this.DoOnDialogContructed();
                    break;
                case TDN_VERIFICATION_CLICKED:
                    // The check state is true only when wParam equals exactly 1; zero or any other
                    // value is passed as false.
                    this.DoOnVerificationClicked((IntPtr.Equals(wParam, (IntPtr.Zero + 1))));
                    break;
                case TDN_HELP:
                    this.DoOnHelp();
                    break;
                case TDN_EXPANDO_BUTTON_CLICKED:
                    // Any non-zero wParam counts as expanded.
                    this.DoOnExpandButtonClicked((((int)(wParam)) != 0));
                    break;
            }
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomTaskDialog(Component AOwner) {
            // Runtime bootstrap runs first, then TComponentHelper.Create sets up the component
            // part with AOwner before any field is filled.
            Bootstrap.RuntimeInitializer.Initialize();
            TComponentHelper.Create(this, AOwner);
            // Both lists are owned by this component. They differ only in the item class passed
            // in: custom button items here and radio button items below.
            this.ButtonList = new TTaskDialogButtons(this, TTaskDialogButtonItem.ButtonItemClass.Instance209);
            // Defaults: OK and Cancel common buttons with OK as the default button, cancellation
            // allowed, an information main icon and no footer icon.
            this.CommonButtonsValue = (TTaskDialogCommonButtons.tcbOk | TTaskDialogCommonButtons.tcbCancel);
            this.FooterIconImage = new TIcon();
            this.MainIconImage = new TIcon();
            this.DefaultButtonValue = TTaskDialogCommonButton.tcbOk;
            this.FlagsValue = TTaskDialogFlags.tfAllowDialogCancellation;
            this.FooterIconValue = TTaskDialogIcon.tdiNone;
            // Stays zero until the native dialog reports TDN_DIALOG_CONSTRUCTED.
            this.WindowHandle = IntPtr.Zero;
            this.MainIconValue = TTaskDialogIcon.tdiInformation;
            // The progress bar takes this component as its owner; CallbackProc calls its
            // Initialize method once the window exists.
            this.ProgressBarValue = new TTaskDialogProgressBar(this);
            this.RadioButtonList = new TTaskDialogButtons(this, TTaskDialogRadioButtonItem.TaskDialogRadioButtonItemClass.Instance211);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new virtual void Dispose() {
            // A second call does nothing because Disposed_ is set at the end of the first.
            if (Disposed_ == false) {
                // Frees the five objects the constructor created, then disposes the base
                // Component.
                this.ButtonList.Free();
                this.FooterIconImage.Free();
                this.MainIconImage.Free();
                this.ProgressBarValue.Free();
                this.RadioButtonList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Execute() {
            bool Result;
            IntPtr ParentWnd;
            // Parent window choice: the screen's active form if there is one, otherwise
            // Application.ActiveFormHandle, and when that is zero the application window handle.
            if ((Borland.Vcl.Units.Forms.Screen.ActiveForm == null)) {
                ParentWnd = Borland.Vcl.Units.Forms.Application.ActiveFormHandle;
                if (IntPtr.Equals(ParentWnd, (IntPtr.Zero + 0))) {
                    ParentWnd = Borland.Vcl.Units.Forms.Application.Handle;
                }
            }
            else {
                ParentWnd = Borland.Vcl.Units.Forms.Screen.ActiveForm.Handle;
            }
            // Hands the chosen parent to the overload that clears the result and runs the dialog.
            Result = this.Execute(ParentWnd);
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Execute([THandle] IntPtr ParentWnd) {
            // Clears the result left by an earlier run before DoExecute starts.
            this.ModalResultValue = 0;
            return this.DoExecute(ParentWnd);
        }
        
        /// <summary>
        /// Represents the button that the user clicked to dismiss the dialog box.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogButtonItem Button {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Filled in by DoOnButtonClicked during a run.
                return this.ClickedButton;
            }
            set {
                // Writes the field directly; the next click that has a handler overwrites it.
                this.ClickedButton = value;
            }
        }
        
        /// <summary>
        /// Contains the custom buttons to display in the dialog box.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogButtons Buttons {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the owned collection, so callers can edit it in place.
                return this.ButtonList;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Copies the given items through SetButtons; the owned collection is kept.
                this.SetButtons(value);
            }
        }
        
        /// <summary>
        /// Specifies the dialog window title to display in its title bar.
        /// </summary>
        [Browsable(false)]
        public String Caption {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Plain field; unlike Title or Text, setting it sends nothing to an open dialog.
                return this.CaptionText;
            }
            set {
                this.CaptionText = value;
            }
        }
        
        /// <summary>
        /// Specifies which standard buttons to display in the dialog box.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogCommonButtons CommonButtons {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Plain field read directly by callers.
                return this.CommonButtonsValue;
            }
            set {
                // Stored without any message to an open dialog.
                this.CommonButtonsValue = value;
            }
        }
        
        /// <summary>
        /// User-defined icon to overrideFooterIcon.
        /// </summary>
        [Browsable(false)]
        public TIcon CustomFooterIcon {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the owned icon object, which stays the same for the component's
                // lifetime.
                return this.FooterIconImage;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Copies the image through SetCustomFooterIcon.
                this.SetCustomFooterIcon(value);
            }
        }
        
        /// <summary>
        /// User-defined icon to override MainIcon.
        /// </summary>
        [Browsable(false)]
        public TIcon CustomMainIcon {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the owned main icon object.
                return this.MainIconImage;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Copies the image through SetCustomMainIcon.
                this.SetCustomMainIcon(value);
            }
        }
        
        /// <summary>
        /// Identifies the default button used when a user interface event causes a notification to return (such as pressing the ENTER key).
        /// </summary>
        [Browsable(false)]
        public TTaskDialogCommonButton DefaultButton {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Plain field, OK after construction.
                return this.DefaultButtonValue;
            }
            set {
                // Stored without any message to an open dialog.
                this.DefaultButtonValue = value;
            }
        }
        
        /// <summary>
        /// Specifies the text label to display in the check box.
        /// </summary>
        [Browsable(false)]
        public String VerificationText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Plain field for the check box label.
                return this.VerificationValue;
            }
            set {
                // Stored only; an open dialog's label is not updated.
                this.VerificationValue = value;
            }
        }
        
        /// <summary>
        /// Specifies the text label to display in the expandable section.
        /// </summary>
        [Browsable(false)]
        public String ExpandButtonCaption {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Plain field for the expand button label.
                return this.ExpandButtonText;
            }
            set {
                // Stored without any message to an open dialog.
                this.ExpandButtonText = value;
            }
        }
        
        /// <summary>
        /// Specifies whether user has expanded the dialog to show the expandable section.
        /// </summary>
        [Browsable(false)]
        public bool Expanded {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Read-only view of ExpandedState, which only the callback path writes.
                return this.ExpandedState;
            }
        }
        
        /// <summary>
        /// Indicates the text to show in the expandable area when it is expanded.
        /// </summary>
        [Browsable(false)]
        public String ExpandedText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored expanded-information text.
                return this.ExpandedTextValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetExpandedText, which also updates an open dialog.
                this.SetExpandedText(value);
            }
        }
        
        /// <summary>
        /// Specifies options that control the appearance and behavior of the dialog box.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogFlags Flags {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored flag set.
                return this.FlagsValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetFlags, which can set the verification box of an open dialog.
                this.SetFlags(value);
            }
        }
        
        /// <summary>
        /// An icon from the predefined list to show in the footer area of the dialog
        /// </summary>
        [Browsable(false)]
        public TTaskDialogIcon FooterIcon {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored footer icon choice.
                return this.FooterIconValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetFooterIcon, which also updates an open dialog.
                this.SetFooterIcon(value);
            }
        }
        
        /// <summary>
        /// Specifies the text label to display in the footer area of the dialog box.
        /// </summary>
        [Browsable(false)]
        public String FooterText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored footer text.
                return this.FooterTextValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetFooterText, which also updates an open dialog.
                this.SetFooterText(value);
            }
        }
        
        /// <summary>
        /// Identifies the handle of the window being created, notification code-specific description.
        /// </summary>
        [THandle]
        [Browsable(false)]
        public IntPtr Handle {
            [return: THandle]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Zero until TDN_DIALOG_CONSTRUCTED has been handled.
                return this.WindowHandle;
            }
        }
        
        /// <summary>
        /// A VCL application specific help file context identifier.
        /// </summary>
        [Browsable(false)]
        public int HelpContext {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Zero means DoOnHelp makes no help call.
                return this.HelpContextId;
            }
            set {
                // Stored as given; no range check is applied.
                this.HelpContextId = value;
            }
        }
        
        /// <summary>
        /// An icon from the predefined list to show in the main area of the dialog
        /// </summary>
        [Browsable(false)]
        public TTaskDialogIcon MainIcon {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored main icon choice.
                return this.MainIconValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetMainIcon, which also updates an open dialog.
                this.SetMainIcon(value);
            }
        }
        
        /// <summary>
        /// Allows to specify the modal result value being returned after dialog completion
        /// </summary>
        [Browsable(false)]
        public TModalResult ModalResult {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Cleared to 0 at the start of Execute(IntPtr).
                return this.ModalResultValue;
            }
            set {
                // Stored as given.
                this.ModalResultValue = value;
            }
        }
        
        /// <summary>
        /// Contains the properties necessary to setup a 'modern' Windows progress bar.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogProgressBar ProgressBar {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the progress bar object held in ProgressBarValue.
                return this.ProgressBarValue;
            }
            set {
                // Replaces the reference itself; Dispose frees whichever object is stored at that
                // time.
                this.ProgressBarValue = value;
            }
        }
        
        /// <summary>
        /// Represents the radio button that the user has selected before confirming the selection.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogRadioButtonItem RadioButton {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Read-only; set by DoOnRadioButtonClicked.
                return this.SelectedRadioButton;
            }
        }
        
        /// <summary>
        /// Contains the list of radio buttons to display in the dialog box.
        /// </summary>
        [Browsable(false)]
        public TTaskDialogButtons RadioButtons {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the owned radio button collection.
                return this.RadioButtonList;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Copies items through SetRadioButtons into the owned collection.
                this.SetRadioButtons(value);
            }
        }
        
        /// <summary>
        /// This is the "main text"/"content text" of the task dialog.
        /// </summary>
        [Browsable(false)]
        public String Text {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored content text.
                return this.TextValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetText, which also updates an open dialog.
                this.SetText(value);
            }
        }
        
        /// <summary>
        /// This is the "main instruction"/ "title" of the task dialog.
        /// </summary>
        [Browsable(false)]
        public String Title {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the stored main instruction text.
                return this.TitleValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Goes through SetTitle, which also updates an open dialog.
                this.SetTitle(value);
            }
        }
        
        /// <summary>
        /// The URL of the hyperlink that the user clicked on
        /// </summary>
        [Browsable(false)]
        public String URL {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Read-only; holds the last link passed to a hyperlink handler.
                return this.UrlValue;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TTaskDlgClickEvent get_OnButtonClicked() {
            // The get_ and set_ pairs use the same backing field as the event accessors.
            // Synchronized makes each call take the lock on this instance.
            return this.ButtonClickedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnButtonClicked(TTaskDlgClickEvent Value) {
            // Assigns or clears the handler outright; null removes it.
            this.ButtonClickedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the user clicks a button and before the dialog is closed, used to prevent the dialog from closing.
        /// </summary>
        [Browsable(false)]
        public event TTaskDlgClickEvent OnButtonClicked {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // add stores the delegate in the single field, so the handler added last is the
                // one that runs.
                this.ButtonClickedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // remove clears the field only when it holds that same delegate; removing any
                // other delegate leaves it unchanged.
                if (this.ButtonClickedHandler == value) {
                    this.ButtonClickedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDialogConstructed() {
            // Returns the handler DoOnDialogContructed calls.
            return this.FOnDialogConstructed;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDialogConstructed(TNotifyEvent Value) {
            // Overwrites the handler in one step.
            this.FOnDialogConstructed = Value;
        }
        
        /// <summary>
        /// Triggered when the application creates the dialog but before it displayed it on screen
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnDialogConstructed {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Single-slot add: the handler added last replaces any earlier one.
                this.FOnDialogConstructed = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only when it holds this delegate.
                if (this.FOnDialogConstructed == value) {
                    this.FOnDialogConstructed = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDialogCreated() {
            // Returns the handler run for TDN_CREATED.
            return this.DialogCreatedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDialogCreated(TNotifyEvent Value) {
            // Overwrites the creation handler.
            this.DialogCreatedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the task dialog has been created and has navigated to its initial page
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnDialogCreated {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier creation handler.
                this.DialogCreatedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Leaves a different handler in place.
                if (this.DialogCreatedHandler == value) {
                    this.DialogCreatedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDialogDestroyed() {
            // Returns the handler run for TDN_DESTROYED.
            return this.DialogDestroyedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDialogDestroyed(TNotifyEvent Value) {
            // Overwrites the destruction handler.
            this.DialogDestroyedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the dialog is about to be closed and it is going to be destroyed
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnDialogDestroyed {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier destruction handler.
                this.DialogDestroyedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.DialogDestroyedHandler == value) {
                    this.DialogDestroyedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnExpanded() {
            // Returns the handler DoOnExpandButtonClicked calls; its presence also decides whether
            // ExpandedState is updated.
            return this.FOnExpanded;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnExpanded(TNotifyEvent Value) {
            // Assigning null here also stops Expanded from tracking the dialog.
            this.FOnExpanded = Value;
        }
        
        /// <summary>
        /// Triggered when the user clicks the Expand button in the dialog box
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnExpanded {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier expand handler.
                this.FOnExpanded = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.FOnExpanded == value) {
                    this.FOnExpanded = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnHyperlinkClicked() {
            // Returns the handler whose presence also decides whether URL is recorded.
            return this.HyperlinkClickedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnHyperlinkClicked(TNotifyEvent Value) {
            // Assigning null here also stops URL from being updated.
            this.HyperlinkClickedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the user clicks a hyperlink in the Text , Footer  or Expanded  sections of the dialog box
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnHyperlinkClicked {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier hyperlink handler.
                this.HyperlinkClickedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.HyperlinkClickedHandler == value) {
                    this.HyperlinkClickedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnNavigated() {
            // Returns the handler run for TDN_NAVIGATED.
            return this.NavigatedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnNavigated(TNotifyEvent Value) {
            // Overwrites the navigation handler.
            this.NavigatedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the application calls Navigate to apply new configuration to an existing dialog
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnNavigated {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier navigation handler.
                this.NavigatedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.NavigatedHandler == value) {
                    this.NavigatedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnRadioButtonClicked() {
            // Returns the handler whose presence also decides whether RadioButton is recorded.
            return this.RadioButtonClickedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnRadioButtonClicked(TNotifyEvent Value) {
            // Assigning null here also stops RadioButton from being updated.
            this.RadioButtonClickedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the user clicks one of the radio buttons in the dialog
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnRadioButtonClicked {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier radio handler.
                this.RadioButtonClickedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.RadioButtonClickedHandler == value) {
                    this.RadioButtonClickedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TTaskDlgTimerEvent get_OnTimer() {
            // Returns the timer handler, which receives the tick count and may request a reset.
            return this.TimerHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnTimer(TTaskDlgTimerEvent Value) {
            // Overwrites the timer handler.
            this.TimerHandler = Value;
        }
        
        /// <summary>
        /// Triggered periodically to indicate to the application that a given amount of time has elapsed.
        /// </summary>
        [Browsable(false)]
        public event TTaskDlgTimerEvent OnTimer {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier timer handler.
                this.TimerHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.TimerHandler == value) {
                    this.TimerHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnVerificationClicked() {
            // Returns the handler for verification clicks.
            return this.VerificationClickedHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnVerificationClicked(TNotifyEvent Value) {
            // Overwrites the verification handler.
            this.VerificationClickedHandler = Value;
        }
        
        /// <summary>
        /// Triggered when the user clicks the check box in the dialog
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnVerificationClicked {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Replaces any earlier verification handler.
                this.VerificationClickedHandler = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Clears the field only on a match.
                if (this.VerificationClickedHandler == value) {
                    this.VerificationClickedHandler = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string GetName() {
            // Name storage is handled by TComponentHelper; get_Name reads it through this method.
            return TComponentHelper.GetName(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        [return: TComponentName]
        public string get_Name() {
            return this.GetName();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([In] [TComponentName] String NewName) {
            // Virtual so subclasses can intercept renames. set_Name and the IVclComponent member
            // both route through it.
            TComponentHelper.SetName(this, NewName);
        }
        
        /// <summary>
        /// Explicit interface members forward to the protected virtual methods, so calls made
        /// through IVclComponent or IPersistentComponent reach any override in a subclass.
        /// </summary>
        void IVclComponent.SetName(string NewName) {
            this.SetName(NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void set_Name([In] [TComponentName] String NewName) {
            this.SetName(NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Name() {
            // Whether Name is written when the component is streamed is decided by
            // TComponentHelper.
            return TComponentHelper.stored_Name(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal object GetTag() {
            // Tag storage is handled by TComponentHelper; the Tag property reads and writes
            // through this method and SetTag.
            return TComponentHelper.GetTag(this);
        }
        
        /// <summary>
        /// This is a placeholder property that stores a reference to a value of any type.
        /// </summary>
        [Variant]
        [Browsable(true)]
        public object Tag {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Variant]
            get {
                return this.GetTag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant]
            set {
                this.SetTag(((value)));
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTag([Variant] object Value) {
            // Stores any object through TComponentHelper.
            TComponentHelper.SetTag(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In] [TComponentName] String NewName) {
            // Renames through TComponentHelper without going through the virtual SetName.
            TComponentHelper.ChangeName(this, NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer) {
            // Streaming of extra properties is handled by TComponentHelper unless a subclass
            // overrides this.
            TComponentHelper.DefineProperties(this, Filer);
        }
        
        void IPersistentComponent.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) {
            // Child enumeration for streaming, forwarded to TComponentHelper.
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) {
            this.GetChildren(Proc, Root);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildOwner() {
            // Owner used for children during streaming, taken from TComponentHelper.
            return TComponentHelper.GetChildOwner(this);
        }
        
        Component IVclComponent.GetChildOwner() {
            return this.GetChildOwner();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildParent() {
            // Parent used for children during streaming, taken from TComponentHelper.
            return TComponentHelper.GetChildParent(this);
        }
        
        Component IVclComponent.GetChildParent() {
            return this.GetChildParent();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MarshalByRefObject GetOwner() {
            // Returns the owner recorded by TComponentHelper.
            return TComponentHelper.GetOwner(this);
        }
        
        MarshalByRefObject IPersistentComponent.GetOwner() {
            return this.GetOwner();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TComponentSite GetSiteObject() {
            // Site object as kept by TComponentHelper.
            return TComponentHelper.GetSiteObject(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleDisposed(object Sender, EventArgs Args) {
            // Forwards the sender and arguments to TComponentHelper for its own handling.
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Loaded() {
            // Post-load hook; the default work is done by TComponentHelper.
            TComponentHelper.Loaded(this);
        }
        
        void IVclComponent.Loaded() {
            this.Loaded();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(Component AComponent, TOperation Operation) {
            // Notification about another component, forwarded with the operation kind to
            // TComponentHelper.
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        
        void IVclComponent.Notification(Component AComponent, TOperation Operation) {
            this.Notification(AComponent, Operation);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaletteCreated() {
            // Palette hook forwarded to TComponentHelper.
            TComponentHelper.PaletteCreated(this);
        }
        
        void IVclComponent.PaletteCreated() {
            this.PaletteCreated();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader Reader) {
            // Reads streamed state through TComponentHelper.
            TComponentHelper.ReadState(this, Reader);
        }
        
        void IVclComponent.ReadState(TReader Reader) {
            this.ReadState(Reader);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestor(bool Value) {
            // These state setters each forward one flag to TComponentHelper.
            TComponentHelper.SetAncestor(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
            // SetChildren defaults to true, and the value is passed on unchanged.
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetInline(bool Value) {
            TComponentHelper.SetInline(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesignInstance(bool Value) {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChildOrder(Component Child, int Order) {
            // Child ordering forwarded to TComponentHelper.
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void IVclComponent.SetChildOrder(Component Child, int Order) {
            this.SetChildOrder(Child, Order);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updating() {
            // Updating and Updated form the pair that TComponentHelper handles around an update.
            TComponentHelper.Updating(this);
        }
        
        void IVclComponent.Updating() {
            this.Updating();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updated() {
            TComponentHelper.Updated(this);
        }
        
        void IVclComponent.Updated() {
            this.Updated();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(Component AComponent, [In] String CurName, [In] String NewName) {
            // Rename validation delegated to TComponentHelper with both the current and the new
            // name.
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) {
            this.ValidateRename(AComponent, CurName, NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(Component AComponent) {
            // Container check delegated to TComponentHelper.
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void IVclComponent.ValidateContainer(Component AComponent) {
            this.ValidateContainer(AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(Component AComponent) {
            // Insert check delegated to TComponentHelper.
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void IVclComponent.ValidateInsert(Component AComponent) {
            this.ValidateInsert(AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter Writer) {
            // Writes streamed state through TComponentHelper.
            TComponentHelper.WriteState(this, Writer);
        }
        
        void IVclComponent.WriteState(TWriter Writer) {
            this.WriteState(Writer);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DestroyComponents() {
            // Owned-component management forwarded to TComponentHelper.
            TComponentHelper.DestroyComponents(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroying() {
            TComponentHelper.Destroying(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction Action) {
            // Action handling forwarded to TComponentHelper; its result is returned unchanged.
            return TComponentHelper.ExecuteAction(this, Action);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Component FindComponent([In] string AName) {
            // Name lookup among owned components, done by TComponentHelper.
            return TComponentHelper.FindComponent(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeNotification(Component AComponent) {
            // Free-notification registration and removal go through TComponentHelper.
            TComponentHelper.FreeNotification(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotification(Component AComponent) {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetEnumerator() {
            // Enumerator over owned components supplied by TComponentHelper.
            return TComponentHelper.GetEnumerator(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Component GetParentComponent() {
            // Parent and name-path queries answered by TComponentHelper.
            return TComponentHelper.GetParentComponent(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetNamePath() {
            return TComponentHelper.GetNamePath(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HasParent() {
            return TComponentHelper.HasParent(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertComponent(Component AComponent) {
            // Adding and removing owned components is done by TComponentHelper.
            TComponentHelper.InsertComponent(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveComponent(Component AComponent) {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(Component Value) {
            // Parent assignment forwarded to TComponentHelper.
            TComponentHelper.SetParentComponent(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubComponent(bool IsSubComponent) {
            // Subcomponent flag forwarded to TComponentHelper.
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction Action) {
            // Action update forwarded to TComponentHelper.
            return TComponentHelper.UpdateAction(this, Action);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsImplementorOf([In] [IInterface] object I) {
            // Interface ownership checks forwarded to TComponentHelper.
            return TComponentHelper.IsImplementorOf(this, I);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation) {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(Component Instance, [In] string NewName) {
            // Static helpers that act on any Component instance, not just this one.
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(Component Instance, Component Parent) {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(MarshalByRefObject Dest) {
            // Assignment to and from other objects is handled by TPersistentHelper.
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        void IPersistentComponent.AssignTo(MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(MarshalByRefObject Source) {
            TPersistentHelper.Assign(this, Source);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner() {
            // Root designer lookup handled by TPersistentHelper.
            return TPersistentHelper.GetRootDesigner(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            // Free goes through TObjectHelper rather than calling Dispose directly here.
            TObjectHelper.Free(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            // Returns this instance's class reference from TObjectHelper.
            return TObjectHelper.ClassType(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static String ClassName(TCustomTaskDialog.TaskDialogFactory Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TCustomTaskDialog.TaskDialogFactory Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TCustomTaskDialog.TaskDialogFactory Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TCustomTaskDialog.TaskDialogFactory Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TCustomTaskDialog.TaskDialogFactory Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TCustomTaskDialog.TaskDialogFactory Self, [In] string AName) {
            // Method lookup by name, forwarded with the factory as Self.
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string MethodName(TCustomTaskDialog.TaskDialogFactory Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName) {
            // Field lookup by name, forwarded to TObjectHelper for this instance.
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            // Message dispatch forwarded to TObjectHelper; Message is passed by reference so the
            // handler can change it.
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomTaskDialog() {
            // The type initializer runs the bootstrap and then forces the Dialogs unit's type
            // initializer. That way tables such as CustomIconIds are initialized before any
            // instance can use them.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }
        
        /// <summary>
        /// Meta class for task dialog
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TaskDialogFactory : ComponentClassType {
            
            /// <summary>
            /// Single shared factory, created by the static constructor below.
            /// </summary>
            public static TCustomTaskDialog.TaskDialogFactory Instance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TaskDialogFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                // Records TCustomTaskDialog's type handle as the type this class reference stands
                // for.
                this.FInstanceTypeHandle = typeof(TCustomTaskDialog).TypeHandle;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static TaskDialogFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                // Creates the shared instance first, then forces TCustomTaskDialog's own type
                // initializer to run.
                Instance = new TCustomTaskDialog.TaskDialogFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomTaskDialog).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateDialog(Component AOwner) {
                // Builds a new dialog owned by AOwner and returns it as object.
                Object Result = new TCustomTaskDialog(AOwner);
                return Result;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool Register, [In] String ClassID, [In] String ProgID) {
                // Registration work is forwarded to TComponentHelper with the factory, the flag
                // and both identifiers.
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
