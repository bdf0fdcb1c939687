using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Entry of DRAROVEL_HashList: the key (a variant) and the object stored with it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_HashItem
	{
		public object Item;
		public object Data;
	}

	/// <summary>
	/// Bucket of DRAROVEL_HashList: the first Count entries of Items are in use; Items may be
	/// longer (spare capacity) or null while empty.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_Hash
	{
		public int Count;
		public DRAROVEL_HashItem[] Items;
	}

	/// <summary>
	/// Entry of DRAROVEL_HashStringList: the key and the string stored with it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_HashStrItem
	{
		public string Item;
		public string Data;
	}

	/// <summary>
	/// Bucket of DRAROVEL_HashStringList: the first Count entries of Items are in use.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_HashStr
	{
		public int Count;
		public DRAROVEL_HashStrItem[] Items;
	}
}
