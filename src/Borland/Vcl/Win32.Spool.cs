using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	// Print spooler records of the WinSpool unit, laid out as the Win32 API declares them
	// (winspool.h). The neutral names use CharSet.Auto like the DllImports that take them; the
	// A and W forms are the ANSI and Unicode layouts.

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_INFO_1
	{
		public uint Flags;
		public string pDescription;
		public string pName;
		public string pComment;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PRINTER_INFO_1A
	{
		public uint Flags;
		public string pDescription;
		public string pName;
		public string pComment;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PRINTER_INFO_1W
	{
		public uint Flags;
		public string pDescription;
		public string pName;
		public string pComment;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_INFO_2
	{
		public string pServerName;
		public string pPrinterName;
		public string pShareName;
		public string pPortName;
		public string pDriverName;
		public string pComment;
		public string pLocation;
		public nint pDevMode;
		public string pSepFile;
		public string pPrintProcessor;
		public string pDatatype;
		public string pParameters;
		public nint pSecurityDescriptor;
		public uint Attributes;
		public uint Priority;
		public uint DefaultPriority;
		public uint StartTime;
		public uint UntilTime;
		public uint Status;
		public uint cJobs;
		public uint AveragePPM;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PRINTER_INFO_2A
	{
		public string pServerName;
		public string pPrinterName;
		public string pShareName;
		public string pPortName;
		public string pDriverName;
		public string pComment;
		public string pLocation;
		public nint pDevMode;
		public string pSepFile;
		public string pPrintProcessor;
		public string pDatatype;
		public string pParameters;
		public nint pSecurityDescriptor;
		public uint Attributes;
		public uint Priority;
		public uint DefaultPriority;
		public uint StartTime;
		public uint UntilTime;
		public uint Status;
		public uint cJobs;
		public uint AveragePPM;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PRINTER_INFO_2W
	{
		public string pServerName;
		public string pPrinterName;
		public string pShareName;
		public string pPortName;
		public string pDriverName;
		public string pComment;
		public string pLocation;
		public nint pDevMode;
		public string pSepFile;
		public string pPrintProcessor;
		public string pDatatype;
		public string pParameters;
		public nint pSecurityDescriptor;
		public uint Attributes;
		public uint Priority;
		public uint DefaultPriority;
		public uint StartTime;
		public uint UntilTime;
		public uint Status;
		public uint cJobs;
		public uint AveragePPM;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_INFO_4
	{
		public string pPrinterName;
		public string pServerName;
		public uint Attributes;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PRINTER_INFO_4A
	{
		public string pPrinterName;
		public string pServerName;
		public uint Attributes;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PRINTER_INFO_4W
	{
		public string pPrinterName;
		public string pServerName;
		public uint Attributes;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_INFO_5
	{
		public string pPrinterName;
		public string pPortName;
		public uint Attributes;
		public uint DeviceNotSelectedTimeout;
		public uint TransmissionRetryTimeout;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PRINTER_INFO_5A
	{
		public string pPrinterName;
		public string pPortName;
		public uint Attributes;
		public uint DeviceNotSelectedTimeout;
		public uint TransmissionRetryTimeout;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PRINTER_INFO_5W
	{
		public string pPrinterName;
		public string pPortName;
		public uint Attributes;
		public uint DeviceNotSelectedTimeout;
		public uint TransmissionRetryTimeout;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_DEFAULTS
	{
		public string pDatatype;
		public nint pDevMode;
		public uint DesiredAccess;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PRINTER_DEFAULTSA
	{
		public string pDatatype;
		public nint pDevMode;
		public uint DesiredAccess;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PRINTER_DEFAULTSW
	{
		public string pDatatype;
		public nint pDevMode;
		public uint DesiredAccess;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _JOB_INFO_1
	{
		public uint JobId;
		public string pPrinterName;
		public string pMachineName;
		public string pUserName;
		public string pDocument;
		public string pDatatype;
		public string pStatus;
		public uint Status;
		public uint Priority;
		public uint Position;
		public uint TotalPages;
		public uint PagesPrinted;
		public _SYSTEMTIME Submitted;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _JOB_INFO_1A
	{
		public uint JobId;
		public string pPrinterName;
		public string pMachineName;
		public string pUserName;
		public string pDocument;
		public string pDatatype;
		public string pStatus;
		public uint Status;
		public uint Priority;
		public uint Position;
		public uint TotalPages;
		public uint PagesPrinted;
		public _SYSTEMTIME Submitted;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _JOB_INFO_1W
	{
		public uint JobId;
		public string pPrinterName;
		public string pMachineName;
		public string pUserName;
		public string pDocument;
		public string pDatatype;
		public string pStatus;
		public uint Status;
		public uint Priority;
		public uint Position;
		public uint TotalPages;
		public uint PagesPrinted;
		public _SYSTEMTIME Submitted;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _JOB_INFO_2
	{
		public uint JobId;
		public string pPrinterName;
		public string pMachineName;
		public string pUserName;
		public string pDocument;
		public string pNotifyName;
		public string pDatatype;
		public string pPrintProcessor;
		public string pParameters;
		public string pDriverName;
		public nint pDevMode;
		public string pStatus;
		public nint pSecurityDescriptor;
		public uint Status;
		public uint Priority;
		public uint Position;
		public uint StartTime;
		public uint UntilTime;
		public uint TotalPages;
		public uint Size;
		public _SYSTEMTIME Submitted;
		public uint Time;
		public uint PagesPrinted;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _JOB_INFO_2A
	{
		public uint JobId;
		public string pPrinterName;
		public string pMachineName;
		public string pUserName;
		public string pDocument;
		public string pNotifyName;
		public string pDatatype;
		public string pPrintProcessor;
		public string pParameters;
		public string pDriverName;
		public nint pDevMode;
		public string pStatus;
		public nint pSecurityDescriptor;
		public uint Status;
		public uint Priority;
		public uint Position;
		public uint StartTime;
		public uint UntilTime;
		public uint TotalPages;
		public uint Size;
		public _SYSTEMTIME Submitted;
		public uint Time;
		public uint PagesPrinted;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _JOB_INFO_2W
	{
		public uint JobId;
		public string pPrinterName;
		public string pMachineName;
		public string pUserName;
		public string pDocument;
		public string pNotifyName;
		public string pDatatype;
		public string pPrintProcessor;
		public string pParameters;
		public string pDriverName;
		public nint pDevMode;
		public string pStatus;
		public nint pSecurityDescriptor;
		public uint Status;
		public uint Priority;
		public uint Position;
		public uint StartTime;
		public uint UntilTime;
		public uint TotalPages;
		public uint Size;
		public _SYSTEMTIME Submitted;
		public uint Time;
		public uint PagesPrinted;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _ADDJOB_INFO_1
	{
		public string Path;
		public uint JobId;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _ADDJOB_INFO_1A
	{
		public string Path;
		public uint JobId;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _ADDJOB_INFO_1W
	{
		public string Path;
		public uint JobId;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DRIVER_INFO_1
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _DRIVER_INFO_1A
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _DRIVER_INFO_1W
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DRIVER_INFO_2
	{
		public uint cVersion;
		public string pName;
		public string pEnvironment;
		public string pDriverPath;
		public string pDataFile;
		public string pConfigFile;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _DRIVER_INFO_2A
	{
		public uint cVersion;
		public string pName;
		public string pEnvironment;
		public string pDriverPath;
		public string pDataFile;
		public string pConfigFile;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _DRIVER_INFO_2W
	{
		public uint cVersion;
		public string pName;
		public string pEnvironment;
		public string pDriverPath;
		public string pDataFile;
		public string pConfigFile;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DRIVER_INFO_3
	{
		public uint cVersion;
		public string pName;
		public string pEnvironment;
		public string pDriverPath;
		public string pDataFile;
		public string pConfigFile;
		public string pHelpFile;
		public nint pDependentFiles;
		public string pMonitorName;
		public string pDefaultDataType;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _DRIVER_INFO_3A
	{
		public uint cVersion;
		public string pName;
		public string pEnvironment;
		public string pDriverPath;
		public string pDataFile;
		public string pConfigFile;
		public string pHelpFile;
		public nint pDependentFiles;
		public string pMonitorName;
		public string pDefaultDataType;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _DRIVER_INFO_3W
	{
		public uint cVersion;
		public string pName;
		public string pEnvironment;
		public string pDriverPath;
		public string pDataFile;
		public string pConfigFile;
		public string pHelpFile;
		public nint pDependentFiles;
		public string pMonitorName;
		public string pDefaultDataType;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DOC_INFO_1
	{
		public string pDocName;
		public string pOutputFile;
		public string pDatatype;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _DOC_INFO_1A
	{
		public string pDocName;
		public string pOutputFile;
		public string pDatatype;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _DOC_INFO_1W
	{
		public string pDocName;
		public string pOutputFile;
		public string pDatatype;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DOC_INFO_2
	{
		public string pDocName;
		public string pOutputFile;
		public string pDatatype;
		public uint dwMode;
		public uint JobId;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _DOC_INFO_2A
	{
		public string pDocName;
		public string pOutputFile;
		public string pDatatype;
		public uint dwMode;
		public uint JobId;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _DOC_INFO_2W
	{
		public string pDocName;
		public string pOutputFile;
		public string pDatatype;
		public uint dwMode;
		public uint JobId;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _FORM_INFO_1
	{
		public uint Flags;
		public string pName;
		public TSize Size;
		public TRect ImageableArea;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _FORM_INFO_1A
	{
		public uint Flags;
		public string pName;
		public TSize Size;
		public TRect ImageableArea;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _FORM_INFO_1W
	{
		public uint Flags;
		public string pName;
		public TSize Size;
		public TRect ImageableArea;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTPROCESSOR_INFO_1
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PRINTPROCESSOR_INFO_1A
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PRINTPROCESSOR_INFO_1W
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PORT_INFO_1
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PORT_INFO_1A
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PORT_INFO_1W
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PORT_INFO_2
	{
		public string pPortName;
		public string pMonitorName;
		public string pDescription;
		public uint fPortType;
		public uint Reserved;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PORT_INFO_2A
	{
		public string pPortName;
		public string pMonitorName;
		public string pDescription;
		public uint fPortType;
		public uint Reserved;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PORT_INFO_2W
	{
		public string pPortName;
		public string pMonitorName;
		public string pDescription;
		public uint fPortType;
		public uint Reserved;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PORT_INFO_3
	{
		public uint dwStatus;
		public string pszStatus;
		public uint dwSeverity;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PORT_INFO_3A
	{
		public uint dwStatus;
		public string pszStatus;
		public uint dwSeverity;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PORT_INFO_3W
	{
		public uint dwStatus;
		public string pszStatus;
		public uint dwSeverity;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _MONITOR_INFO_1
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _MONITOR_INFO_1A
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _MONITOR_INFO_1W
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _MONITOR_INFO_2
	{
		public string pName;
		public string pEnvironment;
		public string pDLLName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _MONITOR_INFO_2A
	{
		public string pName;
		public string pEnvironment;
		public string pDLLName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _MONITOR_INFO_2W
	{
		public string pName;
		public string pEnvironment;
		public string pDLLName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _DATATYPES_INFO_1
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _DATATYPES_INFO_1A
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _DATATYPES_INFO_1W
	{
		public string pName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PROVIDOR_INFO_1
	{
		public string pName;
		public string pEnvironment;
		public string pDLLName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct _PROVIDOR_INFO_1A
	{
		public string pName;
		public string pEnvironment;
		public string pDLLName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct _PROVIDOR_INFO_1W
	{
		public string pName;
		public string pEnvironment;
		public string pDLLName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_INFO_3
	{
		public nint pSecurityDescriptor;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_INFO_6
	{
		public uint dwStatus;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _JOB_INFO_3
	{
		public uint JobId;
		public uint NextJobId;
		public uint Reserved;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_NOTIFY_OPTIONS_TYPE
	{
		public ushort Type;
		public ushort Reserved0;
		public uint Reserved1;
		public uint Reserved2;
		public uint Count;
		public nint pFields;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_NOTIFY_OPTIONS
	{
		public uint Version;
		public uint Flags;
		public uint Count;
		public nint pTypes;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _PRINTER_NOTIFY_INFO
	{
		public uint Version;
		public uint Flags;
		public uint Count;
		public _PRINTER_NOTIFY_INFO_DATA aData;
	}

	/// <summary>PRINTER_NOTIFY_INFO_DATA; NotifyData is the union of adwData[2] and the (cbBuf, pBuf) pair.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _PRINTER_NOTIFY_INFO_DATA
	{
		public ushort Type;
		public ushort Field;
		public uint Reserved;
		public uint Id;
		public _NotifyData NotifyData;
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct _NotifyData
	{
		[FieldOffset(0)]
		public uint adwData0;
		[FieldOffset(4)]
		public uint adwData1;
		[FieldOffset(0)]
		public _NotifyData_Data Data;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _NotifyData_Data
	{
		public uint cbBuf;
		public nint pBuf;
	}
}
