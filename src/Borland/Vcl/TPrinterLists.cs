using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Vcl;
using PrinterDeviceEntries;
using Strings;

namespace Borland.Vcl
{
    public partial class TPrinter
    {

        /// <summary>
        /// Enumarte a font
        /// </summary>
        /// <param name="lpelf">
        ///  Pointer to a LOGFONT structure that contains attributes for a logical font.
        /// </param>
        /// <param name="lpntm">
        /// Pointer to a TEXTMETRIC structure that contains attributes for a physical font.
        /// </param>
        /// <param name="dwType">
        /// Type of font. This parameter can be a combination of DEVICE_FONTTYPE, RASTER_FONTTYPE, and TRUETYPE_FONTTYPE
        /// </param>
        /// <param name="lpData">
        /// Pointer to application-defined data. This is the same value passed to the EnumFonts function by the lpData parameter.
        /// </param>
        /// <returns>
        /// To continue enumeration, the callback function must return a non-zero value.
        /// To stop enumeration, the callback function must return zero.
        /// </returns>
      internal int FontEnumCallback( [In]ref tagLOGFONT lpelf, [In]ref tagTEXTMETRIC lpntm, uint dwType, [THandle]IntPtr lpData)
        {
          // Every enumerated face is added as reported, so duplicates are kept.
          FontList.Add( lpelf.lfFaceName );

          // A non-zero result continues the enumeration; this callback never stops it early.
          return 1;
        }

        /// <summary>
        /// Read printer information levels 4 into list
        /// </summary>
        /// <param name="aList">list to be filled</param>
        /// <param name="iPos">position to be read from</param>
        /// <param name="aPtr">array of pointer</param>
        /// <returns>an array of structures that contain information about printers</returns>
        internal int ReadPrinterInfo4( TStrings aList, int iPos, IntPtr aPtr)
        {
          int Result;
          _PRINTER_INFO_4 ainfo;

          // The first pointer-sized field of each entry is the printer name.
          IntPtr ptr = Marshal.ReadIntPtr(aPtr, iPos);
          ainfo.pPrinterName = Marshal.PtrToStringAuto( ptr );

          aList.AddObject( ainfo.pPrinterName, new ObjectBase("", ainfo.pPrinterName, "" ));
          Result = iPos + Marshal.SizeOf(typeof( _PRINTER_INFO_4 ));
          return Result;
        }

        /// <summary>
        /// Read printer information levels 5 into list
        /// </summary>
        /// <param name="aList">list to be filled</param>
        /// <param name="iPos">position to be read from</param>
        /// <param name="aPtr">array of pointer</param>
        /// <returns>an array of structures that contain information about printers</returns>
        internal unsafe int ReadPrinterInfo5( TStrings aList, int iPos, IntPtr aPtr)
        {
          int Result, lPort;
          string lPrinter;
          _PRINTER_INFO_5 ainfo;

          IntPtr ptr = Marshal.ReadIntPtr(aPtr, iPos);
          ainfo.pPrinterName = Marshal.PtrToStringAuto( ptr );
          // The port pointer sits right after the name pointer: 8 bytes further in a 64-bit
          // process, 4 in a 32-bit one.
          ptr = Marshal.ReadIntPtr(aPtr, iPos+sizeof(IntPtr));
          ainfo.pPortName = Marshal.PtrToStringAuto( ptr );

          lPort = Borland.Vcl.Units.Printers.ReadNextField(ainfo.pPortName, 1, out lPrinter);

          // One list entry is added per port field, so a printer on two ports appears twice. The
          // loop ends when ReadNextField returns 0.
          while( (lPort != 0) )
          {
            aList.AddObject( Borland.Vcl.Units.SysUtils.Format( Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(23690)), new object[] { ainfo.pPrinterName, lPrinter }), new ObjectBase( "", ainfo.pPrinterName, lPrinter));
            lPort = Borland.Vcl.Units.Printers.ReadNextField(ainfo.pPortName, lPort, out lPrinter);
          }

          // Returns the offset of the next entry, one structure size further on.
          Result = iPos + Marshal.SizeOf(typeof( _PRINTER_INFO_5 ));
          return Result;
        }//ReadPrinterInfo5

    }
}
