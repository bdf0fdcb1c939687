using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// OLE DB identifier of a table, column or index: a GUID and/or a name or property id, as
	/// eKind says.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBID
	{
		public Guid uGuid;
		public uint eKind;
		public IntPtr uName;
	}

	/// <summary>OLE DB description of one column of a rowset (IColumnsInfo.GetColumnInfo).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBCOLUMNINFO
	{
		public IntPtr pwszName;
		public IntPtr pTypeInfo;
		public uint iOrdinal;
		public uint dwFlags;
		public uint ulColumnSize;
		public ushort wType;
		public byte bPrecision;
		public byte bScale;
		public DBID columnid;
	}

	/// <summary>OLE DB binding of one column to a place in a row buffer.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBBINDING
	{
		public uint iOrdinal;
		public uint obValue;
		public uint obLength;
		public uint obStatus;
		public IntPtr pTypeInfo;
		public IntPtr pObject;
		public IntPtr pBindExt;
		public uint dwPart;
		public uint dwMemOwner;
		public uint eParamIO;
		public uint cbMaxLen;
		public uint dwFlags;
		public ushort wType;
		public byte bPrecision;
		public byte bScale;
	}

	/// <summary>OLE DB parameter sets passed to ICommand.Execute.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBPARAMS
	{
		public IntPtr pData;
		public uint cParamSets;
		public uint hAccessor;
	}

	/// <summary>OLE DB description of a column to create (ITableDefinition.AddColumn).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBCOLUMNDESC
	{
		public IntPtr pwszTypeName;
		public IntPtr pTypeInfo;
		public IntPtr rgPropertySets;
		public IntPtr pclsid;
		public uint cPropertySets;
		public uint ulColumnSize;
		public DBID dbcid;
		public ushort wType;
		public byte bPrecision;
		public byte bScale;
	}

	/// <summary>What ITransaction.GetTransactionInfo reports about a transaction.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct XACTTRANSINFO
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] uow;
		public int isoLevel;
		public uint isoFlags;
		public uint grfTCSupported;
		public uint grfRMSupported;
		public uint grfTCSupportedRetaining;
		public uint grfRMSupportedRetaining;
	}
}
