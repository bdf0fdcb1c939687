using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Passwords (or keys) kept per object name and token, with thread safe access. Names and
	/// tokens are matched without regard to case.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_PasswordList : DRAROVEL_ThreadClass
	{
		/// <summary>
		/// Entries under the key name + line feed + token.
		/// </summary>
		internal Dictionary<string, string> items;

		public DRAROVEL_PasswordList()
			: base()
		{
			items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		private static string key(string _name, string _token)
		{
			return (_name ?? "") + "\n" + (_token ?? "");
		}

		/// <summary>
		/// Remove every entry.
		/// </summary>
		public void Clear()
		{
			LockThread();
			try
			{
				items.Clear();
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Store _value for _name and _token, replacing what was stored before.
		/// </summary>
		public void Add(string _name, string _token, string _value)
		{
			LockThread();
			try
			{
				items[key(_name, _token)] = _value ?? "";
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// The value stored for _name and _token; an empty string when there is none.
		/// </summary>
		public string Get(string _name, string _token)
		{
			string result;
			LockThread();
			try
			{
				if (!items.TryGetValue(key(_name, _token), out result))
					result = "";
			}
			finally
			{
				UnlockThread();
			}
			return result;
		}

		/// <summary>
		/// Add every entry of _list, replacing entries stored under the same name and token.
		/// </summary>
		public void Merge(DRAROVEL_PasswordList _list)
		{
			if ((_list == null) || (_list == this))
				return;
			KeyValuePair<string, string>[] source;
			_list.LockThread();
			try
			{
				source = new KeyValuePair<string, string>[_list.items.Count];
				((ICollection<KeyValuePair<string, string>>)_list.items).CopyTo(source, 0);
			}
			finally
			{
				_list.UnlockThread();
			}
			LockThread();
			try
			{
				foreach (KeyValuePair<string, string> item in source)
					items[item.Key] = item.Value;
			}
			finally
			{
				UnlockThread();
			}
		}
	}
}
