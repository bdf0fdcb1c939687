/*
 * Holds the printer object's state and the accessors behind its public properties: lazily built
 * printer, font and canvas objects, the index of the selected printer, and reads and writes of the
 * DEVMODE block in DeviceModeBuffer. The copies and orientation accessors first call
 * GetPrinterIndex. If nothing is selected, it selects the default printer through SetPrinter,
 * which gets a DEVMODE buffer before it is read. Page size, fonts and the raw handle go through
 * SetState to get at least an information context. Setters drop to psNoHandle, so the next context
 * is built from the edited DEVMODE. The printer list is read from the spooler once and cached in
 * PrinterList until it is cleared.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Interop;
using PrinterDeviceEntries;
using PrinterDrawing;
using Spooling;
using Strings;
using PrinterOrientationTables;

namespace Borland.Vcl
{
    public partial class TPrinter
    {
        /// <summary>
        /// printer canvas
        /// </summary>
        internal TCanvas CanvasInstance;
        /// <summary>
        /// list of printer fonts
        /// </summary>
        internal TStrings FontList;
        /// <summary>
        /// current page number
        /// </summary>
        internal int FPageNumber;
        /// <summary>
        /// list of available printers and ports
        /// </summary>
        internal TStrings PrinterList;
        /// <summary>
        /// index of the selected printer
        /// </summary>
        internal int SelectedIndex;
        /// <summary>
        /// print job title
        /// </summary>
        internal string TitleText;
        /// <summary>
        /// printing in progress
        /// </summary>
        internal bool FPrinting;
        /// <summary>
        /// printing aborted
        /// </summary>
        internal bool AbortFlag;
        /// <summary>
        /// printer capabilities
        /// </summary>
        internal TPrinterCapabilities CapabilitiesInfo;
        /// <summary>
        /// printer state
        /// </summary>
        internal TPrinterState State;
        /// <summary>
        /// printer device context
        /// </summary>
        internal IntPtr DeviceContext;
        /// <summary>
        /// printer connection
        /// </summary>
        internal IntPtr PrinterHandle;
        /// <summary>
        /// printer device mode
        /// </summary>
        internal IntPtr DeviceModeBuffer;
        /// <summary>
        /// Set once Dispose has released the handles and buffers, so a second Dispose call does
        /// nothing.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Get canvas
        /// </summary>
        /// <returns>canvas</returns>
        internal TCanvas GetCanvas()
        {
            // Created on first use and then kept; Dispose frees it, and SetState clears its handle
            // whenever the context is dropped.
            if (CanvasInstance == null)
                CanvasInstance = new PrinterCanvas(this);

            return CanvasInstance;
        }//GetCanvas

        /// <summary>
        /// Get device copies
        /// </summary>
        /// <returns>device copies</returns>
        internal int GetCopies()
        {
            // Called only for its side effect: if no printer is chosen yet, the default one is
            // selected, and that fills DeviceModeBuffer through SetPrinter.
            GetPrinterIndex();

            if (DeviceModeBuffer == IntPtr.Zero)
                Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23030)));

            // Copies the native DEVMODE into a managed struct on each call, so the result reflects
            // whatever the buffer holds now.
            return ((_devicemode)Marshal.PtrToStructure(DeviceModeBuffer, typeof(_devicemode))).dmCopies;
        }//GetCopies

        /// <summary>
        /// Get device fonts
        /// </summary>
        /// <returns>device fonts</returns>
        internal TStrings GetFonts()
        {
            if (FontList == null)
            {
                try
                {
                    // Font enumeration needs a context; an existing printing DC is kept, otherwise
                    // an information context is created.
                    SetState(TPrinterState.psHandleIC);
                    // Must be assigned before EnumFonts runs, because FontEnumCallback appends
                    // each face name to this list.
                    FontList = new TStringList();
                    NativeMethods.EnumFonts(DeviceContext, IntPtr.Zero, new TFNOldFontEnumProc(FontEnumCallback), 0);
                }
                catch (Exception)
                {
                    // On failure the partial list is freed and set to null so the next call
                    // enumerates again, then the exception is rethrown.
                    object fonts = FontList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref fonts);
                    FontList = fonts as TStrings;
                    throw;
                }
            }

            return FontList;
        }//GetFonts

        /// <summary>
        /// Get device printer handle
        /// </summary>
        /// <returns>printer handle</returns>
        [return: THandle]
        internal IntPtr GetHandle()
        {
            // Ensures a context exists for the selected printer before handing it out; while
            // printing, this is the DC that BeginDoc created.
            SetState(TPrinterState.psHandleIC);

            return DeviceContext;
        }//GetHandle

        /// <summary>
        /// Get device orientation
        /// </summary>
        /// <returns>device orientation</returns>
        internal TPrinterOrientation GetOrientation()
        {
          GetPrinterIndex();

          if (DeviceModeBuffer == IntPtr.Zero)
                Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23106)));

            // A stored orientation of 1 is reported as portrait and any other value as landscape.
            if (((_devicemode)Marshal.PtrToStructure(DeviceModeBuffer, typeof(_devicemode))).dmOrientation == 1)
                return TPrinterOrientation.poPortrait;
            else
                return TPrinterOrientation.poLandscape;
        }//GetOrientation

        /// <summary>
        /// Get device page height in pixels
        /// </summary>
        /// <returns>device page height in pixels</returns>
        internal int GetPageHeight()
        {
            SetState(TPrinterState.psHandleIC);

          // The result comes from the context just ensured, so it follows the DEVMODE that context
          // was created with.
          return NativeMethods.GetDeviceCaps(DeviceContext, 10);
        }//GetPageHeight

        /// <summary>
        /// Get device page width in pixels
        /// </summary>
        /// <returns>device page width in pixels</returns>
        internal int GetPageWidth()
        {
            SetState(TPrinterState.psHandleIC);

            return NativeMethods.GetDeviceCaps(DeviceContext, 8);
        }//GetPageWidth

        /// <summary>
        /// Get device index of the selected physical printer
        /// </summary>
        /// <returns>device index of the selected physical printer</returns>
        internal int GetPrinterIndex()
        {
          // -1 is the constructor's marker for no selection; selecting the default replaces it
          // through SetPrinter.
          if (SelectedIndex == -1)
            SelectDefaultPrinter();

          return SelectedIndex;
        }//GetPrinterIndex


        /// <summary>
        /// Set device index of the selected physical printer
        /// </summary>
        /// <param name="Value">device index of the selected physical printer</param>
        internal void SetPrinterIndex(int Value)
        {
            // The printer cannot be switched while a document is being printed.
            CheckPrinting(false);

            if (Value == -1 || PrinterIndex == -1)
            {
              SelectDefaultPrinter();
            }
            else
            {
                // An explicit index must address an entry of Printers; with three entries only 0
                // to 2 pass.
                if (Value < 0 || Value >= Printers.Count)
                    Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23182)));
            }
            SelectedIndex = Value;
            // Fonts and the context belonged to the previous printer, so both are discarded and
            // rebuilt lazily for the new one.
            ClearFonts();
            SetState(TPrinterState.psNoHandle);
        }//SetPrinterIndex

        /// <summary>
        /// Get list of available printers and ports
        /// </summary>
        /// <returns>list of available printers and ports</returns>
        internal TStrings GetPrinters()
        {
            int I;
            int Count;
            uint cbBuf = 0;
            uint dwEntries = 0;
            TStrings Result;

            // Enumerated once and cached until ClearPrinters or Refresh drops the list.
            if (PrinterList == null)
            {
              PrinterList = new TStringList();
              Result = PrinterList;

              try
              {
                uint Flags;
                byte ALevel;

                // The platform decides which enumeration flags and information level are
                // requested; each level has its own record reader below.
                if (Borland.Vcl.Units.SysUtils.Win32Platform == 2)
                {
                  Flags = 6;
                  ALevel = 4;
                }
                else
                {
                  Flags = 2;
                  ALevel = 5;
                }

                // This first call passes no buffer only to learn the byte size needed; zero means
                // nothing to list, and the empty list stays cached.
                NativeSpooler.EnumPrinters(Flags, IntPtr.Zero, ALevel, IntPtr.Zero, 0, out cbBuf, out dwEntries);
                if (cbBuf == 0)
                {
                  return Result;
                }

                // Allocated to the reported size and freed in the finally block, even when a
                // record reader throws.
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(( int )cbBuf);
                try
                {
                  // This second call fills the buffer; if it fails, the empty list stays cached.
                  if (NativeSpooler.EnumPrinters(Flags, IntPtr.Zero, ALevel, ptr, cbBuf, out cbBuf, out dwEntries) == 0)
                  {
                    return Result;
                  }

                  int pos = 0;
                  // With dwEntries 0, in an unchecked context dwEntries - 1 wraps to the largest
                  // uint and casts to -1, so the loop does not run. Each reader returns the offset
                  // of the next fixed-size record, so the second record starts at one record's
                  // size.
                  for (I = 0, Count = ( int )(dwEntries - 1); I <= Count; I++)
                  {
                    // Level 5 records can add one list entry per port of a printer; level 4
                    // records add one entry per printer.
                    if (ALevel == 4)
                    {
                      pos = ReadPrinterInfo4(PrinterList, pos, ptr);
                    }
                    else
                    {
                      pos = ReadPrinterInfo5(PrinterList, pos, ptr);
                    }
                  }
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal( ptr );
                }
              }
              catch (Exception)
              {
                // On any failure the partly filled list is freed and reset, so the next access
                // retries the enumeration.
                PrinterList.Free();
                PrinterList = null;
                throw;
              }
            }

            Result = PrinterList;
            return Result;
        }

        /// <summary>
        /// Select default printer
        /// </summary>
        internal void SelectDefaultPrinter()
        {
            string LPrinter = null;
            IntPtr ptr;

            uint LBufferSize;
            uint LPrinterCount;

            // This sizing call with no buffer is expected to fail; only other error codes raise,
            // and one specific code maps to a printer error message.
            if (NativeSpooler.EnumPrinters(1, IntPtr.Zero, 5,
                IntPtr.Zero, 0, out LBufferSize, out LPrinterCount) == 0 && Borland.Delphi.Units.System.GetLastError() != 122)
            {
                if (Borland.Delphi.Units.System.GetLastError() == 123)
                    Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23412)));
                else
                    Borland.Vcl.Units.SysUtils.RaiseLastOSError();
            }

            ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal( ( int )LBufferSize );
            try
            {
                NativeSpooler.EnumPrinters(1, IntPtr.Zero, 5,
                    ptr, LBufferSize, out LBufferSize, out LPrinterCount);
                if (LPrinterCount > 0)
                {
                  // The first pointer of the first record is read as the printer name.
                  IntPtr l = Marshal.ReadIntPtr(ptr, 0);

                  LPrinter = Marshal.PtrToStringAuto(l);
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }

            // When the spooler reports no printer, the default name from System.Drawing.Printing
            // is used instead.
            if (LPrinterCount <= 0)
            {
                PrintDocument doc = new PrintDocument();
                LPrinter = doc.DefaultPageSettings.PrinterSettings.PrinterName;
            }

            TStrings printerList = Printers;
            for (int i = 0, loopTo = printerList.Count - 1; i <= loopTo; i++)
            {
                string Printer = (printerList.get_Objects(i) as ObjectBase).Category;
                // Names are compared case-insensitively against each entry's Category.
                if( string.Compare( Printer, LPrinter, true ) == 0 )
                {
                    ObjectBase pp = printerList.get_Objects(i) as ObjectBase;
                    // Passing a zero DEVMODE makes SetPrinter free the current buffer and ask the
                    // driver for a fresh one for this printer.
                    SetPrinter(pp.Category, pp.Title, pp.Port, IntPtr.Zero);
                    return;
                }
            }//for

            // Reached only when no listed entry matches the chosen name.
            Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23488)));
        }//SelectDefaultPrinter

        /// <summary>
        /// Set device copies
        /// </summary>
        /// <param name="Value">device copies</param>
        internal void SetCopies(int Value)
        {
            CheckPrinting(false);
            GetPrinterIndex();

            if (DeviceModeBuffer == IntPtr.Zero)
                Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23260)));

            // The context is dropped before the edit, so the next SetState creates a context from
            // the updated DEVMODE.
            SetState(TPrinterState.psNoHandle);

            _devicemode devM = (_devicemode)Marshal.PtrToStructure(DeviceModeBuffer, typeof(_devicemode));
            // Narrowed to short, the type of the DEVMODE field.
            devM.dmCopies = (short)Value;
            // Writes the edited struct back over the native buffer, so later contexts and
            // GetCopies see the new value.
            Marshal.StructureToPtr(devM, DeviceModeBuffer, true);
        }//SetCopies

        /// <summary>
        /// Set device orientation
        /// </summary>
        /// <param name="Value">device orientation</param>
        internal void SetOrientation(TPrinterOrientation Value)
        {
            CheckPrinting(false);
            // Selects the default printer first if needed, so the check below fails only when that
            // printer gave no DEVMODE.
            GetPrinterIndex();

            if (DeviceModeBuffer == IntPtr.Zero)
                Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23336)));

            SetState(TPrinterState.psNoHandle);

            _devicemode devM = (_devicemode)Marshal.PtrToStructure(DeviceModeBuffer, typeof(_devicemode));
            // PairTable maps the enum's ordinal to the value stored in the DEVMODE orientation
            // field.
            devM.dmOrientation = (short)PairTable.Values[(int)Value];
            Marshal.StructureToPtr(devM, DeviceModeBuffer, true);
        }//SetOrientation

    }
}
