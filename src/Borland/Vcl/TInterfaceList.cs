using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The list of interfaces of the Classes unit, as TInterfaceList gives it.
	/// </summary>
	public interface IInterfaceList
	{
		int Count { get; }
		object this[int Index] { get; }
		int IndexOf(object Item);
		int Add(object Item);
		int Remove(object Item);
	}

	/// <summary>
	/// A thread-safe list of interfaces (subscribers, registered factories): every member takes the
	/// list's lock, so threads may add, remove and read at the same time.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TInterfaceList : IInterfaceList
	{
		internal List<object> FList = new List<object>();

		public int Count
		{
			get { lock (FList) { return FList.Count; } }
		}

		/// <summary>The item at Index; an index outside 0..Count-1 raises EListError, as TList does.</summary>
		public object this[int Index]
		{
			get {
				lock (FList) {
					if ((Index < 0) || (Index >= FList.Count))
						TList.Error(TList.TListMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(1162)), Index);
					return FList[Index];
				}
			}
		}

		/// <summary>Position of Item, -1 when it is not in the list.</summary>
		public int IndexOf(object Item)
		{
			lock (FList) { return FList.IndexOf(Item); }
		}

		/// <summary>Appends Item (also when it is there already) and returns its position.</summary>
		public int Add(object Item)
		{
			lock (FList) {
				FList.Add(Item);
				return FList.Count - 1;
			}
		}

		/// <summary>Removes the first occurrence of Item and returns the position it had, or -1.</summary>
		public int Remove(object Item)
		{
			lock (FList) {
				int Result = FList.IndexOf(Item);
				if (Result >= 0)
					FList.RemoveAt(Result);
				return Result;
			}
		}
	}
}
