/*
 * Resolves localized text by key from a name/value string list and, when given a file name,
 * gathers the keys it could not find together with their current text so they can be written to
 * that file on disposal. Resolve is the entry point: a found value is unescaped into the caller's
 * text, and a missing one is escaped and queued. Dispose then replaces the file with the queued
 * lines, or just deletes it when nothing was missed. The nested StoreClass is a class reference
 * that can create readers, and the other static members forward type queries to TObjectHelper.
 */
namespace Localization.Storage
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System.Runtime.CompilerServices;

	using Borland.Delphi;

	using LorlaRel.NDK.Units;

	using Borland.Vcl;

	internal class LocalizationReader : System.IDisposable
	{
		/// <summary>
		/// Lookup source, held by reference and never freed here, so the caller keeps ownership.
		/// </summary>
		internal TStringList Entries;
		/// <summary>
		/// Null unless a file name was given; whether it is null decides if Resolve records misses
		/// and if Dispose touches any file.
		/// </summary>
		internal TStringList PendingEntries;
		internal string FileName;
		protected internal bool IsDisposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LocalizationReader
			(TStringList entries,
			string fileName)
		{
			this.Entries = entries;

			PendingEntries = null;
			// With an empty file name, FileName stays unset and no list is created, so misses are
			// ignored and Dispose writes nothing.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(fileName))
			{
				this.FileName = fileName;
				PendingEntries = new TStringList();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// The guard makes a second call do nothing, so the file is not deleted or rewritten
			// twice.
			if (!IsDisposed)
			{
				if (PendingEntries != null)
				{
					// The old file is removed first, so if no key was missing during this run, the
					// file ends up absent instead of holding stale entries.
					Borland.Vcl.Units.SysUtils.DeleteFile(FileName);
					if (PendingEntries.Count > 0)
					{
						PendingEntries.SaveToFile(FileName);
					}

					PendingEntries.Free();
				}

				IsDisposed = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Resolve
			(ref string text,
			string key)
		{
			// An empty value is treated the same as an absent key.
			string value = Entries.get_Values(key);

			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(value))
			{
				// text is overwritten only on a hit; on a miss the caller's text is left as is and
				// serves as the default.
				text = Unescape(value);
			}
			else if (PendingEntries != null)
			{
				// A queued line is the key, a separator resource string, then the escaped default
				// text, so each pending entry stays on one line.
				PendingEntries.Add(
					(key + Strings.ResourceStrings.ResolveString(642518)) +
					Escape(text));
			}
		}

		#region Class emulation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DestroyInstance()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class StoreClass : ComponentClassType
		{
			/// <summary>
			/// Shared instance, created once by the static constructor.
			/// </summary>
			public static StoreClass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StoreClass()
			{
				this.FInstanceTypeHandle = typeof(LocalizationReader).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static StoreClass()
			{
				Instance = new StoreClass();
				// Forcing LocalizationReader's static constructor also runs GisResource's, so both
				// are initialized before a reader is created through this class.
				RuntimeHelpers.RunClassConstructor(typeof(LocalizationReader).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateStore
				(TStringList entries,
				string fileName)
			{
				object store = new LocalizationReader(entries, fileName);
				return store;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string GetClassName
			(LocalizationReader.StoreClass classType)
		{
			return Borland.Delphi.TObjectHelper.ClassName(classType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool IsClassNamed
			(LocalizationReader.StoreClass classType,
			string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(classType, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent
			(LocalizationReader.StoreClass classType)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(classType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static Type GetClassInfo
			(LocalizationReader.StoreClass classType)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(classType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool InheritsFrom
			(LocalizationReader.StoreClass classType,
			ComponentClassType parentType)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(classType, parentType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static MemberInfo FindMethodAddress
			(LocalizationReader.StoreClass classType,
			string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(classType, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string GetMethodName
			(LocalizationReader.StoreClass classType,
			MemberInfo method)
		{
			return Borland.Delphi.TObjectHelper.MethodName(classType, method);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress
			(string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage
			(ref object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LocalizationReader()
		{
			// Ensures GisResource's static initialization has run before any reader member is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
		}

		/// <summary>
		/// Two-state scan: state 0 copies characters, and a backslash switches to state 1, where
		/// 'n' yields one resource string and any other character yields a different resource
		/// string followed by that character. Example: a, backslash, n, b gives a, the first
		/// resource string, b.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Unescape
			(string source)
		{
			int length,
				state;
			char ch;
			int index;
			string result = "";
			state = 0;
			int first = 1;
			length = source == null ? 0 : source.Length;
			index = first;
			if (length >= index)
			{
				// The loop runs index from 1 to the source length; the bump makes the end test one
				// past the last character. A null or empty source skips the loop and returns an
				// empty string.
				length++;
				do
				{
					ch = source[index - 1];
					switch (state)
					{
						case 0:
							if (ch == '\\')
							{
								state = 1;
							}
							else
							{
								result +=
									Borland.Delphi.Units.System.CharToString(ch);
							}
							break;
						case 1:
							if (ch == 'n')
							{
								result += Strings.ResourceStrings.ResolveString(
									642524);
								state = 0;
							}
							else
							{
								result =
									(result + Strings.ResourceStrings.ResolveString(
										642530)) +
									Borland.Delphi.Units.System.CharToString(ch);
								state = 0;
							}
							break;
					}

					index++;
				}
				while (!(index == length));
			}
			// A lone trailing backslash leaves state 1 at the end, so a third resource string is
			// appended for it.
			if (state == 1)
			{
				result += Strings.ResourceStrings.ResolveString(642536);
			}
			return result;
		}

		/// <summary>
		/// Each carriage return becomes a resource string, each line feed is dropped, and every
		/// other character is copied. Example: x, CR, LF, y gives x, the resource string, y, so a
		/// CRLF break becomes one token.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Escape
			(string source)
		{
			int length,
				index;
			string result = "";
			int first = 1;
			length = source == null ? 0 : source.Length;
			index = first;
			if (length >= index)
			{
				length++;
				do
				{
					char ch = source[index - 1];
					if (ch == '\r')
					{
						result +=
							Strings.ResourceStrings.ResolveString(
								642542);
					}
					else if (ch != '\n')
					{
						result =
							result +
							Borland.Delphi.Units.System.CharToString(
								source[index - 1]);
					}

					index++;
				}
				while (!(index == length));
			}
			return result;
		}
	}
}
