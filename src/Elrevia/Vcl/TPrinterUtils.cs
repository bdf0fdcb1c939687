using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Elrevia.Vcl;
using Strings;

namespace Elrevia.Vcl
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
                  Elrevia.Vcl.Units.Printers.RaisePrinterError(Elrevia.Delphi.Units.System.LoadResStringForType(typeof(Elrevia.Vcl.Units.Consts), ResourceStrings.ResolveString(23564)));
              else
                  Elrevia.Vcl.Units.Printers.RaisePrinterError(Elrevia.Delphi.Units.System.LoadResStringForType(typeof(Elrevia.Vcl.Units.Consts), ResourceStrings.ResolveString(23630)));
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
                Elrevia.Delphi.TObjectHelper.Free(PrinterList.get_Objects(I));
                I++;
              }
              while( I != Count + 1);

            object list = PrinterList;
            Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref list);
            PrinterList = list as TStrings;
          }
        }//ClearPrinters


      /// <summary>
      /// Release fonts list
      /// </summary>
      internal void ClearFonts()
      {
          object fonts = FontList;
          Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref fonts);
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

    }
}
