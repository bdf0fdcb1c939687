using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Enumerator of the elements of a structured storage, as IStorage.EnumElements hands it out:
	/// one tagSTATSTG an element.
	/// </summary>
	[ComImport, Guid("0000000D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumSTATSTG
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, out tagSTATSTG rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumSTATSTG enm);
	}
}
