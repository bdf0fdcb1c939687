/*
 * A task dialog that places itself on the monitor nearest its owner window and sends a help button
 * to the help system. Execute records the owner before the base class shows the dialog.
 * DoOnDialogCreated uses that owner to pick the monitor and centers each negative DialogPosition
 * coordinate; other coordinates are offsets from the monitor's top-left corner. A button with id
 * -1 keeps the dialog open and calls DoOnHelp, which opens HelpContext in HelpFile or, when that
 * is empty, in the application's help file.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Display.Monitoring;
using Interop;

namespace CustomTaskDialogs
{
    internal class CenteredTaskDialog : TCustomTaskDialog
    {
        /// <summary>
        /// Button id that DoOnButtonClicked treats as help; HELP_CONTEXT is the command value
        /// passed to Help.Hook.
        /// </summary>
        private const int HELP_BUTTON_ID = -1;
        private const int HELP_CONTEXT = 1;
        private const uint MONITOR_DEFAULTTONEAREST = 2;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;

        internal string HelpFileName;
        internal IntPtr ParentWindow;
        internal TPoint InitialPositionValue;

        public CenteredTaskDialog(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Any other button id leaves Close as the caller set it.
        /// </summary>
        protected override void DoOnButtonClicked(int ModalResultCode, ref bool Close)
        {
            if (ModalResultCode == HELP_BUTTON_ID)
            {
                Close = false;
                DoOnHelp();
            }
        }

        protected override void DoOnDialogCreated()
        {
            int X, Y;
            TRect Rect;
            IntPtr Monitor;
            tagMONITORINFO MonitorInfo = new tagMONITORINFO();
            TPoint LPos = this.DialogPosition;
            X = LPos.X;
            Y = this.DialogPosition.Y;
            // If the monitor information cannot be read, the window is left where it is.
            Monitor = MonitorApi.MonitorFromWindowSafe(this.ParentWindow, MONITOR_DEFAULTTONEAREST);
            MonitorInfo.cbSize = (uint) Marshal.SizeOf(MonitorInfo);
            if (MonitorApi.GetMonitorInfoSafe(Monitor, ref MonitorInfo))
            {
                NativeMethods.GetWindowRect(this.Handle, out Rect);
                if (X < 0)
                {
                    // Centers within the monitor, e.g. a 1920-wide monitor at left 1920 and a
                    // 400-wide dialog give (1920 − 400) / 2 = 760, then 760 + 1920 = 2680 after
                    // the shift below.
                    X = (MonitorInfo.rcMonitor.Right - MonitorInfo.rcMonitor.Left - (Rect.Right - Rect.Left)) / 2;
                }
                if (Y < 0)
                {
                    Y = (MonitorInfo.rcMonitor.Bottom - MonitorInfo.rcMonitor.Top - (Rect.Bottom - Rect.Top)) / 2;
                }
                // Both coordinates, whether centered or given, are shifted by the monitor's
                // origin, so DialogPosition is relative to that monitor.
                X = X + MonitorInfo.rcMonitor.Left;
                Y = Y + MonitorInfo.rcMonitor.Top;
                NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero, X, Y, 0, 0, SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE);
            }
        }

        protected override void DoOnHelp()
        {
            // No help is shown when HelpContext is 0.
            if (this.HelpContext != 0)
            {
                Exception LE;
                string KeyWord;
                if (Borland.Delphi.Units.System.CompareStrings(this.HelpFileName, "") == 0)
                {
                    KeyWord = Borland.Vcl.Units.Forms.Application.HelpFile;
                }
                else
                {
                    KeyWord = this.HelpFile;
                }
                IHelpSystem Help;
                if (HelpIntfs.GetHelpSystem(out Help))
                {
                    try
                    {
                        Help.Hook((int)Borland.Vcl.Units.Forms.Application.Handle, KeyWord, HELP_CONTEXT,
                          this.HelpContext);
                    }
                    catch(Exception E)
                    {
                        // The exception is published in ExceptionObject while ShowHelpException
                        // reports it and is cleared afterwards. It is reported and does not
                        // propagate out of DoOnHelp.
                        Borland.Delphi.Units.System.ExceptionObject = E;
                        LE = E;
                        this.ShowHelpException(LE);
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }
        }

        /// <summary>
        /// Executes the task dialog model.
        /// </summary>
        /// <param name="ParentWnd">
        /// Specifies a handle to the window that owns the task dialog that will be displayed.
        /// </param>
        /// <returns>
        /// Returns true if Execute ended without failure.
        /// </returns>
        public override bool Execute([THandle] IntPtr ParentWnd)
        {
            // The owner is stored before base.Execute so it is in place when DoOnDialogCreated
            // reads it to choose the monitor.
            this.ParentWindow = ParentWnd;
            return base.Execute(ParentWnd);
        }

        /// <summary>
        /// Specifies the help file used when help is requested; if empty, the application's help file is used.
        /// </summary>
        [Browsable(false)]
        public string HelpFile
        {
            get { return this.HelpFileName; }
            set { this.HelpFileName = value; }
        }

        /// <summary>
        /// Specifies a new screen position for the displayed dialog.
        /// </summary>
        /// <remarks>
        /// A negative coordinate centers the dialog on the monitor along that axis.
        /// </remarks>
        [Browsable(false)]
        public TPoint DialogPosition
        {
            get { return this.InitialPositionValue; }
            set { this.InitialPositionValue = value; }
        }

        /// <summary>
        /// Class reference for CenteredTaskDialog, parented to the task dialog factory's shared
        /// instance; CreateDialog builds a dialog for an owner.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class CenteredTaskDialogMetaclass : TCustomTaskDialog.TaskDialogFactory
        {
            public static CenteredTaskDialogMetaclass CenteredTaskDialogInstance;

            public CenteredTaskDialogMetaclass()
            {
                FInstanceTypeHandle = typeof(CenteredTaskDialog).TypeHandle;
                FClassParent = TCustomTaskDialog.TaskDialogFactory.Instance;
            }

            static CenteredTaskDialogMetaclass()
            {
                CenteredTaskDialogInstance = new CenteredTaskDialogMetaclass();
            }

            /// <summary>
            /// Creates an instance of the instance type for this class.
            /// </summary>
            public override object CreateDialog(Component AOwner)
            {
                object Result = new CenteredTaskDialog(AOwner);
                return Result;
            }
        }
    }
}
