using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    public partial class TApplication
    {
        /// <summary>
        /// Sets up the application object: it becomes the handler of unhandled and shown exceptions
        /// unless one is already set, gets its lists, the hint timings, an icon and the executable's
        /// name as its title, and, unless it runs inside a library, its window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TApplication(System.ComponentModel.Component AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            TComponentHelper.Create(this, AOwner);
            if (Borland.Vcl.Units.Classes.ApplicationHandleException == null)
            {
                Borland.Vcl.Units.Classes.ApplicationHandleException = new SenderNotifier(HandleException);
            }
            if (Borland.Vcl.Units.Classes.ApplicationShowException == null)
            {
                Borland.Vcl.Units.Classes.ApplicationShowException = new ExceptionHandler(ShowException);
            }
            topMostWindows = new TList();
            windowHooks = new TList();
            popupForms = new TPopupForm[0];
            disabledWindowHandles = new IntPtr[0];
            hintControl = null;
            hintWindowInstance = null;
            // The system colour of tooltip backgrounds (COLOR_INFOBK).
            hintColorValue = (TColor) unchecked((int) 0xFF000018);
            hintPauseValue = 500;
            hintShortPauseValue = 50;
            hintHidePauseValue = 2500;
            hintShortCutsFlag = true;
            showHintFlag = false;
            activeFlag = true;
            autoDragDockingFlag = true;
            showMainFormFlag = true;
            allowTestingFlag = true;
            currentBiDiMode = TBiDiMode.bdLeftToRight;
            bidiKeyboardLayout = "";
            nonBidiKeyboardLayout = "";
            iconValue = new TIcon();
            titleText = System.IO.Path.GetFileNameWithoutExtension(GetExeName());
            updateFormatSettingsFlag = true;
            updateMetricSettingsFlag = true;
            if (!Borland.Delphi.Units.System.IsLibrary())
            {
                CreateHandle();
            }
        }

        /// <summary>
        /// Creates the application window, whose messages go to WndProc. The window is destroyed
        /// with the application's resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CreateHandle()
        {
            if (Handle == IntPtr.Zero)
            {
                SetHandle(Borland.Vcl.Units.WinUtils.AllocateHWnd(new TWndMethod(WndProc)));
            }
        }

        /// <summary>
        /// Runs when the message queue is empty: the control under the mouse is looked up, a hint
        /// whose control has gone is cancelled, the application's Hint follows that control, OnIdle
        /// runs and, unless it asks for more idle time, the actions of the visible forms are
        /// updated. Queued synchronize calls run on the main thread. When all is done, the thread
        /// waits for the next message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Idle([System.Runtime.InteropServices.In()] tagMSG Msg)
        {
            TControl control = GetDragTarget();
            if (showHintFlag && control == null)
            {
                CancelHint();
            }
            Hint = Borland.Vcl.Units.Controls.GetLongHint(Borland.Vcl.Units.Forms.GetHintText(control));
            bool done = true;
            try
            {
                if (idleHandler != null)
                {
                    idleHandler(this, ref done);
                }
                if (done)
                {
                    UpdateAllActions();
                }
            }
            catch (Exception e)
            {
                Borland.Delphi.Units.System.ExceptionObject = e;
                HandleException(this);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            if (System.Threading.Thread.CurrentThread == Borland.Delphi.Units.System.MainThread() && Borland.Vcl.Units.Classes.CheckSynchronize(0))
            {
                done = false;
            }
            if (done)
            {
                Interop.NativeMethods.WaitMessage();
            }
        }

        /// <summary>Whether the application counts as minimized by the user.</summary>
        internal bool AppIconic
        {
            get { return minimizedByUser; }
            set { minimizedByUser = value; }
        }

        /// <summary>Whether the application window is minimized.</summary>
        internal bool IsIconic
        {
            get { return (int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) != 0; }
        }

        /// <summary>The state the main form is to start in.</summary>
        internal TWindowState InitialMainFormState
        {
            get { return initialWindowState; }
            set { initialWindowState = value; }
        }
    }
}
