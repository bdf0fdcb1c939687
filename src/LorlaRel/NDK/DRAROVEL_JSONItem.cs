using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// One member of a JSON object: a node of the balanced tree DRAROVEL_JSONList keeps its
	/// members in, ordered by KeyHash and then by Key.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileJSON")]
	public class DRAROVEL_JSONItem : DRAROVEL_BaseObjectDisposable
	{
		internal string FKey;
		internal uint FKeyHash;

		/// <summary>
		/// The member's value; the item does not own it (DRAROVEL_JSONList frees it).
		/// </summary>
		internal DRAROVEL_JSONObject Data;

		internal DRAROVEL_JSONItem Left;
		internal DRAROVEL_JSONItem Right;

		/// <summary>
		/// Height of the right subtree less that of the left one: -1, 0 or 1 in a balanced tree.
		/// </summary>
		internal int Balance;

		public DRAROVEL_JSONItem(string _key, DRAROVEL_JSONObject _obj)
		{
			FKey = _key ?? "";
			FKeyHash = HashKey(FKey);
			Data = _obj;
		}

		/// <summary>
		/// 32-bit FNV-1a hash of the key's characters.
		/// </summary>
		internal static uint HashKey(string _key)
		{
			uint hash = 2166136261u;
			foreach (char ch in _key ?? "")
			{
				hash ^= ch;
				hash = unchecked(hash * 16777619u);
			}
			return hash;
		}

		public string Key
		{
			get { return FKey; }
		}

		/// <summary>
		/// The member's name: the same as Key.
		/// </summary>
		public string Name
		{
			get { return FKey; }
		}

		public uint KeyHash
		{
			get { return FKeyHash; }
		}

		public DRAROVEL_JSONObject Value
		{
			get { return Data; }
		}

		/// <summary>
		/// The member's value: the same as Value.
		/// </summary>
		public DRAROVEL_JSONObject Ptr
		{
			get { return Data; }
		}
	}

	/// <summary>
	/// Walks the members of a JSON object in the order of its tree (by key hash, then key).
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileJSON")]
	public class DRAROVEL_JSONIterator : DRAROVEL_BaseObjectDisposable
	{
		internal DRAROVEL_JSONList list;

		/// <summary>
		/// The nodes still to visit above the current one: the ancestors whose right part comes
		/// after it.
		/// </summary>
		internal Stack<DRAROVEL_JSONItem> path;

		internal DRAROVEL_JSONItem current;

		public DRAROVEL_JSONIterator(DRAROVEL_JSONList _list)
		{
			list = _list;
			path = new Stack<DRAROVEL_JSONItem>();
			current = null;
		}

		private void descendLeft(DRAROVEL_JSONItem _item)
		{
			while (_item != null)
			{
				path.Push(_item);
				_item = _item.Left;
			}
		}

		/// <summary>
		/// Moves to the first member; GetIter is null when the object has none.
		/// </summary>
		public void First()
		{
			path.Clear();
			current = null;
			if (list == null)
				return;
			descendLeft(list.root);
			Next();
		}

		/// <summary>
		/// Moves to the next member; GetIter becomes null after the last.
		/// </summary>
		public void Next()
		{
			if (path.Count == 0)
			{
				current = null;
				return;
			}
			current = path.Pop();
			descendLeft(current.Right);
		}

		/// <summary>
		/// The current member, null past the end.
		/// </summary>
		public DRAROVEL_JSONItem GetIter()
		{
			return current;
		}

		/// <summary>
		/// The current member, null past the end.
		/// </summary>
		public DRAROVEL_JSONItem CurrentObj
		{
			get { return current; }
		}

		/// <summary>
		/// Looks _key up. It stops on the member with that key; when there is none, on the last
		/// member the search passed, so the caller must compare the name. Next goes on from there.
		/// </summary>
		public void Search(string _key)
		{
			path.Clear();
			current = null;
			if (list == null)
				return;
			string key = _key ?? "";
			uint hash = DRAROVEL_JSONItem.HashKey(key);
			DRAROVEL_JSONItem item = list.root;
			while (item != null)
			{
				int c;
				// InsertItem puts larger hashes to the left, so the search does the same.
				if (hash != item.KeyHash)
					c = hash > item.KeyHash ? -1 : 1;
				else
					c = string.Compare(key, item.Key, false);
				current = item;
				if (c == 0)
				{
					descendLeft(item.Right);
					return;
				}
				if (c < 0)
				{
					// The node comes after everything in its left part, so it waits on the path.
					path.Push(item);
					item = item.Left;
				}
				else
					item = item.Right;
			}
			// Not found: current is the last node passed; continue after it.
			if (current != null && path.Count > 0 && path.Peek() == current)
			{
				path.Pop();
				descendLeft(current.Right);
			}
		}
	}

	/// <summary>
	/// State of a walk over the members of a JSON object (GisFileJSON.JSONObjectFindFirst/Next).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_JSONIter
	{
		public DRAROVEL_JSONIterator Iter;
		public string key;
		public DRAROVEL_JSONObject val;
	}

	/// <summary>
	/// Growing text buffer the JSON tokenizer collects a token in. Data always has room past the
	/// text, and the unused part is zero, so a look a few characters ahead reads '\0'.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileJSON")]
	public class DRAROVEL_JSONWriter : DRAROVEL_BaseObjectDisposable
	{
		internal char[] Data;
		internal int Length;

		public DRAROVEL_JSONWriter()
		{
			Data = new char[32];
			Length = 0;
		}

		/// <summary>
		/// Empties the buffer.
		/// </summary>
		public void Clear()
		{
			Array.Clear(Data, 0, Data.Length);
			Length = 0;
		}

		/// <summary>
		/// Appends _ch _count times.
		/// </summary>
		public void Append(AnsiChar _ch, int _count)
		{
			if (_count <= 0)
				return;
			// Keeps at least 8 zero characters after the text.
			if (Length + _count + 8 > Data.Length)
			{
				char[] grown = new char[Math.Max(Data.Length * 2, Length + _count + 8)];
				Array.Copy(Data, grown, Length);
				Data = grown;
			}
			for (int i = 0; i < _count; i++)
				Data[Length++] = (char)(byte)_ch;
		}

		/// <summary>
		/// The text collected so far.
		/// </summary>
		public string Buf
		{
			get { return new string(Data, 0, Length); }
		}
	}
}
