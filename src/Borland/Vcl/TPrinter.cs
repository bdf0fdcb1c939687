using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Borland.Vcl;
using Interop;
using PrinterDeviceEntries;
using PrinterDrawing;
using Spooling;
using Strings;

namespace Borland.Vcl
{
    public partial class TPrinter : IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TPrinter()
        {
            // -1 marks "no printer chosen"; the first PrinterIndex read selects the default.
            this.SelectedIndex = -1;
        }//Constructor

        /// <summary>
        /// Disposer
        /// </summary>
        public virtual void Dispose()

        {
            // Disposed_ makes repeated calls do nothing. An open job is ended before handles and
            // buffers are released.
            if (!Disposed_)
            {
                if (Printing)
                    EndDoc();

                SetState(TPrinterState.psNoHandle);

                ClearPrinters();
                ClearFonts();

                object canvas = CanvasInstance;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref canvas);
                CanvasInstance = canvas as TCanvas;

                if (PrinterHandle != IntPtr.Zero)
                {
                    NativeSpooler.ClosePrinter(PrinterHandle);
                    PrinterHandle = IntPtr.Zero;
                }

                if (DeviceModeBuffer != IntPtr.Zero)
                {
                  System.Runtime.InteropServices.Marshal.FreeHGlobal(DeviceModeBuffer);
                  DeviceModeBuffer = IntPtr.Zero;
                }

                GC.SuppressFinalize(this);
                Disposed_ = true;
            }

        }//Dispose

        /// <summary>
        /// Abort
        /// </summary>
        [PrintingPermission(SecurityAction.LinkDemand, Level = PrintingPermissionLevel.AllPrinting)]

        public void Abort()
        {
            CheckPrinting(true);

            NativeMethods.AbortDoc(Canvas.Handle);

            AbortFlag = true;

            // EndDoc skips the spooler EndDoc because Aborted is true, then clears the flag.
            // Setting it again afterwards leaves Aborted true once Abort returns.
            EndDoc();

            AbortFlag = true;
        }//Abort

        /// <summary>
        /// Begin document
        /// </summary>
        [PrintingPermission(SecurityAction.LinkDemand, Level = PrintingPermissionLevel.AllPrinting)]
        public void BeginDoc()
        {
            CheckPrinting(false);
            // The device context must exist before SetAbortProc, StartDoc and StartPage use
            // DeviceContext.
            SetState(TPrinterState.psHandleDC);

            Canvas.Refresh();
            ((PrinterCanvas) Canvas).SyncFontPixels();

            FPrinting = true;
            AbortFlag = false;

            // Pages count from 1 while a job runs; EndDoc resets PageNumber to 0.
            FPageNumber = 1;

            var DI = new _DOCINFO
            {
                cbSize = Marshal.SizeOf(typeof(_DOCINFO)),
                lpszDocName = Title,
                lpszOutput = "",
                lpszDatatype = "",
                fwType = 0
            };

            NativeMethods.SetAbortProc(DeviceContext, Borland.Vcl.Units.Printers.AbortCallback);
            NativeMethods.StartDoc(DeviceContext, ref DI);
            NativeMethods.StartPage(DeviceContext);
        }//BeginDoc

        /// <summary>
        /// End a rpinting
        /// </summary>
        [PrintingPermission(SecurityAction.LinkDemand, Level = PrintingPermissionLevel.AllPrinting)]

        public void EndDoc()
        {
            CheckPrinting(true);

         // The open page is always ended. EndDoc is skipped after an abort because AbortDoc
         // already closed the job.
         NativeMethods.EndPage(DeviceContext);

          if (!Aborted)
               NativeMethods.EndDoc(DeviceContext);

            FPrinting = false;
            AbortFlag = false;
            FPageNumber = 0;
        }//EndDoc


        /// <summary>
        /// Prepares a printer for a new page
        /// </summary>
        [PrintingPermission(SecurityAction.LinkDemand, Level = PrintingPermissionLevel.AllPrinting)]

        public void NewPage()
        {
            CheckPrinting(true);

            // Closes the current page before opening the next; the counter tracks only pages
            // started.
            NativeMethods.EndPage(DeviceContext);
            NativeMethods.StartPage(DeviceContext);

            FPageNumber++;

            Canvas.Refresh();
        }//NewPage

        /// <summary>
        /// Forces the printer list to be regenerated
        /// </summary>
        public void Refresh()
        {
            ClearFonts();
            ClearPrinters();
        }//Refresh

        /// <summary>
        /// Return the settings of the current printer device
        /// </summary>
        /// <param name="ADevice">the name of the printer device</param>
        /// <param name="ADriver">the printer driver to be used</param>
        /// <param name="APort">the output port (port) to which the printer is connected</param>
        /// <param name="ADeviceMode">a handle to a DEVMODE structure</param>
      public void GetPrinter(ref string ADevice, ref string ADriver, ref string APort, ref IntPtr ADeviceMode)
        {
          // Reading PrinterIndex may select the default printer first. The returned DEVMODE
          // pointer is still owned and later freed by this object.
          ObjectBase devProp = Printers.get_Objects(PrinterIndex) as ObjectBase;
          ADevice = devProp.Category;
          ADriver = devProp.Title;
          APort = devProp.Port;
          ADeviceMode = this.DeviceModeBuffer;
        }//GetPrinter

        /// <summary>
        /// Select the printer to be used
        /// </summary>
        /// <param name="ADevice">the name of the printer device</param>
        /// <param name="ADriver">the printer driver to be used</param>
        /// <param name="APort">the output port (port) to which the printer is connected</param>
        /// <param name="ADeviceMode">a handle to a DEVMODE structure</param>
        [PrintingPermission(SecurityAction.LinkDemand, Level = PrintingPermissionLevel.AllPrinting)]

      public void SetPrinter(string ADevice, string ADriver, string APort, IntPtr ADeviceMode)
        {
          CheckPrinting(false);

          // A different pointer is adopted and the old buffer freed. From then on this object
          // frees the passed buffer, so the caller must not free it. Passing the pointer from
          // GetPrinter back keeps it.
          if( ADeviceMode != this.DeviceModeBuffer )
          {
            SetDeviceModeHandle( ADeviceMode );
          }

          int I;
          TStrings Printers;

          _devicemode devM = new _devicemode();

          if( DeviceModeBuffer != IntPtr.Zero )
          {
            devM = (_devicemode)Marshal.PtrToStructure(this.DeviceModeBuffer, typeof(_devicemode));
            SetCapabilities( (int)devM.dmFields );
          }

          ClearFonts();

          if (PrinterHandle != IntPtr.Zero)
          {
            NativeSpooler.ClosePrinter(PrinterHandle);
            PrinterHandle = IntPtr.Zero;
          }

          SetState(TPrinterState.psNoHandle);
          int index = -1;
          Printers = this.Printers;

          for (I = 0; I <= Printers.Count - 1; I++)
          {
            ObjectBase pp = Printers.get_Objects(I) as ObjectBase;
            // A matching entry is reused with its port updated; otherwise a new entry is appended
            // and selected.
            if( pp.Matches(ADriver, ADevice, APort) )
            {
              pp.Port= APort;
              index = I;
              break;
            }
          }//for

          if (index == -1)
          {
            index = PrinterList.Count;
            PrinterList.AddObject( Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23758)), new object[] { ADevice, APort }), 
            new ObjectBase(ADriver, ADevice, APort ));
          }


          // The index is set before OpenPrinter, so a failed open still leaves this entry
          // selected, with no printer handle.
          SelectedIndex = index;

          if (NativeSpooler.OpenPrinter(ADevice, out PrinterHandle, IntPtr.Zero) != 0)
          {
            if (DeviceModeBuffer == IntPtr.Zero)
            {
                // The first DocumentProperties call, with mode 0 and the null buffer, yields the
                // size handed to AllocHGlobal.
                DeviceModeBuffer = Marshal.AllocHGlobal(NativeSpooler.DocumentProperties(IntPtr.Zero, PrinterHandle, ADevice, DeviceModeBuffer, DeviceModeBuffer, 0));

              if (DeviceModeBuffer != IntPtr.Zero)
			  {
                // A negative result frees the new buffer through SetDeviceModeHandle and leaves
                // DeviceModeBuffer zero.
                if (NativeSpooler.DocumentProperties(IntPtr.Zero, PrinterHandle, ADevice,
                  DeviceModeBuffer, DeviceModeBuffer, 2) < 0)
                  SetDeviceModeHandle(IntPtr.Zero);
			  }	
            }

            if (DeviceModeBuffer != IntPtr.Zero)
            {
                devM = (_devicemode)Marshal.PtrToStructure(this.DeviceModeBuffer, typeof(_devicemode));
                SetCapabilities((int)devM.dmFields);
            }
          }
        }//SetPrinter

        /// <summary>
        /// Gets and or sets the number of copies to be printed
        /// </summary>
        [Browsable(false)]

        public int Copies
        {
            get
            {
                return GetCopies();
            }
            set
            {
                SetCopies(value);
            }
        }

        /// <summary>
        /// Lists the fonts supported by the printer
        /// </summary>
        [Browsable(false)]
        public TStrings Fonts
        {
            get
            {
                return GetFonts();
            }
        }

        /// <summary>
        /// Printer handle
        /// </summary>
        [Browsable(false)]
        [THandle]
        public IntPtr Handle
        {
            [return: THandle]
            get
            {
                return GetHandle();
            }
        }

        /// <summary>
        /// Gets or sets the way the printer lays out the print job on the page
        /// </summary>
        [Browsable(false)]
        public TPrinterOrientation Orientation
        {
            get
            {
                return GetOrientation();
            }
            set
            {
                SetOrientation(value);
            }
        }

        /// <summary>
        /// Returns the height of the current printer page, in pixels
        /// </summary>
        [Browsable(false)]
        public int PageHeight
        {
            get
            {
                return GetPageHeight();
            }
        }

        /// <summary>
        /// Returns the width of the current printer page, in pixels
        /// </summary>
        [Browsable(false)]
        public int PageWidth
        {
            get
            {
                return GetPageWidth();
            }
        }

        /// <summary>
        /// Specifies the current page number when the printer is active
        /// </summary>
        [Browsable(false)]
        public int PageNumber
        {
            get
            {
                return FPageNumber;
            }
        }

        /// <summary>
        /// Specifies which physical printer is to be used. The index is into the list of available printers.
        /// </summary>
        [Browsable(false)]
        public int PrinterIndex
        {
            get
            {
                return GetPrinterIndex();
            }
            set
            {
                SetPrinterIndex(value);
            }
        }

        /// <summary>
        ///  Specifies whether the printer device is currently printing or not
        /// </summary>
        [Browsable(false)]
        public bool Printing
        {
            get
            {
                return FPrinting;
            }
        }

        /// <summary>
        /// Lists available printers and ports used by those printers
        /// </summary>
        [Browsable(false)]
        public TStrings Printers
        {
            get
            {
                return GetPrinters();
            }
        }

        /// <summary>
        /// Specifies the title of the print job used for print manager’s list of print jobs
        /// </summary>
        [Browsable(false)]

        public string Title
        {
            get
            {
                return TitleText;
            }
            set
            {
                TitleText = value;
            }
        }

        /// <summary>
        /// Specifies whether a printing job was aborted
        /// </summary>
        [Browsable(false)]
        public bool Aborted
        {
            get
            {
                return AbortFlag;
            }
        }

        /// <summary>
        /// Printer canvas
        /// </summary>
        [Browsable(false)]
        public TCanvas Canvas
        {
            get
            {
                return GetCanvas();
            }
        }

        /// <summary>
        /// Indicates capabilities of the currently selected printer
        /// </summary>
        [Browsable(false)]
        public TPrinterCapabilities Capabilities
        {
            get
            {
                return CapabilitiesInfo;
            }
        }

    }//TPrinter
}
