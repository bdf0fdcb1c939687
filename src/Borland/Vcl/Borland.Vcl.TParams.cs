using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Strings;

#pragma warning disable 642

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName(@"Borland.Vcl.Db")]
	public partial class TParams : TCollection
	{
		/// <summary>
		/// Element type code passed to VarArrayCreate so each array slot can hold a variant of any
		/// type.
		/// </summary>
		private const int varVariant = 12;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		internal object GetParamValue([In] string a)
		{
			int i;
			int iForLimit;
			TObjectList lb;
			object Result;
			// A name containing the list separator yields a variant array with one value per
			// listed parameter, in list order; an unknown name raises through ParamByName.
			if (Borland.Delphi.Units.System.Pos(ResourceStrings.ResolveString(20300), a) != 0)
			{
				// The list does not own the params, so freeing it leaves the collection intact.
				lb = new TObjectList(false);
				try
				{
					GetParamList(lb, a);
					Result = Units.Variants.VarArrayCreate(new int[]{ 0, lb.Count - 1 }, varVariant);
					for (i = 0, iForLimit = lb.Count - 1; i <= iForLimit; i++)
					{
						VariantHelper.set_Items(Result, new int[]{ i }, (lb[i] as TParam).Value);
					}
				}
				finally
				{
					lb.Free();
				}
			}
			else
			{
				Result = ParamByName(a).Value;
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadParams(TStream a)
		{
			byte[] b = default;
			ushort v = default;
			TParam p;
			int iDataSize;
			int iCount = 0;
			int i, iForLimit;
			Clear();
			// The leading word is the format version; anything above 2 is rejected.
			a.ReadBuffer(ref v, 2);
			if (v > 2)
			{
				Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), ResourceStrings.ResolveString(20306)),null);
			}
			// Version 2 stores counts and sizes as 4-byte integers, while older streams use 2
			// bytes for the count, 1 for the name length and 2 for the data size.
			if (v == 2)
			{
				a.ReadBuffer(ref iCount, 4);
			}
			else
			{
				a.ReadBuffer(ref iCount, 2);
			}
			for (i = 0, iForLimit = iCount - 1; i <= iForLimit; i++)
			{
				p = Add() as TParam;
				iDataSize = 0;
				if (v == 2)
				{
					a.ReadBuffer(ref iDataSize, 4);
				}
				else
				{
					a.ReadBuffer(ref iDataSize, 1);
				}
				// A negative size gives an empty buffer rather than a failing resize.
				System.Array.Resize(ref b, iDataSize < 0 ? 0 : iDataSize);
				a.ReadBuffer(b, iDataSize);
				p.Name = Borland.Delphi.Units.System.StringOf(b);
				System.Array.Resize(ref b, 1);
				a.ReadBuffer(b, 1);
				p.paramKind = (TParamType)b[0];
				System.Array.Resize(ref b, 1);
				a.ReadBuffer(b, 1);
				p.fieldType = (TFieldType)b[0];
				// Only typed params carry a data block; ftUnknown params go straight to the null
				// and bound flags.
				if (p.DataType != TFieldType.ftUnknown)
				{
					iDataSize = 0;
					if (v == 2)
					{
						a.ReadBuffer(ref iDataSize, 4);
					}
					else
					{
						a.ReadBuffer(ref iDataSize, 2);
					}
					System.Array.Resize(ref b, iDataSize < 0 ? 0 : iDataSize);
					a.ReadBuffer(b, iDataSize);
					// Blob, graphic through typed-binary, and Oracle blob/clob types keep raw
					// bytes; every other type decodes them as a typed value.
					if (p.DataType == TFieldType.ftBlob || ((byte)p.DataType >= (byte)TFieldType.ftGraphic && (byte)p.DataType <= (byte)TFieldType.ftTypedBinary || (byte)p.DataType >= (byte)TFieldType.ftOraBlob && (byte)p.DataType <= (byte)TFieldType.ftOraClob))
					{
						p.SetBlobData(b, iDataSize);
					}
					else
					{
						p.SetData(b);
					}
				}
				// A nonzero byte marks the value as Null, overriding whatever data was just
				// loaded.
				System.Array.Resize(ref b, 1);
				a.ReadBuffer(b, 1);
				if (b[0] != 0)
				{
					p.variantValue = Units.Variants.Null();
				}
				a.ReadBuffer(b, 1);
				p.isBound = b[0] != 0;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetParamValue([In] string a, [In] [Variant] object Value)
		{
			int i;
			int iForLimit;
			// Same rule as GetParamValue: a separated list assigns element i of the variant array
			// to the i-th named param, so Value needs at least that many elements.
			if (Borland.Delphi.Units.System.Pos(ResourceStrings.ResolveString(20382), a) != 0)
			{
				TObjectList lb = new TObjectList(false);
				try
				{
					GetParamList(lb, a);
					for (i = 0, iForLimit = lb.Count - 1; i <= iForLimit; i++)
					{
						(lb[i] as TParam).Value = VariantHelper.get_Items(Value, new int[]{ i });
					}
				}
				finally
				{
					lb.Free();
				}
			}
			else
			{
				ParamByName(a).Value = Value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TParam GetParam(int a)
		{
			TParam Result;
			// Returns the resolved param, not necessarily the stored item; Update clears the
			// cached resolution.
			Result = base[a] as TParam;
			Result = Result.ResolveParam();
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetParam(int a, TParam b)
		{
			SetItem(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TParams)
			{
				((Dest as TParams)).Assign(this);
			}
			else
			{
				base.AssignTo(Dest);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// Read-only binary property: saved params load through ReadParams and are never
			// written back here.
			Filer.DefineBinaryProperty(ResourceStrings.ResolveString(20388), new TStreamProc(ReadParams), null, false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDataSet GetDataSet()
		{
			TDataSet Result;
			if (owner is TDataSet)
			{
				Result = owner as TDataSet;
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override MarshalByRefObject GetOwner()
		{
			MarshalByRefObject Result;
			Result = owner;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Update(TCollectionItem Item)
		{
			int i;
			int iForLimit;
			// Any change to the collection may change what a param resolves to, so every cached
			// resolution is dropped before notifying.
			for (i = 0, iForLimit = Count - 1; i <= iForLimit; i++)
			{
				this[i].resolvedParam = null;
			}
			base.Update(Item);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignValues(TParams Value)
		{
			TParam p;
			int i;
			int iForLimit;
			// Only params whose names match here are copied; unmatched ones in Value are ignored.
			for (i = 0, iForLimit = Value.Count - 1; i <= iForLimit; i++)
			{
				p = FindParam(Value[i].Name);
				if (p != null)
				{
					p.Assign(Value[i]);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddParam(TParam Value)
		{
			Value.Collection = this;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveParam(TParam Value)
		{
			Value.Collection = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParam CreateParam(TFieldType FldType, [In] string ParamName, TParamType ParamType)
		{
			TParam Result;
			Result = Add() as TParam;
			Result.ParamType = ParamType;
			Result.Name = ParamName;
			Result.DataType = FldType;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetParamList(TObjectList List, [In] string ParamNames)
		{
			int iPos;
			iPos = 1;
			// ExtractFieldName advances iPos past each name; a null or empty string adds nothing.
			while (iPos <= (ParamNames?.Length ?? 0))
			{
				List.Add(ParamByName(Units.Db.ExtractFieldName(ParamNames,ref iPos)));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsEqual(TParams Value)
		{
			bool Result;
			int i;
			int iForLimit;
			// Comparison is positional, so the same params in another order are unequal.
			Result = Count == Value.Count;
			if (Result)
			{
				for (i = 0, iForLimit = Count - 1; i <= iForLimit; i++)
				{
					Result = this[i].IsEqual(Value[i]);
					if (!Result)
					{
						break;
					}
				}
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ParseSQL(string SQL, bool DoCreate)
		{
			string Result;
			System.Text.StringBuilder sb;
			int iPos;
			char ch;
			string st;
			int iStart;
			bool bQuote, bQuoted;
			Result = SQL;
			sb = new System.Text.StringBuilder(SQL);
			if (DoCreate)
			{
				Clear();
			}
			// iPos is 1-based throughout, hence the sb[iPos - 1] reads.
			iPos = SQL?.Length ?? 0;
			if (iPos != 0)
			{
				iPos = 1;
				bQuote = false;
				bQuoted = false;
				while (true)
				{
					ch = sb[iPos - 1];
					// A colon not inside quotes and not followed by another colon starts a
					// parameter name.
					if (ch == ':' && !bQuote && iPos <= (SQL.Length - 1) && sb[iPos] != ':')
					{
						iStart = iPos;
						while (ch != '\0' && (iPos < SQL.Length && (bQuote || !Units.Db.IsNameDelimiter(ch))))
						{
							iPos++;
							ch = sb[iPos - 1];
							if (Units.Db.IsQuoteChar(ch))
							{
								bQuote ^= true;
								if (iPos == (iStart + 1))
								{
									bQuoted = true;
								}
							}
						}
						// A name running to the end of the text has no delimiter, so iPos moves
						// one past it to keep the last character in the name.
						if (iPos == SQL.Length && !Units.Db.IsNameDelimiter(ch))
						{
							iPos++;
						}
						if (bQuoted)
						{
							st = ExtractQuotedName(sb, iStart + 1, iPos);
							bQuoted = false;
						}
						else
						{
							// Skips the colon; for "a=:x " the name is "x".
							st = sb.ToString(iStart, iPos - iStart - 1);
						}
						if (DoCreate)
						{
							(Add() as TParam).Name = st;
						}
						// Removes the colon and name up to the delimiter and puts "?" there, so
						// "a=:x " becomes "a=? ".
						sb.Remove(iStart - 1,iPos - iStart);
						sb.Insert(iStart - 1,'?');
						// SQL is kept in step with sb so the length checks see the edited text.
						SQL = sb.ToString();
						iPos = iStart + 1;
					}
					else if (ch == ':' && !bQuote && iPos <= (SQL.Length - 1) && sb[iPos] == ':')
					{
						// "::" collapses to a single literal colon, so "a::b" becomes "a:b".
						sb.Remove(iPos - 1,1);
						SQL = sb.ToString();
					}
					else if (Units.Db.IsQuoteChar(ch))
					{
						bQuote ^= true;
					}
					iPos++;
					if (ch == '\0' || iPos > SQL.Length)
					{
						break;
					}
				}
				Result = sb.ToString();
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParam ParamByName([In] string Value)
		{
			TParam Result;
			Result = FindParam(Value);
			if (Result == null)
			{
				Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), ResourceStrings.ResolveString(20400)), new object[]{ Value }, GetDataSet());
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParam FindParam([In] string Value)
		{
			TParam Result;
			int i;
			int iForLimit;
			for (i = 0, iForLimit = Count - 1; i <= iForLimit; i++)
			{
				Result = base[i] as TParam;
				// CompareText makes lookup case-insensitive, and with duplicate names the first
				// one wins.
				if (Units.SysUtils.CompareText(Result.Name, Value) == 0)
				{
					return Result;
				}
			}
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TParams()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The Db unit must be initialised before any TParams is used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.Db).TypeHandle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParams([Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : base(ItemClass)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		/// <summary>A list of TParam items belonging to Owner (a data set, a command...).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParams(MarshalByRefObject Owner) : this(TParam.ParamFactory.Instance189)
		{
			owner = Owner;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParams() : this((MarshalByRefObject)null)
		{
		}
		internal MarshalByRefObject owner;
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ExtractQuotedName(System.Text.StringBuilder a, int b, int c)
		{
			string Result;
			if (Units.Db.IsQuoteChar(a[b - 1]))
			{
				Result = a.ToString(b, c - b - 1);
			}
			else
			{
				Result = a.ToString(b - 1, c - b);
			}
			if (Units.Db.IsQuoteChar(Result[Result.Length - 1]))
			{
				Result = Result.Substring(0, Result.Length - 1);
			}
			return Result;
		}
		[IndexerName("Items")]
		[Browsable(false)]
		public TParam this[int Index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TParam Result;
				Result = GetParam(Index);
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetParam(Index,value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		[return: Variant]
		public object get_ParamValues([In] string ParamName)
		{
			object Result;
			Result = GetParamValue(ParamName);
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void set_ParamValues([In] string ParamName, [In] [Variant] object Value)
		{
			SetParamValue(ParamName,Value);
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class ParamsFactory : TCollection.TCollectionMetaclass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParamsFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance192 = new TParams.ParamsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TParams).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParamsFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TParams).TypeHandle;
				FClassParent = TCollection.TCollectionMetaclass.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(MarshalByRefObject Owner)
			{
				object Result;
				Result = new TParams(Owner);
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TParams();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass)
			{
				object Result;
				Result = new TParams(ItemClass);
				return Result;
			}
			public static TParams.ParamsFactory Instance192;
		}
	}
}
#pragma warning restore 642
