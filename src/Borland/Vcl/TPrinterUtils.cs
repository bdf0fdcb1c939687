using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Borland.Vcl;
using Strings;

namespace Borland.Vcl
{
    public partial class TPrinter
    {


        /// <summary>
        /// Check printing state
        /// </summary>
        /// <param name="Value">true of false</param>
        internal void CheckPrinting(bool Value)
        {
          // true requires a running job and false requires none; a mismatch raises a printer
          // error.
          if (Printing != Value)
          {
              if (Value)
                  Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23564)));
              else
                  Borland.Vcl.Units.Printers.RaisePrinterError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23630)));
          }
        }//CheckPrinting

        /// <summary>
        /// Release lists
        /// </summary>
        internal void ClearPrinters()
        {
          if (PrinterList != null)
          {
            int I;
            int Count;

            I = 0; Count = PrinterList.Count - 1;
            // With an empty list, Count is -1 and no object is freed.
            if (I <= Count)
              do
              {
                // Attached objects are freed one by one before the list itself.
                Borland.Delphi.TObjectHelper.Free(PrinterList.get_Objects(I));
                I++;
              }
              while( I != Count + 1);

            object list = PrinterList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref list);
            PrinterList = list as TStrings;
          }
        }//ClearPrinters


      /// <summary>
      /// Release fonts list
      /// </summary>
      internal void ClearFonts()
      {
          object fonts = FontList;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref fonts);
          FontList = fonts as TStrings;
      }

      /// <summary>
      /// Set device mode handle
      /// </summary>
      /// <param name="aDeviceMode">device mode handle</param>
      internal void SetDeviceModeHandle(IntPtr aDeviceMode)
      {
        // The previous buffer is freed unconditionally, so passing the current pointer would free
        // the buffer being kept; SetPrinter avoids that by comparing first.
        if (DeviceModeBuffer != IntPtr.Zero)
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(DeviceModeBuffer);
        }

        DeviceModeBuffer = aDeviceMode;
      }//SetDeviceModeHandle


        /// <summary>
        /// Moves the printer between having no device context, an information context (enough
        /// to read metrics and fonts) and a device context to print on. A device context already
        /// serves as an information context, so asking for one then changes nothing. The contexts
        /// are made for the selected printer with its DEVMODE; a failure raises the OS error.
        /// </summary>
        /// <param name="Value">the state wanted</param>
        internal void SetState(TPrinterState Value)
        {
          if (Value == State)
            return;
          bool create = false;
          switch (Value)
          {
            case TPrinterState.psNoHandle:
              CheckPrinting(false);
              if (CanvasInstance != null)
                CanvasInstance.Handle = IntPtr.Zero;
              if (DeviceContext != IntPtr.Zero)
                Interop.NativeMethods.DeleteDC(DeviceContext);
              DeviceContext = IntPtr.Zero;
              break;
            case TPrinterState.psHandleIC:
              if (State == TPrinterState.psHandleDC)
                return;
              create = true;
              break;
            case TPrinterState.psHandleDC:
              if (CanvasInstance != null)
                CanvasInstance.Handle = IntPtr.Zero;
              if (DeviceContext != IntPtr.Zero)
                Interop.NativeMethods.DeleteDC(DeviceContext);
              DeviceContext = IntPtr.Zero;
              create = true;
              break;
          }
          if (create)
          {
            PrinterDeviceEntries.ObjectBase device = Printers.get_Objects(PrinterIndex) as PrinterDeviceEntries.ObjectBase;
            if (Value == TPrinterState.psHandleDC)
              DeviceContext = Interop.NativeMethods.CreateDC(device.Title, device.Category, IntPtr.Zero, DeviceModeBuffer);
            else
              DeviceContext = Interop.NativeMethods.CreateIC(device.Title, device.Category, IntPtr.Zero, DeviceModeBuffer);
            if (DeviceContext == IntPtr.Zero)
              Borland.Vcl.Units.SysUtils.RaiseLastOSError();
          }
          State = Value;
        }//SetState

        /// <summary>
        /// Takes the printer's capabilities from the dmFields bits of its DEVMODE: orientation
        /// (DM_ORIENTATION), copies (DM_COPIES) and collation (DM_COLLATE).
        /// </summary>
        /// <param name="Fields">the dmFields of the DEVMODE</param>
        internal void SetCapabilities(int Fields)
        {
          CapabilitiesInfo = 0;
          if ((Fields & 0x1) != 0)
            CapabilitiesInfo = CapabilitiesInfo | TPrinterCapabilities.pcOrientation;
          if ((Fields & 0x100) != 0)
            CapabilitiesInfo = CapabilitiesInfo | TPrinterCapabilities.pcCopies;
          if ((Fields & 0x8000) != 0)
            CapabilitiesInfo = CapabilitiesInfo | TPrinterCapabilities.pcCollation;
        }//SetCapabilities
    }
}
