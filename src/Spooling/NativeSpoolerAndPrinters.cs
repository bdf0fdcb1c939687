/*
 * Declares Windows spooler entry points for opening, closing and enumerating printers and for
 * device settings, plus a Delphi-style printer unit that holds one shared current TPrinter and
 * draws plain text on its canvas. Each static constructor forces the class constructors of the
 * units it depends on to run before its own Initialize hook. Text output flows from WriteText,
 * which scans characters and acts on control characters, through FlushLine and WriteWrapped, which
 * measure and draw runs with GDI, into NewLine and StartNewPage, which move a caller-owned
 * PrintCursor and page the shared printer. CurrentPrinter must be non-null before any text, metric
 * or abort routine runs; Printer() creates it on first use.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Borland.Vcl;

namespace Spooling
{
	/// <summary>
	/// Holds the winspool P/Invoke declarations; every import sets SetLastError, so after a false
	/// or zero result the Win32 error code can be read with Marshal.GetLastWin32Error.
	/// </summary>
	internal sealed class NativeSpooler
	{
		[DllImport("winspool.drv", CharSet = CharSet.Ansi, EntryPoint = "ClosePrinter", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool ClosePrinter([THandle] nint hPrinter);
		/// <summary>
		/// Passes both DEVMODE buffers as raw pointers, so the caller allocates, sizes and frees
		/// them; fMode is forwarded untouched and selects what the call reads or writes.
		/// </summary>
		[DllImport("winspool.drv", CharSet = CharSet.Auto, EntryPoint = "DocumentProperties", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int DocumentProperties([THandle] nint hWnd, [THandle] nint hPrinter, string pDeviceName, nint pDevModeOutput, nint pDevModeInput, uint fMode);
		/// <summary>
		/// The caller owns the lpbPrinterEnum buffer of cbBuf bytes; pcbNeeded reports the byte
		/// size the spooler requires and pcReturned the number of entries written, so a too-small
		/// buffer can be resized from pcbNeeded and the call repeated.
		/// </summary>
		[DllImport("winspool.drv", CharSet = CharSet.Auto, EntryPoint = "EnumPrinters", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool EnumPrinters(uint Flags, nint pName, uint Level, nint lpbPrinterEnum, uint cbBuf, out uint pcbNeeded, out uint pcReturned);
		/// <summary>
		/// On success the printer handle comes back through phPrinter and must later be passed to
		/// ClosePrinter; pDefault is a raw pointer, so passing zero omits the defaults structure.
		/// </summary>
		[DllImport("winspool.drv", CharSet = CharSet.Auto, EntryPoint = "OpenPrinter", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OpenPrinter(string pPrinterName, [THandle] out nint phPrinter, nint pDefault);
		static NativeSpooler()
		{
			RuntimeHelpers.RunClassConstructor(typeof(NativeSpooler).TypeHandle);
			// Forces the runtime, native-method and VCL type units to finish their static setup
			// before InitializeNative runs, so anything added to that hook can rely on them.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			NativeSpooler.InitializeNative();
		}
		/// <summary>
		/// Has an empty body; the static constructor calls it last, after the dependent units have
		/// been initialized.
		/// </summary>
		internal static void InitializeNative()
		{
		}
		/// <summary>
		/// Holds private static instances of the spooler, job, driver, port, monitor, form,
		/// provider and notification structures, mostly three each of the plain, A and W variants;
		/// no method in this class reads or writes them.
		/// </summary>
		private static class SpoolerInfoBuffers
		{
			private static Borland.Vcl._PRINTER_INFO_1 PrinterInfo1;
			private static Borland.Vcl._PRINTER_INFO_1A PrinterInfo1Ansi;
			private static Borland.Vcl._PRINTER_INFO_1W PrinterInfo1Wide;
			private static Borland.Vcl._PRINTER_INFO_1 PrinterInfo1Second;
			private static Borland.Vcl._PRINTER_INFO_1A PrinterInfo1AnsiSecond;
			private static Borland.Vcl._PRINTER_INFO_1W PrinterInfo1WideSecond;
			private static Borland.Vcl._PRINTER_INFO_1 PrinterInfo1Third;
			private static Borland.Vcl._PRINTER_INFO_1A PrinterInfo1AnsiThird;
			private static Borland.Vcl._PRINTER_INFO_1W PrinterInfo1WideThird;
			private static Borland.Vcl._PRINTER_INFO_2 PrinterInfo2;
			private static Borland.Vcl._PRINTER_INFO_2A PrinterInfo2Ansi;
			private static Borland.Vcl._PRINTER_INFO_2W PrinterInfo2Wide;
			private static Borland.Vcl._PRINTER_INFO_2 PrinterInfo2Second;
			private static Borland.Vcl._PRINTER_INFO_2A PrinterInfo2AnsiSecond;
			private static Borland.Vcl._PRINTER_INFO_2W PrinterInfo2WideSecond;
			private static Borland.Vcl._PRINTER_INFO_2 PrinterInfo2Third;
			private static Borland.Vcl._PRINTER_INFO_2A PrinterInfo2AnsiThird;
			private static Borland.Vcl._PRINTER_INFO_2W PrinterInfo2WideThird;
			private static Borland.Vcl._PRINTER_INFO_3 PrinterInfo3;
			private static Borland.Vcl._PRINTER_INFO_3 PrinterInfo3Second;
			private static Borland.Vcl._PRINTER_INFO_3 PrinterInfo3Third;
			private static Borland.Vcl._PRINTER_INFO_4 PrinterInfo4;
			private static Borland.Vcl._PRINTER_INFO_4A PrinterInfo4Ansi;
			private static Borland.Vcl._PRINTER_INFO_4W PrinterInfo4Wide;
			private static Borland.Vcl._PRINTER_INFO_4 PrinterInfo4Second;
			private static Borland.Vcl._PRINTER_INFO_4A PrinterInfo4AnsiSecond;
			private static Borland.Vcl._PRINTER_INFO_4W PrinterInfo4WideSecond;
			private static Borland.Vcl._PRINTER_INFO_4 PrinterInfo4Third;
			private static Borland.Vcl._PRINTER_INFO_4A PrinterInfo4AnsiThird;
			private static Borland.Vcl._PRINTER_INFO_4W PrinterInfo4WideThird;
			private static Borland.Vcl._PRINTER_INFO_5 PrinterInfo5;
			private static Borland.Vcl._PRINTER_INFO_5A PrinterInfo5Ansi;
			private static Borland.Vcl._PRINTER_INFO_5W PrinterInfo5Wide;
			private static Borland.Vcl._PRINTER_INFO_5 PrinterInfo5Second;
			private static Borland.Vcl._PRINTER_INFO_5A PrinterInfo5AnsiSecond;
			private static Borland.Vcl._PRINTER_INFO_5W PrinterInfo5WideSecond;
			private static Borland.Vcl._PRINTER_INFO_5 PrinterInfo5Third;
			private static Borland.Vcl._PRINTER_INFO_5A PrinterInfo5AnsiThird;
			private static Borland.Vcl._PRINTER_INFO_5W PrinterInfo5WideThird;
			private static Borland.Vcl._PRINTER_INFO_6 PrinterInfo6;
			private static Borland.Vcl._PRINTER_INFO_6 PrinterInfo6Second;
			private static Borland.Vcl._PRINTER_INFO_6 PrinterInfo6Third;
			private static Borland.Vcl._JOB_INFO_1 JobInfo1;
			private static Borland.Vcl._JOB_INFO_1A JobInfo1Ansi;
			private static Borland.Vcl._JOB_INFO_1W JobInfo1Wide;
			private static Borland.Vcl._JOB_INFO_1 JobInfo1Second;
			private static Borland.Vcl._JOB_INFO_1A JobInfo1AnsiSecond;
			private static Borland.Vcl._JOB_INFO_1W JobInfo1WideSecond;
			private static Borland.Vcl._JOB_INFO_1 JobInfo1Third;
			private static Borland.Vcl._JOB_INFO_1A JobInfo1AnsiThird;
			private static Borland.Vcl._JOB_INFO_1W JobInfo1WideThird;
			private static Borland.Vcl._JOB_INFO_2 JobInfo2;
			private static Borland.Vcl._JOB_INFO_2A JobInfo2Ansi;
			private static Borland.Vcl._JOB_INFO_2W JobInfo2Wide;
			private static Borland.Vcl._JOB_INFO_2 JobInfo2Second;
			private static Borland.Vcl._JOB_INFO_2A JobInfo2AnsiSecond;
			private static Borland.Vcl._JOB_INFO_2W JobInfo2WideSecond;
			private static Borland.Vcl._JOB_INFO_2 JobInfo2Third;
			private static Borland.Vcl._JOB_INFO_2A JobInfo2AnsiThird;
			private static Borland.Vcl._JOB_INFO_2W JobInfo2WideThird;
			private static Borland.Vcl._JOB_INFO_3 JobInfo3;
			private static Borland.Vcl._JOB_INFO_3 JobInfo3Second;
			private static Borland.Vcl._JOB_INFO_3 JobInfo3Third;
			private static Borland.Vcl._ADDJOB_INFO_1 AddJobInfo1;
			private static Borland.Vcl._ADDJOB_INFO_1A AddJobInfo1Ansi;
			private static Borland.Vcl._ADDJOB_INFO_1W AddJobInfo1Wide;
			private static Borland.Vcl._ADDJOB_INFO_1 AddJobInfo1Second;
			private static Borland.Vcl._ADDJOB_INFO_1A AddJobInfo1AnsiSecond;
			private static Borland.Vcl._ADDJOB_INFO_1W AddJobInfo1WideSecond;
			private static Borland.Vcl._ADDJOB_INFO_1 AddJobInfo1Third;
			private static Borland.Vcl._ADDJOB_INFO_1A AddJobInfo1AnsiThird;
			private static Borland.Vcl._ADDJOB_INFO_1W AddJobInfo1WideThird;
			private static Borland.Vcl._DRIVER_INFO_1 DriverInfo1;
			private static Borland.Vcl._DRIVER_INFO_1A DriverInfo1Ansi;
			private static Borland.Vcl._DRIVER_INFO_1W DriverInfo1Wide;
			private static Borland.Vcl._DRIVER_INFO_1 DriverInfo1Second;
			private static Borland.Vcl._DRIVER_INFO_1A DriverInfo1AnsiSecond;
			private static Borland.Vcl._DRIVER_INFO_1W DriverInfo1WideSecond;
			private static Borland.Vcl._DRIVER_INFO_1 DriverInfo1Third;
			private static Borland.Vcl._DRIVER_INFO_1A DriverInfo1AnsiThird;
			private static Borland.Vcl._DRIVER_INFO_1W DriverInfo1WideThird;
			private static Borland.Vcl._DRIVER_INFO_2 DriverInfo2;
			private static Borland.Vcl._DRIVER_INFO_2A DriverInfo2Ansi;
			private static Borland.Vcl._DRIVER_INFO_2W DriverInfo2Wide;
			private static Borland.Vcl._DRIVER_INFO_2 DriverInfo2Second;
			private static Borland.Vcl._DRIVER_INFO_2A DriverInfo2AnsiSecond;
			private static Borland.Vcl._DRIVER_INFO_2W DriverInfo2WideSecond;
			private static Borland.Vcl._DRIVER_INFO_2 DriverInfo2Third;
			private static Borland.Vcl._DRIVER_INFO_2A DriverInfo2AnsiThird;
			private static Borland.Vcl._DRIVER_INFO_2W DriverInfo2WideThird;
			private static Borland.Vcl._DRIVER_INFO_3 DriverInfo3;
			private static Borland.Vcl._DRIVER_INFO_3A DriverInfo3Ansi;
			private static Borland.Vcl._DRIVER_INFO_3W DriverInfo3Wide;
			private static Borland.Vcl._DRIVER_INFO_3 DriverInfo3Second;
			private static Borland.Vcl._DRIVER_INFO_3A DriverInfo3AnsiSecond;
			private static Borland.Vcl._DRIVER_INFO_3W DriverInfo3WideSecond;
			private static Borland.Vcl._DRIVER_INFO_3 DriverInfo3Third;
			private static Borland.Vcl._DRIVER_INFO_3A DriverInfo3AnsiThird;
			private static Borland.Vcl._DRIVER_INFO_3W DriverInfo3WideThird;
			private static Borland.Vcl._DOC_INFO_1 DocInfo1;
			private static Borland.Vcl._DOC_INFO_1A DocInfo1Ansi;
			private static Borland.Vcl._DOC_INFO_1W DocInfo1Wide;
			private static Borland.Vcl._DOC_INFO_1 DocInfo1Second;
			private static Borland.Vcl._DOC_INFO_1A DocInfo1AnsiSecond;
			private static Borland.Vcl._DOC_INFO_1W DocInfo1WideSecond;
			private static Borland.Vcl._DOC_INFO_1 DocInfo1Third;
			private static Borland.Vcl._DOC_INFO_1A DocInfo1AnsiThird;
			private static Borland.Vcl._DOC_INFO_1W DocInfo1WideThird;
			private static Borland.Vcl._FORM_INFO_1 FormInfo1;
			private static Borland.Vcl._FORM_INFO_1A FormInfo1Ansi;
			private static Borland.Vcl._FORM_INFO_1W FormInfo1Wide;
			private static Borland.Vcl._FORM_INFO_1 FormInfo1Second;
			private static Borland.Vcl._FORM_INFO_1A FormInfo1AnsiSecond;
			private static Borland.Vcl._FORM_INFO_1W FormInfo1WideSecond;
			private static Borland.Vcl._FORM_INFO_1 FormInfo1Third;
			private static Borland.Vcl._FORM_INFO_1A FormInfo1AnsiThird;
			private static Borland.Vcl._FORM_INFO_1W FormInfo1WideThird;
			private static Borland.Vcl._DOC_INFO_2 DocInfo2;
			private static Borland.Vcl._DOC_INFO_2A DocInfo2Ansi;
			private static Borland.Vcl._DOC_INFO_2W DocInfo2Wide;
			private static Borland.Vcl._DOC_INFO_2 DocInfo2Second;
			private static Borland.Vcl._DOC_INFO_2A DocInfo2AnsiSecond;
			private static Borland.Vcl._DOC_INFO_2W DocInfo2WideSecond;
			private static Borland.Vcl._DOC_INFO_2 DocInfo2Third;
			private static Borland.Vcl._DOC_INFO_2A DocInfo2AnsiThird;
			private static Borland.Vcl._DOC_INFO_2W DocInfo2WideThird;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1 PrintProcessorInfo1;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1A PrintProcessorInfo1Ansi;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1W PrintProcessorInfo1Wide;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1 PrintProcessorInfo1Second;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1A PrintProcessorInfo1AnsiSecond;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1W PrintProcessorInfo1WideSecond;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1 PrintProcessorInfo1Third;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1A PrintProcessorInfo1AnsiThird;
			private static Borland.Vcl._PRINTPROCESSOR_INFO_1W PrintProcessorInfo1WideThird;
			private static Borland.Vcl._PORT_INFO_1 PortInfo1;
			private static Borland.Vcl._PORT_INFO_1A PortInfo1Ansi;
			private static Borland.Vcl._PORT_INFO_1W PortInfo1Wide;
			private static Borland.Vcl._PORT_INFO_1 PortInfo1Second;
			private static Borland.Vcl._PORT_INFO_1A PortInfo1AnsiSecond;
			private static Borland.Vcl._PORT_INFO_1W PortInfo1WideSecond;
			private static Borland.Vcl._PORT_INFO_1 PortInfo1Third;
			private static Borland.Vcl._PORT_INFO_1A PortInfo1AnsiThird;
			private static Borland.Vcl._PORT_INFO_1W PortInfo1WideThird;
			private static Borland.Vcl._PORT_INFO_2 PortInfo2;
			private static Borland.Vcl._PORT_INFO_2A PortInfo2Ansi;
			private static Borland.Vcl._PORT_INFO_2W PortInfo2Wide;
			private static Borland.Vcl._PORT_INFO_2 PortInfo2Second;
			private static Borland.Vcl._PORT_INFO_2A PortInfo2AnsiSecond;
			private static Borland.Vcl._PORT_INFO_2W PortInfo2WideSecond;
			private static Borland.Vcl._PORT_INFO_2 PortInfo2Third;
			private static Borland.Vcl._PORT_INFO_2A PortInfo2AnsiThird;
			private static Borland.Vcl._PORT_INFO_2W PortInfo2WideThird;
			private static Borland.Vcl._PORT_INFO_3 PortInfo3;
			private static Borland.Vcl._PORT_INFO_3A PortInfo3Ansi;
			private static Borland.Vcl._PORT_INFO_3W PortInfo3Wide;
			private static Borland.Vcl._PORT_INFO_3 PortInfo3Second;
			private static Borland.Vcl._PORT_INFO_3A PortInfo3AnsiSecond;
			private static Borland.Vcl._PORT_INFO_3W PortInfo3WideSecond;
			private static Borland.Vcl._PORT_INFO_3 PortInfo3Third;
			private static Borland.Vcl._PORT_INFO_3A PortInfo3AnsiThird;
			private static Borland.Vcl._PORT_INFO_3W PortInfo3WideThird;
			private static Borland.Vcl._MONITOR_INFO_1 MonitorInfo1;
			private static Borland.Vcl._MONITOR_INFO_1A MonitorInfo1Ansi;
			private static Borland.Vcl._MONITOR_INFO_1W MonitorInfo1Wide;
			private static Borland.Vcl._MONITOR_INFO_1 MonitorInfo1Second;
			private static Borland.Vcl._MONITOR_INFO_1A MonitorInfo1AnsiSecond;
			private static Borland.Vcl._MONITOR_INFO_1W MonitorInfo1WideSecond;
			private static Borland.Vcl._MONITOR_INFO_1 MonitorInfo1Third;
			private static Borland.Vcl._MONITOR_INFO_1A MonitorInfo1AnsiThird;
			private static Borland.Vcl._MONITOR_INFO_1W MonitorInfo1WideThird;
			private static Borland.Vcl._MONITOR_INFO_2 MonitorInfo2;
			private static Borland.Vcl._MONITOR_INFO_2A MonitorInfo2Ansi;
			private static Borland.Vcl._MONITOR_INFO_2W MonitorInfo2Wide;
			private static Borland.Vcl._MONITOR_INFO_2 MonitorInfo2Second;
			private static Borland.Vcl._MONITOR_INFO_2A MonitorInfo2AnsiSecond;
			private static Borland.Vcl._MONITOR_INFO_2W MonitorInfo2WideSecond;
			private static Borland.Vcl._MONITOR_INFO_2 MonitorInfo2Third;
			private static Borland.Vcl._MONITOR_INFO_2A MonitorInfo2AnsiThird;
			private static Borland.Vcl._MONITOR_INFO_2W MonitorInfo2WideThird;
			private static Borland.Vcl._DATATYPES_INFO_1 DatatypesInfo1;
			private static Borland.Vcl._DATATYPES_INFO_1A DatatypesInfo1Ansi;
			private static Borland.Vcl._DATATYPES_INFO_1W DatatypesInfo1Wide;
			private static Borland.Vcl._DATATYPES_INFO_1 DatatypesInfo1Second;
			private static Borland.Vcl._DATATYPES_INFO_1A DatatypesInfo1AnsiSecond;
			private static Borland.Vcl._DATATYPES_INFO_1W DatatypesInfo1WideSecond;
			private static Borland.Vcl._DATATYPES_INFO_1 DatatypesInfo1Third;
			private static Borland.Vcl._DATATYPES_INFO_1A DatatypesInfo1AnsiThird;
			private static Borland.Vcl._DATATYPES_INFO_1W DatatypesInfo1WideThird;
			private static Borland.Vcl._PRINTER_DEFAULTS PrinterDefaults;
			private static Borland.Vcl._PRINTER_DEFAULTSA PrinterDefaultsAnsi;
			private static Borland.Vcl._PRINTER_DEFAULTSW PrinterDefaultsWide;
			private static Borland.Vcl._PRINTER_DEFAULTS PrinterDefaultsSecond;
			private static Borland.Vcl._PRINTER_DEFAULTSA PrinterDefaultsAnsiSecond;
			private static Borland.Vcl._PRINTER_DEFAULTSW PrinterDefaultsWideSecond;
			private static Borland.Vcl._PRINTER_DEFAULTS PrinterDefaultsThird;
			private static Borland.Vcl._PRINTER_DEFAULTSA PrinterDefaultsAnsiThird;
			private static Borland.Vcl._PRINTER_DEFAULTSW PrinterDefaultsWideThird;
			private static Borland.Vcl._PRINTER_NOTIFY_OPTIONS_TYPE NotifyOptionsType;
			private static Borland.Vcl._PRINTER_NOTIFY_OPTIONS_TYPE NotifyOptionsTypeSecond;
			private static Borland.Vcl._PRINTER_NOTIFY_OPTIONS_TYPE NotifyOptionsTypeThird;
			private static Borland.Vcl._PRINTER_NOTIFY_OPTIONS NotifyOptions;
			private static Borland.Vcl._PRINTER_NOTIFY_OPTIONS NotifyOptionsSecond;
			private static Borland.Vcl._PRINTER_NOTIFY_OPTIONS NotifyOptionsThird;
			private static Borland.Vcl._NotifyData_Data NotifyDataData;
			private static Borland.Vcl._NotifyData NotifyData;
			private static Borland.Vcl._PRINTER_NOTIFY_INFO_DATA NotifyInfoData;
			private static Borland.Vcl._PRINTER_NOTIFY_INFO_DATA NotifyInfoDataSecond;
			private static Borland.Vcl._PRINTER_NOTIFY_INFO_DATA NotifyInfoDataThird;
			private static Borland.Vcl._PRINTER_NOTIFY_INFO NotifyInfo;
			private static Borland.Vcl._PRINTER_NOTIFY_INFO NotifyInfoSecond;
			private static Borland.Vcl._PRINTER_NOTIFY_INFO NotifyInfoThird;
			private static Borland.Vcl._PROVIDOR_INFO_1 ProviderInfo1;
			private static Borland.Vcl._PROVIDOR_INFO_1A ProviderInfo1Ansi;
			private static Borland.Vcl._PROVIDOR_INFO_1W ProviderInfo1Wide;
			private static Borland.Vcl._PROVIDOR_INFO_1 ProviderInfo1Second;
			private static Borland.Vcl._PROVIDOR_INFO_1A ProviderInfo1AnsiSecond;
			private static Borland.Vcl._PROVIDOR_INFO_1W ProviderInfo1WideSecond;
			private static Borland.Vcl._PROVIDOR_INFO_1 ProviderInfo1Third;
			private static Borland.Vcl._PROVIDOR_INFO_1A ProviderInfo1AnsiThird;
			private static Borland.Vcl._PROVIDOR_INFO_1W ProviderInfo1WideThird;
		}
	}
}

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Keeps process-wide printer state in static fields and offers the text-layout routines that
	/// draw through CurrentPrinter's canvas.
	/// </summary>
	public sealed class Printers
	{
		/// <summary>
		/// Shared by every routine below; null until Printer() creates an instance or SetPrinter
		/// installs one, and dereferenced without a null check by CheckAbort, the metric readers
		/// and the drawing code.
		/// </summary>
		internal static TPrinter CurrentPrinter;
		/// <summary>
		/// Storing the delegate in a static field keeps it reachable for the life of the process,
		/// so it is never collected while something still holds it.
		/// </summary>
		internal static TFNAbortProc AbortCallback;
		static Printers()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Printers).TypeHandle);
			// Both fields are assigned before the dependent units are initialized, so the abort
			// delegate exists even if one of those initializers reaches back into this class.
			Printers.CurrentPrinter = null;
			Printers.AbortCallback = new TFNAbortProc(Printers.CheckAbort);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Spooling.NativeSpooler).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Printers.Initialize();
		}
		/// <summary>
		/// Reads one comma-separated field with Start as a 1-based position: it skips leading
		/// spaces, takes characters up to the next comma or the end, and returns the position just
		/// past that comma, or 0 when Start is out of range or Str is null. Trace on "a, bc,d":
		/// Start 1 gives "a" and 3, Start 3 gives "bc" and 7, Start 7 gives "d" and 9, and Start 9
		/// gives "" and 0. Trailing spaces inside a field are kept.
		/// </summary>
		internal static int ReadNextField(string Str, int Start, out string S)
		{
			int num = (Str == null) ? 0 : Str.Length;
			int num2 = 0;
			int num3;
			if (Start > 0 && Start <= num)
			{
				// Bounds are checked before indexing, so a field made only of spaces ends with
				// Start past the end and produces an empty S.
				while (Start <= num && Str[Start - 1] == ' ')
				{
					Start++;
				}
				num3 = Start;
				while (num3 <= num && Str[num3 - 1] != ',')
				{
					num3++;
				}
				S = Borland.Delphi.Units.System.CopyStringPart(Str, Start, num3 - Start);
				num2 = num3 + 1;
			}
			else
			{
				S = "";
				num2 = 0;
			}
			return num2;
		}
		internal static void RaisePrinterError(string Msg)
		{
			// Always throws, so callers may treat a call to it as the end of their path.
			throw new EPrinter(Msg);
		}
		/// <summary>
		/// Pumps pending application messages so that a cancel request can be handled, then returns
		/// true (-1) while the current printer is not aborted and false (0) once it is. Both
		/// parameters are ignored.
		/// </summary>
		internal static Borland.Delphi.LongBool CheckAbort([THandle] nint Prn, int BytesPrinted)
		{
			Forms.Application.ProcessMessages();
			return (Borland.Delphi.LongBool)(-((!Printers.CurrentPrinter.Aborted) ? 1 : 0));
		}
		/// <summary>
		/// Moves the cursor back to the top-left corner before asking the printer for the next
		/// page, so that drawing resumes at the origin.
		/// </summary>
		internal static void StartNewPage(ref PrintContext.PrintCursor prn)
		{
			prn.Position.X = 0;
			prn.Position.Y = 0;
			Printers.CurrentPrinter.NewPage();
		}

		/// <summary>
		/// Reads the text metrics of the font currently selected into the printer canvas and
		/// narrows tmHeight to ushort.
		/// </summary>
		internal static ushort GetLineHeight()
		{
			tagTEXTMETRIC metrics;
			Interop.NativeMethods.GetTextMetrics(Printers.CurrentPrinter.Canvas.Handle, out metrics);
			return (ushort)metrics.tmHeight;
		}
		/// <summary>
		/// Moves to the start of the next line, advancing by the tallest height recorded on this
		/// line, or by the font height when nothing was recorded. It starts a new page when fewer
		/// than two line heights remain. Example: page height 1000 and line height 50 give a limit
		/// of 900, so moving from Y 920 to 970 breaks the page.
		/// </summary>
		internal static void NewLine(ref PrintContext.PrintCursor prn)
		{
			prn.Position.X = 0;
			if (prn.LineHeight == 0)
			{
				prn.Position.Y = prn.Position.Y + Printers.GetLineHeight();
			}
			else
			{
				prn.Position.Y = prn.Position.Y + prn.LineHeight;
			}
			if (prn.Position.Y > prn.PageSize.Y - (prn.LineHeight << 1))
			{
				Printers.StartNewPage(ref prn);
			}
			// Clearing the height lets the next line start fresh, so one tall run does not widen
			// the spacing of every later line.
			prn.LineHeight = 0;
		}
		/// <summary>
		/// Draws the first Count characters of str at the cursor, splitting them across lines so
		/// that no run passes the page width. str is passed by reference and loses each drawn part.
		/// Example: page width 1000, X 800, 30-pixel characters and Count 10: 10 characters would
		/// end at 1100, so 6 are drawn (ending at 980), a new line starts, and the remaining 4 are
		/// drawn, leaving X at 120.
		/// </summary>
		internal static void WriteWrapped(ref PrintContext.PrintCursor prn, ref string str, int Count)
		{
			TCanvas canvas = Printers.CurrentPrinter.Canvas;
			if (Count > 0)
			{
				for (; ; )
				{
					int num = Count;
					TSize tsize;
					Interop.NativeMethods.GetTextExtentPoint(canvas.Handle, str, num, out tsize);
					// Measures shorter and shorter prefixes until one fits between X and the right
					// edge; if not even one character fits, num reaches 0 and nothing is drawn on
					// this pass.
					while (num > 0 && tsize.ExtentX + prn.Position.X > prn.PageSize.X)
					{
						num--;
						Interop.NativeMethods.GetTextExtentPoint(canvas.Handle, str, num, out tsize);
					}
					// Records the tallest text on the line, plus 2 pixels of spacing, for the next
					// NewLine to use.
					if (tsize.ExtentY > prn.LineHeight)
					{
						prn.LineHeight = tsize.ExtentY + 2;
					}
					Interop.NativeMethods.TextOut(canvas.Handle, prn.Position.X, prn.Position.Y, str, num);
					Count -= num;
					// Drops the drawn characters; positions are 1-based, so the copy starts at num
					// + 1 and keeps the Count characters still pending.
					str = Borland.Delphi.Units.System.CopyStringPart(str, num + 1, Count);
					// A new line is taken only when text remains; otherwise the cursor stays on
					// this line, just after the last run.
					if (Count > 0)
					{
						Printers.NewLine(ref prn);
					}
					else
					{
						prn.Position.X = prn.Position.X + tsize.ExtentX;
					}
					if (Count <= 0)
					{
						break;
					}
				}
			}
		}
		/// <summary>
		/// Draws the pending characters before the control character at index Version, then removes
		/// them and that control character from Text. A local copy is passed to WriteWrapped, so
		/// pb.Text is trimmed here and not by the drawing. Example: Text "ab\tcd", Length 5,
		/// Version 2 draws "ab" and leaves Text "cd", Length 2, Version 0.
		/// </summary>
		internal static void FlushLine(ref PrintContext.PrintCursor prn, ref VersionedTextModels.VersionedText pb)
		{
			if (pb.Version != 0)
			{
				string pending = pb.Text;
				Printers.WriteWrapped(ref prn, ref pending, pb.Version);
			}
			pb.Text = Borland.Delphi.Units.System.CopyStringPart(pb.Text, pb.Version + 2, pb.Length);
			pb.Length = pb.Length - (pb.Version + 1);
			pb.Version = 0;
		}
		/// <summary>
		/// Same metric read as GetLineHeight, taking the font's average character width instead.
		/// </summary>
		internal static ushort GetAverageCharWidth()
		{
			tagTEXTMETRIC metrics;
			Interop.NativeMethods.GetTextMetrics(Printers.CurrentPrinter.Canvas.Handle, out metrics);
			return (ushort)metrics.tmAveCharWidth;
		}
		/// <summary>
		/// Lays out the first Count characters of FormatString on the current printer, drawing
		/// plain runs and acting on tab, line feed, form feed and carriage return. Count must not
		/// exceed the string's length, because characters are indexed directly.
		/// </summary>
		internal static void WriteText(ref PrintContext.PrintCursor prn, string FormatString, int Count)
		{
			// Reuses the VersionedText struct as a line buffer: Text is the unconsumed text,
			// Length its remaining count, and Version the index of the character being inspected,
			// which FlushLine resets to 0 after each trim.
			VersionedTextModels.VersionedText byteData = default(VersionedTextModels.VersionedText);
			byteData.Length = Count;
			byteData.Text = FormatString;
			byteData.Version = 0;
			if (byteData.Version < byteData.Length)
			{
				for (; ; )
				{
					switch (byteData.Text[byteData.Version])
					{
						case '\t':
							Printers.FlushLine(ref prn, ref byteData);
							// Tab stops are eight average character widths apart; the formula
							// moves X to the next multiple of num above X + 1. With num 80: X 0
							// goes to 80, X 30 to 80, and X 80 to 160. A font that reports zero
							// average width makes the modulo throw DivideByZeroException.
							ushort num = (ushort)(Printers.GetAverageCharWidth() << 3);
							prn.Position.X = prn.Position.X + (num - (prn.Position.X + num + 1) % num + 1);
							// A tab that passes the right edge moves to the next line instead of
							// drawing beyond the page.
							if (prn.Position.X > prn.PageSize.X)
							{
								Printers.NewLine(ref prn);
							}
							break;
						case '\n':
							Printers.FlushLine(ref prn, ref byteData);
							Printers.NewLine(ref prn);
							break;
						case '\u000c':
							Printers.FlushLine(ref prn, ref byteData);
							Printers.StartNewPage(ref prn);
							break;
						// A carriage return only draws the pending run; X is not reset, so the
						// text that follows continues on the same line after it.
						case '\r':
							Printers.FlushLine(ref prn, ref byteData);
							break;
						// Ordinary characters are just counted as pending; they are drawn together
						// at the next control character or at the final flush.
						default:
							byteData.Version++;
							break;
					}
					if (byteData.Version >= byteData.Length)
					{
						break;
					}
				}
			}
			// Draws whatever follows the last control character, with no line break after it.
			Printers.FlushLine(ref prn, ref byteData);
		}
		/// <summary>
		/// Prepares a Delphi text-file record for printer output, creating one when F is null and
		/// otherwise resetting the existing record in place. It installs a new TextFileFactory and
		/// clears the flags, reader, writer and filename.
		/// </summary>
		public static void AssignPrn(ref Borland.Delphi.Text F)
		{
			if (F == null)
			{
				F = new Borland.Delphi.Text();
			}
			F.Mode = 55216;
			F.Flags = 0;
			F.Factory = new TextFileFactory();
			F.Reader = null;
			F.Writer = null;
			F.Filename = "";
		}
		/// <summary>
		/// Creates the shared printer on first use and returns the same instance after that, until
		/// SetPrinter replaces it.
		/// </summary>
		public static TPrinter Printer()
		{
			if (Printers.CurrentPrinter == null)
			{
				Printers.CurrentPrinter = new TPrinter();
			}
			return Printers.CurrentPrinter;
		}
		/// <summary>
		/// The LinkDemand requires the direct caller to hold full printing permission. The method
		/// swaps in NewPrinter and returns the old printer; passing null makes the next Printer()
		/// call create a new instance.
		/// </summary>
		[PrintingPermission(SecurityAction.LinkDemand, Level = PrintingPermissionLevel.AllPrinting)]
		public static TPrinter SetPrinter(TPrinter NewPrinter)
		{
			TPrinter result = Printers.CurrentPrinter;
			Printers.CurrentPrinter = NewPrinter;
			return result;
		}
		/// <summary>
		/// Has an empty body; the static constructor calls it last, after all dependent units have
		/// been initialized.
		/// </summary>
		public static void Initialize()
		{
		}
		private static class PrinterFields
		{
			private static EPrinter PrinterError;
			private static TPrinterState PrinterState;
			private static TPrinterOrientation PrinterOrientation;
			private static TPrinterCapability PrinterCapability;
			private static TPrinterCapabilities PrinterCapabilities;
			private static TPrinter PrinterObject;
		}
	}
}
