namespace Borland.Data
{
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Data.Units;
using Borland.Vcl.Units;

	public class TDBXTableTypeParser : System.Object
	{
		
		/// <summary>
		/// Turns a delimited list of table kinds into a bit mask. Each known kind sets its own bit,
		/// and repeats are harmless because the bits are ORed. A blank token after trimming is
		/// skipped. Any other unknown token throws with the token appended to the message.
		/// </summary>
		public static int ParseTableTypes([System.Runtime.InteropServices.In] string TableTypes)
		{
			int Result = 0;
			TDBXTokenizer TypeTokenizer = null;
			if (!DBXPlatformUtil.StringIsNil(TableTypes))
			{
				TypeTokenizer = new TDBXTokenizer(TableTypes, Strings.ResourceStrings.ResolveString(112078));
				string TableType;
				while (TypeTokenizer.HasMoreTokens())
				{
					// Trimming lets spaces around each kind be tolerated even when space is not
					// one of the delimiters.
					TableType = SysUtils.Trim(TypeTokenizer.NextToken());
					if (Borland.Delphi.Units.System.CompareStrings(TableType, Strings.ResourceStrings.ResolveString(112084)) == 0)
						Result |= 1;
					else if (Borland.Delphi.Units.System.CompareStrings(TableType, Strings.ResourceStrings.ResolveString(112098)) == 0)
						Result |= 4;
					else if (Borland.Delphi.Units.System.CompareStrings(TableType, Strings.ResourceStrings.ResolveString(112126)) == 0)
						Result |= 2;
					else if (Borland.Delphi.Units.System.CompareStrings(TableType, Strings.ResourceStrings.ResolveString(112138)) == 0)
						Result |= 16;
					else if (TableType != null && TableType.Length > 0)
						throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBXMetaDataReader), Strings.ResourceStrings.ResolveString(112156)) + TableType);
				}
				// FreeAndNil takes a ref object, so the reference goes through an object local.
				// The nulled result is cast back, which leaves the variable null.
				Object TokenizerObject = TypeTokenizer;
				SysUtils.FreeAndNil(ref TokenizerObject);
				TypeTokenizer = TokenizerObject as TDBXTokenizer;
			}
			// A nil or empty list, or one made only of delimiters, sets no bit and means "all
			// kinds": 31 = 1|2|4|8|16. Bit 8 is never set by a token and only appears through this
			// default. If a list matches the first and third kinds, the result is 1|2 = 3.
			if (Result == 0)
				Result = 31;
			return Result;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TableTypeParserMetaclass : ComponentClassType
		{
			public static TDBXTableTypeParser.TableTypeParserMetaclass Instance;
			
			public TableTypeParserMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXTableTypeParser).TypeHandle;
			}
			
			static TableTypeParserMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				TDBXTableTypeParser.TableTypeParserMetaclass.Instance = new TDBXTableTypeParser.TableTypeParserMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTableTypeParser).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result = new TDBXTableTypeParser();
				return Result;
			}
		}
		
		public static string ClassName(TDBXTableTypeParser.TableTypeParserMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		public static bool ClassNameIs(TDBXTableTypeParser.TableTypeParserMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		public static ComponentClassType ClassParent(TDBXTableTypeParser.TableTypeParserMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		public static System.Type ClassInfo(TDBXTableTypeParser.TableTypeParserMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		public static bool InheritsFrom(TDBXTableTypeParser.TableTypeParserMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		public static System.Reflection.MemberInfo MethodAddress(TDBXTableTypeParser.TableTypeParserMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		public static string MethodName(TDBXTableTypeParser.TableTypeParserMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TDBXTableTypeParser()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
		}
		
		public TDBXTableTypeParser()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
	
	/// <summary>
	/// Splits Source into runs of characters that are not in Delimiters. Runs of consecutive
	/// delimiters never yield empty tokens. With delimiters "," the text ",ab,,c" yields "ab" and
	/// then "c".
	/// </summary>
	public class TDBXTokenizer : System.Object
	{
		
		internal string Source;
		
		internal string Delimiters;
		
		internal int Position;
		
		public TDBXTokenizer([System.Runtime.InteropServices.In] string Original, [System.Runtime.InteropServices.In] string Delimiters)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			Source = Original;
			this.Delimiters = Delimiters;
			// Position is 1-based, Delphi style. Characters are read at Position - 1, and
			// CopyStringPart takes a 1-based start.
			Position = 1;
		}
		
		/// <summary>
		/// This is not side-effect free: it advances Position past any leading delimiters so that
		/// NextToken starts on a token character. A null Source counts as length 0 and reports no
		/// tokens.
		/// </summary>
		public bool HasMoreTokens()
		{
			char C;
			bool Result = false;
			while (Position <= (Source != null ? Source.Length : 0))
			{
				C = Source[Position - 1];
				if (DBXPlatformUtil.StringIndexOf(Delimiters, C) < 0)
				{
					Result = true;
					break;
				}
				++Position;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns "" once the text is used up. After a token, Position rests on the delimiter that
		/// ended it, or one past the end.
		/// </summary>
		public string NextToken()
		{
			char C;
			int TokenStart;
			string Result;
			if (!HasMoreTokens())
				Result = "";
			else
			{
				TokenStart = Position;
				while (Position <= (Source != null ? Source.Length : 0))
				{
					C = Source[Position - 1];
					if (DBXPlatformUtil.StringIndexOf(Delimiters, C) >= 0)
						break;
					++Position;
				}
				Result = Borland.Delphi.Units.System.CopyStringPart(Source, TokenStart, Position - TokenStart);
			}
			return Result;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TokenizerMetaclass : ComponentClassType
		{
			public static TDBXTokenizer.TokenizerMetaclass Instance;
			
			public TokenizerMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXTokenizer).TypeHandle;
			}
			
			static TokenizerMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				TDBXTokenizer.TokenizerMetaclass.Instance = new TDBXTokenizer.TokenizerMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTokenizer).TypeHandle);
			}
			
			public virtual object CreateInstance([System.Runtime.InteropServices.In] string Original, [System.Runtime.InteropServices.In] string Delimiters)
			{
				object Result = new TDBXTokenizer(Original, Delimiters);
				return Result;
			}
		}
		
		public static string ClassName(TDBXTokenizer.TokenizerMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		public static bool ClassNameIs(TDBXTokenizer.TokenizerMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		public static ComponentClassType ClassParent(TDBXTokenizer.TokenizerMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		public static System.Type ClassInfo(TDBXTokenizer.TokenizerMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		public static bool InheritsFrom(TDBXTokenizer.TokenizerMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		public static System.Reflection.MemberInfo MethodAddress(TDBXTokenizer.TokenizerMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		public static string MethodName(TDBXTokenizer.TokenizerMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TDBXTokenizer()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
		}
	}
}

namespace TableReaders
{
using System;
using Borland.Delphi;
using Borland.Vcl;
using RowStorageAdapters;
using Borland.Data;
using Borland.Data.Units;
using Borland.Vcl.Units;

	/// <summary>
	/// Exposes a TDBXTableStorage as reader rows, with one typed value per storage column. A null
	/// Columns array gives zero values.
	/// </summary>
	internal class TableStorageReader : TDBXReader
	{
		
		internal TDBXReaderByteReader ByteReader2;
		
		internal TDBXTableStorage Storage;
		
		public TableStorageReader(TDBXContext DBXContext, StorageBackedRow DbxRow, TDBXTableStorage TableStorage) : base(DBXContext, DbxRow, null)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			Storage = TableStorage;
			TDBXValueType ValueType;
			TDBXColumnDescriptor Column;
			TDBXColumnDescriptor[] Columns = TableStorage.Columns;
			TDBXValue[] Values = new TDBXValue[Columns != null ? Columns.Length : 0];
			for (int Index = 0; Index < Values.Length; ++Index)
			{
				Column = TableStorage.Columns[Index];
				ValueType = TDBXDriverHelpEx.CreateTDBXValueType(DBXContext, DbxRow);
				ValueType.DataType = MapColumnType(Column.ColumnType);
				ValueType.SubType = 0;
				ValueType.Ordinal = Index;
				ValueType.Scale = 0;
				ValueType.Size = Column.DataSize;
				ValueType.Name = Column.ColumnName;
				// For type 26, precision is taken from the size before two is added to the size.
				// Size 0 becomes Precision 256 and Size 258. Size 10 becomes Precision 10 and Size
				// 12. Reordering these steps changes Precision.
				if (ValueType.DataType == 26)
				{
					if (ValueType.Size == 0L)
						ValueType.Size = 256L;
					if (ValueType.Precision == 0L)
						ValueType.Precision = ValueType.Size;
					ValueType.Size = ValueType.Size + 2L;
				}
				ValueType.ValueTypeFlags = 3;
				// Values share FDbxRow. The array is handed to the base reader only after every
				// column is built.
				Values[Index] = TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, FDBXContext, ValueType, FDbxRow, true);
			}
			SetValues(Values);
		}
		
		/// <summary>
		/// Disposed_ makes a second Dispose a no-op. The byte reader is freed before the base
		/// reader is disposed, because it was built over this reader.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				Object ReaderObject = ByteReader2;
				SysUtils.FreeAndNil(ref ReaderObject);
				ByteReader2 = ReaderObject as TDBXReaderByteReader;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		protected internal override bool DerivedNext()
		{
			bool Result;
			if (Storage == null)
				Result = false;
			else
			{
				// Once Storage.Next reports no more rows, the storage is closed and freed at once.
				// Every later call then sees null and returns false without touching storage.
				Result = Storage.Next();
				if (!Result)
				{
					Storage.Close();
					Object StorageObject = Storage;
					SysUtils.FreeAndNil(ref StorageObject);
					Storage = StorageObject as TDBXTableStorage;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Tolerates storage already released by DerivedNext or an earlier close.
		/// </summary>
		protected internal override void DerivedClose()
		{
			if (Storage != null)
			{
				Storage.Close();
				Object StorageObject = Storage;
				SysUtils.FreeAndNil(ref StorageObject);
				Storage = StorageObject as TDBXTableStorage;
			}
		}
		
		/// <summary>
		/// Created on first request and reused afterwards. It is freed only in Dispose.
		/// </summary>
		protected internal override TDBXByteReader GetByteReader()
		{
			if (ByteReader2 == null)
				ByteReader2 = new TDBXReaderByteReader(FDBXContext, this);
			TDBXByteReader Result = ByteReader2;
			return Result;
		}
		
		/// <summary>
		/// Storage column types are passed through unchanged.
		/// </summary>
		internal int MapColumnType(int ColumnType)
		{
			return ColumnType;
		}
		
		/// <summary>
		/// RunClassConstructor makes sure DBXMetaDataCommand's static state is set up before this
		/// type is used.
		/// </summary>
		static TableStorageReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataCommand).TypeHandle);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TableStorageReaderMetaclass : TDBXReader.ReaderMetaclass
		{
			public static TableStorageReader.TableStorageReaderMetaclass Instance459;
			
			public TableStorageReaderMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TableStorageReader).TypeHandle;
				FClassParent = TDBXReader.ReaderMetaclass.Instance;
			}
			
			/// <summary>
			/// Sets the shared metaclass Instance459 before forcing TableStorageReader's own class
			/// constructor to run.
			/// </summary>
			static TableStorageReaderMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				TableStorageReader.TableStorageReaderMetaclass.Instance459 = new TableStorageReader.TableStorageReaderMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TableStorageReader).TypeHandle);
			}
			
			public virtual object CreateInstance(TDBXContext DBXContext, StorageBackedRow DbxRow, TDBXTableStorage TableStorage)
			{
				object Result = new TableStorageReader(DBXContext, DbxRow, TableStorage);
				return Result;
			}
		}
	}
}

namespace Borland.Data {
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Data;
using Borland.Data.Units;

	public class TDBXDriverHelpEx : TDBXDriverHelp
	{
		
		/// <summary>
		/// The new value type is bound to the given row. A null row is stored as is.
		/// </summary>
		public static TDBXValueType CreateTDBXValueType(TDBXContext DBXContext, TDBXRow DBXRow)
		{
			TDBXValueType Result = new TDBXValueType(DBXContext);
			Result.dbxRow = DBXRow;
			return Result;
		}
		
		/// <summary>
		/// A look-ahead reader, when present, takes precedence over the plain byte reader.
		/// Otherwise ByteReader is returned, whether or not it is null.
		/// </summary>
		public static TDBXStreamReader GetStreamReader(TDBXStreamValue Value)
		{
			TDBXStreamReader Result;
			if (Value.LookAheadReader != null)
				Result = Value.LookAheadReader;
			else
				Result = Value.ByteReader;
			return Result;
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DriverHelpExMetaclass : TDBXDriverHelp.DriverHelpClass
		{
			public static TDBXDriverHelpEx.DriverHelpExMetaclass Instance68;
			
			public DriverHelpExMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXDriverHelpEx).TypeHandle;
				FClassParent = TDBXDriverHelp.DriverHelpClass.Instance;
			}
			
			static DriverHelpExMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				TDBXDriverHelpEx.DriverHelpExMetaclass.Instance68 = new TDBXDriverHelpEx.DriverHelpExMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDriverHelpEx).TypeHandle);
			}
			
			public virtual object CreateHelper()
			{
				object Result = new TDBXDriverHelpEx();
				return Result;
			}
		}
		
		/// <summary>
		/// Rebuilds the parameter's value for its current DataType. Call this after changing the
		/// type so the value matches it.
		/// </summary>
		public static void UpdateParameterType(TDBXDriverHelpEx.DriverHelpExMetaclass Self, TDBXParameter Parameter)
		{
			Parameter.RebuildValue(Parameter.DataType);
		}
		
		/// <summary>
		/// A value type counts as read-only exactly when it is frozen.
		/// </summary>
		public static bool IsReadOnlyValueType(TDBXValueType ValueType)
		{
			return ValueType.IsFrozen();
		}
		
		static TDBXDriverHelpEx()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
		}
		
		public TDBXDriverHelpEx()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
