using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// An ini file held in memory: sections by name, each a list of "name=value" lines, names
	/// compared without case. The file is read when the object is made and written only by
	/// UpdateFile.
	/// </summary>
	[TUnitName("Borland.Vcl.IniFiles")]
	public class TMemIniFile : TCustomIniFile, IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MemIniFileClass : TCustomIniFile.CustomIniFileClass
		{
			public static new MemIniFileClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MemIniFileClass()
			{
				FInstanceTypeHandle = typeof(TMemIniFile).TypeHandle;
				FClassParent = TCustomIniFile.CustomIniFileClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MemIniFileClass()
			{
				Instance = new MemIniFileClass();
				RuntimeHelpers.RunClassConstructor(typeof(TMemIniFile).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance([In] string FileName)
			{
				return new TMemIniFile(FileName);
			}
		}

		/// <summary>Section names, each with its TStringList of lines as the object.</summary>
		internal THashedStringList FSections;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMemIniFile([In] string FileName) : base(FileName)
		{
			FSections = new THashedStringList();
			LoadValues();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMemIniFile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FSections != null)
					Clear();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TStrings AddSection([In] string Section)
		{
			TStrings Result = new THashedStringList();
			FSections.AddObject(Section, Result);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TStrings FindSection([In] string Section)
		{
			int I = FSections.IndexOf(Section);
			return I >= 0 ? FSections.get_Objects(I) as TStrings : null;
		}

		/// <summary>Drops every section.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			for (int I = 0; I < FSections.Count; I++)
				TObjectHelper.Free(FSections.get_Objects(I));
			FSections.Clear();
		}

		/// <summary>Reads the file, when there is one; otherwise the ini starts empty.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LoadValues()
		{
			if (!string.IsNullOrEmpty(FileName) && System.IO.File.Exists(FileName))
			{
				TStringList List = new TStringList();
				try
				{
					List.LoadFromFile(FileName);
					SetStrings(List);
				}
				finally
				{
					List.Free();
				}
			}
			else
				Clear();
		}

		/// <summary>
		/// Replaces the contents with the ini text in List: "[name]" opens a section, other lines
		/// go to the open one with the spaces around '=' removed; empty lines, ';' comments and
		/// lines before the first section are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStrings(TStrings List)
		{
			Clear();
			TStrings Strings = null;
			for (int I = 0; I < List.Count; I++)
			{
				string S = (List.get_Strings(I) ?? "").Trim();
				if (S.Length > 0 && S[0] != ';')
				{
					if (S[0] == '[' && S[S.Length - 1] == ']')
						Strings = AddSection(S.Substring(1, S.Length - 2).Trim());
					else if (Strings != null)
					{
						int J = S.IndexOf('=');
						if (J >= 0)
							Strings.Add(S.Substring(0, J).Trim() + "=" + S.Substring(J + 1).Trim());
						else
							Strings.Add(S);
					}
				}
			}
		}

		/// <summary>Appends the ini text: each section's header, its lines and an empty line.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetStrings(TStrings List)
		{
			List.BeginUpdate();
			try
			{
				for (int I = 0; I < FSections.Count; I++)
				{
					List.Add("[" + FSections.get_Strings(I) + "]");
					TStrings Strings = FSections.get_Objects(I) as TStrings;
					for (int J = 0; J < Strings.Count; J++)
						List.Add(Strings.get_Strings(J));
					List.Add("");
				}
			}
			finally
			{
				List.EndUpdate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ReadString([In] string Section, [In] string Ident, [In] string Default)
		{
			TStrings Strings = FindSection(Section);
			int I = Strings != null ? Strings.IndexOfName(Ident) : -1;
			return I >= 0 ? Strings.get_ValueFromIndex(I) : Default;
		}

		/// <summary>Sets Ident in Section, adding the section or the line as needed.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void WriteString([In] string Section, [In] string Ident, [In] string Value)
		{
			TStrings Strings = FindSection(Section) ?? AddSection(Section);
			string S = Ident + "=" + Value;
			int I = Strings.IndexOfName(Ident);
			if (I >= 0)
				Strings.set_Strings(I, S);
			else
				Strings.Add(S);
		}

		/// <summary>Fills Strings with the names in Section.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ReadSection([In] string Section, TStrings Strings)
		{
			Strings.BeginUpdate();
			try
			{
				Strings.Clear();
				TStrings SectionStrings = FindSection(Section);
				if (SectionStrings != null)
					for (int J = 0; J < SectionStrings.Count; J++)
						Strings.Add(SectionStrings.get_Names(J));
			}
			finally
			{
				Strings.EndUpdate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ReadSections(TStrings Strings)
		{
			Strings.Assign(FSections);
		}

		/// <summary>Fills Strings with the "name=value" lines of Section.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ReadSectionValues([In] string Section, TStrings Strings)
		{
			Strings.BeginUpdate();
			try
			{
				Strings.Clear();
				TStrings SectionStrings = FindSection(Section);
				if (SectionStrings != null)
					Strings.Assign(SectionStrings);
			}
			finally
			{
				Strings.EndUpdate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void EraseSection([In] string Section)
		{
			int I = FSections.IndexOf(Section);
			if (I >= 0)
			{
				TObjectHelper.Free(FSections.get_Objects(I));
				FSections.Delete(I);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DeleteKey([In] string Section, [In] string Ident)
		{
			TStrings Strings = FindSection(Section);
			if (Strings != null)
			{
				int J = Strings.IndexOfName(Ident);
				if (J >= 0)
					Strings.Delete(J);
			}
		}

		/// <summary>Writes the whole ini to FileName.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateFile()
		{
			TStringList List = new TStringList();
			try
			{
				GetStrings(List);
				List.SaveToFile(FileName);
			}
			finally
			{
				List.Free();
			}
		}
	}

	/// <summary>
	/// An ini file on disk. Reads come from the file as loaded; every change (a written value,
	/// an erased section, a deleted key) is written back to the file at once.
	/// </summary>
	[TUnitName("Borland.Vcl.IniFiles")]
	public class TIniFile : TMemIniFile
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIniFile([In] string FileName) : base(FileName)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void WriteString([In] string Section, [In] string Ident, [In] string Value)
		{
			base.WriteString(Section, Ident, Value);
			UpdateFile();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void EraseSection([In] string Section)
		{
			base.EraseSection(Section);
			UpdateFile();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DeleteKey([In] string Section, [In] string Ident)
		{
			base.DeleteKey(Section, Ident);
			UpdateFile();
		}
	}
}
