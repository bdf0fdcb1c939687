using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    /// <summary>
    ///   The TApplication class encapsulates an application. </summary>
    [System.ComponentModel.Design.Serialization.RootDesignerSerializerAttribute("", "System.ComponentModel.Design.Serialization.TypeCodeDomSerializer, System.Design, Versio" +
        "n=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false)]
    [Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
    public partial class TApplication : System.ComponentModel.Component, System.IDisposable, IVclComponent, IPersistentComponent
    {
        /// <summary>
        /// This is the class-reference object for TApplication. Its static constructor builds the
        /// single Instance.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ApplicationClass : Borland.Delphi.ComponentClassType
        {
            public static TApplication.ApplicationClass Instance;

            public ApplicationClass()
               : base ()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TApplication).TypeHandle;
            }

            static ApplicationClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new TApplication.ApplicationClass();
                // This forces TApplication's static constructor, and with it the Forms unit's, to
                // run before Instance is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TApplication).TypeHandle);
            }
            
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object Result;
                Result = new TApplication(AOwner);
                return Result;
            }
            
            protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In()] string ClassID, [System.Runtime.InteropServices.In()] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
        
        /// <summary>
        ///   Indicates whether an application is currently active. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool Active
        {
            get
            {
                bool Result;
                Result = activeFlag;
                return Result;
            }
        }

        /// <summary>
        ///   Specifies the amount of time (in milliseconds) that can pass before an application updates its actions. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int ActionUpdateDelay
        {
            get
            {
                int Result;
                Result = actionUpdateDelayValue;
                return Result;
            }
            set
            {
                actionUpdateDelayValue = value;
            }
        }
        
        /// <summary>
        ///   Returns the handle of the active form. </summary>
        [THandle()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public IntPtr ActiveFormHandle
        {
            [return: THandle()]
            get
            {
                IntPtr Result;
                Result = GetActiveFormHandle();
                return Result;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool AllowTesting
        {
            get
            {
                bool Result;
                Result = allowTestingFlag;
                return Result;
            }
            set
            {
                allowTestingFlag = value;
            }
        }
        
        /// <summary>
        ///   Enables or disables automatic docking as forms are dragged. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool AutoDragDocking
        {
            get
            {
                bool Result;
                Result = autoDragDockingFlag;
                return Result;
            }
            set
            {
                autoDragDockingFlag = value;
            }
        }
        
        /// <summary>
        ///   Provides access to the application's help system. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public IHelpSystem HelpSystem
        {
            get
            {
                IHelpSystem Result;
                Result = helpSystemRef;
                return Result;
            }
        }
        
        /// <summary>
        ///   Provides access to the application's help files. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CurrentHelpFile
        {
            get
            {
                string Result;
                Result = GetCurrentHelpFile();
                return Result;
            }
        }
        
        /// <summary>
        ///   The DialogHandle property is the handle of the main dialog box of the application. </summary>
        [THandle()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public IntPtr DialogHandle
        {
            [return: THandle()]
            get
            {
                IntPtr Result;
                Result = GetDialogHandle();
                return Result;
            }
            [param: THandle()]
            set
            {
                SetDialogHandle(value);
            }
        }
        
        /// <summary>
        ///   Specifies whether Application should enumerate all other windows when activating hints. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool EnumAllWindowsOnActivateHint
        {
            get
            {
                bool Result;
                Result = enumAllWindowsFlag;
                return Result;
            }
            set
            {
                enumAllWindowsFlag = value;
            }
        }
        
        /// <summary>
        ///   Use ExeName to get the complete path and file name of the VCL application's .exe file. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string ExeName
        {
            get
            {
                string Result;
                Result = GetExeName();
                return Result;
            }
        }
        
        /// <summary>
        ///   Specifies the name of the help file associated with an application. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string HelpFile
        {
            get
            {
                string Result;
                Result = helpFileName;
                return Result;
            }
            
            set
            {
                helpFileName = value;
            }
        }
        
        /// <summary>
        ///   All standard controls support a hint that appears when the mouse hovers over the control for a short time. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Hint
        {
            get
            {
                string Result;
                Result = hintText;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetHintText(value);
            }
        }
        
        /// <summary>
        ///   Use HintColor to determine the hint color. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TColor HintColor
        {
            get
            {
                TColor Result;
                Result = hintColorValue;
                return Result;
            }
            set
            {
                SetHintColor(value);
            }
        }
        
        /// <summary>
        ///   Defines the amount of time the application shows a hint after the mouse moved over a control. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int HintHidePause
        {
            get
            {
                int Result;
                Result = hintHidePauseValue;
                return Result;
            }
            set
            {
                hintHidePauseValue = value;
            }
        }
        
        /// <summary>
        ///   Defines the amount of time a hint takes to appear after the mouse has been over a control. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int HintPause
        {
            get
            {
                int Result;
                Result = hintPauseValue;
                return Result;
            }
            set
            {
                hintPauseValue = value;
            }
        }
        
        /// <summary>
        ///   Specifies whether the application should consider hints short cut characters as actual characters. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool HintShortCuts
        {
            get
            {
                bool Result;
                Result = hintShortCutsFlag;
                return Result;
            }
            set
            {
                hintShortCutsFlag = value;
            }
        }
        
        /// <summary>
        ///   Defines the amount of time that may pass while the application is showing a hint when the mouse is moved, and yet the existing control continues to show a hint. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int HintShortPause
        {
            get
            {
                int Result;
                Result = hintShortPauseValue;
                return Result;
            }
            set
            {
                hintShortPauseValue = value;
            }
        }
        
        /// <summary>
        ///   Use this property to get or set the icon associated with the application. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIcon Icon
        {
            get
            {
                TIcon Result;
                Result = iconValue;
                return Result;
            }
            set
            {
                SetIcon(value);
            }
        }
        
        /// <summary>
        ///   The MainForm property is a pointer to the main form for the application. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TForm MainForm
        {
            get
            {
                TForm Result;
                Result = mainFormRef;
                return Result;
            }
        }
        
        /// <summary>
        ///   Returns the handle of the main form or the hidden window that represents the form. </summary>
        [THandle()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public IntPtr MainFormHandle
        {
            [return: THandle()]
            get
            {
                IntPtr Result;
                Result = GetMainFormHandle();
                return Result;
            }
        }
        
        /// <summary>
        ///   Setting MainFormOnTaskBar to true causes the application to display its main form in the taskbar. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool MainFormOnTaskBar
        {
            get
            {
                bool Result;
                Result = mainFormOnTaskBarFlag;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetMainFormOnTaskBar(value);
            }
        }
        
        /// <summary>
        ///   ModalLevel holds the current depth of modalness in windows that are non-TForms. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public int ModalLevel
        {
            get
            {
                int Result;
                Result = modalDepth;
                return Result;
            }
        }
        
        /// <summary>
        ///   Specifies the default method of popup form placement. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TPopupMode ModalPopupMode
        {
            get
            {
                TPopupMode Result;
                Result = modalPopupModeValue;
                return Result;
            }
            set
            {
                modalPopupModeValue = value;
            }
        }
        
        /// <summary>
        ///   Use BiDiMode to set the default mode for all forms in an application. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TBiDiMode BiDiMode
        {
            get
            {
                TBiDiMode Result;
                Result = currentBiDiMode;
                return Result;
            }
            set
            {
                ApplyBiDiMode(value);
            }
        }
        
        /// <summary>
        ///   Specifies the keyboard layout used for bi-directional windows. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string BiDiKeyboard
        {
            get
            {
                string Result;
                Result = bidiKeyboardLayout;
                return Result;
            }
            set
            {
                bidiKeyboardLayout = value;
            }
        }
        
        /// <summary>
        ///   Specifies the keyboard layout used for non bi-directional windows. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string NonBiDiKeyboard
        {
            get
            {
                string Result;
                Result = nonBidiKeyboardLayout;
                return Result;
            }
            set
            {
                nonBidiKeyboardLayout = value;
            }
        }
        
        /// <summary>
        ///   All controls have a hint that appears when the mouse hovers over the control for a short time. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool ShowHint
        {
            get
            {
                bool Result;
                Result = showHintFlag;
                return Result;
            }
            set
            {
                SetShowHint(value);
            }
        }
        
        /// <summary>
        ///   The ShowMainForm property determines whether application shows its MainForm or not. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool ShowMainForm
        {
            get
            {
                bool Result;
                Result = showMainFormFlag;
                return Result;
            }
            set
            {
                showMainFormFlag = value;
            }
        }
        
        /// <summary>
        ///   The Terminated property is true if the message loop is currently in the process of terminating (that is, because the application receives the WM_QUIT message). </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool Terminated
        {
            get
            {
                bool Result;
                Result = terminatedFlag;
                return Result;
            }
        }
        
        /// <summary>
        ///   The Title property contains the application's title. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Title
        {
            get
            {
                string Result;
                Result = GetTitleText();
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                SetTitle(value);
            }
        }
        
        /// <summary>
        ///   Use UpdateFormatSettings to specify whether formatting settings are updated with changes in windows regional settings. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool UpdateFormatSettings
        {
            get
            {
                bool Result;
                Result = updateFormatSettingsFlag;
                return Result;
            }
            set
            {
                updateFormatSettingsFlag = value;
            }
        }
        
        /// <summary>
        ///   Use UpdateMetricSettings to specify whether metric settings are updated with changes in windows regional settings. </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool UpdateMetricSettings
        {
            get
            {
                bool Result;
                Result = updateMetricSettingsFlag;
                return Result;
            }
            set
            {
                updateMetricSettingsFlag = value;
            }
        }
        
        /// <summary>
        ///   Occurs when the action trys to execute. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TActionEvent get_OnActionExecute()
        {
            TActionEvent Result;
            Result = actionExecuteHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnActionExecute(TActionEvent Value)
        {
            actionExecuteHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TActionEvent OnActionExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // Adding a handler replaces the stored one instead of combining, so every event in
                // this class holds at most one handler. Removing goes through Delegate.Remove,
                // which leaves null when the stored handler is the one removed.
                set_OnActionExecute(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnActionExecute((TActionEvent)Delegate.Remove(get_OnActionExecute(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when the action is updated. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TActionEvent get_OnActionUpdate()
        {
            TActionEvent Result;
            Result = actionUpdateHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnActionUpdate(TActionEvent Value)
        {
            actionUpdateHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TActionEvent OnActionUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnActionUpdate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnActionUpdate((TActionEvent)Delegate.Remove(get_OnActionUpdate(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when an application window receives the focus. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnActivate()
        {
            TNotifyEvent Result;
            Result = activateHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnActivate(TNotifyEvent Value)
        {
            activateHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnActivate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnActivate((TNotifyEvent)Delegate.Remove(get_OnActivate(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when an application window loses the focus. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDeactivate()
        {
            TNotifyEvent Result;
            Result = deactivateHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDeactivate(TNotifyEvent Value)
        {
            deactivateHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnDeactivate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnDeactivate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnDeactivate((TNotifyEvent)Delegate.Remove(get_OnDeactivate(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when an uncaught exception is reported by the application. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TExceptionEvent get_OnException()
        {
            TExceptionEvent Result;
            Result = exceptionHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnException(TExceptionEvent Value)
        {
            exceptionHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TExceptionEvent OnException
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnException(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnException((TExceptionEvent)Delegate.Remove(get_OnException(), value));
            }
        }
        
        /// <summary>
        ///   Occurs during the process of obtaining an application's active form. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TGetHandleEvent get_OnGetActiveFormHandle()
        {
            TGetHandleEvent Result;
            Result = activeFormHandleGetter;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnGetActiveFormHandle(TGetHandleEvent Value)
        {
            activeFormHandleGetter = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TGetHandleEvent OnGetActiveFormHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetActiveFormHandle(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetActiveFormHandle((TGetHandleEvent)Delegate.Remove(get_OnGetActiveFormHandle(), value));
            }
        }
        
        /// <summary>
        ///   Occurs during the process of obtaining an application's main form. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TGetHandleEvent get_OnGetMainFormHandle()
        {
            TGetHandleEvent Result;
            Result = mainFormHandleGetter;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnGetMainFormHandle(TGetHandleEvent Value)
        {
            mainFormHandleGetter = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TGetHandleEvent OnGetMainFormHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetMainFormHandle(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetMainFormHandle((TGetHandleEvent)Delegate.Remove(get_OnGetMainFormHandle(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when the application has finished processing message loop. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TIdleEvent get_OnIdle()
        {
            TIdleEvent Result;
            Result = idleHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnIdle(TIdleEvent Value)
        {
            idleHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TIdleEvent OnIdle
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnIdle(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnIdle((TIdleEvent)Delegate.Remove(get_OnIdle(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when either the HelpContext or HelpJump methods are invoked. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public THelpEvent get_OnHelp()
        {
            THelpEvent Result;
            Result = helpHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnHelp(THelpEvent Value)
        {
            helpHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event THelpEvent OnHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnHelp(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnHelp((THelpEvent)Delegate.Remove(get_OnHelp(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when the application is about to show a hint. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnHint()
        {
            TNotifyEvent Result;
            Result = hintHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnHint(TNotifyEvent Value)
        {
            hintHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnHint
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnHint(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnHint((TNotifyEvent)Delegate.Remove(get_OnHint(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when a message has not been handled by the application. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TMessageEvent get_OnMessage()
        {
            TMessageEvent Result;
            Result = messageHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnMessage(TMessageEvent Value)
        {
            messageHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TMessageEvent OnMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnMessage(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnMessage((TMessageEvent)Delegate.Remove(get_OnMessage(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when the application is minimized. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMinimize()
        {
            TNotifyEvent Result;
            Result = minimizeHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnMinimize(TNotifyEvent Value)
        {
            minimizeHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnMinimize
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnMinimize(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnMinimize((TNotifyEvent)Delegate.Remove(get_OnMinimize(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when ModalStarted is called and the first modal form is being displayed. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnModalBegin()
        {
            TNotifyEvent Result;
            Result = modalBeginHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnModalBegin(TNotifyEvent Value)
        {
            modalBeginHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnModalBegin
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnModalBegin(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnModalBegin((TNotifyEvent)Delegate.Remove(get_OnModalBegin(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when ModalFinished is called and no further modal forms are being displayed. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnModalEnd()
        {
            TNotifyEvent Result;
            Result = modalEndHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnModalEnd(TNotifyEvent Value)
        {
            modalEndHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnModalEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnModalEnd(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnModalEnd((TNotifyEvent)Delegate.Remove(get_OnModalEnd(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when the application's main form is restored from an iconic (minimized) state. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnRestore()
        {
            TNotifyEvent Result;
            Result = restoreHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnRestore(TNotifyEvent Value)
        {
            restoreHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnRestore
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnRestore(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnRestore((TNotifyEvent)Delegate.Remove(get_OnRestore(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when the application is about to show a hint for a control. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TShowHintEvent get_OnShowHint()
        {
            TShowHintEvent Result;
            Result = showHintHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnShowHint(TShowHintEvent Value)
        {
            showHintHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TShowHintEvent OnShowHint
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnShowHint(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnShowHint((TShowHintEvent)Delegate.Remove(get_OnShowHint(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when one of the shortcut keys for a menu item is pressed. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TShortCutEvent get_OnShortCut()
        {
            TShortCutEvent Result;
            Result = shortCutHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnShortCut(TShortCutEvent Value)
        {
            shortCutHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TShortCutEvent OnShortCut
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnShortCut(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnShortCut((TShortCutEvent)Delegate.Remove(get_OnShortCut(), value));
            }
        }
        
        /// <summary>
        ///   Occurs when a system-wide setting changes. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TSettingChangeEvent get_OnSettingChange()
        {
            TSettingChangeEvent Result;
            Result = settingChangeHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnSettingChange(TSettingChangeEvent Value)
        {
            settingChangeHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TSettingChangeEvent OnSettingChange
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnSettingChange(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnSettingChange((TSettingChangeEvent)Delegate.Remove(get_OnSettingChange(), value));
            }
        }
        
        /// <summary>
        ///   TApplication creates a hidden window using the handle supplied in Handle. </summary>
        [THandle()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public IntPtr Handle
        {
            [return: THandle()]
            get
            {
                IntPtr Result;
                Result = GetHandle();
                return Result;
            }
            [param: THandle()]
            set
            {
                SetHandle(value);
            }
        }
        
        /// <summary>
        ///   Returns the handle currently used by TPopupList for creating its TPopupListbox. </summary>
        [THandle()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public IntPtr PopupControlWnd
        {
            [return: THandle()]
            get
            {
                IntPtr Result;
                Result = GetPopupControlWindow();
                return Result;
            }
        }
        
        /// <summary>
        ///   Occurs when the application is terminating and closing down, but before any destructors are called. </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnShutDown()
        {
            TNotifyEvent Result;
            Result = shutDownHandler;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnShutDown(TNotifyEvent Value)
        {
            shutDownHandler = Value;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public event TNotifyEvent OnShutDown
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnShutDown(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnShutDown((TNotifyEvent)Delegate.Remove(get_OnShutDown(), value));
            }
        }
        /// <summary>
        /// This is set by WndProc when WParam is 1 and by Minimize. It is cleared by Restore, by
        /// RestoreMinimizedApp, and on activation while the main form is on the taskbar.
        /// </summary>
        internal Boolean minimizedByUser;
        
        internal TBiDiMode currentBiDiMode;
        
        internal string bidiKeyboardLayout;
        
        internal string nonBidiKeyboardLayout;
        
        /// <summary>
        /// TApplication.MainForm_
        /// </summary>
        internal TForm mainFormRef;
        
        /// <summary>
        /// TApplication.FControl_
        /// </summary>
        internal TControl dragTargetControl;
        
        /// <summary>
        /// TApplication.FHelpSystem_
        /// </summary>
        internal IHelpSystem helpSystemRef;
        
        /// <summary>
        /// TApplication.FHelpFile_
        /// </summary>
        internal string helpFileName;
        
        /// <summary>
        /// TApplication.FHint_
        /// </summary>
        internal string hintText;
        
        /// <summary>
        /// TApplication.FHintActive_
        /// </summary>
        internal bool hintShowing;
        
        /// <summary>
        /// TApplication.FUpdateFormatSettings_
        /// </summary>
        internal bool updateFormatSettingsFlag;
        
        /// <summary>
        /// TApplication.FUpdateMetricSettings_
        /// </summary>
        internal bool updateMetricSettingsFlag;
        
        /// <summary>
        /// TApplication.FShowMainForm_
        /// </summary>
        internal bool showMainFormFlag;
        
        /// <summary>
        /// TApplication.FHintColor_
        /// </summary>
        internal TColor hintColorValue;
        
        /// <summary>
        /// This is the control whose hint is pending or shown. Null means no hint is in progress.
        /// </summary>
        internal TControl hintControl;
        
        /// <summary>
        /// TApplication.FHintCursorRect
        /// </summary>
        internal TRect hintCursorRect;
        
        /// <summary>
        /// TApplication.FHintHidePause_
        /// </summary>
        internal int hintHidePauseValue;
        
        /// <summary>
        /// TApplication.FHintPause_
        /// </summary>
        internal int hintPauseValue;
        
        /// <summary>
        /// TApplication.FHintShortCuts_
        /// </summary>
        internal bool hintShortCutsFlag;
        
        /// <summary>
        /// TApplication.FHintShortPause_
        /// </summary>
        internal int hintShortPauseValue;
        
        /// <summary>
        /// TApplication.FHintWindow_
        /// </summary>
        internal THintWindow hintWindowInstance;
        
        /// <summary>
        /// TApplication.FShowHint_
        /// </summary>
        internal bool showHintFlag;
        
        /// <summary>
        /// TApplication.FTimerMode
        /// </summary>
        internal TTimerMode hintTimerMode;
        
        /// <summary>
        /// TApplication.FHintTimerID_
        /// </summary>
        internal ushort hintTimerId;
        
        /// <summary>
        /// The title as last set. It is kept while the window text is cleared for
        /// MainFormOnTaskBar, so GetTitleText can fall back to it.
        /// </summary>
        internal string titleText;
        
        /// <summary>
        /// TApplication.FTopMostList_
        /// </summary>
        internal TList topMostWindows;
        
        /// <summary>
        /// TApplication.FTopMostsDisabled
        /// </summary>
        internal int topMostDepth;
        
        /// <summary>
        /// SetTaskWindowLock creates this list on first use and calls ShowOwnedPopups on its
        /// entries. It is emptied when the lock depth returns to zero.
        /// </summary>
        internal TList taskWindowList;
        
        /// <summary>
        /// This counts SetTaskWindowLock(false) calls not yet matched by a true call; it never
        /// drops below zero.
        /// </summary>
        internal int taskWindowDepth;
        
        /// <summary>
        /// TApplication.FIcon_
        /// </summary>
        internal TIcon iconValue;
        
        /// <summary>
        /// TApplication.FTerminate_
        /// </summary>
        internal bool terminatedFlag;
        
        /// <summary>
        /// TApplication.FActive
        /// </summary>
        internal bool activeFlag;
        
        /// <summary>
        /// TApplication.FAllowTesting_
        /// </summary>
        internal bool allowTestingFlag;
        
        /// <summary>
        /// TApplication.FHandle_
        /// </summary>
        internal System.IntPtr reservedHandle;
        
        /// <summary>
        /// When true, the dialog handle lives only in dialogHandleValue, SetHandle does nothing,
        /// and the title is written to and read from the window text.
        /// </summary>
        internal bool standaloneWindow;
        
        /// <summary>
        /// TApplication.FRunning_
        /// </summary>
        internal bool runningFlag;
        
        /// <summary>
        /// TApplication.FWindowHooks_
        /// </summary>
        internal TList windowHooks;
        
        /// <summary>
        /// This is non-null while WndProc holds other task windows disabled because the application
        /// window was disabled. It is handed to EnableTaskWindows on re-enable and reset to null.
        /// </summary>
        internal System.Object disabledTaskWindows;
        
        /// <summary>
        /// TApplication.FDialogHandle_
        /// </summary>
        internal System.IntPtr dialogHandleValue;
        
        /// <summary>
        /// TApplication.FAutoDragDocking_
        /// </summary>
        internal bool autoDragDockingFlag;
        
        /// <summary>
        /// TApplication.FActionUpdateDelay_
        /// </summary>
        internal int actionUpdateDelayValue;
        
        /// <summary>
        /// TApplication.FModalLevel
        /// </summary>
        internal int modalDepth;
        
        /// <summary>
        /// This is the next popup form ID. It rises with every new registration, so IDs are never
        /// reused.
        /// </summary>
        internal int popupFormIdCounter;
        
        /// <summary>
        /// TApplication.FPopupForms
        /// </summary>
        internal TPopupForm[] popupForms;
        
        /// <summary>
        /// TApplication.FModalPopupMode_
        /// </summary>
        internal TPopupMode modalPopupModeValue;
        
        internal bool creatingMainFormFlag;
        
        internal bool enumAllWindowsFlag;
        
        /// <summary>
        /// TApplication.FMainFormOnTaskBar_
        /// </summary>
        internal bool mainFormOnTaskBarFlag;
        
        /// <summary>
        /// This is captured on deactivation and used once on the next activation, which then resets
        /// it to zero.
        /// </summary>
        internal System.IntPtr lastActiveWindow;
        
        /// <summary>
        /// These handles are hidden while the task window lock is held with the main form on the
        /// taskbar, and shown again on release. The array is replaced by an empty one when the
        /// depth returns to zero.
        /// </summary>
        internal System.IntPtr[] disabledWindowHandles;
        
        /// <summary>
        /// TApplication.FmWindowState
        /// </summary>
        internal TWindowState initialWindowState;
        
        internal TActionEvent actionExecuteHandler;
        
        internal TActionEvent actionUpdateHandler;
        
        internal TExceptionEvent exceptionHandler;
        
        internal TGetHandleEvent activeFormHandleGetter;
        
        internal TGetHandleEvent mainFormHandleGetter;
        
        internal TMessageEvent messageHandler;
        
        internal TNotifyEvent modalBeginHandler;
        
        internal TNotifyEvent modalEndHandler;
        
        internal THelpEvent helpHandler;
        
        internal TNotifyEvent hintHandler;
        
        internal TIdleEvent idleHandler;
        
        internal TNotifyEvent deactivateHandler;
        
        internal TNotifyEvent activateHandler;
        
        internal TNotifyEvent minimizeHandler;
        
        internal TNotifyEvent restoreHandler;
        
        internal TShortCutEvent shortCutHandler;
        
        internal TShowHintEvent showHintHandler;
        
        internal TSettingChangeEvent settingChangeHandler;
        
        internal TApplicationResources applicationResources;
        
        internal TNotifyEvent shutDownHandler;
        
        protected internal bool Disposed_;
        
        /// <summary>
        /// This is installed as a window hook by SetHandle and is also called directly from
        /// WndProc. It acts on the registered Forms message and on message 26. It always returns
        /// false, so later hooks and WndProc's own handling still run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HandleFormatChange(ref TMessage a)
        {
            bool Result = false;
            if (a.Msg == Borland.Vcl.Units.Forms.RegisteredMessageId || a.Msg == 26)
            {
                if (UpdateFormatSettings)
                {
                    Interop.NativeMethods.SetThreadLocale(1024u);
                    Borland.Vcl.Units.SysUtils.GetFormatSettings();
                }
                
                if (UpdateMetricSettings)
                {
                    Borland.Vcl.Units.Forms.Screen.LoadSystemFonts();
                }
                
                // The font reset and the taskbar style refresh happen only for the registered
                // message, never for message 26.
                if (a.Msg == Borland.Vcl.Units.Forms.RegisteredMessageId)
                {
                    Borland.Vcl.Units.Forms.Screen.ResetFonts();
                    if (MainFormOnTaskBar)
                    {
                        Borland.Vcl.Units.Forms.SetAppWindowStyle(Handle, true, true);
                        Borland.Vcl.Units.Forms.SetAppWindowStyle(Handle, false, true);
                    }
                } 
            }
            
            return Result;
        }

        /// <summary>
        /// Each custom form that has a handle, is visible and passes IsWindowEnabled updates its
        /// actions. The count is read once. The loop runs for indices 0 to count-1 and not at all
        /// when there are no forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateAllActions()
        {
            int i = 0;
            var last = Borland.Vcl.Units.Forms.Screen.CustomFormCount - 1;
            int n = i;
            if (last >= n)
            {
                // last is raised to the count so that the do-while can stop on n != last.
                last++;
                do {
                    TCustomForm k = Borland.Vcl.Units.Forms.Screen[n];
                    if (k.HandleAllocated() && (int) Interop.NativeMethods.IsWindowVisible(k.Handle) != 0 && (int) Interop.NativeMethods.IsWindowEnabled(k.Handle) != 0)
                    {
                        k.UpdateActions();
                    } 
                    n++;
                } while (n != last);
            } 
        }

        /// <summary>
        /// The control under the cursor is cached in dragTargetControl, which ControlDestroyed
        /// clears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TControl GetDragTarget()
        {
            TControl Result;
            TPoint p;

            Interop.NativeMethods.GetCursorPos(out p);
            Result = Borland.Vcl.Units.Controls.FindDragTarget(p, true);
            if (!object.Equals(dragTargetControl, Result))
            {
                dragTargetControl = Result;
            } 
            
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TApplication.ApplicationClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TApplication.ApplicationClass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TApplication.ApplicationClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TApplication.ApplicationClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TApplication.ApplicationClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TApplication.ApplicationClass Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TApplication.ApplicationClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// DefWindowProc's return overwrites any Result already set for this message.
        /// </summary>
        private static void CallDefWindowProc([System.Runtime.InteropServices.In()] TApplication a, [System.Runtime.InteropServices.In()] ref TMessage b)
        {
            b.Result = Interop.NativeMethods.DefWindowProc(a.Handle, (uint) b.Msg, b.WParam, b.LParam);
        }
        
        /// <summary>
        /// The icon is drawn at the window's top-left. EndPaint must get the same paint struct that
        /// BeginPaint filled.
        /// </summary>
        private static void PaintAppIcon([System.Runtime.InteropServices.In()] TApplication a)
        {
            IntPtr dc;
            tagPAINTSTRUCT paintStruct = default(tagPAINTSTRUCT);
            paintStruct.__Initialize__();
            dc = Interop.NativeMethods.BeginPaint(a.Handle, out paintStruct);
            Interop.NativeMethods.DrawIcon(dc, 0, 0, a.GetIconHandle());
            Interop.NativeMethods.EndPaint(a.Handle, ref paintStruct);
        }
        
        /// <summary>
        /// Forms.HintsPaused serves here as the cached visible state of the application window.
        /// Nothing happens unless IsWindowVisible still matches that cache and the requested state
        /// differs from it. The cache takes the new state only after SetWindowPos.
        /// </summary>
        private static void SetAppWindowVisible([System.Runtime.InteropServices.In()] TApplication a, bool b)
        {
            if (((int) Interop.NativeMethods.IsWindowVisible(a.Handle) != 0) == Borland.Vcl.Units.Forms.HintsPaused && Borland.Vcl.Units.Forms.HintsPaused != b)
            {
                if (a.MainFormOnTaskBar && !Borland.Vcl.Units.Forms.HintsPaused){
                    // With the main form on the taskbar, an extended-style bit is ORed in just
                    // before the window goes from the cached hidden state to shown.
                    Interop.NativeMethods.SetWindowLong(a.Handle, -20, new IntPtr((Interop.NativeMethods.GetWindowLong(a.Handle, -20)) | 134217728L));
                }
                
                // The flags come from LookupTable.Values: index 1 when b is true, 0 otherwise.
                Interop.NativeMethods.SetWindowPos(a.Handle, System.IntPtr.Zero, 0, 0, 0, 0, Lookups.LookupTable.Values[b ? 1 : 0]);
                Borland.Vcl.Units.Forms.HintsPaused = b;
            } 
        }
        
        /// <summary>
        /// This is the vertical offset that ActivateHint adds below the cursor position.
        /// </summary>
        private static int GetCursorHeight()
        {
            int Result;
            Result = Display.Monitoring.MonitorApi.GetMetricSafe(14);
            return Result;
        }
        
        /// <summary>
        /// A null HintClass falls back to Forms.HintWindowClass. The existing hint window is kept
        /// only if its class matches exactly; otherwise it is freed and replaced.
        /// </summary>
        private static void EnsureHintWindow([System.Runtime.InteropServices.In()] TApplication a, [Borland.Delphi.TAliasType(typeof(THintWindow.HintWindowFactory))] THintWindow.HintWindowFactory HintClass)
        {
            if (HintClass == null) {
                HintClass = Borland.Vcl.Units.Forms.HintWindowClass;
            }

            if (a.hintWindowInstance == null || !object.Equals(a.hintWindowInstance.ClassType(), HintClass))
            {
                a.hintWindowInstance.Free();
                a.hintWindowInstance = HintClass.CreateInstance(a) as THintWindow;
            } 
        }
        
        /// <summary>
        /// This returns the width of the widest line of b, measured on the hint window's canvas. c
        /// is a 1-based index, and lines break on CR, LF or CR LF. For "ab" CR LF "xyz", the result
        /// is the larger of the two widths. An empty string returns 0.
        /// </summary>
        private static int GetMaxHintLineWidth([System.Runtime.InteropServices.In()] TApplication a, [System.Runtime.InteropServices.In()] string b)
        {
            int c;
            int e;
            int f;
            int h;
            int i = 0;
            e = b?.Length ?? 0;
            c = 1;
            if (Borland.Delphi.Units.System.CompareStrings(b, "") != 0 && c <= e)
            {
                do {
                    f = c;
                    while (c <= e && b[c - 1] != '\n' && b[c - 1] != '\r') {
                        c++;
                    } 

                    h = a.hintWindowInstance.Canvas.TextWidth(Borland.Delphi.Units.System.CopyStringPart(b, f, c - f));
                    if (h > i)
                    {
                        i = h;
                    }

                    // A CR is skipped first and then an LF, so CR LF counts as one break. LF
                    // followed by CR yields an empty line of width 0 between the two.
                    if (c <= e && b[c - 1] == '\r')
                    {
                        c++;
                    } 

                    if (c <= e && b[c - 1] == '\n')
                    {
                        c++;
                    } 
                } while (c <= e);
            } 

            return i;
        }
        
        /// <summary>
        /// The Forms unit's class constructor runs before any TApplication member is used.
        /// </summary>
        static TApplication()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        }

        /// <summary>
        /// The help system is fetched once and cached. While none is available this returns false,
        /// and the next call tries again.
        /// </summary>
        internal bool EnsureHelpSystem()
        {
            if (helpSystemRef == null) {
                Borland.Vcl.Units.HelpIntfs.GetHelpSystem(out helpSystemRef);
            } 

            return helpSystemRef != null;
        }

        /// <summary>
        /// Only the outermost call does the work. At depth zero it enumerates the windows and moves
        /// each entry of topMostWindows, last first, behind the handle chosen below. Nested calls
        /// only raise topMostDepth, and each needs one RestoreTopMosts. While Handle is zero,
        /// nothing happens and the depth is not counted.
        /// </summary>
        internal void SetAllTopMosts(bool a)
        {
            int d;
            if (Handle != (IntPtr) 0)
            {
                if (topMostDepth == 0)
                {
                    App.Windowing.ApplicationWindowFilter filter = new App.Windowing.ApplicationWindowFilter();
                    filter.ActiveHandle = Handle;
                    // a is true from NormalizeAllTopMosts and false from NormalizeTopMosts; it
                    // reaches only the enumeration filter.
                    filter.IsDestroying = a;
                    TFNWndEnumProc c = new TFNWndEnumProc(filter.EnumWindowCallback);
                    Interop.NativeMethods.EnumWindows(c, System.IntPtr.Zero);

                    // If topMostWindows is still empty after the enumeration, no window is moved
                    // but the depth is still raised.
                    if (topMostWindows.Count != 0)
                    {
                        filter.ActiveHandle = Interop.NativeMethods.GetWindow(filter.ActiveHandle, 3u);
                        // The insert-after handle comes from GetWindow on the application window.
                        // If that window has extended-style bit 8 set, -2 is used instead.
                        if (((Interop.NativeMethods.GetWindowLong(filter.ActiveHandle, -20)) & 8L) != 0L) {
                            filter.ActiveHandle = (IntPtr) (-2);
                        }

                        d = topMostWindows.Count - 1;
                        if (d >= 0)
                        {
                            do {
                                Interop.NativeMethods.SetWindowPos((IntPtr) topMostWindows[d], filter.ActiveHandle, 0, 0, 0, 0, 531u);
                                d--;
                            } while (d != -1);
                        } 
                    } 
                } 
                
                topMostDepth++;
            } 
        }
        
        /// <summary>
        /// Counted lock. A false call takes one level, and the first of nested false calls does the
        /// hiding. A true call releases one level, and at zero the windows are shown again and both
        /// lists are emptied. A true call with no level held is ignored. Nothing happens while the
        /// global Application.Handle is zero, whatever this instance's own handle is.
        /// </summary>
        internal void SetTaskWindowLock(bool a)
        {
            int b;

            if (Borland.Vcl.Units.Forms.Application.Handle != (IntPtr) 0)
            {
                // The list is created on first use, so the loops below never see null while the
                // lock is in use.
                if (taskWindowList == null) {
                    taskWindowList = new TList();
                }

                if (!a)
                {
                    if (taskWindowDepth == 0)
                    {
                        // The enumeration starts from MainFormHandle, which is passed as the
                        // callback parameter.
                        App.Topmost.TopmostTracker tracker = new App.Topmost.TopmostTracker();
                        TFNWndEnumProc c = new TFNWndEnumProc(tracker.EnumWindowCallback);
                        Interop.NativeMethods.EnumWindows(c, MainFormHandle);

                        if (MainForm != null && Borland.Vcl.Units.Forms.Application.MainFormOnTaskBar) {
                            // A null disabledWindowHandles counts as empty. The handles are walked
                            // from last to first.
                            b = (disabledWindowHandles != null ? disabledWindowHandles.Length : 0) - 1;
                            if (b >= 0)
                            {
                                do {
                                    Interop.NativeMethods.ShowWindow(disabledWindowHandles[b], 0);
                                    b--;
                                } while (b != -1);
                            }
                        }

                        b = taskWindowList.Count - 1;
                        if (b >= 0)
                        {
                            do {
                                // a is false in this branch, so ShowOwnedPopups gets false and the
                                // popups are hidden. The release branch below runs with a true and
                                // shows them again.
                                Interop.NativeMethods.ShowOwnedPopups((IntPtr) taskWindowList[b], (Borland.Delphi.LongBool) (-(a != false ? 1 : 0)));
                                b--;
                            } while (b != -1);
                        } 
                    } 
                    
                    taskWindowDepth++;
                }
                else if (taskWindowDepth > 0)
                {
                    taskWindowDepth--;
                    if (taskWindowDepth == 0)
                    {
                        if (MainForm != null && Borland.Vcl.Units.Forms.Application.MainFormOnTaskBar) {
                            b = (disabledWindowHandles != null ? disabledWindowHandles.Length : 0) - 1;
                            if (b >= 0)
                            {
                                do {
                                    Interop.NativeMethods.ShowWindow(disabledWindowHandles[b], 5);
                                    b--;
                                } while (b != -1);
                            }
                        }

                        b = taskWindowList.Count - 1;
                        if (b >= 0)
                        {
                            do {
                                Interop.NativeMethods.ShowOwnedPopups((IntPtr) taskWindowList[b], (Borland.Delphi.LongBool) (-(a != false ? 1 : 0)));
                                b--;
                            } while (b != -1);
                        } 

                        // Both lists are emptied only when the depth reaches zero, so a nested
                        // release leaves them intact.
                        taskWindowList.Clear();
                        disabledWindowHandles = new IntPtr[0];
                    } 
                } 
            } 
        }
        
        /// <summary>
        /// The active form's help file wins when its HelpFilePath is non-empty; otherwise the
        /// application's HelpFile is used.
        /// </summary>
        [System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted=true)]
        internal string GetCurrentHelpFile()
        {
            string Result;
            TCustomForm a;
            a = Borland.Vcl.Units.Forms.Screen.ActiveCustomForm;
            if (a != null && Borland.Delphi.Units.System.CompareStrings(a.HelpFilePath, "") != 0)
            {
                Result = a.HelpFile;
            }
            else
            {
                Result = HelpFile;
            } 

            return Result;
        }
        
        /// <summary>
        /// For a non-standalone window, the handle is read back with WParam 1, which case 45105
        /// answers from dialogHandleValue.
        /// </summary>
        [return: THandle()]
        internal IntPtr GetDialogHandle()
        {
            IntPtr Result;
            if (!standaloneWindow)
            {
                Result = Interop.NativeMethods.SendMessage(Handle, 45105u, (IntPtr) 1, System.IntPtr.Zero);
            }
            else
            {
                Result = dialogHandleValue;
            }

            return Result;
        }
        
        /// <summary>
        /// This returns the first non-zero value of: OnGetActiveFormHandle, GetActiveWindow, and
        /// the last active popup of Handle.
        /// </summary>
        [return: THandle()]
        internal IntPtr GetActiveFormHandle()
        {
            IntPtr Result = System.IntPtr.Zero;
            if (activeFormHandleGetter != null)
            {
                activeFormHandleGetter(ref Result);
            }

            if (Result == (IntPtr) 0)
            {
                Result = Interop.NativeMethods.GetActiveWindow();
            }

            if (Result == (IntPtr) 0)
            {
                Result = Interop.NativeMethods.GetLastActivePopup(Handle);
            }

            return Result;
        }
        
        /// <summary>
        /// OnGetMainFormHandle wins when it sets a non-zero handle. Otherwise the main form's
        /// handle is used, or zero when there is no main form.
        /// </summary>
        [return: THandle()]
        internal IntPtr GetMainFormHandle()
        {
            IntPtr Result = System.IntPtr.Zero;
            if (mainFormHandleGetter != null)
            {
                mainFormHandleGetter(ref Result);
            }

            if (Result == (IntPtr) 0 && mainFormRef != null)
            {
                Result = mainFormRef.Handle;
            }

            return Result;
        }
        
        [System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted=true)]
        internal string GetExeName()
        {
            string Result;
            Result = Borland.Delphi.Units.System.ParamStr(0);
            return Result;
        }
        
        /// <summary>
        /// When Icon has no handle, a stock icon loaded with a null instance is used.
        /// </summary>
        [return: THandle()]
        internal IntPtr GetIconHandle()
        {
            IntPtr Result = Icon.Handle;
            if (Result == (IntPtr) 0)
            {
                Result = Interop.NativeMethods.LoadIcon(System.IntPtr.Zero, 32512);
            }

            return Result;
        }
        
        /// <summary>
        /// For a standalone window not on the taskbar, the live window text wins. At most 255
        /// characters come back, since the 256-character buffer includes the terminator. An empty
        /// window text falls back to titleText.
        /// </summary>
        internal string GetTitleText()
        {
            string Result;
            System.Text.StringBuilder a;
            if (standaloneWindow && !MainFormOnTaskBar)
            {
                a = new System.Text.StringBuilder(256);
                Interop.NativeMethods.GetWindowText(Handle, a, a.Capacity);
                Result = a.ToString();
                if ((Result?.Length ?? 0) == 0) {
                    Result = titleText;
                }
            }
            else
            {
                Result = titleText;
            } 
            
            return Result;
        }

        /// <summary>
        /// The timer is one-shot: it is stopped first. tmShow then builds the hint at the current
        /// cursor position, and tmHide hides it.
        /// </summary>
        internal void OnHintTimer()
        {
            StopHintTimer();
            TPoint cursorPos;
            TTimerMode mode = hintTimerMode;
            if (mode == TTimerMode.tmShow)
            {
                Interop.NativeMethods.GetCursorPos(out cursorPos);
                ActivateHint(cursorPos);
            }
            else if (mode == TTimerMode.tmHide)
            {
                HideHint();
            }
        }

        /// <summary>
        /// With NewStyleControls, the icon is sent to the window and set on its window class;
        /// otherwise an enabled window is only invalidated. All forms are then notified with
        /// message 45085.
        /// </summary>
        internal void ApplyNewStyleFrame(object a)
        {
            if (Borland.Vcl.Units.Controls.NewStyleControls)
            {
                Interop.NativeMethods.SendMessage(Handle, 128u, (IntPtr) 1, GetIconHandle());
                Interop.NativeMethods.SetClassLong(Handle, -14, GetIconHandle());
            }
            else if ((int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) != 0)
            {
                Interop.NativeMethods.InvalidateRect(Handle, System.IntPtr.Zero, (Borland.Delphi.LongBool) (-1));
            }

            PerformOnAllForms(45085);
        }

        /// <summary>
        /// This routes a help command. Commands 1, 5 and 8 pass b as a THelpContext. Commands 257,
        /// 258 and 261 treat b as the address of an ANSI string, where zero means an empty string.
        /// All other commands pass b boxed.
        /// </summary>
        internal bool InvokeHelp(ushort a, int b)
        {
            TCustomForm c = null;
            bool Result;
            bool callHelp = true;
            IntPtr h;
            switch (a)
            {
                case 1:
                case 5:
                case 8:
                    Result = CallHelpHandlers(a, (THelpContext) b, ref callHelp);
                    break;
                case 257:
                case 258:
                case 261:
                    if (b != 0)
                    {
                        string text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(new System.IntPtr(b));
                        Result = CallHelpHandlers(a, text, ref callHelp);
                    }
                    else
                    {
                        Result = CallHelpHandlers(a, "", ref callHelp);
                    }
                    break;
                default:
                    Result = CallHelpHandlers(a, b, ref callHelp);
                    break;
            }

            // The active form is looked up only when no handler took the request. When a handler
            // did, c stays null and the form-specific help file branch below is skipped.
            if (!Result)
            {
                c = Borland.Vcl.Units.Forms.Screen.ActiveCustomForm;
                // A form in design state suppresses the default help call.
                if (c != null && (TComponentHelper.get_ComponentState(c) & TComponentState.csDesigning) != 0)
                {
                    callHelp = false;
                }

                // A form at TTabOrder.MinValue that is invisible and has no active control also
                // suppresses it.
                if (c != null && c.TabOrder == TTabOrder.MinValue && !c.Visible && c.ActiveControl == null)
                {
                    callHelp = false;
                }
            }

            if (callHelp)
            {
                if (c != null && c.HandleAllocated() && Borland.Delphi.Units.System.CompareStrings(c.HelpFilePath, "") != 0)
                {
                    h = c.Handle;
                    if (EnsureHelpSystem())
                    {
                        Result = HelpSystem.Hook((int) h.ToInt64(), c.HelpFilePath, a, b);
                    }
                }
                else if (Borland.Delphi.Units.System.CompareStrings(helpFileName, "") != 0)
                {
                    // Help from the application file is owned by the main form's handle when there
                    // is a main form, otherwise by Handle.
                    h = Handle;
                    if (mainFormRef != null)
                    {
                        h = mainFormRef.Handle;
                    }

                    if (EnsureHelpSystem())
                    {
                        Result = HelpSystem.Hook((int) h.ToInt64(), helpFileName, a, b);
                    }
                }
                else if (!standaloneWindow)
                {
                    // With no help file anywhere and a non-standalone window, the request is
                    // posted as message 45087, which WndProc routes back into InvokeHelp.
                    Interop.NativeMethods.PostMessage(Handle, 45087u, (IntPtr) a, (IntPtr) b);
                }
            }

            return Result;
        }

        /// <summary>
        /// This works like Restore without touching the main form's state or position. It runs only
        /// while GetWindowEnabled(Handle) is non-zero and releases one level of the task window
        /// lock.
        /// </summary>
        internal void RestoreMinimizedApp()
        {
            if ((int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) != 0)
            {
                minimizedByUser = false;
                Interop.NativeMethods.SetActiveWindow(Handle);
                RestoreTopMosts();
                SetTaskWindowLock(true);
                if (Borland.Vcl.Units.Forms.Screen.ActiveControl != null)
                {
                    Interop.NativeMethods.SetFocus(Borland.Vcl.Units.Forms.Screen.ActiveControl.Handle);
                }

                if (restoreHandler != null)
                {
                    restoreHandler(this);
                }
            }
        }

        /// <summary>
        /// The message goes synchronously to each form in Screen.Forms order; the count is read
        /// once.
        /// </summary>
        internal void PerformOnAllForms(ushort a)
        {
            int i = 0;
            var last = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
            int n = i;
            if (last >= n)
            {
                last++;
                do {
                    Borland.Vcl.Units.Forms.Screen.get_Forms(n).Perform(a, System.IntPtr.Zero, System.IntPtr.Zero);
                    n++;
                } while (n != last);
            }
        }

        /// <summary>
        /// Message 17 gets a result of 1. Message 45129 looks up the popup form whose FormID equals
        /// PopupID; freed slots never match because their Form is null.
        /// </summary>
        internal void HandleCreatePopup(ref TMessage a)
        {
            if (a.Msg == 17)
            {
                a.Result = (IntPtr) 1;
            }
            else if (a.Msg == 45129)
            {
                TCMCreatePopup message = (TCMCreatePopup) a;
                int count = popupForms == null ? 0 : popupForms.Length;
                for (int n = 0; n < count; n++)
                {
                    if ((IntPtr) popupForms[n].FormID == message.PopupID && popupForms[n].Form != null)
                    {
                        // A form registered with a popup parent is recreated as a popup of
                        // OwnerWnd. Any other form only gets its handle created and its control
                        // state updated.
                        if (popupForms[n].WasPopup)
                        {
                            popupForms[n].Form.RecreateAsPopup(message.OwnerWnd);
                        }
                        else
                        {
                            popupForms[n].Form.HandleNeeded();
                            popupForms[n].Form.UpdateControlState();
                        }

                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// This acts only on a change. Window text is written only for a standalone window, and it
        /// stays cleared while MainFormOnTaskBar is set. titleText keeps the value either way.
        /// </summary>
        internal void SetTitle([System.Runtime.InteropServices.In()] string a)
        {
            if (Borland.Delphi.Units.System.CompareStrings(titleText, a) != 0)
            {
                if (standaloneWindow)
                {
                    if (MainFormOnTaskBar)
                    {
                        Interop.NativeMethods.SetWindowText(Handle, null);
                    }
                    else
                    {
                        Interop.NativeMethods.SetWindowText(Handle, a);
                    } 
                } 
                
                titleText = a;
            } 
        }
        
        /// <summary>
        /// The handler starts from the message's current Result and may replace it.
        /// </summary>
        internal void HandleSettingChange(ref TWMSettingChange a)
        {
            int b;
            if (settingChangeHandler != null)
            {
                b = (int) a.Result;
                settingChangeHandler(this, (int) a.Flag, a.Section, ref b);
                a.Result = (IntPtr) b;
            } 
        }

        /// <summary>
        /// Only one hint timer exists at a time; the old one is stopped first. a is the delay in
        /// milliseconds. The id from SetTimer is stored as a ushort, and zero means no timer was
        /// created, in which case the hint is cancelled.
        /// </summary>
        internal void StartHintTimer(int a, TTimerMode b)
        {
            StopHintTimer();
            hintTimerId = (ushort) ((long)Interop.NativeMethods.SetTimer(System.IntPtr.Zero, System.IntPtr.Zero, (uint) a, Borland.Vcl.Units.Forms.TimerCallback));
            hintTimerMode = b;
            if (hintTimerId == 0)
            {
                CancelHint();
            } 
        }
        
        internal void StopHintTimer()
        {
            // An id of zero means no timer is running. The id is reset so a second call does
            // nothing.
            if (hintTimerId != 0)
            {
                Interop.NativeMethods.KillTimer(System.IntPtr.Zero, (IntPtr) hintTimerId);
                hintTimerId = 0;
            } 
        }
        
        /// <summary>
        /// Window procedure of the application window. Result starts at zero, and hooks added with
        /// HookMainWindow run first, in the order they were added. The first hook that returns true
        /// ends all handling of the message. Any exception is reported through HandleException and
        /// does not leave this method.
        /// </summary>
        internal void WndProc(ref TMessage a)
        {
            try {
                a.Result = System.IntPtr.Zero;
                // The hook count is read once, so a hook added while this message is being handled
                // runs only from the next message on.
                int hookCount = windowHooks.Count;
                for (int n = 0; n < hookCount; n++)
                {
                    // When a hook claims the message, the switch below is skipped entirely,
                    // default processing included.
                    if ((windowHooks[n] as TWindowHook)(ref a))
                    {
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        return;
                    }
                }
                
                HandleFormatChange(ref a);
                TWMActivateApp activateMessage;
                TForm form;
                IntPtr focused;
                IntPtr sibling;
                TWMEnable enableMessage;
                TWMEndSession endSessionMessage;
                TWMKey keyMessage;
                TWMSettingChange settingMessage;
                switch (a.Msg) {
                    // Message 0 is what WakeMainThreadHandler posts, so queued synchronize calls
                    // run here on the thread that owns Handle.
                    case 0:
                        Borland.Vcl.Units.Classes.CheckSynchronize(0);
                        break;
                    case Borland.Vcl.Units.Messages.WM_SIZE:
                        // Only a WParam of 1 marks the window as minimized by the user; other
                        // values leave the flag unchanged.
                        if (a.WParam == (IntPtr) 1)
                        {
                            minimizedByUser = true;
                        }
                        break;
                    case Borland.Vcl.Units.Messages.WM_SETFOCUS:
                        // This is posted rather than handled here, so the focus check in case
                        // 45082 runs after this message's default processing has finished.
                        Interop.NativeMethods.PostMessage(Handle, 45082u, System.IntPtr.Zero, System.IntPtr.Zero);
                        CallDefWindowProc(this, ref a);
                        break;
                    case 10:
                        enableMessage = (TWMEnable) a;
                        // On enable, the topmost windows and the saved task windows are restored
                        // before default processing. On disable, default processing comes first
                        // and the other task windows are disabled afterwards.
                        if ((int) enableMessage.Enabled != 0)
                        {
                            // While Forms.DisablingTaskWindows is set, the enable is passed on to
                            // default processing without touching the topmost or task window
                            // state.
                            if (!Borland.Vcl.Units.Forms.DisablingTaskWindows)
                            {
                                RestoreTopMosts();
                                if (disabledTaskWindows != null)
                                {
                                    Borland.Vcl.Units.Forms.EnableTaskWindows(disabledTaskWindows);
                                    disabledTaskWindows = null;
                                } 
                            } 
                            
                            CallDefWindowProc(this, ref a);
                        }
                        else
                        {
                            CallDefWindowProc(this, ref a);
                            // The null check keeps a second disable from overwriting the list
                            // saved by the first, which case 10 needs in order to re-enable the
                            // right windows.
                            if (disabledTaskWindows == null && !Borland.Vcl.Units.Forms.DisablingTaskWindows)
                            {
                                disabledTaskWindows = Borland.Vcl.Units.Forms.DisableTaskWindows(Handle);
                            } 
                            
                            // This normalizes with IsDestroying true, the same as
                            // NormalizeAllTopMosts, and adds one level that a later enable
                            // releases through RestoreTopMosts.
                            NormalizeAllTopMosts();
                        } 
                        break;
                    case 15:
                        if ((int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) != 0)
                        {
                            PaintAppIcon(this);
                        }
                        else
                        {
                            CallDefWindowProc(this, ref a);
                        } 
                        break;
                    case 16:
                        // The close request becomes MainForm.Close and is never passed to
                        // DefWindowProc. With no main form it is dropped.
                        if (MainForm != null)
                        {
                            MainForm.Close();
                        } 
                        break;
                    case 17:
                        // This answers 1 without default processing; HandleCreatePopup does the
                        // same for this message.
                        a.Result = (IntPtr) 1;
                        break;
                    case 20:
                        // Msg is rewritten before default processing, so DefWindowProc handles
                        // this message as message 39.
                        a.Msg = 39;
                        CallDefWindowProc(this, ref a);
                        break;
                    case 22:
                        endSessionMessage = (TWMEndSession) a;
                        // The process is halted only when the session is really ending; a zero
                        // EndSession is ignored.
                        if ((int) endSessionMessage.EndSession != 0)
                        {
                            Borland.Delphi.Units.System.HaltProgram();
                        } 
                        break;
                    case 26:
                        // HandleFormatChange has already run for this message above, before the
                        // switch.
                        Borland.Vcl.Units.Controls.Mouse.SettingChanged((int) a.WParam.ToInt64());
                        settingMessage = new TWMSettingChange(a);
                        HandleSettingChange(ref settingMessage);
                        CallDefWindowProc(this, ref a);
                        break;
                    case 28:
                        // Default processing runs first, so activeFlag and the topmost changes
                        // always follow it.
                        CallDefWindowProc(this, ref a);
                        activateMessage = (TWMActivateApp) a;
                        activeFlag = (int) activateMessage.Active != 0;
                        if ((int) activateMessage.Active != 0)
                        {
                            // With the main form on the taskbar, activation clears the
                            // minimized-by-user mark that case 5 or Minimize set.
                            if (mainFormOnTaskBarFlag && minimizedByUser)
                            {
                                minimizedByUser = false;
                            } 
                            
                            RestoreTopMosts();
                            // OnActivate and OnDeactivate are posted, not called, so they run
                            // after this message returns, through cases 45056 and 45057.
                            Interop.NativeMethods.PostMessage(Handle, 45056u, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                        else
                        {
                            NormalizeTopMosts();
                            Interop.NativeMethods.PostMessage(Handle, 45057u, System.IntPtr.Zero, System.IntPtr.Zero);
                        } 
                        break;
                    case 29:
                        Borland.Vcl.Units.Forms.Screen.ResetFonts();
                        CallDefWindowProc(this, ref a);
                        break;
                    case 55:
                        a.Result = GetIconHandle();
                        break;
                    case 83:
                    case 45087:
                        InvokeHelp((ushort) a.WParam.ToInt64(), (int) a.LParam.ToInt64());
                        break;
                    case Borland.Vcl.Units.Messages.WM_SYSCOMMAND:
                        // The low four bits of WParam are masked off before comparing. For
                        // example, 61475 & 65520 is 61472, which goes to Minimize.
                        switch ((int) (a.WParam.ToInt64() & 65520L)) {
                            case 61472:
                                // Minimize and Restore call DefWindowProc directly with these
                                // commands, so this case is not entered again from them.
                                Minimize();
                                break;
                            case 61728:
                                Restore();
                                break;
                            default:
                                CallDefWindowProc(this, ref a);
                                break;
                        } 
                        break;
                    case 306:
                    case 307:
                    case 308:
                    case 309:
                    case 310:
                    case 311:
                    case 312:
                        // These are forwarded to the window held in LParam as 48128 plus the
                        // message number, so 306 goes out as 48434. LParam is passed through
                        // unchanged as well.
                        a.Result = Interop.NativeMethods.SendMessage(a.LParam, (uint) (48128 + a.Msg), a.WParam, a.LParam);
                        break;
                    case 794:
                        Borland.Vcl.Units.Themes.ThemeServices().ApplyThemeChange();
                        break;
                    case 45056:
                        if (activateHandler != null)
                        {
                            activateHandler(this);
                        }

                        // With the main form on the taskbar and IsWindowEnabled returning zero for its
                        // handle, focus goes back to the popup recorded at deactivation, unless
                        // that popup is the main form itself.
                        if (Borland.Vcl.Units.Forms.Application.MainForm != null && Borland.Vcl.Units.Forms.Application.MainFormOnTaskBar && (int) Interop.NativeMethods.IsWindowEnabled(Borland.Vcl.Units.Forms.Application.MainForm.Handle) == 0 && lastActiveWindow != MainForm.Handle)
                        {
                            Interop.NativeMethods.SetFocus(lastActiveWindow);
                        }

                        // The recorded popup is used only once; the next deactivation records a
                        // new one.
                        lastActiveWindow = System.IntPtr.Zero;
                        break;
                    case 45057:
                        // The last active popup is captured before OnDeactivate runs, so the
                        // handler sees it already stored.
                        lastActiveWindow = Interop.NativeMethods.GetLastActivePopup(Handle);
                        if (deactivateHandler != null)
                        {
                            deactivateHandler(this);
                        }
                        break;
                    case 45078:
                        keyMessage = new TWMKey(a);
                        if (IsShortCut(ref keyMessage))
                        {
                            a.Result = (IntPtr) 1;
                        }
                        break;
                    case 45079:
                        if (MainForm != null)
                        {
                            form = MainForm;
                            if (form.Handle != (IntPtr) 0 && (int) Interop.NativeMethods.IsWindowEnabled(form.Handle) != 0 && (int) Interop.NativeMethods.IsWindowVisible(form.Handle) != 0)
                            {
                                // Forms.IsLoaded is false only while the main form handles the
                                // forwarded command. The previous focus is put back before the
                                // flag is set again.
                                Borland.Vcl.Units.Forms.IsLoaded = false;
                                focused = Interop.NativeMethods.GetFocus();
                                Interop.NativeMethods.SetFocus(form.Handle);
                                form.Perform(274u, a.WParam, a.LParam);
                                Interop.NativeMethods.SetFocus(focused);
                                Borland.Vcl.Units.Forms.IsLoaded = true;
                                a.Result = (IntPtr) 1;
                            }
                        }
                        break;
                    case 45082:
                        // This acts only while GetWindowEnabled(Handle) returns zero and the
                        // application window holds focus. Focus then moves to a sibling task
                        // window, if one exists.
                        if ((int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) == 0 && Interop.NativeMethods.GetFocus() == Handle)
                        {
                            sibling = Borland.Vcl.Units.Forms.FindSiblingTaskWindow(System.IntPtr.Zero);
                            if (sibling != (IntPtr) 0)
                            {
                                Interop.NativeMethods.SetFocus(sibling);
                            }
                        }
                        break;
                    case 45105:
                        // A WParam of 1 reads the dialog handle; any other value stores LParam.
                        // GetDialogHandle and SetDialogHandle use these two forms.
                        if (a.WParam == (IntPtr) 1)
                        {
                            a.Result = dialogHandleValue;
                        }
                        else
                        {
                            dialogHandleValue = a.LParam;
                        }
                        break;
                    default:
                        CallDefWindowProc(this, ref a);
                        break;
                }
            } catch (System.Exception x) {
                // ExceptionObject is set before HandleException because that method reads the
                // exception through ExceptObject. It is cleared again afterwards.
                Borland.Delphi.Units.System.ExceptionObject = x;
                HandleException(this);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }
        
        /// <summary>
        /// The application window is shown if any visible form is not embedded in its parent
        /// window, meaning it has no ParentWindow, has no handle yet, or is not a child of that
        /// window. Otherwise the window is hidden. Nothing happens while Handle is zero.
        /// </summary>
        internal void UpdateTaskBarButton()
        {
            if (Handle != (IntPtr) 0)
            {
                int i = 0;
                var last = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
                int n = i;
                if (last >= n)
                {
                    last++;
                    do {
                        TForm k = Borland.Vcl.Units.Forms.Screen.get_Forms(n);
                        if (k.Visible)
                        {
                            if (k.ParentWindow == (IntPtr) 0 || !k.HandleAllocated() || (int) Interop.NativeMethods.IsChild(k.Handle, k.ParentWindow) == 0)
                            {
                                SetAppWindowVisible(this, true);
                                return;
                            } 
                        }
                        
                        n++;
                    } while (n != last);
                } 

                SetAppWindowVisible(this, false);
            } 
        }
        
        /// <summary>
        /// This posts message 0 to Handle, and WndProc answers it with CheckSynchronize.
        /// </summary>
        internal void WakeMainThreadHandler(object a)
        {
            Interop.NativeMethods.PostMessage(Handle, 0u, System.IntPtr.Zero, System.IntPtr.Zero);
        }
        
        /// <summary>
        /// The active form is tried first, then the main form when it is a different form. With no
        /// active form nothing is tried, not even the main form. a chooses TryDispatchAction over
        /// TryDispatchActionLegacy.
        /// </summary>
        internal bool DispatchToForms(bool a, TBasicAction b)
        {
            TCustomForm c;
            bool Result = false;
            c = Borland.Vcl.Units.Forms.Screen.ActiveForm;
            if (c != null)
            {
                if (a)
                {
                    Result = c.TryDispatchAction(b) || (!object.Equals(MainForm, c) && MainForm != null && MainForm.TryDispatchAction(b));
                }
                else
                {
                    Result = c.TryDispatchActionLegacy(b) || (!object.Equals(MainForm, c) && MainForm != null && MainForm.TryDispatchActionLegacy(b));
                }
            } 
            
            return Result;
        }
        
        /// <summary>
        /// c is reset to true before any handler runs, and a handler may clear it to stop the
        /// default help call. The parent form of the active control is asked first, then the active
        /// custom form when it is a different form, then OnHelp. The first handler that returns
        /// true ends the chain.
        /// </summary>
        internal bool CallHelpHandlers(ushort a, object b, ref bool c)
        {
            TCustomForm e;
            bool Result = false;
            c = true;
            e = null;

            if (Borland.Vcl.Units.Forms.Screen.ActiveControl != null)
            {
                e = Borland.Vcl.Units.Forms.GetParentForm(Borland.Vcl.Units.Forms.Screen.ActiveControl, false);
                if (e != null && e.HelpHandler != null)
                {
                    Result = e.HelpHandler(a, b, ref c);
                } 
            } 
            
            if (!Result)
            {
                if (Borland.Vcl.Units.Forms.Screen.ActiveCustomForm != null && !object.Equals(Borland.Vcl.Units.Forms.Screen.ActiveCustomForm, e))
                {
                    e = Borland.Vcl.Units.Forms.Screen.ActiveCustomForm;
                    if (e != null && e.HelpHandler != null)
                    {
                        Result = e.HelpHandler(a, b, ref c);
                    } 
                } 
                
                if (!Result && (helpHandler != null))
                {
                    Result = helpHandler(a, b, ref c);
                } 
            } 
            
            return Result;
        }

        /// <summary>
        /// This is zero while applicationResources is null.
        /// </summary>
        [return: THandle()]
        internal IntPtr GetHandle()
        {
            IntPtr Result;
            if (applicationResources != null)
            {
                Result = applicationResources.ObjectHandle;
            }
            else
            {
                Result = System.IntPtr.Zero;
            } 

            return Result;
        }
        
        [return: THandle()]
        internal IntPtr GetPopupControlWindow()
        {
            IntPtr Result;
            if (applicationResources != null)
            {
                Result = applicationResources.WindowHandle;
            }
            else
            {
                Result = System.IntPtr.Zero;
            } 

            return Result;
        }
        
        /// <summary>
        /// For a non-standalone window, this is sent with WParam 0 so that WndProc's case 45105
        /// stores LParam. The field is set in both cases.
        /// </summary>
        internal void SetDialogHandle([THandle()] System.IntPtr Value)
        {
            if (!standaloneWindow)
            {
                Interop.NativeMethods.SendMessage(Handle, 45105u, System.IntPtr.Zero, Value);
            }

            dialogHandleValue = Value;
        }
        
        /// <summary>
        /// Standalone windows ignore this. The HandleFormatChange hook moves with the handle: it is
        /// removed for the old handle and added for a non-zero new one. Unhooking with a fresh
        /// delegate works because delegates to the same method on the same target compare equal.
        /// </summary>
        internal void SetHandle([THandle()] System.IntPtr Value)
        {
            if (!standaloneWindow && Value != Handle)
            {
                if (Handle != (IntPtr) 0)
                {
                    UnhookMainWindow(new TWindowHook(HandleFormatChange));
                } 

                if (applicationResources == null) {
                    applicationResources = new TApplicationResources();
                }

                applicationResources.ObjectHandle = Value;
                if (Value != (IntPtr) 0)
                {
                    HookMainWindow(new TWindowHook(HandleFormatChange));
                } 
            } 
        }
        
        /// <summary>
        /// This acts only on a change. When OnHint is set, it replaces the default entirely and no
        /// THintAction runs. The THintAction is freed even if Execute throws.
        /// </summary>
        internal void SetHintText([System.Runtime.InteropServices.In()] string a)
        {
            THintAction b;
            if (Borland.Delphi.Units.System.CompareStrings(hintText, a) != 0)
            {
                hintText = a;
                if (hintHandler != null)
                {
                    hintHandler(this);
                }
                else
                {
                    b = new THintAction(this);
                    b.Hint = a;
                    try {
                        b.Execute();
                    } finally {
                        b.Free();
                    }
                } 
            } 
        }
        
        /// <summary>
        /// This also recolors an existing hint window. ActivateHint sets the color again from
        /// HintInfo for each hint.
        /// </summary>
        internal void SetHintColor(TColor a)
        {
            if (hintColorValue != a)
            {
                hintColorValue = a;
                if (hintWindowInstance != null)
                {
                    hintWindowInstance.Color = hintColorValue;
                } 
            } 
        }
        
        internal void SetIcon(TIcon a)
        {
            Icon.Assign(a);
        }
        
        /// <summary>
        /// This acts only on a change. Styles move between the application window and the main form
        /// only when the main form has a handle and is neither designing nor reading. The
        /// application window's text is cleared or restored in every case, as SetTitle does.
        /// </summary>
        internal void SetMainFormOnTaskBar([System.Runtime.InteropServices.In()] bool a)
        {
            if (a != mainFormOnTaskBarFlag)
            {
                mainFormOnTaskBarFlag = a;
                if (mainFormRef != null && mainFormRef.HandleAllocated() && (TComponentHelper.get_ComponentState(mainFormRef) & TComponentState.csDesigning) == 0 && (TComponentHelper.get_ComponentState(mainFormRef) & TComponentState.csReading) == 0)
                {
                    if (a)
                    {
                        Borland.Vcl.Units.Forms.SetAppWindowStyle(Handle, false, false);
                        Borland.Vcl.Units.Forms.SetAppWindowStyle(mainFormRef.Handle, true, mainFormRef.Visible);
                    }
                    else
                    {
                        // Foreground status is read before the styles change, so a main form that
                        // was in the foreground is put back there.
                        bool b = Interop.NativeMethods.GetForegroundWindow() == mainFormRef.Handle;
                        Borland.Vcl.Units.Forms.SetAppWindowStyle(mainFormRef.Handle, false, mainFormRef.Visible);
                        Borland.Vcl.Units.Forms.SetAppWindowStyle(Handle, true, true);
                        if (b) {
                            Interop.NativeMethods.SetForegroundWindow(mainFormRef.Handle);
                        }
                    } 

                    // The main form is told of the switch with message 45107.
                    mainFormRef.Perform(45107u, System.IntPtr.Zero, System.IntPtr.Zero);
                } 
                
                if (a)
                {
                    Interop.NativeMethods.SetWindowText(Handle, null);
                }
                else
                {
                    Interop.NativeMethods.SetWindowText(Handle, titleText);
                } 
            } 
        }
        
        /// <summary>
        /// This acts only on a change. Turning hints on creates a hint window only when
        /// Forms.HintWindowClass is set; turning them off frees the window and clears the field.
        /// </summary>
        internal void SetShowHint(bool a)
        {
            if (showHintFlag != a)
            {
                showHintFlag = a;
                if (showHintFlag)
                {
                    if (Borland.Vcl.Units.Forms.HintWindowClass != null)
                    {
                        hintWindowInstance = Borland.Vcl.Units.Forms.HintWindowClass.CreateInstance(this) as THintWindow;
                        hintWindowInstance.Color = hintColorValue;
                    } 
                }
                else
                {
                    hintWindowInstance.Free();
                    hintWindowInstance = null;
                } 
            } 
        }
        
        /// <summary>
        ///   Adds a window hook to the list of hooks that process messages sent to the application window. </summary>
        public void HookMainWindow(TWindowHook Hook)
        {
            // Hooks run in the order they were added. The same delegate added twice runs twice and
            // needs two unhooks.
            windowHooks.Add(Hook);
        }
        
        /// <summary>
        ///   Call HookSynchronizeWakeup to send an event to the main thread. </summary>
        public void HookSynchronizeWakeup()
        {
            // UnhookSynchronizeWakeup and Dispose undo this.
            Borland.Vcl.Units.Classes.WakeMainThread = new TNotifyEvent(WakeMainThreadHandler);
        }
        
        /// <summary>
        ///   Use the Initialize procedure to do standard tasks to ensure an application gets started properly. </summary>
        public void Initialize()
        {
        }
        
        /// <summary>
        /// Forms are notified with message 45117 only when the mode actually changes.
        /// </summary>
        internal void ApplyBiDiMode(TBiDiMode a)
        {
            if (currentBiDiMode != a)
            {
                currentBiDiMode = a;
                int i = 0;
                var last = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
                int n = i;
                if (last >= n)
                {
                    last++;
                    do {
                        Borland.Vcl.Units.Forms.Screen.get_Forms(n).Perform(45117u, System.IntPtr.Zero, System.IntPtr.Zero);
                        n++;
                    } while (n != last);
                } 
            } 
        }
        
        /// <summary>
        ///   Use IsRightToLeft to determine or change reading order and alignment for MiddleEast locales. </summary>
        public bool IsRightToLeft()
        {
            int rightToLeft;
            // This is false outside MiddleEast locales and otherwise true for every mode except
            // bdLeftToRight. UseRightToLeftReading uses the same test.
            if (!Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast || currentBiDiMode == TBiDiMode.bdLeftToRight)
            {
                rightToLeft = 0;
            }
            else
            {
                rightToLeft = 1;
            } 

            return rightToLeft != 0;
        }

        /// <summary>
        ///   Use Minimize to minimize an application's main form. </summary>
        public void Minimize()
        {
            // Minimizing runs only when GetWindowEnabled(Handle) returns zero. It takes one level
            // of the task window lock, which Restore and RestoreMinimizedApp each release.
            if ((int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) == 0)
            {
                NormalizeTopMosts();
                Interop.NativeMethods.SetActiveWindow(Handle);
                minimizedByUser = true;
                SetTaskWindowLock(false);
                // The main form is minimized only when it is shown or due to be shown and
                // IsWindowEnabled is non-zero for its handle. Otherwise the application window is
                // handed to ShowWindowWithoutAnimation with 6.
                if (mainFormRef != null && ((ShowMainForm || mainFormRef.Visible) && ((int) Interop.NativeMethods.IsWindowEnabled(mainFormRef.Handle) != 0)))
                {
                    if (mainFormOnTaskBarFlag)
                    {
                        mainFormRef.WindowState = TWindowState.wsMinimized;
                    }
                    else
                    {
                        // The application window is placed over the main form with zero height. It
                        // is then minimized through DefWindowProc directly, so WndProc's command
                        // case, which calls Minimize, is not entered again.
                        Interop.NativeMethods.SetWindowPos(Handle, mainFormRef.Handle, mainFormRef.Left, mainFormRef.Top, mainFormRef.Width, 0, 64u);
                        Interop.NativeMethods.DefWindowProc(Handle, 274u, (System.IntPtr) 61472, System.IntPtr.Zero);
                    } 
                }
                else
                {
                    Borland.Vcl.Units.Forms.ShowWindowWithoutAnimation(Handle, 6);
                } 

                if (minimizeHandler != null) {
                    minimizeHandler(this);
                }
            } 
        }
        
        /// <summary>
        ///   Call ModalStarted to notify an application that a modal form has been initiated. </summary>
        public void ModalStarted()
        {
            // OnModalBegin fires only on the step from 0 to 1, so two nested modal forms fire it
            // once.
            modalDepth++;
            if (modalDepth == 1 && modalBeginHandler != null){
                modalBeginHandler(this);
            }
        }
        
        /// <summary>
        ///   Calls ModalFinished to notify an application that a modal form has closed. </summary>
        public void ModalFinished()
        {
            // OnModalEnd fires only on the step from 1 to 0. An unmatched call drives the depth
            // negative, and no end event fires until it comes back.
            modalDepth--;
            if (modalDepth == 0 && modalEndHandler != null) {
                modalEndHandler(this);
            }
        }

        /// <summary>
        ///   Use NormalizeAllTopMosts to bring all windows to their normal (not emulated) stack order on the screen. </summary>
        public void NormalizeAllTopMosts()
        {
            // Both normalize calls share one depth count, and each needs its own RestoreTopMosts.
            SetAllTopMosts(true);
        }
        
        /// <summary>
        ///   Use NormalizeTopMosts to bring all windows to their normal (not emulated) stack order on the screen. </summary>
        public void NormalizeTopMosts()
        {
            SetAllTopMosts(false);
        }
        
        /// <summary>
        ///   Allows an application to call ProcessMessages and work in a non-modal loop while performing other tasks. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
        public void ProcessMessages()
        {
            tagMSG msg = default(tagMSG);
            // This drains the queue until ProcessOneMessage finds nothing. Unlike HandleMessage,
            // it never calls Idle.
            while (ProcessOneMessage(ref msg)) {
            }
        }
        
        /// <summary>
        ///   Removes a form from its list of Popup forms. </summary>
        public void RemovePopupForm(TCustomForm APopupForm)
        {
            // The matching slot is marked free, with Form null and FormID -1, for AddPopupForm to
            // reuse. Only the first match is cleared, and the array never shrinks.
            int count = popupForms == null ? 0 : popupForms.Length;
            for (int n = 0; n < count; n++)
            {
                if (object.Equals(popupForms[n].Form, APopupForm))
                {
                    popupForms[n].Form = null;
                    popupForms[n].FormID = -1;
                    break;
                }
            }
        }
        
        /// <summary>
        ///   The Restore procedure restores a minimized window to its former size. </summary>
        public void Restore()
        {
            // Restoring runs only when GetWindowEnabled(Handle) is non-zero, which is the opposite
            // of the condition in Minimize.
            if ((int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) != 0)
            {
                minimizedByUser = false;
                Interop.NativeMethods.SetActiveWindow(Handle);
                if (mainFormRef != null)
                {
                    if (mainFormOnTaskBarFlag)
                    {
                        // With the main form on the taskbar, only the main form is restored, with
                        // ShowWindow and command 9. The application window is not moved.
                        Interop.NativeMethods.ShowWindow(mainFormRef.Handle, 9);
                    }
                    else
                    {
                        if ((ShowMainForm || mainFormRef.Visible) && ((int) Interop.NativeMethods.IsWindowEnabled(mainFormRef.Handle) != 0))
                        {
                            // DefWindowProc is called directly so that WndProc's command case,
                            // which calls Restore, is not entered again.
                            Interop.NativeMethods.DefWindowProc(Handle, 274u, (System.IntPtr) 61728, System.IntPtr.Zero);
                        }
                        else
                        {
                            Borland.Vcl.Units.Forms.ShowWindowWithoutAnimation(Handle, 9);
                        } 
                        
                        // The window is moved to half of metrics 0 and 1. If those return 1920 and
                        // 1080, it goes to (960, 540).
                        Interop.NativeMethods.SetWindowPos(Handle, System.IntPtr.Zero, Display.Monitoring.MonitorApi.GetMetricSafe(0) / 2, Display.Monitoring.MonitorApi.GetMetricSafe(1) / 2, 0, 0, 64u);
                    } 
                } 
                
                // A main form still minimized and hidden is set to normal and shown, so a restore
                // never leaves it invisible.
                if (mainFormRef != null && mainFormRef.WindowStateValue == TWindowState.wsMinimized && !mainFormRef.Visible)
                {
                    mainFormRef.WindowState = TWindowState.wsNormal;
                    mainFormRef.Show();
                } 
                
                RestoreTopMosts();
                // This releases the level of the task window lock taken by Minimize.
                SetTaskWindowLock(true);
                if (Borland.Vcl.Units.Forms.Screen.ActiveControl != null)
                {
                    Interop.NativeMethods.SetFocus(Borland.Vcl.Units.Forms.Screen.ActiveControl.Handle);
                } 
                
                if (restoreHandler != null) {
                    restoreHandler(this);
                }
            } 
        }
        
        /// <summary>
        ///   Restores the topmost state of the windows that were normalized by NormalizeTopMosts. </summary>
        public void RestoreTopMosts()
        {
            // This releases one level taken by SetAllTopMosts; a call at depth zero does nothing.
            // Only when the depth reaches zero is each recorded window set back, last first, and
            // the list emptied.
            if (Handle != (IntPtr) 0 && topMostDepth > 0)
            {
                topMostDepth--;
                if (topMostDepth == 0)
                {
                    int n = topMostWindows.Count - 1;
                    if (n >= 0)
                    {
                        do {
                            Interop.NativeMethods.SetWindowPos((IntPtr) topMostWindows[n], (IntPtr) (-1), 0, 0, 0, 0, 531u);
                            n--;
                        } while (n != -1);
                    } 

                    topMostWindows.Clear();
                } 
            } 
        }
        
        /// <summary>
        ///   Run executes the message loop of a Windows graphical application. </summary>
        public void Run()
        {
            // Without a main form, Run returns at once and no message loop runs.
            runningFlag = true;
            try {
                if (mainFormRef != null)
                {
                    switch (Borland.Vcl.Units.WinUtils.CmdShow()) {
                        // CmdShow 3 maximizes the form through the WindowState setter. CmdShow 7
                        // only sets WindowStateValue, so the form is minimized later, by Minimize
                        // below.
                        case 3:
                            MainForm.WindowState = TWindowState.wsMaximized;
                            break;
                        case 7:
                            mainFormRef.WindowStateValue = TWindowState.wsMinimized;
                            break;
                    } 

                    if (showMainFormFlag)
                    {
                        // If either the form or initialWindowState asks for minimized, the
                        // application is minimized. When initialWindowState asks for it, the form
                        // is also shown.
                        if (mainFormRef.WindowStateValue == TWindowState.wsMinimized || initialWindowState == TWindowState.wsMinimized)
                        {
                            Minimize();
                            if (initialWindowState == TWindowState.wsMinimized)
                            {
                                mainFormRef.Show();
                            } 
                        }
                        else
                        {
                            mainFormRef.Visible = true;
                        } 
                    } 
                    
                    // An exception from one message is reported and the loop goes on. Only
                    // Terminated, set in ProcessOneMessage, ends the loop.
                    do {
                        try {
                            HandleMessage();
                        } catch (System.Exception x) {
                            Borland.Delphi.Units.System.ExceptionObject = x;
                            HandleException(this);
                            Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                    } while (!(Terminated));
                } 
            } finally {
                // runningFlag is cleared even when an exception leaves Run.
                runningFlag = false;
            }
        }
        
        /// <summary>
        ///   The ShowException method displays exception information. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
        public void ShowException(System.Exception E)
        {
            System.Exception a;
            // GetBaseException is followed until it returns the same exception. The innermost
            // non-empty message is kept, or else the outer one.
            string b = E.Message;
            while (true) {
                a = E.GetBaseException();
                if (!object.Equals(a, E))
                {
                    E = a;
                    if (Borland.Delphi.Units.System.CompareStrings(E.Message, "") != 0)
                    {
                        b = E.Message;
                    } 
                } 
                else
                {
                    break;
                } 
            } 

            if (Borland.Delphi.Units.System.CompareStrings(b, "") != 0)
            {
                // A message whose last character sorts above '.' gets ResolveString(26182)
                // appended. "Disk full" ends in 'l' and gets it; "Done." and "Failed!" do not,
                // since '!' sorts below '.'.
                if (b[(b?.Length ?? 0) - 1] > '.')
                {
                    b += Strings.ResourceStrings.ResolveString(26182);
                } 
            } 

            MessageBox(b, GetTitleText(), 16);
        }
        
        /// <summary>
        ///   Ends the application by posting a quit message to the message loop. </summary>
        public void Terminate()
        {
            // This only posts the quit message. Terminated is set later by ProcessOneMessage, not
            // here.
            Interop.NativeMethods.PostQuitMessage(0);
        }
        
        /// <summary>
        /// This returns false only when PeekMessage yields no message; HandleMessage then calls
        /// Idle. Message 18 is never dispatched: OnShutDown runs, application resources are
        /// released and Terminated is set.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode=true)]
        internal bool ProcessOneMessage(ref tagMSG a)
        {
            bool Result = false;
            if ((int) Interop.NativeMethods.PeekMessage(out a, System.IntPtr.Zero, 0u, 0u, 1u) != 0)
            {
                Result = true;
                if (a.message != 18u)
                {
                    bool handled = false;
                    // OnMessage runs before the filter chain, but its handled flag is tested only
                    // third. IsPreProcessMessage and IsHintMsg therefore still see messages the
                    // handler has handled.
                    if (messageHandler != null)
                    {
                        messageHandler(ref a, ref handled);
                    } 

                    // The chain stops at the first filter that claims the message, and such a
                    // message is neither translated nor dispatched.
                    if (!IsPreProcessMessage(ref a) && !IsHintMsg(ref a) && !handled && !IsMDIMsg(ref a) && !IsKeyMsg(ref a) && !IsDlgMsg(ref a))
                    {
                        Interop.NativeMethods.TranslateMessage(ref a);
                        Interop.NativeMethods.DispatchMessage(ref a);
                    } 
                }
                else
                {
                    if (shutDownHandler != null) {
                        shutDownHandler(this);
                    }

                    // Resources are released before Terminated is set, so Run's loop ends only
                    // after the release.
                    Borland.Vcl.Units.Forms.ReleaseApplicationResources();
                    terminatedFlag = true;
                } 
            } 

            return Result;
        }
        
        /// <summary>
        ///   Indicates whether the window target of Message should handle the message or not. </summary>
        public bool IsDlgMsg(ref tagMSG Msg)
        {
            bool Result = false;
            // IsDialogMessage is used only after a dialog handle has been set through
            // DialogHandle.
            if (dialogHandleValue != (System.IntPtr) 0)
            {
                Result = (int) Interop.NativeMethods.IsDialogMessage(dialogHandleValue, ref Msg) != 0;
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   The IsHintMsg function tests a message to see if it's hint-related and cancels the current hint if so. </summary>
        public bool IsHintMsg(ref tagMSG Msg)
        {
            bool Result = false;
            if (hintWindowInstance != null && hintWindowInstance.IsHintMsg(ref Msg))
            {
                CancelHint();
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Determines whether a message is a keystroke destined for a window on the application's thread and sends it to the owning control if it is. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
        public bool IsKeyMsg(ref tagMSG Msg)
        {
            bool Result = false;
            uint captureThread;
            IntPtr b;
            // Only messages 256 to 265 are handled. A key is re-sent to its owner as 48128 plus
            // its number, so 256 goes out as 48384, and a non-zero reply marks it consumed.
            if (Msg.message >= 256u && Msg.message <= 265u)
            {
                b = Interop.NativeMethods.GetCapture();
                if (b == (System.IntPtr) 0)
                {
                    b = Msg.hwnd;
                    // Keys aimed at the MDI client go to the main form.
                    if (MainForm != null && b == MainForm.ClientHandle)
                    {
                        b = MainForm.Handle;
                    }
                    else
                    {
                        // The walk climbs with GetParent until it reaches a VCL control or zero;
                        // zero falls back to the original window.
                        while (!Borland.Vcl.Units.Controls.IsVCLControl(b) && b != (System.IntPtr) 0) {
                            b = Interop.NativeMethods.GetParent(b);
                        } 

                        if (b == (IntPtr) 0)
                        {
                            b = Msg.hwnd;
                        } 
                    } 
                    
                    if (Interop.NativeMethods.SendMessage(b, 48128u + Msg.message, Msg.wParam, Msg.lParam) != (System.IntPtr) 0)
                    {
                        Result = true;
                    } 
                }
                else
                {
                    Interop.NativeMethods.GetWindowThreadProcessId(b, out captureThread);
                    uint applicationThread;
                    Interop.NativeMethods.GetWindowThreadProcessId(Handle, out applicationThread);
                    // While capture is held, keys are forwarded only when the capturing window
                    // runs on the same thread as the application window.
                    if (captureThread == applicationThread && Interop.NativeMethods.SendMessage(b, 48128u + Msg.message, Msg.wParam, Msg.lParam) != System.IntPtr.Zero)
                    {
                        Result = true;
                    } 
                } 
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Indicates whether the object referenced by Msg is an MDI message intended for an MDI application. </summary>
        public bool IsMDIMsg(ref tagMSG Msg)
        {
            bool Result = false;
            // MDI accelerators are translated only while the main form is an MDI form and the
            // active form is an MDI child.
            if (MainForm != null && MainForm.FormStyle == TFormStyle.fsMDIForm && Borland.Vcl.Units.Forms.Screen.ActiveForm != null && Borland.Vcl.Units.Forms.Screen.ActiveForm.FormStyle == TFormStyle.fsMDIChild)
            {
                Result = (int) Interop.NativeMethods.TranslateMDISysAccel(MainForm.ClientHandle, ref Msg) != 0;
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Use IsShortCut to find out if the specified key is used as a short cut key. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
        public bool IsShortCut(ref TWMKey Message)
        {
            bool Result = false;
            // OnShortCut runs first. The main form is asked only when the handler left Result
            // false, the main form exists and IsWindowEnabled is non-zero for its handle. notHandled
            // just inverts into Result.
            if (shortCutHandler != null)
            {
                shortCutHandler(ref Message, ref Result);
            } 
            
            bool notHandled;
            if (!Result)
            {
                notHandled = (MainForm == null || (int) Interop.NativeMethods.IsWindowEnabled(MainForm.Handle) == 0 || !MainForm.IsShortCut(ref Message));
            }
            else
            {
                notHandled = false;
            }

            if (notHandled)
            {
                Result = false;
            }
            else
            {
                Result = true;
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Indicates whether Message contains a message that must be handled. </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode=true)]
        public bool IsPreProcessMessage(ref tagMSG Msg)
        {
            TWinControl control;
            bool Result = false;
            IntPtr window;
            // Preprocessing happens only without mouse capture. Starting from the target window,
            // GetParent is followed until FindControl finds a control.
            window = Interop.NativeMethods.GetCapture();
            if (window == (System.IntPtr) 0)
            {
                window = Msg.hwnd;
                if (MainForm != null && window == MainForm.ClientHandle)
                {
                    control = MainForm;
                }
                else
                {
                    control = Borland.Vcl.Units.Controls.FindControl(window);
                    if (control == null)
                    {
                        while (true) {
                            window = Interop.NativeMethods.GetParent(window);
                            if (window != (IntPtr) 0)
                            {
                                control = Borland.Vcl.Units.Controls.FindControl(window);
                            }
                            else
                            {
                                break;
                            } 
                            
                            if (control != null)
                            {
                                break;
                            } 
                        } 
                    } 
                } 
                
                if (control != null)
                {
                    Result = control.PreProcessMessage(ref Msg);
                } 
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Use DispatchAction to execute the given action if it can handle the current event. </summary>
        public bool DispatchAction(bool Execute, TBasicAction Action)
        {
            // When no form took the action and it is an enabled TCustomAction with
            // DisableIfNoHandler, Enabled becomes whether it has an OnExecute handler, so an
            // action without one is disabled. Result stays false either way.
            bool Result = DispatchToForms(Execute, Action);
            if (!Result && (Action is TCustomAction) && ((Action as TCustomAction).Enabled && (Action as TCustomAction).DisableIfNoHandler))
            {
                (Action as TCustomAction).Enabled = Action.get_OnExecute() != null;
            } 

            return Result;
        }

        /// <summary>
        ///   Use DispatchAction to execute the given action if it can handle the current event. </summary>
        public bool DispatchAction(bool Execute, TBasicAction Action, bool EnabledCheck)
        {
            bool Result;
            // When EnabledCheck is false, that Enabled adjustment is skipped.
            if (EnabledCheck)
            {
                Result = DispatchAction(Execute, Action);
            }
            else
            {
                Result = DispatchToForms(Execute, Action);
            } 

            return Result;
        }

        /// <summary>
        ///   Notifies the component that it is being destroyed and is about to release all of its allocated resources. </summary>
        public new virtual void Dispose()
        {
            // Disposed_ makes later calls do nothing. The global exception callbacks are cleared
            // only when they still point at this instance, compared by delegate equality.
            if (!Disposed_)
            {
                UnhookSynchronizeWakeup();
                if (Borland.Vcl.Units.Classes.ApplicationHandleException != null && Borland.Vcl.Units.Classes.DelegatesEqual(Borland.Vcl.Units.Classes.ApplicationHandleException, new App.ObjectCallbacks.ObjectCallback(HandleException)))
                {
                    Borland.Vcl.Units.Classes.ApplicationHandleException = null;
                } 

                if (Borland.Vcl.Units.Classes.ApplicationShowException != null && Borland.Vcl.Units.Classes.DelegatesEqual(Borland.Vcl.Units.Classes.ApplicationShowException, new App.ErrorHandling.ErrorCallback(ShowException)))
                {
                    Borland.Vcl.Units.Classes.ApplicationShowException = null;
                } 
                
                activeFlag = false;
                // FreeAndNil takes an object by ref, so each list goes through a temporary and the
                // field is set back to null from it.
                object taskList = taskWindowList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref taskList);
                taskWindowList = taskList as TList;
                base.Dispose();
                applicationResources.Free();
                if (helpSystemRef != null)
                {
                    helpSystemRef = null;
                } 

                object hooks = windowHooks;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref hooks);
                windowHooks = hooks as TList;
                object topMosts = topMostWindows;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref topMosts);
                topMostWindows = topMosts as TList;
                Disposed_ = true;
            } 
        }
        
        /// <summary>
        ///   Activates the hint process for a control. </summary>
        public void ActivateHint(TPoint CursorPos)
        {
            THintInfo hintInfo = default(THintInfo);
            
            // hintShowing is cleared first, so every early exit leaves no hint marked as shown. A
            // hint is built only when hints are on, a control is pending,
            // CheckForegroundTaskWindows passes, and the control under the cursor still resolves
            // to that same control.
            hintShowing = false;
            hintInfo.ReshowTimeout = 0;
            if (showHintFlag && hintControl != null && Borland.Vcl.Units.Forms.CheckForegroundTaskWindows(EnumAllWindowsOnActivateHint) && object.Equals(hintControl, Borland.Vcl.Units.Forms.FindHintControl(Borland.Vcl.Units.Controls.FindDragTarget(CursorPos, true))))
            {
                hintInfo.HintControl = hintControl;
                hintInfo.HintPos = CursorPos;
                // The hint is placed one cursor height below the cursor, using GetCursorHeight.
                hintInfo.HintPos.Y = hintInfo.HintPos.Y + GetCursorHeight();
                hintInfo.HintMaxWidth = Borland.Vcl.Units.Forms.Screen.Width;
                hintInfo.HintColor = hintColorValue;
                hintInfo.CursorRect = hintControl.BoundsRect;
                TPoint controlOrigin = hintControl.ClientOrigin;
                TPoint parentOrigin;
                parentOrigin.X = 0;
                parentOrigin.Y = 0;
                if (hintControl.Parent != null)
                {
                    parentOrigin = hintControl.Parent.ClientOrigin;
                }
                else if (hintControl is TWinControl && ((hintControl as TWinControl).ParentWindow != (IntPtr) 0))
                {
                    Interop.NativeMethods.ClientToScreen((hintControl as TWinControl).ParentWindow, ref parentOrigin);
                }
                
                // The offset turns BoundsRect into the control's client coordinates. With bounds
                // (10,20,110,40), parent origin (300,200) and control origin (310,220), the offset
                // is (-10,-20) and the rect becomes (0,0,100,20).
                Borland.Vcl.Units.Types.OffsetRect(ref hintInfo.CursorRect, parentOrigin.X - controlOrigin.X, parentOrigin.Y - controlOrigin.Y);
                
                hintInfo.CursorPos = hintControl.ScreenToClient(CursorPos);
                hintInfo.HintStr = Borland.Vcl.Units.Controls.GetShortHint(Borland.Vcl.Units.Forms.GetHintText(hintControl));
                hintInfo.HideTimeout = hintHidePauseValue;
                hintInfo.HintWindowClass = Borland.Vcl.Units.Forms.HintWindowClass;
                hintInfo.HintData = null;
                hintInfo.ReshowTimeout = 0;
                TCMHintInfo hintMessage = new TCMHintInfo();
                hintMessage.HintInfo = hintInfo;
                // A non-zero reply to message 45360 vetoes the hint. The control may also edit
                // HintInfo, and those edits are copied back before OnShowHint runs.
                bool canShow = hintControl.Perform(45360u, hintMessage) == System.IntPtr.Zero;
                hintInfo = hintMessage.HintInfo;
                if (canShow && (showHintHandler != null))
                {
                    // OnShowHint runs only if the control allowed the hint. It can change the
                    // text, veto the hint, or edit any HintInfo field, including the timeouts.
                    showHintHandler(ref hintInfo.HintStr, ref canShow, ref hintInfo);
                } 
                
                hintShowing = canShow && hintControl != null;
                // An empty hint text skips the window and falls to the end, where a ReshowTimeout
                // set by the control or handler restarts the show timer. Otherwise the hint is
                // cancelled.
                if (hintShowing && Borland.Delphi.Units.System.CompareStrings(hintInfo.HintStr, "") != 0)
                {
                    EnsureHintWindow(this, hintInfo.HintWindowClass);
                    hintWindowInstance.BiDiMode = hintControl.BiDiMode;

                    TRect hintRect = hintWindowInstance.CalcHintRect(hintInfo.HintMaxWidth, hintInfo.HintStr, hintInfo.HintData);
                    Borland.Vcl.Units.Types.OffsetRect(ref hintRect, hintInfo.HintPos.X, hintInfo.HintPos.Y);
                    if (hintWindowInstance.UseRightToLeftAlignment())
                    {
                        // In right-to-left alignment the rect moves left by the widest line plus
                        // 5. A widest line of 120 shifts it by 125.
                        int shift = GetMaxHintLineWidth(this, hintInfo.HintStr) + 5;
                        hintRect.Left = hintRect.Left - shift;
                        hintRect.Right = hintRect.Right - shift;
                    } 

                    // hintCursorRect is kept in screen coordinates, because HintMouseMessage tests
                    // screen points against it.
                    hintCursorRect.TopLeft = hintControl.ClientToScreen(hintInfo.CursorRect.TopLeft);
                    hintCursorRect.BottomRight = hintControl.ClientToScreen(hintInfo.CursorRect.BottomRight);
                    hintWindowInstance.Color = hintInfo.HintColor;
                    hintWindowInstance.ActivateHintData(hintRect, hintInfo.HintStr, hintInfo.HintData);
                    Borland.Vcl.Units.Forms.InstallHooks();
                    // A positive ReshowTimeout asks for the hint to be rebuilt later instead of
                    // hidden after HideTimeout.
                    if (hintInfo.ReshowTimeout > 0)
                    {
                        StartHintTimer(hintInfo.ReshowTimeout, TTimerMode.tmShow);
                    }
                    else
                    {
                        StartHintTimer(hintInfo.HideTimeout, TTimerMode.tmHide);
                    } 

                    return;
                } 
            } 

            if (hintInfo.ReshowTimeout > 0)
            {
                StartHintTimer(hintInfo.ReshowTimeout, TTimerMode.tmShow);
            }
            else
            {
                CancelHint();
            }
        }
        
        /// <summary>
        ///   Adds a form to its list of Popup forms. </summary>
        public int AddPopupForm(TCustomForm APopupForm)
        {
            // If the form is already registered in a slot before the first free one, its existing
            // ID is returned. Otherwise the form takes the first slot freed by RemovePopupForm, or
            // the array grows by one.
            int index = 0;
            int id;
            while (index < (popupForms == null ? 0 : popupForms.Length))
            {
                if (object.Equals(popupForms[index].Form, APopupForm))
                {
                    return popupForms[index].FormID;
                } 

                if (popupForms[index].FormID == -1)
                {
                    break;
                } 

                index++;
            } 

            // IDs always come from popupFormIdCounter, so a reused slot gets a new ID. With slots
            // [ID 0, free, ID 2] and the counter at 3, a new form lands in slot 1 with ID 3.
            id = popupFormIdCounter;
            popupFormIdCounter++;
            if (index >= (popupForms == null ? 0 : popupForms.Length))
            {
                index = popupForms == null ? 0 : popupForms.Length;
                TPopupForm[] grown = new TPopupForm[index + 1];
                if (popupForms != null)
                {
                    System.Array.Copy(popupForms, grown, popupForms.Length);
                } 

                popupForms = grown;
            } 
            
            popupForms[index].FormID = id;
            popupForms[index].Form = APopupForm;
            // WasPopup records whether the form had a popup parent, so that HandleCreatePopup
            // recreates it as a popup.
            popupForms[index].WasPopup = APopupForm.popupParentHandle != (IntPtr) 0;
            return id;
        }
        
        /// <summary>
        ///   Brings the application's last active popup window to the foreground. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.SafeTopLevelWindows)]
        public void BringToFront()
        {
            IntPtr a;
            // With the main form on the taskbar, its last active popup is used instead of the
            // application window's. That popup is brought forward only if it is not Handle itself,
            // is visible, and passes IsWindowEnabled.
            if (MainFormOnTaskBar && mainFormRef != null)
            {
                a = mainFormRef.Handle;
            }
            else
            {
                a = Handle;
            } 

            if (a != (IntPtr) 0)
            {
                System.IntPtr b = Interop.NativeMethods.GetLastActivePopup(a);
                if (b != System.IntPtr.Zero)
                {
                    if (b != Handle)
                    {
                        if ((int) Interop.NativeMethods.IsWindowVisible(b) != 0 && ((int) Interop.NativeMethods.IsWindowEnabled(b) != 0))
                        {
                            Interop.NativeMethods.SetForegroundWindow(b);
                        } 
                    } 
                } 
            } 
        }

        /// <summary>
        ///   The ControlDestroyed method informs the application that a control has been destroyed. </summary>
        public void ControlDestroyed(TControl Control)
        {
            // Every cached reference to the destroyed control is dropped so that none outlives it.
            // Clearing CurrentCustomForm also clears CurrentForm. Screen.NotifyActiveChanges runs on every call.
            if (object.Equals(mainFormRef, Control))
            {
                mainFormRef = null;
            } 

            if (object.Equals(dragTargetControl, Control))
            {
                dragTargetControl = null;
            } 

            if (object.Equals(Borland.Vcl.Units.Forms.Screen.CurrentControl, Control))
            {
                Borland.Vcl.Units.Forms.Screen.CurrentControl = null;
            } 

            if (object.Equals(Borland.Vcl.Units.Forms.Screen.CurrentCustomForm, Control))
            {
                Borland.Vcl.Units.Forms.Screen.CurrentCustomForm = null;
                Borland.Vcl.Units.Forms.Screen.CurrentForm = null;
            } 

            if (object.Equals(Borland.Vcl.Units.Forms.Screen.FocusedCustomForm, Control))
            {
                Borland.Vcl.Units.Forms.Screen.FocusedCustomForm = null;
            } 
            
            if (object.Equals(hintControl, Control))
            {
                hintControl = null;
            } 

            Borland.Vcl.Units.Forms.Screen.NotifyActiveChanges();
        }
        
        /// <summary>
        ///   Use CancelHint to cancel the display of any hint controls and timers. </summary>
        public void CancelHint()
        {
            // This does nothing while hintControl is null.
            if (hintControl != null)
            {
                HideHint();
                hintControl = null;
                hintShowing = false;
                Borland.Vcl.Units.Forms.UninstallHooks();
                StopHintTimer();
            } 
        }
        
        /// <summary>
        ///   You can use createform to create instances of a form while the program executes. </summary>
        public void CreateForm([Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType InstanceClass, ref object Reference)
        {
            // creatingMainFormFlag is set on every call. It is true when no main form exists yet
            // and the class inherits from TForm's factory, and it is not cleared on return.
            int creatingMainForm;
            if (mainFormRef != null || !Borland.Delphi.TObjectHelper.InheritsFrom(InstanceClass, TForm.FormFactory.Instance))
            {
                creatingMainForm = 0;
            }
            else
            {
                creatingMainForm = 1;
            } 

            creatingMainFormFlag = creatingMainForm != 0;
            System.ComponentModel.Component instance = null;
            try {
                instance = TComponentHelper.Create(InstanceClass, this);
                Reference = instance;
                // The first TForm created becomes the main form. Its handle is created before it
                // is stored.
                if (mainFormRef == null && (instance is TForm))
                {
                    (instance as TForm).HandleNeeded();
                    mainFormRef = instance as TForm;
                    if (MainFormOnTaskBar)
                    {
                        Interop.NativeMethods.SetWindowLong(Handle, -20, new IntPtr((Interop.NativeMethods.GetWindowLong(Handle, -20)) | 134217728L));
                    }

                    // The application window's style arguments are the inverse of
                    // MainFormOnTaskBar.
                    Borland.Vcl.Units.Forms.SetAppWindowStyle(Handle, !MainFormOnTaskBar, !MainFormOnTaskBar);
                } 
            } finally {
                // A TForm instance with no main form set reaches here only when creation failed
                // before mainFormRef was assigned. Only then is isGlassEnabled turned off.
                if (mainFormRef == null && (instance is TForm))
                {
                    (instance as TForm).isGlassEnabled = false;
                } 
            }
        }
        
        /// <summary>
        ///   Forces the application object into its Idle state. </summary>
        public void DoApplicationIdle()
        {
            tagMSG msg = default(tagMSG);
            msg.message = 0u;
            msg.hwnd = System.IntPtr.Zero;
            msg.wParam = System.IntPtr.Zero;
            msg.lParam = System.IntPtr.Zero;
            Idle(msg);
        }
        
        /// <summary>
        ///   The ExecuteAction procedure executes a given action. </summary>
        public bool ExecuteAction(TBasicAction Action)
        {
            // Without OnActionExecute this returns false, and the handler alone decides the
            // result.
            bool Result = false;
            if (actionExecuteHandler != null) {
                actionExecuteHandler(Action, ref Result);
            }

            return Result;
        }
        
        /// <summary>
        ///   Handles exceptions that the application object does not handle. </summary>
        public void HandleException(object Sender)
        {
            object g;
            // The window holding mouse capture is sent message 31 before the exception is
            // reported.
            if (Interop.NativeMethods.GetCapture() != System.IntPtr.Zero)
            {
                Interop.NativeMethods.SendMessage(Interop.NativeMethods.GetCapture(), 31u, System.IntPtr.Zero, System.IntPtr.Zero);
            } 
            
            g = Borland.Delphi.Units.System.ExceptObject();
            if (g is System.Exception)
            {
                // EAbort is dropped silently. OnException, when set, replaces the default message
                // box.
                if (!(g is EAbort))
                {
                    if (exceptionHandler != null)
                    {
                        exceptionHandler(Sender, g as System.Exception);
                    }
                    else
                    {
                        ShowException(g as System.Exception);
                    } 
                } 
            }
            else
            {
                // Objects that are not System.Exception go to SysUtils.ShowException with a zero
                // handle.
                Borland.Vcl.Units.SysUtils.ShowException(g, System.IntPtr.Zero);
            } 
        }
        
        /// <summary>
        ///   Wait for a message to be posted, then handles it. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
        public void HandleMessage()
        {
            tagMSG b = default(tagMSG);
            
            // Idle runs only when no message was waiting.
            if (!ProcessOneMessage(ref b))
            {
                Idle(b);
            } 
        }
        
        /// <summary>
        ///   Allows applications to send help requests to their Help systems. </summary>
        public bool HelpCommand(int Command, int Data)
        {
            return InvokeHelp((ushort) Command, Data);
        }
        
        /// <summary>
        ///   Call HelpContext to display a requested Help topic. </summary>
        public bool HelpContext(THelpContext Context)
        {
            bool Result;
            bool callHelp = false;
            // callHelp starts false, but CallHelpHandlers resets it to true. The help system is
            // therefore used unless a handler clears the flag, and once it is used, Result is true
            // whatever the handlers returned.
            Result = CallHelpHandlers(1, Context, ref callHelp);
            if (callHelp)
            {
                if (EnsureHelpSystem())
                {
                    Result = true;
                    HelpSystem.ShowContextHelp((int) Context, GetCurrentHelpFile());
                }
                else
                {
                    Result = false;
                } 
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Call HelpJump to display a specific Help topic. </summary>
        public bool HelpJump([System.Runtime.InteropServices.In()] string JumpID)
        {
            bool Result;
            bool callHelp = false;
            // This follows the same flow as HelpContext, with command 258 and the topic string.
            Result = CallHelpHandlers(258, JumpID, ref callHelp);
            if (callHelp)
            {
                if (EnsureHelpSystem())
                {
                    Result = true;
                    HelpSystem.ShowTopicHelp(JumpID, GetCurrentHelpFile());
                }
                else
                {
                    Result = false;
                } 
            } 
        
            return Result;
        }
        
        /// <summary>
        ///   Call HelpKeyword to display Help on a specific topic. </summary>
        public bool HelpKeyword([System.Runtime.InteropServices.In()] string Keyword)
        {
            bool Result;
            bool callHelp = false;
            // This follows the same flow with command 258 too; the keyword reaches the help system
            // through ShowHelp.
            Result = CallHelpHandlers(258, Keyword, ref callHelp);
            if (callHelp)
            {
                if (EnsureHelpSystem())
                {
                    Result = true;
                    HelpSystem.ShowHelp(Keyword, GetCurrentHelpFile());
                }
                else
                {
                    Result = false;
                } 
            } 

            return Result;
        }
        
        /// <summary>
        ///   Call HelpShowTableOfContents to display the Contents tab of the help file. </summary>
        public bool HelpShowTableOfContents()
        {
            // No help handlers are consulted here. The help system gets command 3 through Hook,
            // owned by Handle.
            bool Result = EnsureHelpSystem();
            if (Result)
            {
                Result = HelpSystem.Hook((int) Handle.ToInt64(), GetCurrentHelpFile(), 3, 0);
            } 
            
            return Result;
        }
        
        /// <summary>
        ///   Hides the hint window. </summary>
        public void HideHint()
        {
            // The hint is hidden only if its window exists and is visible. If ShouldHideHint
            // refuses, the check repeats after hintHidePauseValue.
            if (hintWindowInstance != null && hintWindowInstance.HandleAllocated() && (int) Interop.NativeMethods.IsWindowVisible(hintWindowInstance.Handle) != 0)
            {
                if (hintWindowInstance.ShouldHideHint())
                {
                    Interop.NativeMethods.ShowWindow(hintWindowInstance.Handle, 0);
                    hintWindowInstance.Visible = false;
                }
                else
                {
                    StartHintTimer(hintHidePauseValue, TTimerMode.tmHide);
                } 
            } 
        }
        
        /// <summary>
        ///   Monitors mouse messages to properly manage the hint window. </summary>
        public void HintMouseMessage(TControl Control, ref TMessage Message)
        {
            // This decides on each mouse message whether to keep, switch or cancel the hint.
            // Positions are converted to screen coordinates through Control.ClientToScreen.
            TControl hintTarget;
            TWMMouse mouseMessage;
            mouseMessage = (TWMMouse) Message;
            TSmallPoint mousePos = mouseMessage.Pos;
            TPoint point;
            point.X = mousePos.X;
            point.Y = mousePos.Y;
            hintTarget = Borland.Vcl.Units.Forms.FindHintControl(Borland.Vcl.Units.Controls.FindDragTarget(Control.ClientToScreen(point), true));
            // If no control is under the mouse, or the one found has ShowHint off, the hint is
            // cancelled.
            if (hintTarget == null || !hintTarget.ShowHint)
            {
                CancelHint();
            }
            else
            {
                bool outsideCursorRect;
                // The hint restarts only when the mouse is over a different control or has left
                // hintCursorRect. Movement inside the rect keeps the current hint.
                if (!object.Equals(hintTarget, hintControl))
                {
                    outsideCursorRect = true;
                }
                else
                {
                    TSmallPoint currentPos = mouseMessage.Pos;
                    TPoint currentPoint;
                    currentPoint.X = currentPos.X;
                    currentPoint.Y = currentPos.Y;
                    outsideCursorRect = !Borland.Vcl.Units.Types.PtInRect(hintCursorRect, Control.ClientToScreen(currentPoint));
                } 

                if (outsideCursorRect)
                {
                    bool wasShowing;
                    int pause;
                    TMessage pauseMessage;
                    
                    // The short pause applies while a hint is showing and the normal pause
                    // otherwise. For example, with HintShortPause 50 and HintPause 500, moving
                    // between controls with a hint up waits 50.
                    wasShowing = hintShowing;
                    if (wasShowing)
                    {
                        pause = hintShortPauseValue;
                    }
                    else
                    {
                        pause = hintPauseValue;
                    } 

                    // The target can adjust the pause through message 45121. WParam is 1 while a
                    // hint is showing, and LParam carries the pause. The timer below uses the
                    // LParam as the target left it.
                    pauseMessage = new TMessage(45121u, (IntPtr) (wasShowing ? 1 : 0), (IntPtr) pause);
                    if (hintTarget != null)
                    {
                        hintTarget.get_WindowProc()(ref pauseMessage);
                    } 

                    // With a hint up and a short pause of zero, the hint switches to the new
                    // control at once, without a timer.
                    if (wasShowing && pause == 0)
                    {
                        hintShowing = wasShowing;
                        hintControl = hintTarget;
                        TPoint cursorPos;

                        Interop.NativeMethods.GetCursorPos(out cursorPos);
                        ActivateHint(cursorPos);
                    }
                    else
                    {
                        // CancelHint clears hintControl and hintShowing, so both are set again
                        // afterwards for the timer to act on.
                        CancelHint();
                        hintShowing = wasShowing;
                        hintControl = hintTarget;
                        StartHintTimer((int) pauseMessage.LParam.ToInt64(), TTimerMode.tmShow);
                    } 
                } 
            } 
        }
        
        /// <summary>
        ///   Use the UnhookMainWindow procedure to remove a TWindowHook function from the list of window hooks. </summary>
        public void UnhookMainWindow(TWindowHook Hook)
        {
            int n;
            TWindowHook a;
            // Only the first equal delegate is removed; a hook that is absent is ignored.
            int last = windowHooks.Count - 1;
            n = 0;
            if (last >= n)
            {
                last++;
                do {
                    a = windowHooks[n] as TWindowHook;
                    if ((a).Equals(Hook))
                    {
                        windowHooks.Delete(n);
                        break;
                    } 
                    
                    n++;
                } while (n != last);
            } 
        }
        
        /// <summary>
        ///   The UnhookSynchronizeWakeup procedure stops the event from being sent to the current application's event queue. </summary>
        public void UnhookSynchronizeWakeup()
        {
            Borland.Vcl.Units.Classes.WakeMainThread = null;
        }
        
        /// <summary>
        ///   Use UpdateAction to update the state of action items. </summary>
        public bool UpdateAction(TBasicAction Action)
        {
            bool Result = false;
            // Without OnActionUpdate this returns false.
            if (actionUpdateHandler != null) {
                actionUpdateHandler(Action, ref Result);
            }

            return Result;
        }
        
        /// <summary>
        ///   Use UseRightToLeftAlignment to determine or change alignment for MiddleEast locales. </summary>
        public bool UseRightToLeftAlignment()
        {
            int rightToLeft;
            // Only bdRightToLeft qualifies; bdRightToLeftNoAlign does not.
            if (!Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast || currentBiDiMode != TBiDiMode.bdRightToLeft)
            {
                rightToLeft = 0;
            }
            else
            {
                rightToLeft = 1;
            } 

            return rightToLeft != 0;
        }
        
        /// <summary>
        ///   Use UseRightToLeftReading to determine or change reading order for MiddleEast locales. </summary>
        public bool UseRightToLeftReading()
        {
            int rightToLeft;
            if (!Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast || currentBiDiMode == TBiDiMode.bdLeftToRight)
            {
                rightToLeft = 0;
            }
            else
            {
                rightToLeft = 1;
            } 

            return rightToLeft != 0;
        }
        
        /// <summary>
        ///   Use UseRightToLeftScrollBar to determine or change the scrollbar position for MiddleEast locales. </summary>
        public bool UseRightToLeftScrollBar()
        {
            bool Result;
            int n = 0;
            // Both bdRightToLeft and bdRightToLeftNoAlign put the scroll bar on the left.
            if (Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast)
            {
                switch (currentBiDiMode) {
                    case TBiDiMode.bdRightToLeft:
                    case TBiDiMode.bdRightToLeftNoAlign:
                        n = 1;
                        break;
                }
            } 

            Result = n != 0;
            return Result;
        }
        
        /// <summary>
        ///   The MessageBox method displays a message box of the specified style. </summary>
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
        public int MessageBox([System.Runtime.InteropServices.In()] string Text, [System.Runtime.InteropServices.In()] string Caption, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Flags)
        {
            int Result;
            object disabledWindows;
            int focusState;
            IntPtr activeHandle;
            IntPtr ownerHandle;
            tagMONITORINFO monitorInfo = default(tagMONITORINFO);
            TRect windowRect = default(TRect);
            // The box is owned by the active form's handle, or by Handle when no form is active.
            activeHandle = ActiveFormHandle;
            if (activeHandle == (IntPtr) 0)
            {
                ownerHandle = Handle;
            }
            else
            {
                ownerHandle = activeHandle;
            } 
            
            System.IntPtr activeMonitor = Display.Monitoring.MonitorApi.MonitorFromWindowSafe(activeHandle, 2u);
            System.IntPtr applicationMonitor = Display.Monitoring.MonitorApi.MonitorFromWindowSafe(Handle, 2u);
            // If the active window is on a different monitor than the application window, the
            // application window is moved to the centre of that monitor for the duration of the
            // box.
            if (activeMonitor != applicationMonitor)
            {
                monitorInfo.cbSize = (uint) System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagMONITORINFO));
                Display.Monitoring.MonitorApi.GetMonitorInfoSafe(activeMonitor, ref monitorInfo);
                Interop.NativeMethods.GetWindowRect(Handle, out windowRect);
                // For a monitor rect of (1920,0,3840,1080), the window goes to (2880,540).
                Interop.NativeMethods.SetWindowPos(Handle, System.IntPtr.Zero, monitorInfo.rcMonitor.Left + (monitorInfo.rcMonitor.Right - monitorInfo.rcMonitor.Left) / 2, monitorInfo.rcMonitor.Top + (monitorInfo.rcMonitor.Bottom - monitorInfo.rcMonitor.Top) / 2, 0, 0, 29u);
            } 

            // Other task windows are disabled and the focus state is saved before the box. Both
            // are restored in the finally block, even when MessageBox throws.
            disabledWindows = Borland.Vcl.Units.Forms.DisableTaskWindows(activeHandle);
            focusState = Borland.Vcl.Units.Forms.SaveFocusState();
            if (UseRightToLeftReading())
            {
                // In right-to-left reading, flag 1048576 is added to whatever flags the caller
                // passed.
                Flags |= 1048576;
            } 
            
            try {
                Result = Interop.NativeMethods.MessageBox(ownerHandle, Text, Caption, (uint) Flags);
            } finally {
                if (activeMonitor != applicationMonitor)
                {
                    // The window goes back to the centre of its saved rect. For example,
                    // (100,100,500,400) gives (300,250).
                    Interop.NativeMethods.SetWindowPos(Handle, System.IntPtr.Zero, windowRect.Left + (windowRect.Right - windowRect.Left) / 2, windowRect.Top + (windowRect.Bottom - windowRect.Top) / 2, 0, 0, 29u);
                }

                Borland.Vcl.Units.Forms.EnableTaskWindows(disabledWindows);
                Interop.NativeMethods.SetActiveWindow(activeHandle);
                Borland.Vcl.Units.Forms.RestoreFocusState(focusState);
            }

            return Result;
        }

        [return: TComponentName()]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [System.Runtime.CompilerServices.SpecialName()]
        [return: TComponentName()]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([System.Runtime.InteropServices.In()] [TComponentName()] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [System.Runtime.CompilerServices.SpecialName()]
        public void set_Name([System.Runtime.InteropServices.In()] [TComponentName()] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant()]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [Variant()]
        public object Tag
        {
            [return: Variant()]
            get
            {
                return GetTag();
            }
            [param: Variant()]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Variant()] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([System.Runtime.InteropServices.In()] [TComponentName()] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        System.ComponentModel.Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        System.MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void IVclComponent.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IVclComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IVclComponent.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IVclComponent.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In()] string CurName, [System.Runtime.InteropServices.In()] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In()] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public bool IsImplementorOf([System.Runtime.InteropServices.In()] [Borland.Delphi.IInterface()] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([System.Runtime.InteropServices.In()] [Borland.Delphi.IInterface()] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In()] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
    }
}
