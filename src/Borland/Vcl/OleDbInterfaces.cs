using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	// OLE DB and RDS COM interfaces used by the ADO components (declarations of the COM servers;
	// they work only where those servers are installed).

	/// <summary>The OLE DB service component: builds data sources and reads and writes .udl files.</summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("2206CCB1-19C1-11D1-89E0-00C04FD7A829")]
	public interface IDataInitialize
	{
		[PreserveSig] int GetDataSource([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, uint dwClsCtx, [MarshalAs(UnmanagedType.LPWStr)] string pwszInitializationString, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] ref object ppDataSource);
		[PreserveSig] int GetInitializationString([MarshalAs(UnmanagedType.IUnknown)] object pDataSource, [MarshalAs(UnmanagedType.U1)] bool fIncludePassword, out IntPtr ppwszInitString);
		[PreserveSig] int CreateDBInstance(ref Guid clsidProvider, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, uint dwClsCtx, [MarshalAs(UnmanagedType.LPWStr)] string pwszReserved, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppDataSource);
		[PreserveSig] int CreateDBInstanceEx(ref Guid clsidProvider, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, uint dwClsCtx, [MarshalAs(UnmanagedType.LPWStr)] string pwszReserved, IntPtr pServerInfo, uint cmq, IntPtr rgmqResults);
		/// <summary>Reads the initialization string kept in a .udl file.</summary>
		[PreserveSig] int LoadStringFromStorage([MarshalAs(UnmanagedType.LPWStr)] string pwszFileName, out IntPtr ppwszInitializationString);
		/// <summary>Writes an initialization string to a .udl file.</summary>
		[PreserveSig] int WriteStringToStorage([MarshalAs(UnmanagedType.LPWStr)] string pwszFileName, [MarshalAs(UnmanagedType.LPWStr)] string pwszInitializationString, uint dwCreationDisposition);
	}

	/// <summary>An OLE DB rowset: fetches rows and reads their data.</summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0C733A7C-2A1C-11CE-ADE5-00AA0044773D")]
	public interface IRowset
	{
		[PreserveSig] int AddRefRows(IntPtr cRows, IntPtr rghRows, IntPtr rgRefCounts, IntPtr rgRowStatus);
		[PreserveSig] int GetData(IntPtr hRow, IntPtr hAccessor, IntPtr pData);
		[PreserveSig] int GetNextRows(IntPtr hReserved, IntPtr lRowsOffset, IntPtr cRows, out IntPtr pcRowsObtained, ref IntPtr prghRows);
		[PreserveSig] int ReleaseRows(IntPtr cRows, IntPtr rghRows, IntPtr rgRowOptions, IntPtr rgRefCounts, IntPtr rgRowStatus);
		[PreserveSig] int RestartPosition(IntPtr hReserved);
	}

	/// <summary>
	/// Seeks in an OLE DB rowset: the next rows, from a bookmark, whose column (bound by the
	/// accessor) compares to the value at pFindValue by CompareOp.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0C733A9D-2A1C-11CE-ADE5-00AA0044773D")]
	public interface IRowsetFind
	{
		[PreserveSig] int FindNextRow(IntPtr hChapter, IntPtr hAccessor, IntPtr pFindValue, uint CompareOp, IntPtr cbBookmark, IntPtr pBookmark, IntPtr lRowsOffset, IntPtr cRows, out IntPtr pcRowsObtained, ref IntPtr prghRows);
	}

	/// <summary>The RDS DataSpace: creates business objects on a remote server.</summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("BD96C556-65A3-11D0-983A-00C04FC29E34")]
	public interface IDataspace
	{
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObject([MarshalAs(UnmanagedType.BStr)] string bstrProgid, [MarshalAs(UnmanagedType.BStr)] string bstrConnection);
		int InternetTimeout { get; set; }
	}
}
