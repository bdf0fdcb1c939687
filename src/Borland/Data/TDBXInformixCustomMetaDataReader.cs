using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data
{
	[TUnitName("Borland.Data.DBXInformixMetaDataReader")]
	public partial class TDBXInformixCustomMetaDataReader : TDBXBaseMetaDataReader
	{
		#region TDBXInformixTypes

		internal const byte CharTypeCode = 0;
		internal const byte SmallIntTypeCode = 1;
		internal const byte IntegerTypeCode = 2;
		internal const byte FloatTypeCode = 3;
		internal const byte SmallFloatTypeCode = 4;
		internal const byte DecimalTypeCode = 5;
		internal const byte SerialTypeCode = 6;
		internal const byte DateTypeCode = 7;
		internal const byte MoneyTypeCode = 8;
		internal const byte DateTimeTypeCode = 10;
		internal const byte IntervalTypeCode = 11;
		internal const byte ByteTypeCode = 12;
		internal const byte VarcharTypeCode = 13;
		internal const byte TextTypeCode = 14;
		internal const byte NcharTypeCode = 15;
		internal const byte NvarcharTypeCode = 16;
		internal const byte Int8TypeCode = 17;
		internal const byte Serial8TypeCode = 18;
		internal const byte LvarcharTypeCode = 19;
		internal const byte MultisetTypeCode = 20;
		internal const byte ListTypeCode = 21;
		internal const byte NullTypeCode = 9;
		internal const byte SetTypeAltCode = 19;
		internal const byte MultisetTypeAltCode = 20;
		internal const byte ListTypeAltCode = 21;
		internal const byte OpaqueTypeCode = 22;
		internal const byte LocalTypeCode = 40;
		internal const byte ExtendedTypeCode = 41;

		internal const ushort NotNullFlag = 256;

		#endregion //Informix Types

		#region SqlTokens

		internal const string CharTypeName = "CHAR";
		internal const string VarcharTypeName = "VARCHAR";
		internal const string LvarcharTypeName = "LVARCHAR";
		internal const string NcharTypeName = "NCHAR";
		internal const string NvarcharTypeName = "NVARCHAR";
		internal const string SmallIntTypeName = "SMALLINT";
		internal const string IntegerTypeName = "INTEGER";
		internal const string Int8TypeName = "INT8";
		internal const string FloatTypeName = "FLOAT";
		internal const string SmallFloatTypeName = "SMALLFLOAT";
		internal const string DecimalTypeName = "DECIMAL";
		internal const string SerialTypeName = "SERIAL";
		internal const string Serial8TypeName = "SERIAL8";
		internal const string DateTypeName = "DATE";
		internal const string DateTimeTypeName = "DATETIME";
		internal const string IntervalTypeName = "INTERVAL";
		internal const string MoneyTypeName = "MONEY";
		internal const string ByteTypeName = "BYTE";
		internal const string TextTypeName = "TEXT";
		internal const string BooleanTypeName = "BOOLEAN";
		internal const string CreateKeyword = "CREATE";
		internal const string ReturningKeyword = "RETURNING";
		internal const string InKeyword = "IN";
		internal const string OutKeyword = "OUT";
		internal const string InOutKeyword = "INOUT";
		internal const string LikeKeyword = "LIKE";
		internal const string ReferencesKeyword = "REFERENCES";

		internal const string IntKeyword = "INT";
		internal const string DecKeyword = "DEC";
		internal const string BigIntKeyword = "BIGINT";
		internal const string CharacterKeyword = "CHARACTER";
		internal const string VaryingKeyword = "VARYING";
		internal const string RealKeyword = "REAL";
		internal const string DoubleKeyword = "DOUBLE";
		internal const string PrecisionKeyword = "PRECISION";
		internal const string NumericKeyword = "NUMERIC";
		internal const string DefaultKeyword = "DEFAULT";
		internal const string QuoteCharEnabled = "QuoteCharEnabled";

		internal const byte FirstKeywordToken = 51;
		internal const byte SecondKeywordToken = 52;
		internal const byte ThirdKeywordToken = 53;
		internal const byte FourthKeywordToken = 54;
		internal const byte FifthKeywordToken = 55;
		internal const byte SixthKeywordToken = 56;
		internal const byte SeventhKeywordToken = 57;
		internal const byte EighthKeywordToken = 58;
		internal const byte NinthKeywordToken = 59;
		internal const byte TenthKeywordToken = 60;
		internal const byte EleventhKeywordToken = 61;
		internal const byte TwelfthKeywordToken = 62;
		internal const byte ThirteenthKeywordToken = 63;
		internal const byte FourteenthKeywordToken = 64;
		internal const byte FifteenthKeywordToken = 65;
		internal const byte SixteenthKeywordToken = 66;
		internal const byte SeventeenthKeywordToken = 67;
		internal const byte EighteenthKeywordToken = 68;

		#endregion

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ReaderFactory : TDBXBaseMetaDataReader.ReaderFactory
		{
			public static ReaderFactory Instance9;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReaderFactory()
			{
				FInstanceTypeHandle = typeof(TDBXInformixCustomMetaDataReader).TypeHandle;
				FClassParent = TDBXBaseMetaDataReader.ReaderFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReaderFactory()
			{
				Instance9 = new ReaderFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixCustomMetaDataReader).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = new TDBXInformixCustomMetaDataReader();
				return Result;
			}
		}

		public partial class TDBXInformixColumnsCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class ColumnsCursorFactory : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static ColumnsCursorFactory Instance5;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public ColumnsCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXInformixColumnsCursor).TypeHandle;
					FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static ColumnsCursorFactory()
				{
					Instance5 = new ColumnsCursorFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixColumnsCursor).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXInformixCustomMetaDataReader Reader, TDBXColumnDescriptor[] Columns, TDBXTableStorage Cursor)
				{
					object Result = new TDBXInformixColumnsCursor(Reader, Columns, Cursor);
					return Result;
				}
			}

			internal TDBXInformixCustomMetaDataReader Reader;

			internal const byte TableCatalogColumn = 0;
			internal const byte TableSchemaColumn = 1;
			internal const byte TableNameColumn = 2;
			internal const byte ColumnNameColumn = 3;
			internal const byte TypeNameColumn = 4;
			internal const byte PrecisionColumn = 5;
			internal const byte NullableColumn = 6;
			internal const byte ScaleColumn = 7;
			internal const byte RemarksColumn = 8;
			internal const byte DefaultValueColumn = 9;

			internal short TypeFlags = -32768;	// lazy evaluation
			internal short PrecisionAndScale = 0;
			internal string TypeCategory = null;
			internal string ResolvedTypeName = null;
			internal string FallbackTypeName = null;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				TypeFlags = -32768;
				return base.Next();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				switch (Ordinal)
				{
					case 5:
						return false;
					case 6:
						return !HasScale();
					case 9:
					case 10:
						return false;
					default:
						return base.IsNull(Ordinal);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				switch (Ordinal)
				{
					case 4:
						return GetTypeName();
					case 8:
						return GetTypeCategoryName();
					default:
						return base.GetString(Ordinal);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				switch (Ordinal)
				{
					case 5:
						return GetPrecision();
					case 6:
						return GetScale();
					default:
						return base.GetInt32(Ordinal);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool GetBoolean(Int32 Ordinal)
			{
				switch (Ordinal)
				{
					case 9:
						return IsNullable();
					case 10:
						return IsSerialType();
					default:
						return base.GetBoolean(Ordinal);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SizeColumns()
			{
				if (TypeFlags == -32768)	// lazy evaluation
				{
					TypeFlags = FCursor.GetInt16(4);
					PrecisionAndScale = FCursor.GetInt16(6);
					TypeCategory = FCursor.GetString(8, null);
					ResolvedTypeName = FCursor.GetString(9, null);
					FallbackTypeName = FCursor.GetString(5, null);

					if (!DBXPlatformUtil.StringIsNil(ResolvedTypeName))
						ResolvedTypeName = SysUtils.Trim(ResolvedTypeName);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string GetTypeName()
			{
				SizeColumns();
				TDBXDataTypeDescription[] Types = Reader.GetCachedDataTypes();
				// The low byte of the catalog type code selects the type; higher bits carry flags
				// such as NotNullFlag (256). Example: a stored value of 258 gives type 2 (INTEGER)
				// with the not-null bit set.
				int Column = TypeFlags & 0x00FF;
				// Code 9 is excluded even though the cache array has room for it, so it always
				// takes the fallback switch below; codes above 18 never index the cache.
				if (Column >= 0 && Column <= 18 && Column != 9 && Types[Column] != null)
				{
					return Types[Column].TypeName;
				}
				else
				{
					// Any code that reaches the default branch with no fallback name from the
					// source row is reported as LVARCHAR.
					string Temp = "LVARCHAR";
					switch (Column)
					{
						case 9:
							Temp = "LVARCHAR";
							break;

						case 10:
							Temp = "DATETIME";
							break;

						case 14:
							Temp = "INTERVAL";
							break;

						case 19:
							Temp = "LVARCHAR";
							break;

						case 20:
							Temp = "BOOLEAN";
							break;

						case 21:
							Temp = "BIGINT";
							break;

						default:
							if (!DBXPlatformUtil.StringIsNil(FallbackTypeName))
								Temp = FallbackTypeName;
							break;
					}
					return Temp;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int GetPrecision()
			{
				SizeColumns();
				int Column = TypeFlags & 0x00FF;
				// The packed length is read as an unsigned 16-bit value. Example: a stored short
				// of -1 yields 65535, not -1.
				int Length = PrecisionAndScale & 0xFFFF;
				switch (Column)
				{
					case 13:
					case 16:
						// For codes 13 and 16 only the low byte is kept as the length. Example: a
						// packed value of 0x0A14 reports a length of 20.
						Length = PrecisionAndScale & 0xFF;
						break;
					case 5:
					case 8:
					case 10:
					case 14:
						// For codes 5, 8, 10 and 14 the high byte holds the precision. Example: a
						// packed value of 0x1002 gives precision 16 (and scale 2 for codes 5 and
						// 8).
						Length = Length >> 8;
						break;
				}
				return Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool HasScale()
			{
				SizeColumns();
				bool Result;
				int ColType = TypeFlags & 0x00FF;
				if ((ColType == 5) || (ColType == 8))
					Result = true;
				else
					Result = false;
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int GetScale()
			{
				SizeColumns();
				int ColType = TypeFlags & 0x00FF;
				int Result = 0;
				if ((ColType == 5) || (ColType == 8))
					Result = PrecisionAndScale & 0xFF;
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsNullable()
			{
				// Bit 256 of the type code marks a column declared not null; every other bit is
				// ignored here.
				return (TypeFlags & NotNullFlag) == 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsSerialType()
			{
				int ColType = TypeFlags & 0x00FF;
				return (ColType == 6 || ColType == 18);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string GetTypeCategoryName()
			{
				SizeColumns();
				// 'Z' stands for a missing or empty category and lands in the default branch,
				// which returns null.
				char Result = 'Z';
				if (!DBXPlatformUtil.StringIsNil(TypeCategory))
				{
					string Temp = TypeCategory;
					if ((Temp != null ? Temp.Length : 0) > 0)
						Result = TypeCategory[0];
				}

				// The result is written back into ResolvedTypeName, so calling this twice on the
				// same row for a 'L' category formats an already formatted value.
				switch (Result)
				{
					case 'C':
						ResolvedTypeName = "CURRENT " + GetDateTimeQualifier();
						break;

					case 'N':
						ResolvedTypeName = "NULL";
						break;

					case 'T':
						ResolvedTypeName = "TODAY";
						break;

					case 'U':
						ResolvedTypeName = "USER";
						break;

					case 'L':
						if (!DBXPlatformUtil.StringIsNil(ResolvedTypeName))
							ResolvedTypeName = FormatFullTypeName();
						break;

					case 'S':
						ResolvedTypeName = "SITENAME";
						break;

					default:
						ResolvedTypeName = null;
						break;
				}

				return ResolvedTypeName;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string GetDateTimeQualifier()
			{
				int ColType = TypeFlags & 0x00FF;
				string SynonyN = null;
				if ((ColType == 10) || (ColType == 14))
				{
					// The high nibble of the low byte is the start field and the low nibble is the
					// end field. Example: 0x04A gives fields 4 and 10, read as "DAY TO SECOND".
					int TimeQualifier = (PrecisionAndScale & 0x0F0) / 16;
					int LastQualifier = (PrecisionAndScale & 0x00F);
					SynonyN = GetDateTimeField(TimeQualifier);
					SynonyN += " TO ";
					SynonyN += GetDateTimeField(LastQualifier);
				}
				return SynonyN;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string GetDateTimeField(int TimeQ)
			{
				String QualifierInfo = null;
				switch (TimeQ)
				{
					case 0:
						QualifierInfo = "YEAR";
						break;
					case 2:
						QualifierInfo = "MONTH";
						break;
					case 4:
						QualifierInfo = "DAY";
						break;
					case 6:
						QualifierInfo = "HOUR";
						break;
					case 8:
						QualifierInfo = "MINUTE";
						break;
					case 10:
						QualifierInfo = "SECOND";
						break;
					default:
						// Odd codes below 11 fall through with a null result, so the concatenation
						// above renders them as empty text. Codes 11 and up map to FRACTION(n),
						// with n = code - 10.
						if (TimeQ >= 11)
						{
							QualifierInfo = "FRACTION(";
							QualifierInfo += SysUtils.IntToStr((TimeQ - 10));
							QualifierInfo += ")";
						}
					break;
				}
				return QualifierInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string FormatFullTypeName()
			{
				string Result = ResolvedTypeName;
				int ColType = TypeFlags & 0x00FF;
				switch (ColType)
				{
					case 0:
					case 13:
					case 15:
					case 16:
						// Character types wrap the whole stored value in parentheses, for example
						// "20" becomes "(20)".
						Result = "(" + Result + ")";
						break;

					default:
						// Other types keep only the text after the first space; a value with no
						// space produces null.
						int Space = Result.IndexOf(' ');
						if (Space < 0)
						{
							Result = null;
						}
						else
						{
							Result = Result.Substring(Space + 1);
							Result = SysUtils.Trim(Result);
							switch (ColType)
							{
								case 7:
								case 40:
								case 41:
									Result = "(" + Result + ")";
									break;

								case 10:
								case 14:
									TDBXDataTypeDescription[] Types = Reader.GetCachedDataTypes();
									// Codes 10 and 14 index the cache. Code 14 has no cache entry,
									// so it falls back to INTERVAL.
									string TypeName = Types[ColType] != null ? Types[ColType].TypeName : IntervalTypeName;
									Result = TypeName + "(" + Result + ")" + GetDateTimeQualifier();
									break;
							}
						}
						break;
				}
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TDBXInformixColumnsCursor()
			{
				// Runs the unit class constructor first, so unit-level initialization happens
				// before this cursor is used. The other static constructors follow the same rule.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
			}
		}

		public partial class TDBXInformixIndexColumnsCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class IndexColumnsCursorFactory : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static IndexColumnsCursorFactory Instance7;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public IndexColumnsCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXInformixIndexColumnsCursor).TypeHandle;
					FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static IndexColumnsCursorFactory()
				{
					Instance7 = new IndexColumnsCursorFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixIndexColumnsCursor).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance([In] TDBXInformixCustomMetaDataReader Provider, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
				{
					object Result = new TDBXInformixIndexColumnsCursor(Provider, Columns, Cursor);
					return Result;
				}
			}

			internal int ColumnIndex = MaxKeyParts;

			internal const byte MaxKeyParts = 16;

			internal const ushort MaxIdentifierLength = 256;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				// Walks up to MaxKeyParts (16) key parts for each source row. The first null part
				// ends that row, and the next source row starts again at part 0.
				do {
					ColumnIndex++;
					if (ColumnIndex >= MaxKeyParts)
					{
						if (!base.Next())
							return false;
						// ColumnIndex is 0 right after moving to a new row. It starts at
						// MaxKeyParts, so the first call moves the source to its first row.
						ColumnIndex = 0;
					}
					if (FCursor.IsNull(GetColumnOffset(ColumnIndex)))
						ColumnIndex = MaxKeyParts;
				}
				while (ColumnIndex >= MaxKeyParts);

				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				if (Ordinal == 4)
					return FCursor.IsNull(GetColumnOffset(ColumnIndex));
				else
					return base.IsNull(Ordinal);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				if (Ordinal == 4)
					return FCursor.GetAsString(GetColumnOffset(ColumnIndex));
				else
					return base.GetString(Ordinal);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				if (Ordinal == 5)
					return ColumnIndex + 1;
				else
					return base.GetInt32(Ordinal);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool GetBoolean(Int32 Ordinal)
			{
				if (Ordinal == 6)
					return FCursor.GetAsInt32(GetColumnOffset(ColumnIndex) - 1) >= 0;
				else
					return base.GetBoolean(Ordinal);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override Int32 FindStringSize([In] Int32 Ordinal, [In] TDBXColumnDescriptor[] SourceColumns)
			{
				if (Ordinal == 4)
					return MaxIdentifierLength;
				else
					return base.FindStringSize(Ordinal, SourceColumns);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int GetColumnOffset(int Index)
			{
				// Part names sit at odd offsets starting at 5 (5, 7, 9 ...), each following its
				// ordering column. Example: index 2 maps to offset 9.
				return 4 + 2 * Index + 1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TDBXInformixIndexColumnsCursor()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
			}
		}

		public partial class TDBXInformixForeignKeyColumnsCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class ForeignKeyColumnsCursorFactory : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static ForeignKeyColumnsCursorFactory Instance6;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public ForeignKeyColumnsCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXInformixForeignKeyColumnsCursor).TypeHandle;
					FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static ForeignKeyColumnsCursorFactory()
				{
					Instance6 = new ForeignKeyColumnsCursorFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixForeignKeyColumnsCursor).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance([In] TDBXInformixCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
				{
					object Result = new TDBXInformixForeignKeyColumnsCursor(Reader, Columns, Cursor);
					return Result;
				}
			}

			internal int ColumnIndex = MaxKeyParts;

			internal const byte MaxKeyParts = 16;

			internal const ushort MaxStringSize = 256;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				do {
					ColumnIndex++;
					if (ColumnIndex >= MaxKeyParts)
					{
						if (!base.Next())
							return false;
						ColumnIndex = 0;
					}
					if (FCursor.IsNull(GetKeyColumnOffset(ColumnIndex)))
						ColumnIndex = MaxKeyParts;
				}
				while (ColumnIndex == MaxKeyParts);

				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				switch (Ordinal)
				{
					case 4:
						return FCursor.IsNull(GetKeyColumnOffset(ColumnIndex));
					case 9:
						return FCursor.IsNull(GetReferencedColumnOffset(ColumnIndex));
					case 10:
						return false;
					default:
						return base.IsNull(Ordinal);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				switch (Ordinal)
				{
					case 4:
						return FCursor.GetString(GetKeyColumnOffset(ColumnIndex));
					case 9:
						return FCursor.GetString(GetReferencedColumnOffset(ColumnIndex));
					default:
						return base.GetString(Ordinal);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				if (Ordinal == 10)
					return ColumnIndex + 1;
				else
					return base.GetInt32(Ordinal);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override Int32 FindStringSize([In] Int32 Ordinal, [In] TDBXColumnDescriptor[] SourceColumns)
			{
				if (Ordinal == 4 || Ordinal == 9)
					return MaxStringSize;
				else
					return base.FindStringSize(Ordinal, SourceColumns);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int GetKeyColumnOffset(int Index)
			{
				// Key column and referenced column alternate starting at offset 9. Example: index
				// 1 uses offsets 11 and 12.
				return 9 + 2 * Index;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int GetReferencedColumnOffset(int Index)
			{
				return 9 + 2 * Index + 1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TDBXInformixForeignKeyColumnsCursor()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
			}
		}

		public class TDBXInformixParameter
		{
			public string FName = null;
			public string FTypeName = null;
			public string FMode = null;
			public TDBXDataTypeDescription FDataType = null;
			public int FOrdinal = 0;
			public int FPrecision = 0;
			public int FScale = 0;
			public bool FPrecisionParsed = false;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Free()
			{
				TObjectHelper.Free(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TAliasType(typeof(ComponentClassType))]
			public ComponentClassType ClassType()
			{
				return TObjectHelper.ClassType(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			public static string ClassName(ParameterMetaclass Self)
			{
				return TObjectHelper.ClassName(Self);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			public static bool ClassNameIs(ParameterMetaclass Self, [In] string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			[return: TAliasType(typeof(ComponentClassType))]
			public static ComponentClassType ClassParent(ParameterMetaclass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			public static Type ClassInfo(ParameterMetaclass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			public static bool InheritsFrom(ParameterMetaclass Self, ComponentClassType AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			public static MemberInfo MethodAddress(ParameterMetaclass Self, [In] string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[TMethod(4u)]
			public static string MethodName(ParameterMetaclass Self, MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public object FieldAddress([In] string AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TDBXInformixParameter()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
			}

			#region Nested type: ParameterMetaclass

			[CLSCompliant(false)]
			[ComVisible(false)]
			public class ParameterMetaclass : ComponentClassType
			{
				public static ParameterMetaclass Instance;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public ParameterMetaclass()
				{
					FInstanceTypeHandle = typeof(TDBXInformixParameter).TypeHandle;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static ParameterMetaclass()
				{
					Instance = new ParameterMetaclass();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixParameter).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual object CreateInstance()
				{
					object Result = new TDBXInformixParameter();
					return Result;
				}
			}
			#endregion
		}

		public partial class TDBXInformixProcedureParametersCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class ProcedureParametersCursorFactory : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static ProcedureParametersCursorFactory Instance8;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public ProcedureParametersCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXInformixProcedureParametersCursor).TypeHandle;
					FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static ProcedureParametersCursorFactory()
				{
					Instance8 = new ProcedureParametersCursorFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixProcedureParametersCursor).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual object CreateInstance([In] TDBXInformixCustomMetaDataReader Reader, TDBXColumnDescriptor[] Columns, [In] string Parameter, TDBXTableStorage Cursor)
				{
					object Result = new TDBXInformixProcedureParametersCursor(Reader, Columns, Parameter, Cursor);
					return Result;
				}
			}

			internal TDBXInformixCustomMetaDataReader Reader;
			internal string NameFilter;
			internal int CurrentIndex;
			internal ArrayList Parameters;
			internal TDBXInformixParameter CurrentParameter;

			internal TDBXTableStorage SourceCursor;
			internal StringBuilder ProcedureText;
			internal bool HasMoreRows;
			internal bool NeedsAdvance;
			internal string ProcedureName;
			internal bool SpecificNameIsNull;
			internal bool ExtendedTypeIsNull;
			internal bool ParamTypeIsNull;
			internal string SpecificName;
			internal string ExtendedTypeText;
			internal string ParamTypeName;
			/// <summary>
			/// Placeholder for the parameter metadata columns; each getter below answers by ordinal
			/// from the parsed parameter.
			/// </summary>
			internal const byte ColumnOffset = 6;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();

					if (Parameters != null)
						Parameters.Clear();

					object TextTemp = ProcedureText;
					SysUtils.FreeAndNil(ref TextTemp);
					ProcedureText = TextTemp as StringBuilder;

					object ParametersTemp = Parameters;
					SysUtils.FreeAndNil(ref ParametersTemp);
					Parameters = ParametersTemp as ArrayList;

					base.Dispose();
					Disposed_ = true;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (SourceCursor != null)
					SourceCursor.Close();

				object CursorTemp = SourceCursor;
				SysUtils.FreeAndNil(ref CursorTemp);
				SourceCursor = CursorTemp as TDBXTableStorage;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				if (SourceCursor == null)
				{
					return false;
				}
				// CurrentIndex is pre-incremented; SizeColumns resets it to 0, so the first
				// parameter of each procedure is returned by the inner loop without skipping.
				CurrentIndex++;
				for (;;)
				{
					for (; CurrentIndex < Parameters.Count; CurrentIndex++)
					{
						CurrentParameter = Parameters[CurrentIndex] as TDBXInformixCustomMetaDataReader.TDBXInformixParameter;
						if (DBXPlatformUtil.StringIsNil(NameFilter) || string.CompareOrdinal(NameFilter, CurrentParameter.FName) == 0)
							return true;
					}
					// The current procedure's parameters are exhausted, so its text is cleared
					// before the next procedure's source rows are gathered.
					ProcedureText.Length = 0;
					// NeedsAdvance is only true before the first read. Afterwards the gathering
					// loop below already leaves the source positioned on the next procedure's
					// first row.
					if (NeedsAdvance)
					{
						HasMoreRows = SourceCursor.Next();
						NeedsAdvance = false;
					}
					if (!HasMoreRows)
					{
						SourceCursor.Close();
						object CursorTemp = SourceCursor;
						SysUtils.FreeAndNil(ref CursorTemp);
						SourceCursor = CursorTemp as TDBXTableStorage;
						return false;
					}
					// Column 6 is the sequence number of the source chunk. A drop in the number
					// (not greater than the previous one) marks the start of another procedure.
					int ProccedurNo = (SourceCursor).GetAsInt32(6);
					int prevProccedurNo = ProccedurNo - 1;
					ProcedureName = (SourceCursor).GetAsString(3);
					SpecificNameIsNull = (SourceCursor).IsNull(0);
					ExtendedTypeIsNull = (SourceCursor).IsNull(1);
					ParamTypeIsNull = (SourceCursor).IsNull(2);
					if (!SpecificNameIsNull)
						SpecificName = (SourceCursor).GetString(0);
					if (!ExtendedTypeIsNull)
						ExtendedTypeText = (SourceCursor).GetString(1);
					if (!ParamTypeIsNull)
						ParamTypeName = (SourceCursor).GetString(2);
					// Concatenates consecutive chunks while their sequence numbers rise. Example:
					// chunks 0,1,2 then 0 gather three pieces and stop on the fourth row.
					while (HasMoreRows && ProccedurNo > prevProccedurNo)
					{
						ProcedureText.Append((SourceCursor).GetAsString(4));
						HasMoreRows = SourceCursor.Next();
						if (HasMoreRows)
						{
							prevProccedurNo = ProccedurNo;
							ProccedurNo = (SourceCursor).GetAsInt32(6);
						}
					}
					// Parses the assembled text into Parameters and resets CurrentIndex to 0. The
					// outer loop then runs again and returns the first parameter that passes the
					// name filter.
					SizeColumns();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				// When there is no current parameter, every column reads as null.
				CheckColumn(Ordinal, 0);
				if (CurrentParameter == null)
					return true;
				switch (Ordinal)
				{
					case 0:
						return SpecificNameIsNull;
					case 1:
						return ExtendedTypeIsNull;
					case 2:
						return ParamTypeIsNull;
					case 3:
						return DBXPlatformUtil.StringIsNil(CurrentParameter.FName);
					case 4:
						return DBXPlatformUtil.StringIsNil(CurrentParameter.FMode);
					case 5:
						return DBXPlatformUtil.StringIsNil(CurrentParameter.FTypeName);
					case 6:
					case 7:
					case 8:
					case 9:
						return false;
					default:
						return CurrentParameter.FDataType == null;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				switch (Ordinal)
				{
					case 0:
						return SpecificName;
					case 1:
						return ExtendedTypeText;
					case 2:
						return ParamTypeName;
					case 3:
						return CurrentParameter.FName;
					case 4:
						return CurrentParameter.FMode;
					case 5:
						return CurrentParameter.FTypeName;
					default:
						return null;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int GetInt32(Int32 Ordinal)
			{
				CheckColumn(Ordinal, 6);
				switch (Ordinal)
				{
					case 6:
						return CurrentParameter.FPrecision;
					case 7:
						return CurrentParameter.FScale;
					case 8:
						return CurrentParameter.FOrdinal;
					case 10:
						// Ordinal 10 dereferences FDataType, which stays null for type names
						// outside the cache; IsNull reports this ordinal as null in that case.
						return CurrentParameter.FDataType.DbxDataType;
					default:
						return 0;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool GetBoolean(Int32 Ordinal)
			{
				CheckColumn(Ordinal, 4);
				switch (Ordinal)
				{
					case 9:
						return true;
					case 11:
						return CurrentParameter.FDataType.FixedLength;
					case 12:
						return CurrentParameter.FDataType.Unicode;
					case 13:
						return CurrentParameter.FDataType.Long;
					case 14:
						return CurrentParameter.FDataType.Unsigned;
					default:
						return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SizeColumns()
			{
				string P = ProcedureText.ToString();
				string PP = ProcedureName;
				Reader.ParseProcedureParameters(P, PP, Parameters);
				CurrentIndex = 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TDBXInformixProcedureParametersCursor()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
			}
		}

		protected internal TDBXSqlScanner FScanner;
		internal TDBXDataTypeDescription[] DataTypeCache;
		internal string IdentifierQuoteChar;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXInformixCustomMetaDataReader()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				DBXPlatformUtil.FreeObjectArray(DataTypeCache);

				object ScannerTemp = FScanner;
				SysUtils.FreeAndNil(ref ScannerTemp);
				FScanner = ScannerTemp as TDBXSqlScanner;
				base.Dispose();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchColumns([In]string Catalog, [In]string Schema, [In]string Table)
		{
			TDBXTableStorage Cursor, Result;

			string[] values = new string[3];
			string[] arguments = new string[3];

			values[  0 ] = "Catalog";
			values[  1 ] = "Schema_Owner";
			values[  2 ] = "Table";
			arguments[  0 ] = Catalog;
			arguments[  1 ] = Schema;
			arguments[  2 ] = Table;
			Cursor = FContext.ExecuteQuery(SqlForColumns, values, arguments);
			TDBXColumnDescriptor[] Columns = TDBXMetaDataCollectionColumns.CreateColumnsColumns();
			Cursor = new TDBXInformixColumnsCursor(this, Columns, Cursor);

			Result = new TDBXColumnsTableCursor(this, false, Cursor);

			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchIndexColumns([In]string Catalog, [In]string Schema, [In]string Table, [In]string Index)
		{
			TDBXTableStorage Cursor, Result;

			string[] values = new string[4];
			string[] arguments = new string[4];

			values[  0 ] = "Catalog";
			values[  1 ] = "Schema_Owner";
			values[  2 ] = "Table";
			values[  3 ] = "Index";
			arguments[  0 ] = Catalog;
			arguments[  1 ] = Schema;
			arguments[  2 ] = Table;
			arguments[  3 ] = Index;
			Cursor = FContext.ExecuteQuery(SqlForIndexColumns, values, arguments);
			TDBXColumnDescriptor[] Columns = TDBXMetaDataCollectionColumns.CreateIndexColumnsColumns();
			Result = new TDBXInformixIndexColumnsCursor(this, Columns, Cursor);

			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchForeignKeyColumns([In]string Catalog, [In]string Schema, [In]string Table, [In]string ForeignKeyName,
			[In]string PrimaryCatalog, [In]string PrimarySchema, [In]string PrimaryTable, [In]string PrimaryKeyName)
		{
			TDBXTableStorage Cursor, Result;

			string[] values = new string[8];
			string[] arguments = new string[8];

			values[  0 ] = "Catalog";
			values[  1 ] = "Schema_Owner";
			values[  2 ] = "Table";
			values[  3 ] = "ForeignKey";
			values[  4 ] = "PrimaryCatalog";
			values[  5 ] = "PrimarySchema";
			values[  6 ] = "PrimaryTable";
			values[  7 ] = "PrimaryKey";
			arguments[  0 ] = Catalog;
			arguments[  1 ] = Schema;
			arguments[  2 ] = Table;
			arguments[  3 ] = ForeignKeyName;
			arguments[  4 ] = PrimaryCatalog;
			arguments[  5 ] = PrimarySchema;
			arguments[  6 ] = PrimaryTable;
			arguments[  7 ] = PrimaryKeyName;
			Cursor = FContext.ExecuteQuery(SqlForForeignKeyColumns, values, arguments);
			TDBXColumnDescriptor[] Columns = TDBXMetaDataCollectionColumns.CreateForeignKeyColumnsColumns();
			Result = new TDBXInformixForeignKeyColumnsCursor(this, Columns, Cursor);

			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchProcedureParameters([In]string Catalog, [In]string Schema, [In]string Procedure, [In]string Parameter)
		{
			GetCachedDataTypes();
			TDBXTableStorage Cursor, Result;

			string[] values = new string[3];
			string[] arguments = new string[3];

			values[  0 ] = "Catalog";
			values[  1 ] = "Schema_Owner";
			values[  2 ] = "Procedure";
			arguments[  0 ] = Catalog;
			arguments[  1 ] = Schema;
			arguments[  2 ] = Procedure;
			Cursor = FContext.ExecuteQuery(SqlForProcedureSources, values, arguments);

			TDBXColumnDescriptor[] Columns = TDBXMetaDataCollectionColumns.CreateProcedureParametersColumns();
			Result = new TDBXInformixProcedureParametersCursor(this, Columns, Parameter, Cursor);

			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetContext([In] TDBXProviderContext Context)
		{
			base.SetContext(Context);
			// Identifiers are quoted with a double quote only when the vendor property is exactly
			// "True"; any other value, including a missing one, means no quoting.
			IdentifierQuoteChar = DBXPlatformUtil.C_Conditional(string.CompareOrdinal(Context.GetVendorProperty("QuoteCharEnabled"), "True") == 0, "\"", "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override String GetSqlIdentifierQuotePrefix()
		{
			return IdentifierQuoteChar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override String GetSqlIdentifierQuoteSuffix()
		{
			return IdentifierQuoteChar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override String GetSqlIdentifierQuoteChar()
		{
			return IdentifierQuoteChar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
		{
			GetCachedDataTypes();
			int Count = DataTypeCache != null ? DataTypeCache.Length : 0;
			int TotalTypes = 0, J;

			for (J = 0; J < Count; J++)
				if (DataTypeCache[J] != null)
					++TotalTypes;

			TDBXDataTypeDescription[] Result = new TDBXDataTypeDescription[TotalTypes];
			TotalTypes = 0;

			for (J = 0; J < Count; J++)
			{
				if (DataTypeCache[J] != null)
				{
					// Copies each entry, so callers cannot change the shared cache.
					Result[TotalTypes] = new TDBXDataTypeDescription(DataTypeCache[J]);
					TotalTypes++;
				}
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXDataTypeDescription[] GetAllDataTypes()
		{
			if (DataTypeCache == null)
			{
				// The array is indexed by catalog type code and has 21 slots, 0..20. Codes 9 and
				// 14 have no entry, and those slots stay null.
				TDBXDataTypeDescription[] Types = new TDBXDataTypeDescription[21];
				Types[0] = new TDBXDataTypeDescription(CharTypeName, TDBXDataTypes.AnsiStringType, 32767, "", "LENGTH", -1, -1, null, null, null, null, 964);
				Types[13] = new TDBXDataTypeDescription(VarcharTypeName, TDBXDataTypes.AnsiStringType, 254, "", "MAX LENGTH", -1, -1, null, null, null, null, 962);
				Types[15] = new TDBXDataTypeDescription(NcharTypeName, TDBXDataTypes.WideStringType, 32767, "", "MAX LENGTH", -1, -1, null, null, null, null, 964);
				Types[16] = new TDBXDataTypeDescription(NvarcharTypeName, TDBXDataTypes.WideStringType, 254, "", "LENGTH", -1, -1, null, null, null, null, 960);
				Types[1] = new TDBXDataTypeDescription(SmallIntTypeName, TDBXDataTypes.Int16Type, 5, "", null, -1, -1, null, null, null, null, 214);
				Types[2] = new TDBXDataTypeDescription(IntegerTypeName, TDBXDataTypes.Int32Type, 10, "", null, -1, -1, null, null, null, null, 214);
				Types[17] = new TDBXDataTypeDescription(Int8TypeName, TDBXDataTypes.Int64Type, 19, "", null, -1, -1, null, null, null, null, 214);
				Types[3] = new TDBXDataTypeDescription(FloatTypeName, TDBXDataTypes.DoubleType, 14, "", null, -1, -1, null, null, null, null, 196);
				Types[4] = new TDBXDataTypeDescription(SmallFloatTypeName, TDBXDataTypesEx.SingleType, 7, "", null, -1, -1, null, null, null, null, 196);
				Types[5] = new TDBXDataTypeDescription(DecimalTypeName, TDBXDataTypes.BcdType, 32, "(", "{PRECISION[,DIGITS]})", 32, 0, null, null, null, null, 214);
				Types[6] = new TDBXDataTypeDescription(SerialTypeName, TDBXDataTypes.Int32Type, 10, "", null, -1, -1, null, null, null, null, 148);
				Types[18] = new TDBXDataTypeDescription(Serial8TypeName, TDBXDataTypes.Int64Type, 19, "", null, -1, -1, null, null, null, null, 148);
				Types[7] = new TDBXDataTypeDescription(DateTypeName, TDBXDataTypes.DateType, 10, "'", null, -1, -1, "'", "'", null, null, 194);
				Types[10] = new TDBXDataTypeDescription(DateTimeTypeName, TDBXDataTypes.TimeStampType, 11, "'", null, -1, -1, null, null, null, null, 194);
				Types[8] = new TDBXDataTypeDescription(MoneyTypeName, TDBXDataTypes.BcdType, 32, "", "", 32, 0, null, null, null, null, 212);
				Types[11] = new TDBXDataTypeDescription(ByteTypeName, TDBXDataTypes.BlobType, 2147483647, "", null, -1, -1, null, null, null, null, 98);
				Types[12] = new TDBXDataTypeDescription(TextTypeName, TDBXDataTypes.AnsiStringType, 2147483647, "", null, -1, -1, null, null, null, null, 96);
				Types[19] = new TDBXDataTypeDescription(LvarcharTypeName, TDBXDataTypes.AnsiStringType, 32739, "'", "'", -1, -1, null, null, null, null, 962);
				Types[20] = new TDBXDataTypeDescription(BooleanTypeName, TDBXDataTypes.BooleanType, 1, "", null, -1, -1, null, null, null, null, 706);
				// The cache is built once and kept until Dispose frees it.
				DataTypeCache = Types;
			}
			return DataTypeCache;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TDBXDataTypeDescription[] GetCachedDataTypes()
		{
			return GetAllDataTypes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InitializeScanner()
		{
			if (FScanner == null)
			{
				// The scanner is built once with the quote settings in force at that moment. A
				// later context change does not rebuild it.
				TDBXSqlScanner Scanner = new TDBXSqlScanner(GetSqlIdentifierQuoteChar(), GetSqlIdentifierQuotePrefix(), GetSqlIdentifierQuoteSuffix());
				// Keywords use ids 52..69, which never overlap the type codes 0..18 registered
				// below; ParseParameterType relies on this to treat a non-negative id below 21 as
				// a cache index.
				Scanner.RegisterId("CREATE", 52);
				Scanner.RegisterId("RETURNING", 53);
				Scanner.RegisterId(InKeyword, 54);
				Scanner.RegisterId(OutKeyword, 55);
				Scanner.RegisterId(InOutKeyword, 56);
				Scanner.RegisterId("LIKE", 57);
				Scanner.RegisterId("REFERENCES", 58);
				Scanner.RegisterId("INT", 59);
				Scanner.RegisterId("DEC", 60);
				Scanner.RegisterId("BIGINT", 61);
				Scanner.RegisterId("CHARACTER", 62);
				Scanner.RegisterId("VARYING", 63);
				Scanner.RegisterId("REAL", 64);
				Scanner.RegisterId("DOUBLE", 65);
				Scanner.RegisterId("PRECISION", 66);
				Scanner.RegisterId("NUMERIC", 67);
				Scanner.RegisterId("DEFAULT", 68);
				Scanner.RegisterId("QuoteCharEnabled", 69);
				Scanner.RegisterId("CHAR", 0);
				Scanner.RegisterId("VARCHAR", 13);
				Scanner.RegisterId("NCHAR", 15);
				Scanner.RegisterId("NVARCHAR", 16);
				Scanner.RegisterId("SMALLINT", 1);
				Scanner.RegisterId("INTEGER", 2);
				Scanner.RegisterId("INT8", 17);
				Scanner.RegisterId("FLOAT", 3);
				Scanner.RegisterId("SMALLFLOAT", 4);
				Scanner.RegisterId("DECIMAL", 5);
				Scanner.RegisterId("SERIAL", 6);
				Scanner.RegisterId("SERIAL8", 18);
				Scanner.RegisterId("DATE", 7);
				Scanner.RegisterId("DATETIME", 10);
				Scanner.RegisterId("INTERVAL", 14);
				Scanner.RegisterId("MONEY", 8);
				Scanner.RegisterId("BYTE", 11);
				Scanner.RegisterId("TEXT", 12);
				FScanner = Scanner;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ParseProcedureParameters([In]string SourceStatement, [In]string PName, ArrayList Params)
		{
			Params.Clear();
			int TokenValue;

			TDBXInformixParameter Param;

			InitializeScanner();

			FScanner.Init(SourceStatement);

			// Parameter ordinals and default names start at 1.
			int I = 1;

			// Skips everything up to the first -6 token, which opens the parameter list. If the
			// text has no such token, this loop relies on the scanner eventually returning -6.
			do
			{
				TokenValue = FScanner.NextToken();
			}
			while (TokenValue != -6);
			do
			{
				Param = new TDBXInformixCustomMetaDataReader.TDBXInformixParameter();
				Param.FMode = "IN";
				TokenValue = FScanner.NextToken();
				// An explicit OUT or INOUT replaces the default mode "IN" with the keyword text as
				// scanned.
				if (TokenValue == FifthKeywordToken || TokenValue == SixthKeywordToken)
				{
					Param.FMode = FScanner.Id;
					TokenValue = FScanner.NextToken();
				}
				if (TokenValue == -2)
				{
					Param.FName = FScanner.Id;
					TokenValue = FScanner.NextToken();
				}
				else
				{
					// Unnamed parameters are called Param1, Param2 and so on, by position.
					Param.FName = "Param" + SysUtils.IntToStr(I);   //Default names
				}

				Param.FOrdinal = I;
				TokenValue = ParseParameterType(TokenValue, Param);

				Params.Add(Param);
				I++;
			}
			while (TokenValue == -3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int ParseParameterType(int TokenValue, TDBXInformixParameter Param)
		{
			bool IsLong = false;
			Param.FTypeName = FScanner.Id;
			// When these tokens follow, the scanned name was really the type, or the start of a
			// dotted type name (-4), and not a parameter name.
			bool TypeFromName = TokenValue == -7 || TokenValue == -5 || TokenValue == -4 || TokenValue == -3 || TokenValue == -1
				|| TokenValue == EighteenthKeywordToken;
			if (!TypeFromName)
			{
				switch (TokenValue)
				{
					case NinthKeywordToken:
						Param.FTypeName = IntegerTypeName;
						// Synonyms are rewritten to the canonical name and type code so they pick
						// up the matching cache entry.
						TokenValue = 2;
						break;
					case TenthKeywordToken:
					case SeventeenthKeywordToken:
						Param.FTypeName = DecimalTypeName;
						TokenValue = 5;
						break;
					case EleventhKeywordToken:
						Param.FTypeName = Int8TypeName;
						TokenValue = 17;
						break;
					case TwelfthKeywordToken:
						// Looks ahead so that a plain CHARACTER leaves the following token unread.
						TokenValue = FScanner.LookAtNextToken();
						if (TokenValue != ThirteenthKeywordToken)
						{
							Param.FTypeName = CharTypeName;
							TokenValue = 0;
						}
						else
						{
							FScanner.NextToken();
							Param.FTypeName = VarcharTypeName;
							TokenValue = 13;
						}
						break;
					case FourteenthKeywordToken:
						Param.FTypeName = SmallFloatTypeName;
						TokenValue = 4;
						break;
					case FifteenthKeywordToken:
						TokenValue = FScanner.LookAtNextToken();
						if (TokenValue == SixteenthKeywordToken)
						{
							FScanner.NextToken();
							Param.FTypeName = FloatTypeName;
							// DOUBLE PRECISION is reported as FLOAT with a fixed precision of 14.
							Param.FPrecision = 14;
							TokenValue = 3;
						}
						break;
					default:
						break;
				}
			}
			else
			{
				// The name slot held the type, so the default positional name is given instead.
				Param.FTypeName = Param.FName;
				Param.FName = "Param" + SysUtils.IntToStr(Param.FOrdinal);
				if (TokenValue == -4)
				{
					IsLong = true;
					Param.FTypeName += ".";
				}
				else if (TokenValue != EighteenthKeywordToken)
				{
					return TokenValue;
				}
			}

			// Only codes that fall inside the cache get a data type; keyword ids of 51 and up
			// leave FDataType null.
			if (TokenValue >= 0 && TokenValue < 21)
				Param.FDataType = DataTypeCache[TokenValue];

			TokenValue = FScanner.LookAtNextToken();
			if (TokenValue == -4)
				IsLong = true;

			// Consumes tokens up to one that ends the parameter (-7, -5, -3 or -1) and returns
			// that token; a -3 there tells the caller another parameter follows.
			for (;;)
			{
				TokenValue = FScanner.NextToken();
				switch (TokenValue)
				{
					case -7:
					case -5:
					case -3:
					case -1:
						return TokenValue;

					case -6:
						// A parenthesised size ends any dotted name that was being collected.
						IsLong = false;
						TokenValue = ParsePrecisionAndScale(Param);
						if (TokenValue == -7 || TokenValue == -5 || TokenValue == -3 || TokenValue == -1)
							return TokenValue;
						break;

					case -4:
						if (IsLong)
							Param.FTypeName += ".";
						break;

					default:
						if (IsLong && (TokenValue == -2 || TokenValue >= 0))
						{
							Param.FTypeName += FScanner.Id;
							break;
						}
						IsLong = false;
						break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int ParsePrecisionAndScale(TDBXInformixParameter Param)
		{
			int Token = FScanner.NextToken();
			// Only the first parenthesised group sets precision and scale; later groups are
			// skipped.
			if (!Param.FPrecisionParsed)
			{
				Param.FPrecisionParsed = true;
				if (Token == -8)
				{
					Param.FPrecision = TryParseInt(FScanner.Id);
					Token = FScanner.NextToken();

					if (Token == -3)
					{
						Token = FScanner.NextToken();
						if (Token == -8)
						{
							Param.FScale = TryParseInt(FScanner.Id);
							Token = FScanner.NextToken();
						}
					}
				}
			}

			// Skips to the closing -7 token, then returns the token after it.
			if (Token != -7)
			{
				do
				{
					Token = FScanner.NextToken();
				}
				while (Token != -7);
			}

			return FScanner.NextToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int TryParseInt([In]string S)
		{
			int Result;

			try
			{
				Result = SysUtils.StrToInt(S);
			}
			catch (System.Exception)
			{
				// Text that cannot be read as a number gives -1 for the precision or scale.
				Result = -1;
			}

			return Result;
		}
	}
}
