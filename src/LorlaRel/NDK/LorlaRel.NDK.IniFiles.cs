using Borland.Delphi;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Reads and write windows initialization files.
	///   Used for store system or user settings.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisIniFiles")]
	public class DRAROVEL_IniFile
		: Borland.Vcl.TCustomIniFile, System.IDisposable
	{
		/// <summary>
		/// Maps the upper-cased section name to that section's key list. sectionNames keeps the
		/// spelling first seen, in order, for ReadSections.
		/// </summary>
		internal DRAROVEL_HashList sections;
		internal string fileName2;
		internal string lastSectionName;
		internal DRAROVEL_HashStringList lastSection;
		internal Borland.Vcl.TStrings sectionNames;
		internal bool loaded;
		/// <summary>
		/// Disposing flag.
		/// </summary>
		protected internal bool Disposed_;

		internal DRAROVEL_HashStringList AddSection(string _section)
		{
			DRAROVEL_HashStringList result = new DRAROVEL_HashStringList();
			// Identifiers inside a section are looked up without regard to case, as section names
			// are.
			result.CaseSensitive = false;
			object obj;
			try
			{
				string key;
				if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
					key = _section.ToUpper();
				else
					key = "";
				// Upper-casing the key makes section lookup case-insensitive; a null name maps to
				// the empty key.
				sections.Add(VariantHelper.op_Implicit(key), result);
				sectionNames.Add(_section);
			}
			catch (System.Exception ex)
			{
				object e = ex;
				Borland.Delphi.Units.System.ExceptionObject = e;
				// If registration fails, the new list is freed and the exception rethrown, so no
				// half-added section is left behind.
				obj = result;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				result = obj as DRAROVEL_HashStringList;
				throw;
			}
			return result;
		}

		internal void LoadFile()
		{
			// A missing file or empty name gives empty contents. loaded becomes true only after a
			// successful read, and stays false if LoadFromFile throws.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(fileName2) && 
				LorlaRel.NDK.Units.GisDefs.SafeFileExists(fileName2))
			{
				TStringList lst = new TStringList();
				try
				{
					lst.LoadFromFile(fileName2);
					SetStrings(lst);
				}
				finally
				{
					object obj = lst;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
					lst = obj as TStringList;
				}
				loaded = true;
			}
			else
				Clear();
		}

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="_fileName">
		///   Name of ini file.
		/// </param>
		public DRAROVEL_IniFile(string _fileName)
			: base(_fileName)
		{
			fileName2 = _fileName;
			// Both containers must exist before LoadFile, because Clear and SetStrings use them.
			sections = new DRAROVEL_HashList();
			sectionNames = new TStringList();
			loaded = false;
			LoadFile();
		}

		/// <summary>
		///   Destroys the instance.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Clear runs ReleaseObject on every section entry before the hash list itself is
				// freed.
				if (sections != null)
					Clear();
				object obj = sections;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				sections = obj as DRAROVEL_HashList;
				object names = sectionNames;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref names);
				sectionNames = names as Borland.Vcl.TStrings;
				Disposed_ = true;
			}
		}

		/// <summary>
		///   Clear all contents.
		/// </summary>
		public void Clear()
		{
			lastSectionName = "";
			lastSection = null;
			sections.ForEach(new DRAROVEL_HashProc(LorlaRel.NDK.Units.GisIniFiles.ReleaseObject));
			sections.Clear();
			sectionNames.Clear();
		}

		/// <summary>
		///   Save changes to the file.
		/// </summary>
		public override void UpdateFile()
		{
			TStringList lst;

			lst = new TStringList();
			try
			{
				GetStrings(lst);
				if (UseUtf8Encoding())
				{
					// The saved UTF-8 file always starts with a blank line; nothing is inserted if
					// the first line is already empty.
					if (lst.Count > 0 && 
					    !LorlaRel.NDK.Units.GisDefs.IsStringEmpty(lst.get_Strings(0)))
						lst.Insert(0, "");
					lst.SaveToFile(fileName2, System.Text.Encoding.UTF8);
				}
				else
					lst.SaveToFile(fileName2);
			}
			finally
			{
				object obj = lst;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				lst = obj as TStringList;
			}
		}

		/// <summary>
		///   Delete the key. 
		///   Key can not be deleted if section does not exist.
		/// </summary>
		/// <param name="_section">
		/// Section name.
		/// </param>
		/// <param name="_ident">
		/// Item name to be removed.
		/// </param>
		public override void DeleteKey(string _section, string _ident)
		{
			object node;
			string str;
			if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
				str = _section.ToUpper();
			else
				str = "";
			// Does nothing when the section does not exist.
			if (sections.Find(VariantHelper.op_Implicit(str), out node))
				(node as DRAROVEL_HashStringList).Remove(_ident);
		}

		/// <summary>
		///   Erase the section.
		/// </summary>
		/// <param name="_section">
		/// Section name.
		/// </param>
		public override void EraseSection(string _section)
		{
			int indx;
			object node;
			object o;
			string str;
			if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
				str = _section.ToUpper();
			else
				str = "";
			if (sections.Find(VariantHelper.op_Implicit(str), out node))
			{
				// The section's key list is freed first, and then its entry is removed from both
				// the hash list and the name list.
				o = node;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
				node = o;
				string sectionKey;
				if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
					sectionKey = _section.ToUpper();
				else
					sectionKey = "";
				sections.Remove(VariantHelper.op_Implicit(sectionKey));
				lastSectionName = "";
				lastSection = null;

				indx = sectionNames.IndexOf(_section);
				if (indx >= 0) sectionNames.Delete(indx);
			}
		}

		/// <summary>
		///   Test if the section exists.
		/// </summary>
		/// <param name="_section">
		/// Section name.
		/// </param>
		/// <returns>
		///   True is section exists.
		/// </returns>
		public bool TestSection(string _section)
		{
			bool result;
			object node;
			string str;
			if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
				str = _section.ToUpper();
			else
				str = "";
			result = sections.Find(VariantHelper.op_Implicit(str), out node);
			return result;
		}

		/// <summary>
		///   Fills a list with all the available sections.
		/// </summary>
		/// <param name="_strings">
		///   List to be filled.
		/// </param>
		public override void ReadSections(Borland.Vcl.TStrings _strings)
		{
			_strings.AddStrings(sectionNames);
		}

		/// <summary>
		///   Returns a string from a key in a section.
		/// </summary>
		/// <param name="_section">
		/// Section name.
		/// </param>
		/// <param name="_ident">
		/// Item name.
		/// </param>
		/// <param name="_default">
		/// Default value.
		/// </param>
		/// <returns>
		///   Value to be returned.
		/// </returns>
		public override string ReadString(string _section, string _ident, string _default)
		{
			string result = _default;
			object node;
			string value;
			string str;
			// The last section found is cached, so repeated reads from one section skip the hash
			// lookup. A missing section returns the default and leaves the cache unchanged.
			if (Borland.Delphi.Units.System.CompareStrings(lastSectionName, _section) != 0 || lastSection == null)
			{
				if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
					str = _section.ToUpper();
				else
					str = "";
				if (sections.Find(VariantHelper.op_Implicit(str), out node))
				{
					lastSection = node as DRAROVEL_HashStringList;
					lastSectionName = _section;
					if ((node as DRAROVEL_HashStringList).Find(_ident, out value))
						result = value;
				}
			}
			else if (lastSection.Find(_ident, out value))
				result = value;
			return result;
		}

		/// <summary>
		///   Writes a item to section. If section does not exist it will be created.
		/// </summary>
		/// <param name="_section">
		/// Section name.
		/// </param>
		/// <param name="_ident">
		/// Item name.
		/// </param>
		/// <param name="_value">
		/// Value to be written.
		/// </param>
		public override void WriteString(string _section, string _ident, string _value)
		{
			object node;
			string value;
			string tmp2;
			if (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0)
				tmp2 = _section.ToUpper();
			else
				tmp2 = "";
			// A missing section is created, and an existing identifier is overwritten instead of
			// added twice.
			if (!sections.Find(VariantHelper.op_Implicit(tmp2), out node))
				node = AddSection(_section);
			if (!(node as DRAROVEL_HashStringList).Find(_ident, out value))
				(node as DRAROVEL_HashStringList).Add(_ident, _value);
			else
				(node as DRAROVEL_HashStringList)[_ident] = _value;
		}

		/// <summary>
		///   Finds the key list of a section (case-insensitive); null when there is none.
		/// </summary>
		internal DRAROVEL_HashStringList FindSection(string _section)
		{
			object node;
			string key = (Borland.Delphi.Units.System.CompareStrings(_section, null) != 0) ? _section.ToUpper() : "";
			if (sections.Find(VariantHelper.op_Implicit(key), out node))
				return node as DRAROVEL_HashStringList;
			return null;
		}

		/// <summary>
		///   Fills a list with the identifiers of a section. A missing section adds nothing.
		/// </summary>
		public override void ReadSection(string _section, Borland.Vcl.TStrings _strings)
		{
			DRAROVEL_HashStringList node = FindSection(_section);
			if (node == null)
				return;
			node.ForEach(delegate(object _info, string _item, string _data, out bool _continue)
			{
				_strings.Add(_item);
				_continue = true;
			});
		}

		/// <summary>
		///   Fills a list with the "identifier=value" lines of a section. A missing section adds
		///   nothing.
		/// </summary>
		public override void ReadSectionValues(string _section, Borland.Vcl.TStrings _strings)
		{
			DRAROVEL_HashStringList node = FindSection(_section);
			if (node == null)
				return;
			node.ForEach(delegate(object _info, string _item, string _data, out bool _continue)
			{
				_strings.Add(_item + "=" + _data);
				_continue = true;
			});
		}

		/// <summary>
		///   Writes the content to a string list, the inverse of SetStrings: each section in the
		///   order it was first seen as "[name]", its "identifier=value" lines, and a blank line
		///   between sections.
		/// </summary>
		/// <param name="_list">
		///   List to be filled; it is cleared first.
		/// </param>
		public void GetStrings(Borland.Vcl.TStrings _list)
		{
			_list.Clear();
			for (int i = 0; i < sectionNames.Count; i++)
			{
				string name = sectionNames.get_Strings(i);
				if (i > 0)
					_list.Add("");
				_list.Add("[" + name + "]");
				ReadSectionValues(name, _list);
			}
		}

		/// <summary>
		///   Read content from the string list.
		/// </summary>
		/// <param name="_list">
		///   List to be read.
		/// </param>
		public void SetStrings(Borland.Vcl.TStrings _list)
		{
			// The cache is reset before Clear because Clear releases the section it points to.
			lastSectionName = "";
			lastSection = null;
			int i, last;
			DRAROVEL_HashStringList secNode = null;

			Clear();
			int first = 0;
			last = _list.Count - 1;
			i = first;
			if (i <= last)
			{
				last = last + 1;
				do
				{
					string line = Borland.Vcl.Units.SysUtils.Trim(_list.get_Strings(i));
					// Lines are trimmed first; blank lines and lines starting with ';' are
					// skipped.
					if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(line) && 
						line[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1] != ';')
					{
						int pos;
						// A bracketed line starts a section. The first and last characters are cut
						// and the rest trimmed, so "[ Main ]" gives "Main".
						if (line[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1] == '[' && 
							line[LorlaRel.NDK.Units.GisDefs.StringLast(line) - 1] == ']')
						{
							Borland.Delphi.Units.System.DeleteFromString(ref line, 
								LorlaRel.NDK.Units.GisDefs.StringFirst(), 1);
							int newLength = ((line != null) ? line.Length : 0) - 1;
							line = (line != null) ? line : string.Empty;
							if (newLength > line.Length)
								line = line.PadRight(newLength);
							else
                                line = line.Substring(0, newLength);
                            secNode = AddSection(Borland.Vcl.Units.SysUtils.Trim(line));
						}
						else if (secNode != null)
						{
							// The split is at the first separator, so later separators stay in the
							// value. The key is right-trimmed, the value left-trimmed, and lines
							// with no separator are ignored.
							pos = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(35814), line);
							if (pos >= LorlaRel.NDK.Units.GisDefs.StringFirst())
								secNode.Add(Borland.Vcl.Units.SysUtils.TrimRight(Borland.Delphi.Units.System.CopyStringPart(line, 
									LorlaRel.NDK.Units.GisDefs.StringFirst(), pos - LorlaRel.NDK.Units.GisDefs.StringFirst())), 
									Borland.Vcl.Units.SysUtils.TrimLeft(Borland.Delphi.Units.System.CopyStringPart(line, 
									pos + 1, int.MaxValue)));
						}
					}
					i = i + 1;
				}
				while (i != last);
			}
		}

		static DRAROVEL_IniFile()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisIniFiles).TypeHandle);
		}

		private static bool UseUtf8Encoding()
		{
			return true;
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class IniFileFactory : Borland.Vcl.TCustomIniFile.CustomIniFileClass
		{
			public static IniFileFactory Instance381;
			public IniFileFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_IniFile).TypeHandle;
				FClassParent = Borland.Vcl.TCustomIniFile.CustomIniFileClass.Instance;
			}

			static IniFileFactory()
			{
				Instance381 = new IniFileFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_IniFile).TypeHandle);
			}

			public virtual object CreateInstance(string _fileName)
			{
				object result = new DRAROVEL_IniFile(_fileName);
			return result;
			}
		}
	}
}
