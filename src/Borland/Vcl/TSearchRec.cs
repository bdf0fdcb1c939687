using Borland.Delphi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// Pack = 1 places fields without alignment padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TLangRec
	{
		public string FName;
		public uint FLCID;
		public string FExt;
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TLangRec()
		{
			// Running the SysUtils class constructor first ensures that unit's static state is
			// initialized before any TLangRec is used.
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		}
	}
}

namespace Borland.Vcl
{
	/// <summary>
	/// Auto layout lets the runtime reorder fields, so this struct cannot be marshaled to native
	/// code as-is.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct TSearchRec
	{
		public int Time;
		public long Size;
		public int Attr;
		public string Name;
		public int ExcludeAttr;
		public IntPtr FindHandle;
		public _WIN32_FIND_DATA FindData;
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TSearchRec()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		}
	}
}

namespace Borland.Vcl
{
	public class TAnsiCharSet : TUniqueTypeModifier
	{
		public TAnsiCharSet() : base() { }
	}
}
