using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Abstract list of strings, each with an optional object. Descendants supply the storage
	/// (Get, GetCount, Insert, Delete, Clear and, when they keep objects, GetObject/PutObject);
	/// everything here (text, name=value pairs, delimited text, files and streams) is built on
	/// those primitives.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public abstract class TStrings : MarshalByRefObject, IPersistentComponent
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class StringsClassInfo : ComponentClassType
		{
			public static StringsClassInfo StringsClassInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StringsClassInfo()
			{
				FInstanceTypeHandle = typeof(TStrings).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static StringsClassInfo()
			{
				StringsClassInstance = new StringsClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TStrings).TypeHandle);
			}

			/// <summary>TStrings is abstract, so no instance is made here.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return null;
			}
		}

		/// <summary>Gives indexed access to the objects, as in <c>List.Objects[I]</c>.</summary>
		public struct TStringsObjects
		{
			internal TStrings FStrings;

			public object this[int Index]
			{
				get { return FStrings.GetObject(Index); }
				set { FStrings.PutObject(Index, value); }
			}
		}

		internal int FUpdateCount;
		internal TStringsDefined FDefined;
		internal char FDelimiter = ',';
		internal char FQuoteChar = '"';
		internal char FNameValueSeparator = '=';
		internal string FLineBreak = "\r\n";
		internal bool FStrictDelimiter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStrings()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TStrings()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		#region Storage primitives

		protected internal abstract string Get(int Index);

		protected internal abstract int GetCount();

		public abstract void Clear();

		public abstract void Delete(int Index);

		public abstract void Insert(int Index, [In] string S);

		/// <summary>The base list keeps no objects, so every slot reads back null.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual object GetObject(int Index)
		{
			return null;
		}

		/// <summary>The base list keeps no objects, so the object is dropped.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PutObject(int Index, object AObject)
		{
		}

		/// <summary>
		/// Replaces the string at Index and keeps its object: the slot is deleted and inserted again
		/// with the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Put(int Index, [In] string S)
		{
			object TempObject = GetObject(Index);
			Delete(Index);
			InsertObject(Index, S, TempObject);
		}

		/// <summary>Called when the first BeginUpdate starts and the last EndUpdate ends.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetUpdateState(bool Updating)
		{
		}

		/// <summary>Case-insensitive comparison; TStringList can make it case-sensitive.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int CompareStrings([In] string S1, [In] string S2)
		{
			return string.Compare(S1, S2, true);
		}

		/// <summary>Raises EStringListError with Msg formatted with Data.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void Error([In] string Msg, int Data)
		{
			throw EStringListError.CreateFmt(EStringListError.EStringListErrorClass.Prototype, Msg, Data);
		}

		#endregion

		#region Adding, finding and moving

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int Add([In] string S)
		{
			int Result = GetCount();
			Insert(Result, S);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int AddObject([In] string S, object AObject)
		{
			int Result = Add(S);
			PutObject(Result, AObject);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Append([In] string S)
		{
			Add(S);
		}

		/// <summary>Appends every string of Strings with its object, inside one update.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddStrings(TStrings Strings)
		{
			BeginUpdate();
			try
			{
				int Count = Strings.GetCount();
				for (int I = 0; I < Count; I++)
					AddObject(Strings.Get(I), Strings.GetObject(I));
			}
			finally
			{
				EndUpdate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void InsertObject(int Index, [In] string S, object AObject)
		{
			Insert(Index, S);
			PutObject(Index, AObject);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int IndexOf([In] string S)
		{
			int Count = GetCount();
			for (int Result = 0; Result < Count; Result++)
				if (CompareStrings(Get(Result), S) == 0)
					return Result;
			return -1;
		}

		/// <summary>Index of the first "Name=value" entry whose name matches, or -1.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int IndexOfName([In] string Name)
		{
			int Count = GetCount();
			for (int Result = 0; Result < Count; Result++)
			{
				string S = Get(Result);
				int P = S == null ? -1 : S.IndexOf(FNameValueSeparator);
				if (P >= 0 && CompareStrings(S.Substring(0, P), Name) == 0)
					return Result;
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int IndexOfObject(object AObject)
		{
			int Count = GetCount();
			for (int Result = 0; Result < Count; Result++)
				if (GetObject(Result) == AObject)
					return Result;
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Exchange(int Index1, int Index2)
		{
			BeginUpdate();
			try
			{
				string TempString = Get(Index1);
				object TempObject = GetObject(Index1);
				Put(Index1, Get(Index2));
				PutObject(Index1, GetObject(Index2));
				Put(Index2, TempString);
				PutObject(Index2, TempObject);
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>Moves the string and its object so that it ends up at NewIndex.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Move(int CurIndex, int NewIndex)
		{
			if (CurIndex != NewIndex)
			{
				BeginUpdate();
				try
				{
					string TempString = Get(CurIndex);
					object TempObject = GetObject(CurIndex);
					Delete(CurIndex);
					InsertObject(NewIndex, TempString, TempObject);
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginUpdate()
		{
			if (FUpdateCount == 0)
				SetUpdateState(true);
			FUpdateCount++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndUpdate()
		{
			FUpdateCount--;
			if (FUpdateCount == 0)
				SetUpdateState(false);
		}

		#endregion

		#region Indexed access

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string get_Strings(int Index)
		{
			return Get(Index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_Strings(int Index, [In] string Value)
		{
			Put(Index, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getStrings(int Index)
		{
			return Get(Index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setStrings(int Index, [In] string Value)
		{
			Put(Index, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object get_Objects(int Index)
		{
			return GetObject(Index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_Objects(int Index, object Value)
		{
			PutObject(Index, Value);
		}

		/// <summary>The part of entry Index before the name-value separator, or "" without one.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string get_Names(int Index)
		{
			string S = Get(Index);
			int P = S == null ? -1 : S.IndexOf(FNameValueSeparator);
			return P >= 0 ? S.Substring(0, P) : "";
		}

		/// <summary>The value of the first entry named Name, or "" when there is none.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string get_Values([In] string Name)
		{
			return get_ValueFromIndex(IndexOfName(Name));
		}

		/// <summary>
		/// Sets the value of Name, adding the entry when missing; an empty value deletes the entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_Values([In] string Name, [In] string Value)
		{
			int I = IndexOfName(Name);
			if (!string.IsNullOrEmpty(Value))
			{
				if (I < 0)
					I = Add("");
				Put(I, Name + FNameValueSeparator + Value);
			}
			else if (I >= 0)
				Delete(I);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getValues([In] string Name)
		{
			return get_Values(Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setValues([In] string Name, [In] string Value)
		{
			set_Values(Name, Value);
		}

		/// <summary>The part of entry Index after its name and separator.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string get_ValueFromIndex(int Index)
		{
			if (Index < 0)
				return "";
			string S = Get(Index);
			int Start = get_Names(Index).Length + 1;
			return Start < S.Length ? S.Substring(Start) : "";
		}

		[IndexerName("Items")]
		[Browsable(false)]
		public string this[int Index]
		{
			get { return Get(Index); }
			set { Put(Index, value); }
		}

		[Browsable(false)]
		public TStringsObjects Objects
		{
			get
			{
				TStringsObjects Result = new TStringsObjects();
				Result.FStrings = this;
				return Result;
			}
		}

		[Browsable(false)]
		public int Count
		{
			get { return GetCount(); }
		}

		#endregion

		#region Text forms

		/// <summary>Every string followed by LineBreak, the last one included.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string GetTextStr()
		{
			StringBuilder Result = new StringBuilder();
			int Count = GetCount();
			for (int I = 0; I < Count; I++)
			{
				Result.Append(Get(I));
				Result.Append(FLineBreak);
			}
			return Result.ToString();
		}

		/// <summary>
		/// Replaces the contents with the lines of Value. With the default line break, CR, LF and
		/// CR LF all end a line; otherwise only LineBreak does. A break at the very end adds no
		/// empty line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetTextStr([In] string Value)
		{
			BeginUpdate();
			try
			{
				Clear();
				if (Value != null)
				{
					int P = 0;
					int Len = Value.Length;
					if (FLineBreak == "\r\n")
					{
						while (P < Len)
						{
							int Start = P;
							while (P < Len && Value[P] != '\n' && Value[P] != '\r')
								P++;
							Add(Value.Substring(Start, P - Start));
							if (P < Len && Value[P] == '\r')
								P++;
							if (P < Len && Value[P] == '\n')
								P++;
						}
					}
					else
					{
						while (P < Len)
						{
							int Next = string.IsNullOrEmpty(FLineBreak) ? -1 : Value.IndexOf(FLineBreak, P, StringComparison.Ordinal);
							if (Next < 0)
							{
								Add(Value.Substring(P));
								P = Len;
							}
							else
							{
								Add(Value.Substring(P, Next - P));
								P = Next + FLineBreak.Length;
							}
						}
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		[Browsable(false)]
		public string Text
		{
			get { return GetTextStr(); }
			set { SetTextStr(value); }
		}

		public string LineBreak
		{
			get { return FLineBreak; }
			set
			{
				FDefined |= TStringsDefined.sdLineBreak;
				FLineBreak = value;
			}
		}

		public char Delimiter
		{
			get { return FDelimiter; }
			set
			{
				FDefined |= TStringsDefined.sdDelimiter;
				FDelimiter = value;
			}
		}

		public bool StrictDelimiter
		{
			get { return FStrictDelimiter; }
			set
			{
				FDefined |= TStringsDefined.sdStrictDelimiter;
				FStrictDelimiter = value;
			}
		}

		/// <summary>
		/// The strings joined by Delimiter. A string holding the delimiter or the quote char (and,
		/// unless StrictDelimiter, a space or control char) is quoted, doubling inner quotes. A
		/// single empty string gives two quote chars.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetDelimitedText()
		{
			int Count = GetCount();
			if (Count == 1 && string.IsNullOrEmpty(Get(0)))
				return new string(FQuoteChar, 2);
			StringBuilder Result = new StringBuilder();
			for (int I = 0; I < Count; I++)
			{
				string S = Get(I) ?? "";
				bool NeedsQuotes = false;
				foreach (char C in S)
				{
					if (C == FQuoteChar || C == FDelimiter || (!FStrictDelimiter && C <= ' '))
					{
						NeedsQuotes = true;
						break;
					}
				}
				if (NeedsQuotes)
				{
					string Quote = FQuoteChar.ToString();
					S = Quote + S.Replace(Quote, Quote + Quote) + Quote;
				}
				if (I > 0)
					Result.Append(FDelimiter);
				Result.Append(S);
			}
			return Result.ToString();
		}

		/// <summary>
		/// Replaces the contents with the items of Value split at Delimiter. Quoted items may hold
		/// delimiters and doubled quotes. Unless StrictDelimiter, spaces and control chars also end
		/// an item and are skipped around items. A delimiter at the end adds an empty item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDelimitedText([In] string Value)
		{
			BeginUpdate();
			try
			{
				Clear();
				string V = Value ?? "";
				int Len = V.Length;
				int P = 0;
				if (!FStrictDelimiter)
					while (P < Len && V[P] >= '\x01' && V[P] <= ' ')
						P++;
				while (P < Len && V[P] != '\0')
				{
					string S;
					if (V[P] == FQuoteChar)
					{
						StringBuilder Quoted = new StringBuilder();
						P++;
						while (P < Len)
						{
							if (V[P] == FQuoteChar)
							{
								if (P + 1 < Len && V[P + 1] == FQuoteChar)
								{
									Quoted.Append(FQuoteChar);
									P += 2;
									continue;
								}
								P++;
								break;
							}
							Quoted.Append(V[P]);
							P++;
						}
						S = Quoted.ToString();
					}
					else
					{
						int P1 = P;
						while (P < Len && V[P] != '\0' && (FStrictDelimiter || V[P] > ' ') && V[P] != FDelimiter)
							P++;
						S = V.Substring(P1, P - P1);
					}
					Add(S);
					if (!FStrictDelimiter)
						while (P < Len && V[P] >= '\x01' && V[P] <= ' ')
							P++;
					if (P < Len && V[P] == FDelimiter)
					{
						if (P + 1 >= Len)
							Add("");
						do
						{
							P++;
						}
						while (!FStrictDelimiter && P < Len && V[P] >= '\x01' && V[P] <= ' ');
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		[Browsable(false)]
		public string DelimitedText
		{
			get { return GetDelimitedText(); }
			set { SetDelimitedText(value); }
		}

		/// <summary>DelimitedText with comma and double quote, whatever Delimiter and QuoteChar hold.</summary>
		[Browsable(false)]
		public string CommaText
		{
			get
			{
				char OldDelimiter = FDelimiter;
				char OldQuoteChar = FQuoteChar;
				FDelimiter = ',';
				FQuoteChar = '"';
				try
				{
					return GetDelimitedText();
				}
				finally
				{
					FDelimiter = OldDelimiter;
					FQuoteChar = OldQuoteChar;
				}
			}
			set
			{
				char OldDelimiter = FDelimiter;
				char OldQuoteChar = FQuoteChar;
				FDelimiter = ',';
				FQuoteChar = '"';
				try
				{
					SetDelimitedText(value);
				}
				finally
				{
					FDelimiter = OldDelimiter;
					FQuoteChar = OldQuoteChar;
				}
			}
		}

		#endregion

		#region Files and streams

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void LoadFromFile([In] string FileName)
		{
			TFileStream Stream = new TFileStream(FileName, (Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
			try
			{
				LoadFromStream(Stream, null);
			}
			finally
			{
				Stream.Free();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void LoadFromStream(TStream Stream)
		{
			LoadFromStream(Stream, null);
		}

		/// <summary>
		/// Reads the rest of Stream as text. Without an encoding a byte order mark picks UTF-8 or
		/// UTF-16; otherwise the ANSI code page is used. A mark of the encoding is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void LoadFromStream(TStream Stream, Encoding AEncoding)
		{
			BeginUpdate();
			try
			{
				int Size = (int)(Stream.Size - Stream.Position);
				byte[] Buffer = new byte[Size < 0 ? 0 : Size];
				if (Buffer.Length > 0)
					Stream.ReadBuffer(Buffer, Buffer.Length);
				int Offset = 0;
				if (AEncoding == null)
				{
					if (Buffer.Length >= 3 && Buffer[0] == 0xEF && Buffer[1] == 0xBB && Buffer[2] == 0xBF)
						AEncoding = Encoding.UTF8;
					else if (Buffer.Length >= 2 && Buffer[0] == 0xFF && Buffer[1] == 0xFE)
						AEncoding = Encoding.Unicode;
					else if (Buffer.Length >= 2 && Buffer[0] == 0xFE && Buffer[1] == 0xFF)
						AEncoding = Encoding.BigEndianUnicode;
					else
						AEncoding = Borland.Delphi.Units.System.AnsiEncoding ?? Encoding.Default;
				}
				byte[] Preamble = AEncoding.GetPreamble();
				if (Preamble.Length > 0 && Buffer.Length >= Preamble.Length)
				{
					bool Same = true;
					for (int I = 0; I < Preamble.Length; I++)
						if (Buffer[I] != Preamble[I])
						{
							Same = false;
							break;
						}
					if (Same)
						Offset = Preamble.Length;
				}
				SetTextStr(AEncoding.GetString(Buffer, Offset, Buffer.Length - Offset));
			}
			finally
			{
				EndUpdate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveToFile([In] string FileName)
		{
			SaveToFile(FileName, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveToFile([In] string FileName, Encoding AEncoding)
		{
			TFileStream Stream = new TFileStream(FileName, Borland.Vcl.Units.Classes.fmCreate);
			try
			{
				SaveToStream(Stream, AEncoding);
			}
			finally
			{
				Stream.Free();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveToStream(TStream Stream)
		{
			SaveToStream(Stream, null);
		}

		/// <summary>Writes Text in AEncoding (ANSI when null), preceded by the encoding's mark.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveToStream(TStream Stream, Encoding AEncoding)
		{
			if (AEncoding == null)
				AEncoding = Borland.Delphi.Units.System.AnsiEncoding ?? Encoding.Default;
			byte[] Preamble = AEncoding.GetPreamble();
			if (Preamble.Length > 0)
				Stream.WriteBuffer(Preamble, Preamble.Length);
			byte[] Buffer = AEncoding.GetBytes(GetTextStr());
			if (Buffer.Length > 0)
				Stream.WriteBuffer(Buffer, Buffer.Length);
		}

		#endregion

		#region TPersistent

		/// <summary>
		/// Copies the strings, objects and text settings of another TStrings; any other source
		/// goes through the TPersistent rules.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(MarshalByRefObject Source)
		{
			TStrings SourceStrings = Source as TStrings;
			if (SourceStrings != null)
			{
				BeginUpdate();
				try
				{
					Clear();
					FDefined = SourceStrings.FDefined;
					FNameValueSeparator = SourceStrings.FNameValueSeparator;
					FQuoteChar = SourceStrings.FQuoteChar;
					FDelimiter = SourceStrings.FDelimiter;
					FLineBreak = SourceStrings.FLineBreak;
					FStrictDelimiter = SourceStrings.FStrictDelimiter;
					AddStrings(SourceStrings);
				}
				finally
				{
					EndUpdate();
				}
				return;
			}
			TPersistentHelper.Assign(this, Source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return GetOwner();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		#endregion
	}
}
