/*
 * Declares two value types: one pairs an object with its data, and one holds a counted array of
 * these pairs.
 */
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	#region Local types declarations

	/// <summary>
	/// With auto layout the runtime may reorder fields, so these structs cannot be marshaled to
	/// unmanaged code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct TBucketItem
	{
		public object Item;
		public object Data;
	}

	[StructLayout(LayoutKind.Auto)]
	public struct TBucket
	{
		public int Count;
		public TBucketItem[] Items;
	}

	#endregion
}
