namespace Borland.Vcl
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// LayoutKind.Auto lets the runtime reorder fields, so this struct cannot be marshalled directly to
/// native code.
/// </summary>
[StructLayout(LayoutKind.Auto)]
public struct TRegKeyInfo
{
	public UInt32 NumSubKeys;
	public UInt32 MaxSubKeyLen;
	public UInt32 NumValues;
	public UInt32 MaxValueLen;
	public UInt32 MaxDataLen;
	public _FILETIME FileTime;
}

/// <summary>
/// Auto layout again; copy fields individually rather than passing this struct to unmanaged code.
/// </summary>
[StructLayout(LayoutKind.Auto)]
public struct TRegDataInfo
{
	public TRegDataType RegData;
	public UInt32 DataSize;
}
} // namespace Borland.Vcl
