/*
 * Reads MySQL catalog metadata (schemas, tables, views, columns, indexes, foreign keys,
 * procedures, parameters and users) for the DBX framework. Each Fetch override compares the server
 * version with a version string from resources, then either defers to the base reader or answers
 * locally. The local answers are cursor classes that run the reader's SQL once per table or
 * procedure through FContext and build the standard metadata columns, often by re-parsing type
 * text, table text or procedure source with one shared TDBXSqlScanner. That scanner is created
 * lazily by EnsureScanner2 and freed by FindForeignKey after every search, so parse entry points
 * call EnsureScanner2 first, and ParseColumnType with no text only continues a scan already
 * started. TDBXMySqlColumnType, TDBXMySqlParameter and TDBXMySqlForeignKey carry parsed results
 * from the parsers to the cursors, and every class here has a factory whose static Instance is
 * built in its static constructor.
 */
namespace Borland.Data
{
	using System;
	using System.Collections;

	[global::Borland.Delphi.TUnitName("Borland.Data.DBXMySqlMetaDataReader")]
	public partial class TDBXMySqlCustomMetaDataReader : TDBXBaseMetaDataReader
	{
		#region -Delphi

		/// <summary>
		/// Holds one parsed column or parameter type. ParseColumnType writes the type name and
		/// resets precision, scale and the three flags on every call before scanning, so a single
		/// instance can be reused row after row, as TDBXMySql4ColumnsCursor does with its
		/// columnType field.
		/// </summary>
		public class TDBXMySqlColumnType
		{
			#region -Delphi

			/// <summary>
			/// Class-reference object for TDBXMySqlColumnType. It records the type handle of the
			/// class it describes so the Delphi runtime helpers can answer class queries for it,
			/// and CreateInstance builds a fresh, empty column type.
			/// </summary>
			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class ColumnTypeFactory : global::Borland.Delphi.ComponentClassType
			{
				/// <summary>
				/// Singleton assigned by the static constructor below. ParameterFactory reads it as
				/// its FClassParent, and that read triggers this class's static constructor first,
				/// so the parent link is never taken from an unset field.
				/// </summary>
				public static TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Instance;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ColumnTypeFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType).TypeHandle;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ColumnTypeFactory()
				{
					// Builds the singleton, then forces TDBXMySqlColumnType's own type
					// initializer, which in turn initializes the unit type, so the described class
					// is ready whenever its factory is.
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory.Instance = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance()
				{
					// The new object keeps default field values (null type name, zero sizes, false
					// flags) until ParseColumnType fills it.
					object a;
					a = (new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType());
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Lower-cased type name taken from the first token of the type text; during parsing it
			/// may be swapped for an alternate spelling held in resources.
			/// </summary>
			public string FDataType;

			/// <summary>
			/// First number inside the parentheses after the type name. It is 0 when no parentheses
			/// follow, and -1 when the number text cannot be converted.
			/// </summary>
			public int FPrecision;

			/// <summary>
			/// Second number inside the parentheses, with the same defaults as precision. For the
			/// text x(10,2), precision is 10 and scale is 2.
			/// </summary>
			public int FScale;

			/// <summary>
			/// Set when registered token 11 follows the type. The fallback columns cursor reads it
			/// as ordinal 16 and the parameters cursor as ordinal 14.
			/// </summary>
			public bool FUnsigned;

			/// <summary>
			/// Set when registered token 10 follows the type; the parameters cursor reports it as
			/// ordinal 12.
			/// </summary>
			public bool FUnicode;

			/// <summary>
			/// ParseColumnType sets it to false; the parameters cursor reports nullable (ordinal 9)
			/// as its negation.
			/// </summary>
			public bool FNotnull;

			/// <summary>
			/// Hands the object to the Delphi runtime's Free helper. The static class-query helpers
			/// that follow all take a factory as Self and forward to TObjectHelper in the same way.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Free()
			{
				global::Borland.Delphi.TObjectHelper.Free(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
			public global::Borland.Delphi.ComponentClassType ClassType()
			{
				return (global::Borland.Delphi.TObjectHelper.ClassType(this));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static string ClassName(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassName(Self));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static bool ClassNameIs(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self, global::System.String Name)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
			public static global::Borland.Delphi.ComponentClassType ClassParent(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassParent(Self));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static global::System.Type ClassInfo(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassInfo(Self));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static bool InheritsFrom(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self, global::Borland.Delphi.ComponentClassType AClass)
			{
				return (global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static global::System.Reflection.MemberInfo MethodAddress(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self, global::System.String AName)
			{
				return (global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static string MethodName(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory Self, System.Reflection.MemberInfo ACode)
			{
				return (global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public object FieldAddress(global::System.String AName)
			{
				return (global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Dispatch(ref object Message)
			{
				global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
			/// <summary>
			/// Forces the unit type's static constructor so unit-level setup has run before any
			/// column type exists. RunClassConstructor does nothing if that constructor has already
			/// run.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySqlColumnType()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXMySqlColumnType() : base()
			{
			}
		}

		/// <summary>
		/// A column type plus the name, mode and position of one procedure parameter.
		/// ParseProcedureParameters produces these, and TDBXMySqlProcedureParametersCursor reads
		/// them back field by field.
		/// </summary>
		public class TDBXMySqlParameter : global::Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType
		{
			#region -Delphi

			/// <summary>
			/// Factory for parameters. Its FClassParent points at ColumnTypeFactory.Instance,
			/// mirroring the class inheritance so the runtime can walk from this class reference to
			/// its parent.
			/// </summary>
			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class ParameterFactory : global::Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter.ParameterFactory Instance22;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ParameterFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter).TypeHandle;
					FClassParent = Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType.ColumnTypeFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ParameterFactory()
				{
					// Creating the singleton here also runs the parameter class's type
					// initializer, which chains to the unit type.
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter.ParameterFactory.Instance22 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter.ParameterFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter).TypeHandle);
				}
				/// <summary>
				/// Declared new rather than override, so a call made through a
				/// ColumnTypeFactory-typed reference runs the base method and yields a plain
				/// TDBXMySqlColumnType, not a parameter.
				/// </summary>
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual new object CreateInstance()
				{
					object a;
					a = (new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter());
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Parameter name, taken from the token just before its type. The return slot built by
			/// ParseProcedureParameters gets a name from resources instead.
			/// </summary>
			public string FName;

			/// <summary>
			/// Mode text. It starts as a resource default and is replaced by the token's own text
			/// when registered token 5, 6 or 7 precedes the name. The return slot gets a separate
			/// resource value.
			/// </summary>
			public string FMode;

			/// <summary>
			/// Position in the declaration, counted from 1 for listed parameters. The return slot,
			/// when present, is added first with 0.
			/// </summary>
			public int FOrdinal;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySqlParameter()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXMySqlParameter() : base()
			{
			}
		}

		/// <summary>
		/// Result of parsing one foreign-key clause. FindForeignKey resets and refills a single
		/// instance per match, and the foreign-key cursors read its fields between calls, so the
		/// values stay valid only until the next search. The instance owns its two column lists and
		/// frees them in Dispose.
		/// </summary>
		public class TDBXMySqlForeignKey : global::System.IDisposable
		{
			#region -Delphi

			/// <summary>
			/// Factory for foreign-key holders. It sets no FClassParent here because the class
			/// derives only from IDisposable.
			/// </summary>
			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class ForeignKeyFactory : global::Borland.Delphi.ComponentClassType
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Instance;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ForeignKeyFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey).TypeHandle;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ForeignKeyFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory.Instance = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance()
				{
					object a;
					a = (new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey());
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Guard so that Dispose frees the lists once; a second call does nothing.
			/// </summary>
			protected internal bool Disposed_;

			/// <summary>
			/// Constraint name, taken from the identifier after the first keyword of the clause;
			/// Reset sets it to null.
			/// </summary>
			public string FConstraintName;

			/// <summary>
			/// Key columns from the first parenthesized list, in order. They are matched by index
			/// with FReferencedColumns.
			/// </summary>
			public ArrayList FKeyColumns;

			/// <summary>
			/// Table named just before the second list. Reset does not touch it, so it holds the
			/// last parsed value until a later parse overwrites it.
			/// </summary>
			public string FReferencedTableName;

			/// <summary>
			/// Referenced columns from the second parenthesized list, in the same order as
			/// FKeyColumns.
			/// </summary>
			public System.Collections.ArrayList FReferencedColumns;
			/// <summary>
			/// Both lists are created up front so that Reset and ParseColumnList can use them
			/// without null checks.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXMySqlForeignKey() : base()
			{
				FKeyColumns = new System.Collections.ArrayList();
				FReferencedColumns = new System.Collections.ArrayList();
			}
			/// <summary>
			/// FreeAndNil works through a temporary object whose result is cast back, which leaves
			/// both list fields null. After this the holder must not be reset or reused.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					System.Object a;
					a = (FKeyColumns);
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
					FKeyColumns = a as System.Collections.ArrayList;
					System.Object b;
					b = (FReferencedColumns);
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
					FReferencedColumns = b as System.Collections.ArrayList;
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// Prepares the holder for the next parse attempt. FindForeignKey calls it before every
			/// try, so names gathered by a failed partial parse do not carry over into the next
			/// candidate.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void Reset()
			{
				FConstraintName = null;
				FKeyColumns.Clear();
				FReferencedColumns.Clear();
				return;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Free()
			{
				global::Borland.Delphi.TObjectHelper.Free(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
			public global::Borland.Delphi.ComponentClassType ClassType()
			{
				return (global::Borland.Delphi.TObjectHelper.ClassType(this));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static string ClassName(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassName(Self));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static bool ClassNameIs(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self, global::System.String Name)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
			public static global::Borland.Delphi.ComponentClassType ClassParent(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassParent(Self));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static global::System.Type ClassInfo(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self)
			{
				return (global::Borland.Delphi.TObjectHelper.ClassInfo(Self));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static bool InheritsFrom(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self, global::Borland.Delphi.ComponentClassType AClass)
			{
				return (global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static global::System.Reflection.MemberInfo MethodAddress(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self, global::System.String AName)
			{
				return (global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::Borland.Delphi.TMethodAttribute(4u)]
			public static string MethodName(TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey.ForeignKeyFactory Self, System.Reflection.MemberInfo ACode)
			{
				return (global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public object FieldAddress(global::System.String AName)
			{
				return (global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName));
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Dispatch(ref object Message)
			{
				global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySqlForeignKey()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}
		}

		#endregion

		/// <summary>
		/// Shared tokenizer used by every parser in this class. It is null until EnsureScanner2
		/// runs, and both FindForeignKey and Dispose set it back to null.
		/// </summary>
		protected internal TDBXSqlScanner FScanner;

		/// <summary>
		/// Cached by SetContext from a vendor property. It drives IsDefaultCharSetUnicode and the
		/// Unicode flag that PopulateDataTypes sets.
		/// </summary>
		internal bool unicodeDefault;

		internal const string UnicodeEncodingName = "UnicodeEncoding";
		internal const char YChar = 'Y';
		internal const char AChar = 'A';
		internal const string AutoIncrementKeyword = "auto_increment";
		internal const string IntegerKeyword = "integer";
		internal const string IntKeyword = "int";
		internal const string DecimalKeyword = "decimal";
		internal const string DecKeyword = "dec";
		internal const string TableKeyword = "TABLE";
		internal const string ConstraintKeyword = "CONSTRAINT";
		internal const string ForeignKeyword = "FOREIGN";
		internal const string KeyKeyword = "KEY";
		internal const string ReferencesKeyword = "REFERENCES";
		internal const char QuoteChar = '\'';
		internal const string YearKeyword = "year";
		internal const string CurrentTimestampKeyword = "CURRENT_TIMESTAMP";
		internal const string PrimaryKeyword = "PRIMARY";
		internal const string ProcedureKeyword = "PROCEDURE";
		internal const string FunctionKeyword = "FUNCTION";
		internal const string BeginKeyword = "BEGIN";
		internal const string CreateKeyword = "CREATE";
		internal const string DefinerKeyword = "DEFINER";
		internal const string ReturnsKeyword = "RETURNS";
		internal const string CharacterKeyword = "CHARACTER";
		internal const string SetKeyword = "SET";
		internal const string Utf8Name = "utf8";
		internal const string InKeyword = "IN";
		internal const string OutKeyword = "OUT";
		internal const string InOutKeyword = "INOUT";
		internal const string UnsignedKeyword = "UNSIGNED";
		internal const string NotKeyword = "NOT";
		internal const string NullKeyword = "NULL";
		internal const string BinaryKeyword = "BINARY";
		internal const string VarBinaryKeyword = "VARBINARY";
		/// <summary>
		/// Fallback size returned by the cursors' FindStringSize for ordinals that have no matching
		/// source column.
		/// </summary>
		internal const System.Byte DefaultStringSize = 128;
		/// <summary>
		/// Codes under which EnsureScanner2 registers sixteen keywords. NextToken returns the code
		/// for a registered word, and the parsers test these codes as plain numbers: 5 to 7 for
		/// parameter modes, 3 before a return type, 4 and 10 to 16 while scanning type properties,
		/// and 12 and 13 for the definer.
		/// </summary>
		internal const System.Byte RegisteredIdOne = 1;
		internal const System.Byte RegisteredIdTwo = 2;
		internal const System.Byte RegisteredIdThree = 3;
		internal const System.Byte RegisteredIdFour = 4;
		internal const System.Byte RegisteredIdFive = 5;
		internal const System.Byte RegisteredIdSix = 6;
		internal const System.Byte RegisteredIdSeven = 7;
		internal const System.Byte RegisteredIdEight = 8;
		internal const System.Byte RegisteredIdNine = 9;
		internal const System.Byte RegisteredIdTen = 10;
		internal const System.Byte RegisteredIdEleven = 11;
		internal const System.Byte RegisteredIdTwelve = 12;
		internal const System.Byte RegisteredIdThirteen = 13;
		internal const System.Byte RegisteredIdFourteen = 14;
		internal const System.Byte RegisteredIdFifteen = 15;
		internal const System.Byte RegisteredIdSixteen = 16;
		#region -Delphi

		/// <summary>
		/// Factory for the reader itself, chained to the base reader factory through FClassParent.
		/// CreateInstance is declared new, so it is reached only through a reference typed as this
		/// factory.
		/// </summary>
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class MetaDataReaderFactory : global::Borland.Data.TDBXBaseMetaDataReader.ReaderFactory
		{
			public static TDBXMySqlCustomMetaDataReader.MetaDataReaderFactory Instance25;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MetaDataReaderFactory()
			{
				FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader).TypeHandle;
				FClassParent = Borland.Data.TDBXBaseMetaDataReader.ReaderFactory.Instance;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MetaDataReaderFactory()
			{
				Borland.Data.TDBXMySqlCustomMetaDataReader.MetaDataReaderFactory.Instance25 = new Borland.Data.TDBXMySqlCustomMetaDataReader.MetaDataReaderFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual new object CreateInstance()
			{
				object a;
				a = (new TDBXMySqlCustomMetaDataReader());
				return a;
			}
		}

		#endregion

		/// <summary>
		/// Frees the scanner before the base disposal and sets the guard afterwards, so a second
		/// Dispose does nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				System.Object a;
				a = (FScanner);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FScanner = a as global::Borland.Data.TDBXSqlScanner;
				base.Dispose();
				Disposed_ = true;
			}
			return;
		} // Dispose
		/// <summary>
		/// Pattern shared by most Fetch overrides: CompareVersion against a version string from
		/// resources chooses between the base reader's query and a local answer. Here the local
		/// answer is an empty cursor with collection number 3 and the standard schema columns, so
		/// callers still get the expected column layout, only with no rows.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchSchemas(global::System.String Catalog)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229170)) >= 0)
			{
				a = (base.FetchSchemas(Catalog));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateSchemasColumns();
				a = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(3, Strings.ResourceStrings.ResolveString(229194), b));
			}
			return a;
		} // FetchSchemas
		/// <summary>
		/// At or above the threshold the base query is used. Otherwise, if a table type filter is
		/// given and lacks a resource substring, an empty cursor is returned; a null TableType
		/// counts as no filter. In every other case SqlForTables runs, optionally narrowed to one
		/// name, and TDBXMySql4TablesCursor reshapes its rows.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchTables(global::System.String Catalog, global::System.String Schema, global::System.String TableName, global::System.String TableType)
		{
			bool a;
			Borland.Data.TDBXTableStorage b;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229212)) >= 0)
			{
				b = (base.FetchTables(Catalog, Schema, TableName, TableType));
			}
			else
			{
				TDBXTableStorage c;
				Borland.Data.TDBXColumnDescriptor[] e;
				e = TDBXMetaDataCollectionColumns.CreateTablesColumns();
				if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableType))
				{
					a = (TableType.IndexOf(Strings.ResourceStrings.ResolveString(229236)) < 0);
				}
				else
				{
					a = false;
				}
				if (a)
				{
					b = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(4, Strings.ResourceStrings.ResolveString(229250), e));
				}
				else
				{
					string f;
					f = (SqlForTables);
					if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableName))
					{
						// The name is embedded as a literal: each backslash is doubled and each
						// single quote is doubled, so the name a'b\c is inserted as a''b\\c
						// between the two resource fragments.
						f = f + Strings.ResourceStrings.ResolveString(229266) + TableName.Replace("\\", "\\\\").Replace("'", "''") + Strings.ResourceStrings.ResolveString(229284);
					}
					// The raw cursor c is passed to TDBXMySql4TablesCursor, which serves its rows
					// under the standard table columns.
					c = (FContext.ExecuteQuery(f, null, null));
					b = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor(this, e, c));
				}
			}
			return b;
		} // FetchTables
		/// <summary>
		/// Below the threshold, views are reported as an empty collection number 5 rather than
		/// queried.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchViews(global::System.String Catalog, global::System.String Schema, global::System.String View)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229290)) >= 0)
			{
				a = (base.FetchViews(Catalog, Schema, View));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateViewsColumns();
				a = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(5, Strings.ResourceStrings.ResolveString(229314), b));
			}
			return a;
		} // FetchViews
		/// <summary>
		/// Unlike the other overrides, both branches wrap their cursor in
		/// TDBXMySqlColumnsTableCursor, so the type-code remapping in its GetInt32 applies
		/// whichever way the version check goes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchColumns(global::System.String Catalog, global::System.String Schema, global::System.String Table)
		{
			Borland.Data.TDBXTableStorage a;
			TDBXTableStorage b;
			TDBXTableStorage c;
			TDBXTableStorage e;
			Borland.Data.TDBXColumnDescriptor[] f;
			f = TDBXMetaDataCollectionColumns.CreateColumnsColumns();
			string[] h, i;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229328)) >= 0)
			{
				// Names and values are paired by position: catalog, schema and table fill slots 0
				// to 2, and null arguments are passed through as given.
				h = new System.String[3];
				h[0] = Strings.ResourceStrings.ResolveString(229352);
				h[1] = Strings.ResourceStrings.ResolveString(229380);
				h[2] = Strings.ResourceStrings.ResolveString(229406);
				i = new System.String[3];
				i[0] = Catalog;
				i[1] = Schema;
				i[2] = Table;
				a = (FContext.ExecuteQuery(SqlForColumns, h, i));
				// The raw cursor a is kept alongside its sanitized wrapper e. The wrapper supplies
				// the standard columns, while TDBXMySqlColumnsTableCursor reads raw columns 12 and
				// 13 of a to answer ordinals 14 and 16.
				e = (new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 7, Strings.ResourceStrings.ResolveString(229430), f, a));
				c = (new TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor(this, true, a, e));
			}
			else
			{
				// The fallback cursor serves as both original and sanitized source with Version5
				// false. Ordinal 16 therefore comes from the fallback cursor's own GetBoolean,
				// which is the parsed unsigned flag, and ordinal 14 is always false.
				b = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor(this, f, SqlForColumns, Table));
				c = (new TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor(this, false, b, b));
			}
			return c;
		} // FetchColumns
		/// <summary>
		/// Below the threshold, indexes come from TDBXMySql4IndexesCursor, which runs SqlForIndexes
		/// table by table.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchIndexes(global::System.String Catalog, global::System.String Schema, global::System.String Table)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229448)) >= 0)
			{
				a = (base.FetchIndexes(Catalog, Schema, Table));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateIndexesColumns();
				a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor(this, b, SqlForIndexes, Table));
			}
			return a;
		} // FetchIndexes
		/// <summary>
		/// Below the threshold, TDBXMySql4IndexColumnsCursor runs SqlForIndexColumns per table and
		/// keeps only rows of the named index when one is given.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchIndexColumns(global::System.String Catalog, global::System.String Schema, global::System.String Table, global::System.String Index)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229472)) >= 0)
			{
				a = (base.FetchIndexColumns(Catalog, Schema, Table, Index));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateIndexColumnsColumns();
				a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor(this, b, SqlForIndexColumns, Table, Index));
			}
			return a;
		} // FetchIndexColumns
		/// <summary>
		/// Below the threshold, foreign keys are recovered by parsing the text returned by
		/// SqlForForeignKeys rather than read from a catalog query.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchForeignKeys(global::System.String Catalog, global::System.String Schema, global::System.String Table)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229496)) >= 0)
			{
				a = (base.FetchForeignKeys(Catalog, Schema, Table));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateForeignKeysColumns();
				a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor(this, b, SqlForForeignKeys, Table));
			}
			return a;
		} // FetchForeignKeys
		/// <summary>
		/// The fallback cursor reuses SqlForForeignKeys, the same query as FetchForeignKeys, and
		/// yields one row per key column of each matching clause.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchForeignKeyColumns(global::System.String Catalog, global::System.String Schema, global::System.String Table, global::System.String ForeignKeyName, global::System.String PrimaryCatalog, global::System.String PrimarySchema, global::System.String PrimaryTable, global::System.String PrimaryKeyName)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229520)) >= 0)
			{
				a = (base.FetchForeignKeyColumns(Catalog, Schema, Table, ForeignKeyName, PrimaryCatalog, PrimarySchema, PrimaryTable, PrimaryKeyName));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateForeignKeyColumnsColumns();
				a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor(this, b, SqlForForeignKeys, Table, ForeignKeyName, PrimaryTable, PrimaryKeyName));
			}
			return a;
		} // FetchForeignKeyColumns
		/// <summary>
		/// Below the threshold an empty procedures collection (number 13) is returned.
		/// FetchProcedureNames goes through this override, so its lists stay empty in that case.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchProcedures(global::System.String Catalog, global::System.String Schema, global::System.String ProcedureName, global::System.String ProcType)
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229544)) >= 0)
			{
				a = (base.FetchProcedures(Catalog, Schema, ProcedureName, ProcType));
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateProceduresColumns();
				a = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(13, Strings.ResourceStrings.ResolveString(229568), b));
			}
			return a;
		} // FetchProcedures
		/// <summary>
		/// The branches are reversed compared with the other overrides: at or above the threshold
		/// the local TDBXMySqlProcedureSourcesCursor runs, below it an empty cursor is returned,
		/// and the base query is never used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchProcedureSources(global::System.String Catalog, global::System.String Schema, global::System.String Procedure)
		{
			Borland.Data.TDBXTableStorage a;
			Borland.Data.TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreateProcedureSourcesColumns();
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229592)) >= 0)
			{
				a = (new TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor(this, b, SqlForProcedureSources, Schema, Procedure));
			}
			else
			{
				a = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(14, Strings.ResourceStrings.ResolveString(229616), b));
			}
			return a;
		} // FetchProcedureSources
		/// <summary>
		/// At or above the threshold, parameters are parsed out of procedure source text, so the
		/// cursor is given SqlForProcedureSources and is then wrapped in the base columns cursor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchProcedureParameters(global::System.String Catalog, global::System.String Schema, global::System.String Procedure, global::System.String Parameter)
		{
			Borland.Data.TDBXTableStorage a;
			Borland.Data.TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreateProcedureParametersColumns();
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229652)) >= 0)
			{
				a = (new TDBXBaseMetaDataReader.TDBXColumnsTableCursor(this,
				true, new TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor(this, b, SqlForProcedureSources, Schema,
				Procedure, Parameter)));
			}
			else
			{
				a = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(15, Strings.ResourceStrings.ResolveString(229676), b));
			}
			return a;
		} // FetchProcedureParameters
		/// <summary>
		/// Below the threshold, users are reported as an empty collection number 20.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Data.TDBXTableStorage FetchUsers()
		{
			Borland.Data.TDBXTableStorage a;
			if (CompareVersion(Strings.ResourceStrings.ResolveString(229718)) >= 0)
			{
				a = (base.FetchUsers());
			}
			else
			{
				Borland.Data.TDBXColumnDescriptor[] b;
				b = TDBXMetaDataCollectionColumns.CreateUsersColumns();
				a = (new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(20, Strings.ResourceStrings.ResolveString(229742), b));
			}
			return a;
		} // FetchUsers
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetContext(global::Borland.Data.TDBXProviderContext Context)
		{
			// The base context is set first. unicodeDefault is computed once here and is not
			// refreshed later.
			base.SetContext(Context);
			// CompareStrings returns 0 on an exact (ordinal) match, so unicodeDefault is true only when the
			// vendor property equals the resource string.
			unicodeDefault = Borland.Delphi.Units.System.CompareStrings(Context.GetVendorProperty(Strings.ResourceStrings.ResolveString(229756)),
			Strings.ResourceStrings.ResolveString(229790)) == 0;
		} // SetContext
		/// <summary>
		/// Virtual hook behind DefaultCharSetUnicode; it returns the value cached by SetContext.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual bool IsDefaultCharSetUnicode()
		{
			bool a;
			a = unicodeDefault;
			return a;
		} // IsDefaultCharSetUnicode
		/// <summary>
		/// When the default character set is Unicode or the version check passes, every description
		/// with DbxDataType 1 is flagged as supporting the Unicode option before the base fills the
		/// hash and the list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void PopulateDataTypes(Borland.Data.TDBXObjectStore Hash, global::System.Collections.ArrayList Types, Borland.Data.TDBXDataTypeDescription[] Descr)
		{
			if (unicodeDefault ||
			CompareVersion(Strings.ResourceStrings.ResolveString(229802)) >= 0)
			{
				int e = 0;
				TDBXDataTypeDescription a;
				// The loop bound is length - 1 and is then incremented. For three descriptions b
				// becomes 3 and c runs 0, 1, 2; a null or empty array gives b = -1, and the loop
				// is skipped.
				int b = (Descr != null ? Descr.Length : 0) - 1;
				int c = e;
				if (b >= c)
				{
					b++;
					do
					{
						a = Descr[c];
						if (a.DbxDataType == 1)
						{
							a.UnicodeOptionSupported = true;
						}
						c++;
					}
					while (c != b);
				}
			}
			base.PopulateDataTypes(Hash, Types, Descr);
		} // PopulateDataTypes
		/// <summary>
		/// Runs SqlForTables and collects column 0 of each row. The cursor is closed and freed
		/// here, and the caller owns the returned list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal System.Collections.ArrayList GetTables()
		{
			TDBXTableStorage a;
			ArrayList c;
			ArrayList b;
			a = (FContext.ExecuteQuery(SqlForTables, null, null));
			c = new System.Collections.ArrayList();
			while (a.Next())
			{
				c.Add((((a)).GetAsString(0)));
			}
			a.Close();
			a.Free();
			b = c;
			return b;
		} // GetTables
		/// <summary>
		/// Looks the name up in DataTypeHash. An unknown name yields 0, which matches none of the
		/// cases in FormatTypeName.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual int FindDataType(string TypeName)
		{
			int b;
			TDBXDataTypeDescription a;
			global::Borland.Data.TDBXObjectStore c = DataTypeHash;
			a = c[TypeName] as global::Borland.Data.TDBXDataTypeDescription;
			if (a != null)
			{
				b = a.DbxDataType;
			}
			else
			{
				b = 0;
			}
			return b;
		} // FindDataType
		/// <summary>
		/// Creates a scanner only when none exists, configured with the reader's identifier
		/// quoting, and registers sixteen resource keywords under codes 1 to 16. Because
		/// FindForeignKey frees the scanner after each search, one fetch may rebuild it many times.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EnsureScanner2()
		{
			TDBXSqlScanner a;
			if (FScanner == null)
			{
				a = new TDBXSqlScanner(SqlIdentifierQuoteChar, SqlIdentifierQuotePrefix, SqlIdentifierQuoteSuffix);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229826), RegisteredIdOne);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229848), RegisteredIdTwo);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229868), RegisteredIdThree);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229886), RegisteredIdFour);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229900), RegisteredIdFive);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229908), RegisteredIdSix);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229918), RegisteredIdSeven);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229932), RegisteredIdEight);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229954), RegisteredIdNine);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229964), RegisteredIdTen);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229976), RegisteredIdEleven);
				a.RegisterId(Strings.ResourceStrings.ResolveString(229996), RegisteredIdTwelve);
				a.RegisterId(Strings.ResourceStrings.ResolveString(230012), RegisteredIdThirteen);
				a.RegisterId(Strings.ResourceStrings.ResolveString(230030), RegisteredIdFourteen);
				a.RegisterId(Strings.ResourceStrings.ResolveString(230040), RegisteredIdFifteen);
				a.RegisterId(Strings.ResourceStrings.ResolveString(230052), RegisteredIdSixteen);
				FScanner = (a);
			}
			return;
		} // EnsureScanner2
		/// <summary>
		/// Fills two parallel lists from the procedures collection: column 2 goes into PtrFuncs and
		/// column 3 into Bodies, at matching indexes. The lists are appended to, not cleared first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void FetchProcedureNames(string Schema, string Procedure, ArrayList PtrFuncs, global::System.Collections.ArrayList Bodies)
		{
			TDBXTableStorage a;
			// Fetch procedures
			a = (FetchProcedures(null, Schema, Procedure, null));
			while (a.Next())
			{
				PtrFuncs.Add((((a)).GetAsString(2)));
				Bodies.Add((((a)).GetAsString(3)));
			}
			a.Close();
			a.Free();
			return;
		} // FetchProcedureNames
		/// <summary>
		/// Accepts only a source that starts with registered token 12, then 13, then the symbol
		/// '=', then identifier token -2, whose text is returned. Any other start yields null. The
		/// call reinitializes the shared scanner, so any scan already in progress is lost.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string ParseDefiner(string ProcedureSource)
		{
			int a;
			string c;
			string b = null;
			EnsureScanner2();
			FScanner.Init(ProcedureSource);
			a = FScanner.NextToken();
			if (a == 12)
			{
				a = FScanner.NextToken();
				if (a == 13)
				{
					// =
					a = FScanner.NextToken();
					if ((a == -9) && (FScanner.Symbol == '='))
					{
						a = FScanner.NextToken();
						if (a == -2)
						{
							b = FScanner.Id;
						}
					}
				}
			}
			c = b;
			return c;
		} // ParseDefiner
		/// <summary>
		/// Rebuilds Params for one procedure. When PtrFuncBody matches a resource string, a return
		/// slot with ordinal 0 is added first and typed after the list. Each entry between the
		/// parentheses then becomes a TDBXMySqlParameter numbered from 1, so two listed parameters
		/// yield ordinals 1 and 2.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ParseProcedureParameters(string PtrFun, string PtrFuncBody, ArrayList Params)
		{
			// Entries are only removed from the list here; the objects themselves are not freed.
			Params.Clear();
			int b;
			TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter c;
			TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter f = null;
			if (Borland.Delphi.Units.System.CompareStrings(PtrFuncBody, Strings.ResourceStrings.ResolveString(230068)) == 0)
			{
				f = new TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter();
				f.FName = Strings.ResourceStrings.ResolveString(230088);
				f.FMode = Strings.ResourceStrings.ResolveString(230116);
				f.FOrdinal = 0;
				Params.Add((f));
			}
			EnsureScanner2();
			FScanner.Init(PtrFun);
			int k = 1;
			// (
			do
			{
				// Skips every token up to the first -6, the opening parenthesis of the parameter
				// list.
				b = FScanner.NextToken();
			}
			while (b != -6);
			do
			{
				// A new object is made for each entry, so list items are distinct, and each starts
				// with the resource default mode.
				c = new TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter();
				c.FMode = Strings.ResourceStrings.ResolveString(230132);
				b = FScanner.NextToken();
				// Codes 5, 6 and 7 are mode words. The word's text becomes the mode and the
				// scanner moves on to the name token.
				if (b == 5 || b == 6 || b == 7)
				{
					c.FMode = FScanner.Id;
					FScanner.NextToken();
				}
				c.FName = FScanner.Id;
				c.FOrdinal = k;
				// ParseColumnType continues the same scan because TypeText is null, and it returns
				// the token that ended the type; -3, a comma, means another parameter follows.
				b = ParseColumnType(null, c);
				Params.Add((c));
				k++;
			}
			while (b == -3);
			// After the list, token 3 introduces the return type. It is parsed into the return
			// slot only if one was created.
			b = FScanner.NextToken();
			if (f != null && b == 3)
			{
				ParseColumnType(null, f);
			}
			return;
		} // ParseProcedureParameters
		/// <summary>
		/// Parses type text into Column. The first token gives the type name, an optional
		/// parenthesized list gives precision and scale, and later tokens set flags until a comma
		/// (-3), the end (-1) or token 4 is met; that token is returned. With null TypeText it
		/// keeps reading the scanner from where the caller left it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int ParseColumnType(string TypeText, TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType Column)
		{
			if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(TypeText))
			{
				EnsureScanner2();
				FScanner.Init(TypeText);
			}
			FScanner.NextToken();
			Column.FDataType = Borland.Vcl.Units.SysUtils.WideLowerCase(FScanner.Id);
			// Defaults
			Column.FPrecision = 0;
			Column.FScale = 0;
			Column.FUnsigned = false;
			Column.FUnicode = false;
			Column.FNotnull = false;
			// The two checks below swap the name for an alternate spelling from resources. They
			// run in order, so a name produced by the first check can still match the second.
			if (Borland.Delphi.Units.System.CompareStrings(Column.FDataType, Strings.ResourceStrings.ResolveString(230140)) == 0)
			{
				Column.FDataType = Strings.ResourceStrings.ResolveString(230158);
			}
			if (Borland.Delphi.Units.System.CompareStrings(Column.FDataType, Strings.ResourceStrings.ResolveString(230168)) == 0)
			{
				Column.FDataType = Strings.ResourceStrings.ResolveString(230178);
			}
			// Token -6 opens the size list. For x(10,2) the scan reads 10 as precision, then a
			// comma, then 2 as scale, then the closing -7.
			int u = FScanner.NextToken();
			if (u == -6)
			{
				// (
				u = FScanner.NextToken();
				// Numbers arrive as token -8 and their Id text is converted with
				// ParseIntOrMinusOne, so text that cannot be converted stores -1 instead of
				// failing the parse.
				if (u == -8)
				{
					// Precision
					Column.FPrecision = ParseIntOrMinusOne(FScanner.Id);
					u = FScanner.NextToken();
					if (u == -3)
					{
						// ,
						u = FScanner.NextToken();
						if (u == -8)
						{
							// Scale
							Column.FScale = ParseIntOrMinusOne(FScanner.Id);
							u = FScanner.NextToken();
						}
					}
				}
				// Anything else inside the parentheses, such as extra values, is skipped up to the
				// closing -7. The token after it starts the property scan.
				if (u != -7)
				{
					// Not )
					do
					{
						u = FScanner.NextToken();
					}
					while (u != -7);
				}
				u = FScanner.NextToken();
			}
			// Scan type properties
			for (;;)
			{
				// Property loop. Codes 11 and 10 set flags, code 16 may rename the type, and code
				// 14 reads ahead one token: a comma or code 4 right after it ends the type at
				// once, while 15 is consumed. Tokens not listed are ignored.
				switch (u)
				{
					case -3:
					case -1:
					case 4:
						return u;
					case 11:
						Column.FUnsigned = true;
						break;
					case 10:
						Column.FUnicode = true;
						break;
					case 16:
						// Code 16 changes the type only when it equals one of two resource names,
						// and it stores the lower-cased replacement.
						if (Borland.Delphi.Units.System.CompareStrings(Column.FDataType, Strings.ResourceStrings.ResolveString(230196)) == 0)
						{
							Column.FDataType = Borland.Vcl.Units.SysUtils.WideLowerCase(Strings.ResourceStrings.ResolveString(230214));
						}
						else if (Borland.Delphi.Units.System.CompareStrings(Column.FDataType, Strings.ResourceStrings.ResolveString(230236)) == 0)
						{
							Column.FDataType = Borland.Vcl.Units.SysUtils.WideLowerCase(Strings.ResourceStrings.ResolveString(230248));
						}
						break;
					case 14:
						u = FScanner.NextToken();
						if (u == 15)
						{
							Column.FNotnull = false;
						}
						else if (u == -3 || u == 4)
						{
							return u;
						}
						break;
				}
				u = FScanner.NextToken();
			}
		} // ParseColumnType
		/// <summary>
		/// Replaces the last occurrence of F in Query with New, but only when the character just
		/// before it is the first character of SqlDefaultParameterMarker; the marker is removed
		/// along with F. If F is absent or starts at index 0, Query comes back unchanged. L_OK
		/// quotes New with the reader's identifier quoting.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string ReplaceNameSegment(string Query, string F, string New, bool L_OK)
		{
			int j;
			string a;
			int d = Query.LastIndexOf(F);
			j = d + (F?.Length ?? 0);
			string g = Query;
			// Query[1 + d - 1 - 1] is Query[d - 1], the character directly before the match.
			if (d > 0 && Query[1 + d - 1 - 1] == SqlDefaultParameterMarker[0])
			{
				// Stepping d back by one makes the kept prefix end before the marker, so both the
				// marker and F are replaced.
				d--;
				g = New;
				if (L_OK)
				{
					g = TDBXMetaDataUtil.QuoteIdentifier(g, SqlIdentifierQuoteChar, SqlIdentifierQuotePrefix, SqlIdentifierQuoteSuffix);
				}
				// CopyStringPart takes a 1-based start. With d = 5 and F of length 4, j = 9: characters 1..5
				// are kept, then the new text, then everything from position 10 onward.
				g = Borland.Delphi.Units.System.CopyStringPart(Query, 1, d - 0) + g + Borland.Delphi.Units.System.CopyStringPart(Query, j + 1, (Query?.Length ?? 0) - j);
			}
			a = g;
			return a;
		} // ReplaceNameSegment
		/// <summary>
		/// Converts decimal text with StrToInt and turns any exception into -1, so "12" gives 12
		/// while text StrToInt rejects gives -1. ExceptionObject is set during the handler and
		/// cleared before returning.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int ParseIntOrMinusOne(string Ascii)
		{
			int a;
			try
			{
				a = Borland.Vcl.Units.SysUtils.StrToInt(Ascii);
			}
			catch (System.Exception b)
			{
				Borland.Delphi.Units.System.ExceptionObject = b;
				a = -1;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return a;
		} // ParseIntOrMinusOne
		/// <summary>
		/// Reads a parenthesized, comma-separated identifier list and appends each name to Columns.
		/// The text (a, b) adds a and b and returns true. A missing opening parenthesis, an empty
		/// pair of parentheses, or a non-identifier after a comma returns false, possibly after
		/// some names were already added.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ParseColumnList(TDBXSqlScanner Scanner, System.Collections.ArrayList Columns)
		{
			int a;
			bool b;
			a = Scanner.NextToken();
			if (a != -6) // (
			{
				b = false;
			}
			else
			{
				a = Scanner.NextToken();
				if (a != -2)
				{
					b = false;
				}
				else
				{
					Columns.Add((Scanner.Id));
					a = Scanner.NextToken();
					if (a == -3)
					{
						do
						{
							a = Scanner.NextToken();
							if (a != -2)
							{
								return false;
							}
							Columns.Add((Scanner.Id));
							a = Scanner.NextToken();
						}
						while (a == -3); // ,
					}
					if (a != -7) // )
					{
						b = false;
					}
					else
					{
						b = true;
					}
				}
			}
			return b;
		} // ParseColumnList
		/// <summary>
		/// Matches a fixed sequence: keyword, constraint name, keyword, keyword, key column list,
		/// keyword, referenced table name, referenced column list. Each keyword is checked against
		/// a resource string with Scanner.IsKeyword. It returns at the first mismatch, which can
		/// leave FKey partly filled; FindForeignKey resets FKey before each attempt.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ParseForeignKeyClause(TDBXSqlScanner Scanner, TDBXMySqlForeignKey FKey)
		{
			int a;
			Scanner.NextToken();
			if (!Scanner.IsKeyword(Strings.ResourceStrings.ResolveString(230264)))
			{
				return false;
			}
			// Constraint name
			a = Scanner.NextToken();
			if (a != -2)
			{
				return false;
			}
			FKey.FConstraintName = Scanner.Id;
			Scanner.NextToken();
			if (!Scanner.IsKeyword(Strings.ResourceStrings.ResolveString(230288)))
			{
				return false;
			}
			Scanner.NextToken();
			if (!Scanner.IsKeyword(Strings.ResourceStrings.ResolveString(230306)))
			{
				return false;
			}
			// Fetch columns
			if (!ParseColumnList(Scanner, FKey.FKeyColumns))
			{
				return false;
			}
			Scanner.NextToken();
			if (!Scanner.IsKeyword(Strings.ResourceStrings.ResolveString(230316)))
			{
				return false;
			}
			// Referenced table name
			a = Scanner.NextToken();
			if (a != -2)
			{
				return false;
			}
			FKey.FReferencedTableName = Scanner.Id;
			return ParseColumnList(Scanner, FKey.FReferencedColumns);
		} // ParseForeignKeyClause
		/// <summary>
		/// Searches Source from Offset for a resource marker. At each hit it starts the scanner
		/// there and tries ParseForeignKeyClause. On success it returns the hit position plus 10 as
		/// the offset for the next search; if no hit parses, it returns -1. A hit at index 0 is
		/// never tried, because the loop requires a &gt; 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int FindForeignKey(string Source, int Offset, TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey ForeignKey)
		{
			int a = Source.IndexOf(Strings.ResourceStrings.ResolveString(230340), Offset);
			EnsureScanner2();
			System.Object h;
			if (a > 0)
			{
				do
				{
					// Offset moves 10 past the hit before parsing, so a failed attempt resumes
					// after it: a hit at 40 makes the next search start at 50.
					Offset = a + 10;
					FScanner.Init(Source, a);
					ForeignKey.Reset();
					if (ParseForeignKeyClause(FScanner, ForeignKey))
					{
						// The scanner is freed on both exits, so every later parse has to go
						// through EnsureScanner2 again.
						h = (FScanner);
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref h);
						FScanner = h as TDBXSqlScanner;
						return Offset;
					}
					a = Source.IndexOf(Strings.ResourceStrings.ResolveString(230364), Offset);
				}
				while (a > 0);
			}
			h = (FScanner);
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref h);
			FScanner = h as TDBXSqlScanner;
			return -1;
		} // FindForeignKey
		#region -Access

		/// <summary>
		/// Get DefaultCharSetUnicode property.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public bool DefaultCharSetUnicode
		{
			// Read-only view that goes through the virtual IsDefaultCharSetUnicode, so an override
			// in a subclass is honored.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool a;
				a = IsDefaultCharSetUnicode();
				return a;
			}
		} // DefaultCharSetUnicode
		/// <summary>
		/// Each call runs a fresh query through GetTables and returns a new list owned by the
		/// caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal System.Collections.ArrayList TableNameList()
		{
			return GetTables();
		} // TableNameList

		#endregion

		#region -Lifecycle

		/// <summary>
		/// Forces the unit type initializer before any of the reader's static state is used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXMySqlCustomMetaDataReader()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXMySqlCustomMetaDataReader() : base()
		{
		}

		#endregion

		public partial class TDBXMySql4TablesCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			/// <summary>
			/// TDBXMySql4TablesCursor reshapes the rows of SqlForTables. Only ordinals 2 and 3
			/// carry values: the table name from source column 0 and a fixed resource string. All
			/// other ordinals read as null, and row movement is left to the wrapped cursor.
			/// </summary>
			internal const System.Byte FirstOrdinal = 0;
			#region -Delphi

			/// <summary>
			/// Factory chained to the sanitized-cursor factory; CreateInstance passes its arguments
			/// straight to the constructor.
			/// </summary>
			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class Tables4CursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor.Tables4CursorFactory Instance20;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public Tables4CursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static Tables4CursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor.Tables4CursorFactory.Instance20 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor.Tables4CursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, Borland.Data.TDBXTableStorage Cursor)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4TablesCursor(Reader, Columns, Cursor));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Kept in step with GetString: the ordinals reported as non-null here are exactly the
			/// ones GetString fills.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				if (Ordinal == 2 || Ordinal == 3)
				{
					a = false;
				}
				else
				{
					a = true;
				}
				return a;
			} // IsNull
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				string a;
				switch (Ordinal)
				{
					case 2:
						a = base.GetString(0);
						break;
					case 3:
						a = Strings.ResourceStrings.ResolveString(650454);
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			/// <summary>
			/// Ordinal 2 takes the declared size of source column 0, where the name comes from;
			/// every other ordinal uses DefaultStringSize, 128.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a;
				// Source String Size
				if (Ordinal == 2)
				{
					a = SourceColumns[0].DataSize;
				}
				else
				{
					a = DefaultStringSize;
				}
				return a;
			} // FindStringSize

			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySql4TablesCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySql4TablesCursor

		/// <summary>
		/// Adjusts the standard columns cursor. For rows whose ordinal 16 flag is true it shifts
		/// certain data type codes, and it reads ordinals 14 and 16 from the original cursor rather
		/// than from the sanitized one.
		/// </summary>
		public class TDBXMySqlColumnsTableCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXColumnsTableCursor
		{
			#region -Delphi

			/// <summary>
			/// Declared new to hide the base factory of the same name. Its CreateInstance takes the
			/// extra Version5 and Original arguments this cursor needs.
			/// </summary>
			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public new class ColumnsTableCursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXColumnsTableCursor.ColumnsTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor.ColumnsTableCursorFactory Instance21;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ColumnsTableCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXColumnsTableCursor.ColumnsTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ColumnsTableCursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor.ColumnsTableCursorFactory.Instance21 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor.ColumnsTableCursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, bool Version5, Borland.Data.TDBXTableStorage Original, Borland.Data.TDBXTableStorage Sanitized)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnsTableCursor(Reader, Version5, Original, Sanitized));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Raw cursor kept for columns the sanitized wrapper does not expose. In the fallback
			/// branch of FetchColumns it is the same object as the sanitized source.
			/// </summary>
			internal TDBXTableStorage originalCursor;
			/// <summary>
			/// True only for the parameterized-query branch of FetchColumns; it selects how
			/// ordinals 14 and 16 are read.
			/// </summary>
			internal bool isVersion5;
			/// <summary>
			/// Ordinal of the data type column, the only ordinal whose value GetInt32 rewrites.
			/// </summary>
			internal const System.Byte DataTypeOrdinal = 12;
			internal const System.Byte SubTypeOrdinal = 13;
			/// <summary>
			/// The base receives false and the sanitized cursor; the original cursor is stored only
			/// for use in GetBoolean.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXMySqlColumnsTableCursor(TDBXMySqlCustomMetaDataReader Reader, bool Version5, TDBXTableStorage Original, TDBXTableStorage Sanitized) : base(Reader, false, Sanitized)
			{
				originalCursor = Original;
				isVersion5 = Version5;
			} // .ctor
			/// <summary>
			/// When ordinal 12 is read and GetBoolean(16) is true, codes 5, 6, 18 and 28 become 12,
			/// 13, 19 and 29. Other codes, and rows where the flag is false, pass through
			/// unchanged, so a flagged row with base code 5 reports 12.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int a;
				bool b;
				a = base.GetInt32(Ordinal);
				if (Ordinal == DataTypeOrdinal)
				{
					b = GetBoolean(16);
					if (b)
					{
						switch (a)
						{
							case 5:
								a = 12;
								break;
							case 6:
								a = 13;
								break;
							case 18:
								a = 19;
								break;
							case 28:
								a = 29;
								break;
						}
					}
				}
				return a;
			} // GetInt32
			/// <summary>
			/// Ordinal 14 is true only when raw column 12 equals a resource string, and only in the
			/// parameterized-query branch. Ordinal 16 comes from raw column 13 there, and otherwise
			/// from the wrapped cursor's own ordinal 16.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 4);
				switch (Ordinal)
				{
					case 14:
						if (isVersion5)
						{
							a = (Borland.Delphi.Units.System.CompareStrings(originalCursor.GetString(12, ""),
							Strings.ResourceStrings.ResolveString(650484)) == 0);
						}
						else
						{
							a = false;
						}
						break;
					case 16:
						if (isVersion5)
						{
							a = originalCursor.GetAsBoolean(13);
						}
						else
						{
							a = originalCursor.GetBoolean(Ordinal);
						}
						break;
					default:
						a = base.GetBoolean(Ordinal);
						break;
				}
				return a;
			} // GetBoolean

			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySqlColumnsTableCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySqlColumnsTableCursor

		public partial class TDBXMySql4ColumnsCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.Runtime.InteropServices.ComVisible(false)]
			[global::System.CLSCompliant(false)]
			public class Columns4CursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor.Columns4CursorFactory Instance15;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public Columns4CursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static Columns4CursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor.Columns4CursorFactory.Instance15 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor.Columns4CursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string TableName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4ColumnsCursor(Reader, Columns, Sql, TableName));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Reader that supplies FContext, ParseColumnType, FindDataType and ReplaceNameSegment.
			/// The cursor runs sqlText once per table with the name spliced in and parses each
			/// row's type text in Next, so the getters answer for the current row without
			/// re-parsing.
			/// </summary>
			internal TDBXMySqlCustomMetaDataReader owner;
			/// <summary>
			/// Tables still to visit when several tables are read. When it is null, only
			/// currentTableName is read and the cursor ends when that table's rows run out.
			/// </summary>
			internal System.Collections.ArrayList tableNames;
			/// <summary>
			/// Index into tableNames; it is advanced before being read.
			/// </summary>
			internal int tableIndex;
			internal string sqlText;
			internal string currentTableName;
			/// <summary>
			/// 1-based column position within the current table. AdvanceTable resets it to 0 and
			/// Next increments it before exposing a row, so the first row reports 1 at ordinal 7.
			/// </summary>
			internal int position;
			/// <summary>
			/// Reused holder, overwritten by ParseColumnType on every row and freed in Close.
			/// </summary>
			internal TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType columnType;
			internal const System.Byte OrdinalZero = 0;
			internal const System.Byte OrdinalOne = 1;
			internal const System.Byte OrdinalTwo = 2;
			internal const System.Byte OrdinalThree = 3;
			internal const System.Byte OrdinalFour = 4;
			internal const System.Byte OrdinalFive = 5;
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySql4ColumnsCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}
			/// <summary>
			/// Close frees the query cursor, the table list and the type holder before the base
			/// disposal runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			#endregion

			/// <summary>
			/// When the current result set is exhausted it is closed and freed, and the next
			/// table's query is opened; tables with no rows are passed over. A table whose query
			/// fails ends the iteration, because AdvanceTable then returns false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				bool a;
				if (FCursor == null)
				{
					a = false;
				}
				else
				{
					while (!FCursor.Next())
					{
						FCursor.Close();
						FCursor.Free();
						FCursor = null;
						if (tableNames == null || !AdvanceTable())
						{
							return false;
						}
					}
					position++;
					// Source column 1 holds the type text. Parsing it here keeps columnType in
					// step with the row the getters read.
					owner.ParseColumnType(((FCursor)).GetAsString(1), columnType);
					a = true;
				}
				return a;
			} // Next
			/// <summary>
			/// Closes the query cursor before freeing it and clears all three owned fields, so Next
			/// returns false afterwards.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
				}
				System.Object a;
				a = (FCursor);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FCursor = a as Borland.Data.TDBXTableStorage;
				System.Object b;
				b = (tableNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				tableNames = b as System.Collections.ArrayList;
				System.Object c;
				c = (columnType);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
				columnType = c as TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType;
			} // Close
			/// <summary>
			/// Each getter calls CheckColumn with its own code before answering: 0 for IsNull, 26
			/// for strings, 6 for Int32 and 4 for Boolean.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				if (Ordinal == 0 || Ordinal == 1)
				{
					a = true;
				}
				else
				{
					a = false;
				}
				return a;
			} // IsNull
			/// <summary>
			/// Ordinal 2 is the table being read, 3 the name from source column 0, 4 the parsed
			/// type name, and 8 the text built by FormatTypeName.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 2:
						a = currentTableName;
						break;
					case 3:
						a = FCursor.GetAsString(0);
						break;
					case 8:
						a = FormatTypeName();
						break;
					case 4:
						a = columnType.FDataType;
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			/// <summary>
			/// Ordinals 5 and 6 give the parsed precision and scale and 7 the running position; all
			/// other ordinals give 0.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int a;
				CheckColumn(Ordinal, 6);
				switch (Ordinal)
				{
					case 5:
						a = columnType.FPrecision;
						break;
					case 6:
						a = columnType.FScale;
						break;
					default:
						if (Ordinal == 7)
						{
							a = position;
						}
						else
						{
							a = 0;
						}
						break;
				}
				return a;
			} // GetInt32
			/// <summary>
			/// Ordinal 10 tests source column 5, ordinal 9 source column 2, and ordinal 16 the
			/// parsed unsigned flag; ordinal 14 and every other ordinal are false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				CheckColumn(Ordinal, 4);
				bool a;
				switch (Ordinal)
				{
					case 10:
						a = IsAutoIncrement();
						break;
					case 9:
						a = IsNullable();
						break;
					case 16:
						a = columnType.FUnsigned;
						break;
					case 14:
						a = false;
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // GetBoolean
			#region -Access

			/// <summary>
			/// The sizes follow where GetString gets its text: ordinal 3 uses source column 0 and
			/// ordinal 8 uses source column 4.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a;
				switch (Ordinal)
				{
					case 3:
						a = SourceColumns[0].DataSize;
						break;
					case 8:
						a = SourceColumns[4].DataSize;
						break;
					default:
						a = DefaultStringSize;
						break;
				}
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Moves to the next table name when a list is present, splices it quoted into sqlText,
			/// and runs the query. A query error is caught and leaves a null cursor, which makes
			/// the result false. position restarts at 0 in either case.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceTable()
			{
				if (tableNames != null)
				{
					tableIndex++;
					if (tableIndex >= tableNames.Count)
					{
						return false;
					}
					currentTableName = (tableNames[tableIndex] as string);
				}
				string d = owner.ReplaceNameSegment(sqlText,
				Strings.ResourceStrings.ResolveString(650514),
				currentTableName, true);
				try
				{
					FCursor = (owner.FContext.ExecuteQuery(d, null, null));
				}
				catch (System.Exception c)
				{
					Borland.Delphi.Units.System.ExceptionObject = c;
					FCursor = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				position = 0;
				return FCursor != null;
			} // AdvanceTable
			/// <summary>
			/// Returns source column 4 unless it is null or equals a resource string. A non-empty
			/// value whose data type maps to code 1, 2, 10, 24 or 26 gets a resource prefix and
			/// suffix; for code 6 a different pair is added, and only when the type name equals a
			/// resource name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal string FormatTypeName()
			{
				int h;
				string a;
				string b = null;
				if (!FCursor.IsNull(4))
				{
					b = FCursor.GetAsString(4);
				}
				if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(b) && Borland.Delphi.Units.System.CompareStrings(b,
				Strings.ResourceStrings.ResolveString(650538)) != 0)
				{
					if ((b?.Length ?? 0) == 0)
					{
						// Empty
						b = null;
					}
					else
					{
						h = owner.FindDataType(columnType.FDataType);
						switch (h)
						{
							case 1:
							case 2:
							case 10:
							case 24:
							case 26:
								b = Strings.ResourceStrings.ResolveString(650600) + b + Strings.ResourceStrings.ResolveString(650606);
								break;
							case 6:
								if (Borland.Delphi.Units.System.CompareStrings(columnType.FDataType,
								Strings.ResourceStrings.ResolveString(650576)) == 0)
								{
									b = Strings.ResourceStrings.ResolveString(650588) + b + Strings.ResourceStrings.ResolveString(650594);
								}
								break;
						}
					}
				}
				a = b;
				return a;
			} // FormatTypeName
			/// <summary>
			/// True when source column 5 contains the resource marker anywhere in its text; a null
			/// column gives false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsAutoIncrement()
			{
				int a;
				bool b;
				bool c;
				if (!((FCursor)).IsNull(5))
				{
					string d;
					d = ((FCursor)).GetAsString(5);
					a = d.IndexOf(
					Strings.ResourceStrings.ResolveString(650612));
					b = a >= 0;
				}
				else
				{
					b = false;
				}
				c = b;
				return c;
			} // IsAutoIncrement
			/// <summary>
			/// True only when source column 2 is non-null and exactly equals the resource string.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsNullable()
			{
				bool a;
				if (FCursor.IsNull(2) || Borland.Delphi.Units.System.CompareStrings(
				Strings.ResourceStrings.ResolveString(650644), FCursor.GetAsString(2)) != 0)
				{
					a = false;
				}
				else
				{
					a = true;
				}
				return a;
			} // IsNullable
		} // TDBXMySql4ColumnsCursor

		public partial class TDBXMySql4IndexesCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.Runtime.InteropServices.ComVisible(false)]
			[global::System.CLSCompliant(false)]
			public class Indexes4CursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor.Indexes4CursorFactory Instance19;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public Indexes4CursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static Indexes4CursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor.Indexes4CursorFactory.Instance19 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor.Indexes4CursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string TableName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexesCursor(Reader, Columns, Sql, TableName));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Reader that runs the per-table queries. This cursor reports one row per distinct
			/// index, collapsing consecutive source rows that share both table and index name.
			/// </summary>
			internal TDBXMySqlCustomMetaDataReader owner;
			internal System.Collections.ArrayList tableNames;
			internal int tableIndex;
			internal string sqlText;
			internal string currentTable;
			/// <summary>
			/// True when source column 1 is non-null and false for the current row. It drives
			/// ordinals 4, 5 and 6.
			/// </summary>
			internal bool isNonUnique;
			internal string currentIndex;
			/// <summary>
			/// Table and index of the row last returned, saved at the start of Next so repeated
			/// rows can be detected.
			/// </summary>
			internal string previousIndex;
			internal string previousTable;
			internal const System.Byte OrdinalZero = 0;
			internal const System.Byte OrdinalOne = 1;
			internal const System.Byte OrdinalTwo = 2;
			internal const System.Byte OrdinalThree = 3;
			internal const System.Byte OrdinalFour = 4;
			internal const System.Byte OrdinalFive = 5;
			internal const System.Byte OrdinalSix = 6;
			internal const System.Byte OrdinalSeven = 7;
			internal const System.Byte OrdinalEight = 8;
			internal const System.Byte OrdinalNine = 9;
			internal const System.Byte OrdinalTen = 10;
			internal const System.Byte OrdinalEleven = 11;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// Rows of one index are merged only when they are adjacent; if the source interleaves
			/// indexes, the same index is reported again. A new table changes currentTable inside
			/// AdvanceTable, so an index name that repeats in the next table is still reported.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				bool a;
				if (FCursor == null)
				{
					a = false;
				}
				else
				{
					previousTable = currentTable;
					previousIndex = currentIndex;
					do
					{
						while (!FCursor.Next())
						{
							FCursor.Close();
							FCursor.Free();
							FCursor = null;
							if (tableNames == null || !AdvanceTable())
							{
								return false;
							}
						}
						// Recomputed for every row read, including rows that are skipped, so the
						// flag always matches the row actually returned.
						isNonUnique = ((((FCursor)).IsNull(1) || ((FCursor)).GetAsBoolean(1)) ? false : true);
						currentIndex = ((FCursor)).GetAsString(2);
					}
					while (Borland.Delphi.Units.System.CompareStrings(currentTable, previousTable) == 0 && Borland.Delphi.Units.System.CompareStrings(currentIndex, previousIndex) == 0);
					a = true;
				}
				return a;
			} // Next
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
				}
				System.Object a;
				a = (FCursor);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FCursor = a as Borland.Data.TDBXTableStorage;
				System.Object b;
				b = (tableNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				tableNames = b as System.Collections.ArrayList;
			} // Close
			/// <summary>
			/// Ordinal 4 is null exactly when GetNonUniqueIndexName returns null, that is, when
			/// isNonUnique is false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				switch (Ordinal)
				{
					case 0:
					case 1:
						a = true;
						break;
					case 4:
						a = (!isNonUnique);
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // IsNull
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 2:
						a = currentTable;
						break;
					case 3:
						a = currentIndex;
						break;
					case 4:
						a = GetNonUniqueIndexName();
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			/// <summary>
			/// Ordinal 5 is true when isNonUnique holds and the index name equals a resource
			/// string. Ordinal 6 repeats isNonUnique, and ordinal 7 is true for every row.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				CheckColumn(Ordinal, 4);
				bool a;
				switch (Ordinal)
				{
					case 5:
						int b;
						if (!isNonUnique || Borland.Delphi.Units.System.CompareStrings(
						Strings.ResourceStrings.ResolveString(650650), currentIndex) != 0)
						{
							b = 0;
						}
						else
						{
							b = 1;
						}
						a = ((b != 0) ? true : false);
						break;
					case 6:
						a = isNonUnique;
						break;
					case 7:
						a = true;
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // GetBoolean
			#region -Access

			/// <summary>
			/// Ordinals 3 and 4 both carry the index name, so both take the size of source column
			/// 2.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a;
				if (Ordinal == 3 || Ordinal == 4)
				{
					// Index name
					a = SourceColumns[2].DataSize;
				}
				else
				{
					a = DefaultStringSize;
				}
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Same flow as the columns cursor's AdvanceTable, but with no position to reset.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceTable()
			{
				if (tableNames != null)
				{
					tableIndex++;
					if (tableIndex >= tableNames.Count)
					{
						return false;
					}
					currentTable = (tableNames[tableIndex] as string);
				}
				string d = owner.ReplaceNameSegment(sqlText,
				Strings.ResourceStrings.ResolveString(650686),
				currentTable, true);
				try
				{
					FCursor = (owner.FContext.ExecuteQuery(d, null, null));
				}
				catch (System.Exception c)
				{
					Borland.Delphi.Units.System.ExceptionObject = c;
					FCursor = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				return FCursor != null;
			} // AdvanceTable
			/// <summary>
			/// Returns the index name only for rows with isNonUnique set, and null otherwise.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal string GetNonUniqueIndexName()
			{
				string a;
				string b = null;
				if (isNonUnique)
				{
					b = currentIndex;
				}
				a = b;
				return a;
			} // GetNonUniqueIndexName
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySql4IndexesCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySql4IndexesCursor

		public partial class TDBXMySql4IndexColumnsCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.Runtime.InteropServices.ComVisible(false)]
			[global::System.CLSCompliant(false)]
			public class IndexColumns4CursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor.IndexColumns4CursorFactory Instance18;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public IndexColumns4CursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static IndexColumns4CursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor.IndexColumns4CursorFactory.Instance18 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor.IndexColumns4CursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string TableName, string IndexName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4IndexColumnsCursor(Reader, Columns, Sql, TableName, IndexName));
					return a;
				}
			}

			#endregion

			internal TDBXMySqlCustomMetaDataReader owner;
			internal System.Collections.ArrayList tableNames;
			internal int tableIndex;
			internal string sqlText;
			/// <summary>
			/// When set, rows whose source column 2 differs from it are skipped; a nil filter
			/// passes every index.
			/// </summary>
			internal string indexFilter;
			internal string currentTable;
			internal string currentIndex;
			internal const System.Byte OrdinalZero = 0;
			internal const System.Byte OrdinalOne = 1;
			internal const System.Byte OrdinalTwo = 2;
			internal const System.Byte OrdinalThree = 3;
			internal const System.Byte OrdinalFour = 4;
			internal const System.Byte OrdinalFive = 5;
			internal const System.Byte OrdinalSix = 6;
			internal const System.Byte OrdinalSeven = 7;
			internal const System.Byte OrdinalEight = 8;
			internal const System.Byte OrdinalNine = 9;
			internal const System.Byte OrdinalTen = 10;
			internal const System.Byte OrdinalEleven = 11;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// Skipping carries on across tables, so a filter that matches nothing runs through
			/// every table before Next returns false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				bool a;
				if (FCursor == null)
				{
					a = false;
				}
				else
				{
					do
					{
						while (!FCursor.Next())
						{
							FCursor.Close();
							FCursor.Free();
							FCursor = null;
							if (tableNames == null || !AdvanceTable())
							{
								return false;
							}
						}
						currentIndex = ((FCursor)).GetAsString(2);
					}
					while (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(indexFilter) && Borland.Delphi.Units.System.CompareStrings(indexFilter, currentIndex) != 0);
					a = true;
				}
				return a;
			} // Next
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
				}
				System.Object a;
				a = (FCursor);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FCursor = a as Borland.Data.TDBXTableStorage;
				System.Object b;
				b = (tableNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				tableNames = b as System.Collections.ArrayList;
			} // Close
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				if (Ordinal == 0 || Ordinal == 1)
				{
					a = true;
				}
				else
				{
					a = false;
				}
				return a;
			} // IsNull
			/// <summary>
			/// Ordinal 4 passes source column 4 through unchanged; ordinals 2 and 3 come from the
			/// cursor's own state.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 2:
						a = currentTable;
						break;
					case 3:
						a = currentIndex;
						break;
					case 4:
						a = FCursor.GetAsString(4);
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			/// <summary>
			/// Ordinal 5 reads source column 3 as an integer; every other ordinal gives 0.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int a;
				CheckColumn(Ordinal, 6);
				if (Ordinal == 5)
				{
					a = FCursor.GetAsInt32(3);
				}
				else
				{
					a = 0;
				}
				return a;
			} // GetInt32
			/// <summary>
			/// Ordinal 6 is reported true for every row, and every other ordinal is false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 4);
				if (Ordinal == 6)
				{
					a = true;
				}
				else
				{
					a = false;
				}
				return a;
			} // GetBoolean
			#region -Access

			/// <summary>
			/// Ordinal 3 is sized from source column 2 and ordinal 4 from source column 4, matching
			/// where GetString reads them.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a;
				switch (Ordinal)
				{
					case 3:
						a = SourceColumns[2].DataSize;
						break;
					case 4:
						a = SourceColumns[4].DataSize;
						break;
					default:
						a = DefaultStringSize;
						break;
				}
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Splices the next table name into sqlText and runs it. A failed query leaves FCursor
			/// null, which ends the iteration.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceTable()
			{
				if (tableNames != null)
				{
					tableIndex++;
					if (tableIndex >= tableNames.Count)
					{
						return false;
					}
					currentTable = (tableNames[tableIndex] as string);
				}
				string d = owner.ReplaceNameSegment(sqlText,
				Strings.ResourceStrings.ResolveString(650738),
				currentTable, true);
				try
				{
					FCursor = (owner.FContext.ExecuteQuery(d, null, null));
				}
				catch (System.Exception c)
				{
					Borland.Delphi.Units.System.ExceptionObject = c;
					FCursor = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				return FCursor != null;
			} // AdvanceTable
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySql4IndexColumnsCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySql4IndexColumnsCursor

		public partial class TDBXMySql4ForeignKeyCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class ForeignKey4CursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor.ForeignKey4CursorFactory Instance17;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ForeignKey4CursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ForeignKey4CursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor.ForeignKey4CursorFactory.Instance17 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor.ForeignKey4CursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string TableName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyCursor(Reader, Columns, Sql, TableName));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Shared holder refilled by FindForeignKey on every match. GetString reads its
			/// constraint name, and Close frees it.
			/// </summary>
			public TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey FKey;

			internal TDBXMySqlCustomMetaDataReader owner;
			internal System.Collections.ArrayList tableNames;
			internal int tableIndex;
			internal string sqlText;
			/// <summary>
			/// Table name spliced into the query and reported as ordinal 2.
			/// </summary>
			internal string currentTableItem;
			/// <summary>
			/// Holds source column 1 of the current row; FindForeignKey scans this text for
			/// clauses.
			/// </summary>
			internal string currentTableName;
			/// <summary>
			/// Where the next clause search starts in that text. -1 means the current row is
			/// finished and a new row must be read; AdvanceTable sets it to -1.
			/// </summary>
			internal int searchOffset;
			internal const System.Byte OrdinalOne = 1;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// Returns once per parsed clause. It searches the current row's text from
			/// searchOffset, reads the next row when no further clause is found, and moves to the
			/// next table when rows run out. Two clauses in one text yield two rows from the same
			/// source row.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				bool a;
				if (FCursor == null)
				{
					a = false;
				}
				else
				{
					do
					{
						if (searchOffset < 0)
						{
							while (!FCursor.Next())
							{
								FCursor.Close();
								FCursor.Free();
								FCursor = null;
								if (tableNames == null || !AdvanceTable())
								{
									return false;
								}
							}
							currentTableName = ((FCursor)).GetAsString(1);
							searchOffset = 0;
						}
						// On a hit the returned offset lies 10 past the clause start, so the next
						// call continues after this clause.
						searchOffset = owner.FindForeignKey(currentTableName, searchOffset, FKey);
					}
					while (searchOffset < 0);
					a = true;
				}
				return a;
			} // Next
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
				}
				System.Object a;
				a = (FCursor);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FCursor = a as Borland.Data.TDBXTableStorage;
				System.Object b;
				b = (tableNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				tableNames = b as System.Collections.ArrayList;
				System.Object c;
				c = (FKey);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
				FKey = c as TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey;
			} // Close
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				if (Ordinal == 0 || Ordinal == 1)
				{
					a = true;
				}
				else
				{
					a = false;
				}
				return a;
			} // IsNull
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 2:
						a = currentTableItem;
						break;
					case 3:
						a = FKey.FConstraintName;
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			#region -Access

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a = DefaultStringSize;
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Resets searchOffset to -1 so that Next reads a row of the new result before
			/// searching.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceTable()
			{
				if (tableNames != null)
				{
					tableIndex++;
					if (tableIndex >= tableNames.Count)
					{
						return false;
					}
					currentTableItem = (tableNames[tableIndex] as string);
				}
				string d = owner.ReplaceNameSegment(sqlText,
				Strings.ResourceStrings.ResolveString(650788),
				currentTableItem, true);
				try
				{
					FCursor = (owner.FContext.ExecuteQuery(d, null, null));
				}
				catch (System.Exception c)
				{
					Borland.Delphi.Units.System.ExceptionObject = c;
					FCursor = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				searchOffset = -1;
				return FCursor != null;
			} // AdvanceTable
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySql4ForeignKeyCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySql4ForeignKeyCursor

		public partial class TDBXMySql4ForeignKeyColumnsCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class ForeignKeyColumns4CursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor.ForeignKeyColumns4CursorFactory Instance16;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ForeignKeyColumns4CursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ForeignKeyColumns4CursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor.ForeignKeyColumns4CursorFactory.Instance16 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor.ForeignKeyColumns4CursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string TableName, string ForeignKeyName, string PrimaryTableName, string PrimaryKeyName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySql4ForeignKeyColumnsCursor(Reader, Columns, Sql, TableName, ForeignKeyName, PrimaryTableName, PrimaryKeyName));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Shared holder refilled on each match. Its column lists are walked by keyColumnIndex,
			/// and Close frees it.
			/// </summary>
			public TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey FKey;

			internal TDBXMySqlCustomMetaDataReader owner;
			internal System.Collections.ArrayList tableNames;
			internal int tableIndex;
			internal string sqlText;
			internal string currentTableItem;
			/// <summary>
			/// When non-nil, only clauses with this constraint name are reported.
			/// </summary>
			internal string constraintFilter;
			/// <summary>
			/// When non-nil, only clauses whose referenced table equals it are reported.
			/// </summary>
			internal string referencedTableFilter;
			internal string auxiliaryText;
			internal string currentTableName;
			/// <summary>
			/// Search offset in the current row's text. -1 forces a new row to be read, in the same
			/// role as searchOffset in the foreign-key cursor.
			/// </summary>
			internal int foreignKeyIndex;
			/// <summary>
			/// Position within FKey's column lists for the current row; GetInt32 reports it plus
			/// one.
			/// </summary>
			internal int keyColumnIndex;
			internal const System.Byte OrdinalOne = 1;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// First steps through the current key's columns, and only when they are used up does
			/// it search for the next clause. For a key over columns a and b, Next yields
			/// keyColumnIndex 0 and then 1, and the third call moves on.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				if (FCursor == null)
				{
					return false;
				}
				keyColumnIndex++;
				if (keyColumnIndex < FKey.FKeyColumns.Count)
				{
					return true;
				}
				for (;;)
				{
					if (foreignKeyIndex < 0)
					{
						while (!FCursor.Next())
						{
							FCursor.Close();
							FCursor.Free();
							FCursor = null;
							if (tableNames == null || !AdvanceTable())
							{
								return false;
							}
						}
						currentTableName = ((FCursor)).GetAsString(1);
						foreignKeyIndex = 0;
					}
					foreignKeyIndex = owner.FindForeignKey(currentTableName, foreignKeyIndex, FKey);
					// A clause is accepted only if it has key columns and passes both filters. A
					// constraint-name mismatch, or a failed referenced-table check, resumes the
					// search from foreignKeyIndex.
					if (foreignKeyIndex >= 0)
					{
						// Filter FK
						if (FKey.FKeyColumns.Count > 0)
						{
							if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(constraintFilter))
							{
								if (Borland.Delphi.Units.System.CompareStrings(constraintFilter, FKey.FConstraintName) != 0)
								{
									continue;
								}
							}
							if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(referencedTableFilter) || Borland.Delphi.Units.System.CompareStrings(referencedTableFilter, FKey.FReferencedTableName) == 0)
							{
								break;
							}
						}
					}
				}
				// A newly matched clause starts its column walk at index 0.
				keyColumnIndex = 0;
				return true;
			} // Next
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
				}
				System.Object a;
				a = (FCursor);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FCursor = a as Borland.Data.TDBXTableStorage;
				System.Object b;
				b = (tableNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				tableNames = b as System.Collections.ArrayList;
				System.Object c;
				c = (FKey);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
				FKey = c as TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey;
			} // Close
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				switch (Ordinal)
				{
					case 0:
					case 1:
					case 5:
					case 6:
					case 8:
						a = true;
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // IsNull
			/// <summary>
			/// Ordinals 4 and 9 index both lists with keyColumnIndex, so the referenced list must
			/// have at least as many entries as the key list.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 2:
						a = currentTableItem;
						break;
					case 3:
						a = FKey.FConstraintName;
						break;
					case 7:
						a = FKey.FReferencedTableName;
						break;
					case 4:
						a = (FKey.FKeyColumns[keyColumnIndex] as string);
						break;
					case 9:
						a = (FKey.FReferencedColumns[keyColumnIndex] as string);
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			/// <summary>
			/// Ordinal 10 is 1-based: keyColumnIndex 0 reports 1.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int a;
				CheckColumn(Ordinal, 6);
				if (Ordinal == 10)
				{
					a = keyColumnIndex + 1;
				}
				else
				{
					a = 0;
				}
				return a;
			} // GetInt32
			#region -Access

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a = DefaultStringSize;
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Resets foreignKeyIndex to -1 so that Next reads a row of the new result before
			/// searching for clauses.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceTable()
			{
				if (tableNames != null)
				{
					tableIndex++;
					if (tableIndex >= tableNames.Count)
					{
						return false;
					}
					currentTableItem = (tableNames[tableIndex] as string);
				}
				string d = owner.ReplaceNameSegment(sqlText,
				Strings.ResourceStrings.ResolveString(650850),
				currentTableItem, true);
				try
				{
					FCursor = (owner.FContext.ExecuteQuery(d, null, null));
				}
				catch (System.Exception c)
				{
					Borland.Delphi.Units.System.ExceptionObject = c;
					FCursor = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				foreignKeyIndex = -1;
				return FCursor != null;
			} // AdvanceTable
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySql4ForeignKeyColumnsCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySql4ForeignKeyColumnsCursor

		public partial class TDBXMySqlProcedureSourcesCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.Runtime.InteropServices.ComVisible(false)]
			[global::System.CLSCompliant(false)]
			public class ProcedureSourcesCursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor.ProcedureSourcesCursorFactory Instance24;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ProcedureSourcesCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ProcedureSourcesCursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor.ProcedureSourcesCursorFactory.Instance24 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor.ProcedureSourcesCursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string SchemaName, string ProcedureName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureSourcesCursor(Reader, Columns, Sql, SchemaName, ProcedureName));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Reader that runs the queries and splices names. This cursor walks a list of
			/// procedures with their types, runs sourceTemplate once per procedure, and reports
			/// each row with its definer and trimmed source.
			/// </summary>
			internal TDBXMySqlCustomMetaDataReader owner;
			/// <summary>
			/// Parallel to procedureTypes; AdvanceProcedure reads both lists at the same index.
			/// </summary>
			internal System.Collections.ArrayList procedureNames;
			internal System.Collections.ArrayList procedureTypes;
			internal int index;
			/// <summary>
			/// Query text with two placeholders: one is replaced by the quoted procedure name, the
			/// other by the unquoted type.
			/// </summary>
			internal string sourceTemplate;
			internal string currentProcedure;
			internal string currentProcType;
			/// <summary>
			/// Taken from each row in Next. It is null when no definer text is found, which IsNull
			/// reports for ordinal 1.
			/// </summary>
			internal string definer;
			internal const System.Byte OrdinalTwo = 2;
			internal const string DefinerPrefix = "DEFINER=";
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Close();
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// Exhausted result sets are closed and freed, and then the next procedure is loaded.
			/// No catch surrounds the query here, so a query failure propagates out of Next.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				bool a;
				if (FCursor == null)
				{
					a = false;
				}
				else
				{
					while (!FCursor.Next())
					{
						FCursor.Close();
						FCursor.Free();
						FCursor = null;
						if (!AdvanceProcedure())
						{
							return false;
						}
					}
					definer = ExtractDefiner();
					a = true;
				}
				return a;
			} // Next
			/// <summary>
			/// Frees the cursor directly and then nulls it, and also frees both lists, so the
			/// cursor cannot advance after Close.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
					FCursor.Free();
				}
				FCursor = null;
				System.Object a;
				a = (procedureNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				procedureNames = a as System.Collections.ArrayList;
				System.Object b;
				b = (procedureTypes);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				procedureTypes = b as System.Collections.ArrayList;
			} // Close
			/// <summary>
			/// Ordinals 0 and 5 are always null, and ordinal 1 follows definer.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				switch (Ordinal)
				{
					case 0:
					case 5:
						a = true;
						break;
					case 1:
						a = Borland.Data.Units.DBXPlatformUtil.StringIsNil(definer);
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // IsNull
			/// <summary>
			/// Ordinal 1 is the definer, 2 the procedure name, 3 its type, and 4 the source trimmed
			/// by GetProcedureSource.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 1:
						a = definer;
						break;
					case 2:
						a = currentProcedure;
						break;
					case 3:
						a = currentProcType;
						break;
					case 4:
						a = GetProcedureSource();
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			#region -Access

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a = DefaultStringSize;
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Returns false once index passes the last name; otherwise it runs the query for the
			/// new procedure. Only the name is quoted, because only its ReplaceNameSegment call
			/// passes true.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceProcedure()
			{
				index++;
				bool b;
				if (index >= procedureNames.Count)
				{
					b = false;
				}
				else
				{
					currentProcedure = (procedureNames[index] as string);
					currentProcType = (procedureTypes[index] as string);
					string c = sourceTemplate;
					c = owner.ReplaceNameSegment(c, Strings.ResourceStrings.ResolveString(650932),
					currentProcedure, true);
					c = owner.ReplaceNameSegment(c, Strings.ResourceStrings.ResolveString(650964),
					currentProcType, false);
					FCursor = (owner.FContext.ExecuteQuery(c, null, null));
					b = true;
				}
				return b;
			} // AdvanceProcedure
			/// <summary>
			/// If the procedure type text occurs in source column 2, everything before it is
			/// replaced by a resource prefix. For source xxTYPEyy and type TYPE, a is 2 and
			/// CopyStringPart(b, 3, 6) keeps TYPEyy. If the type is absent, the text is returned
			/// whole.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal string GetProcedureSource()
			{
				int a;
				string f;
				string b = ((FCursor)).GetAsString(2);
				string c = currentProcType;
				a = b.IndexOf(c);
				if (a >= 0)
				{
					b = Strings.ResourceStrings.ResolveString(650996) + Borland.Delphi.Units.System.CopyStringPart(b, a + 1, (b?.Length ?? 0) - a);
				}
				f = b;
				return f;
			} // GetProcedureSource
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal string ExtractDefiner()
			{
				int a, d;
				string h;
				string b = null;
				string c = ((FCursor)).GetAsString(2);
				a = c.IndexOf(
				Strings.ResourceStrings.ResolveString(651014));
				if (a >= 0)
				{
					// Skips the 8-character "DEFINER=" plus the opening quote; CopyStringPart is 1-based, so
					// a + 1 is the first character of the name.
					a = a + 8 + 1;
					string e = owner.SqlIdentifierQuoteSuffix;
					// The closing search starts at the name's own 0-based start. For a prefix
					// found at 0, a becomes 9, and a suffix at 12 copies 3 characters; with no
					// suffix the definer stays null.
					d = c.IndexOf(e, a);
					if (d > 0)
					{
						b = Borland.Delphi.Units.System.CopyStringPart(c, a + 1, d - a);
					}
				}
				h = b;
				return h;
			} // ExtractDefiner
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySqlProcedureSourcesCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySqlProcedureSourcesCursor

		public partial class TDBXMySqlProcedureParametersCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			#region -Delphi

			[global::System.CLSCompliant(false)]
			[global::System.Runtime.InteropServices.ComVisible(false)]
			public class ProcedureParametersCursorFactory : global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				public static TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor.ProcedureParametersCursorFactory Instance23;
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ProcedureParametersCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor).TypeHandle;
					FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static ProcedureParametersCursorFactory()
				{
					Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor.ProcedureParametersCursorFactory.Instance23 = new Borland.Data.TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor.ProcedureParametersCursorFactory();
					global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor).TypeHandle);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected internal virtual object CreateInstance(TDBXMySqlCustomMetaDataReader Reader, Borland.Data.TDBXColumnDescriptor[] Columns, string Sql, string SchemaName, string ProcedureName, string ParameterName)
				{
					object a;
					a = (new TDBXMySqlCustomMetaDataReader.TDBXMySqlProcedureParametersCursor(Reader, Columns, Sql, SchemaName, ProcedureName, ParameterName));
					return a;
				}
			}

			#endregion

			/// <summary>
			/// Reader that parses source text. This cursor runs sourceTemplate per procedure, turns
			/// each source row into TDBXMySqlParameter objects, and reports one row per parameter
			/// that passes parameterFilter.
			/// </summary>
			internal TDBXMySqlCustomMetaDataReader owner;
			internal System.Collections.ArrayList procedureNames;
			internal System.Collections.ArrayList procedureTypes;
			internal int index;
			/// <summary>
			/// Index of the parameter last returned. Next increments it first, and LoadParameters
			/// resets it to 0 for a fresh list.
			/// </summary>
			internal int parameterIndex;
			internal string sourceTemplate;
			internal string currentProcedure;
			/// <summary>
			/// When non-nil, only parameters with this name are returned.
			/// </summary>
			internal string parameterFilter;
			internal string currentProcType;
			internal string definer;
			/// <summary>
			/// Refilled for each source row by ParseProcedureParameters; Dispose clears it before
			/// freeing it.
			/// </summary>
			internal System.Collections.ArrayList parameters;
			/// <summary>
			/// The parameter the getters read; it is valid only after Next has returned true.
			/// </summary>
			internal TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter currentParameter;
			internal const System.Byte OrdinalTwo = 2;
			internal const string DefinerPrefix = "DEFINER=";
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				// Close leaves the parameter list alone, so it is cleared and freed here after
				// Close has run.
				if (!Disposed_)
				{
					Close();
					if (parameters != null)
					{
						parameters.Clear();
					}
					System.Object a;
					a = (parameters);
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
					parameters = a as System.Collections.ArrayList;
					base.Dispose();
					Disposed_ = true;
				}
				return;
			} // Dispose
			/// <summary>
			/// Returns the loaded parameters first; when they run out, it reads the next source row
			/// or the next procedure's result and parses it. LoadParameters sets parameterIndex to
			/// 0, so the loop comes back to the first parsed parameter rather than skipping it.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				if (FCursor == null)
				{
					return false;
				}
				System.Object c;
				parameterIndex++;
				for (;;)
				{
					while (parameterIndex < parameters.Count)
					{
						// A procedure with no parameters gives an empty list, so control falls
						// straight through to reading the next row.
						currentParameter = (parameters[parameterIndex] as TDBXMySqlCustomMetaDataReader.TDBXMySqlParameter);
						// Filter param
						if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(parameterFilter) || Borland.Delphi.Units.System.CompareStrings(parameterFilter, currentParameter.FName) == 0)
						{
							return true;
						}
						parameterIndex++;
					}
					// Each exhausted result is closed and released through FreeAndNil before the
					// next procedure's query runs.
					while (!FCursor.Next())
					{
						FCursor.Close();
						c = (FCursor);
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
						FCursor = c as Borland.Data.TDBXTableStorage;
						if (!AdvanceProcedure())
						{
							return false;
						}
					}
					LoadParameters();
				}
			} // Next
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				if (FCursor != null)
				{
					FCursor.Close();
				}
				System.Object a;
				a = (FCursor);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FCursor = a as Borland.Data.TDBXTableStorage;
				System.Object b;
				b = (procedureNames);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
				procedureNames = b as System.Collections.ArrayList;
				System.Object c;
				c = (procedureTypes);
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
				procedureTypes = c as System.Collections.ArrayList;
			} // Close
			/// <summary>
			/// Ordinal 0 follows definer; ordinals 1, 10, 11 and 13 are always null.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 0);
				switch (Ordinal)
				{
					case 0:
						a = Borland.Data.Units.DBXPlatformUtil.StringIsNil(definer);
						break;
					case 1:
					case 10:
					case 11:
					case 13:
						a = true;
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // IsNull
			/// <summary>
			/// Ordinal 0 is the definer, 2 the procedure, and 3 to 5 the current parameter's name,
			/// mode and type.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				string a;
				switch (Ordinal)
				{
					case 0:
						a = definer;
						break;
					case 2:
						a = currentProcedure;
						break;
					case 3:
						a = currentParameter.FName;
						break;
					case 4:
						a = currentParameter.FMode;
						break;
					case 5:
						a = currentParameter.FDataType;
						break;
					default:
						a = null;
						break;
				}
				return a;
			} // GetString
			/// <summary>
			/// Ordinals 6 and 7 are precision and scale; ordinal 8 is the position, 0 for the
			/// return slot.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int a;
				CheckColumn(Ordinal, 6);
				switch (Ordinal)
				{
					case 6:
						a = currentParameter.FPrecision;
						break;
					case 7:
						a = currentParameter.FScale;
						break;
					case 8:
						a = currentParameter.FOrdinal;
						break;
					default:
						a = 0;
						break;
				}
				return a;
			} // GetInt32
			/// <summary>
			/// Ordinal 9 is nullable, computed as the negation of FNotnull; ordinals 12 and 14 give
			/// the Unicode and unsigned flags.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				bool a;
				CheckColumn(Ordinal, 4);
				switch (Ordinal)
				{
					case 9:
						a = (!currentParameter.FNotnull);
						break;
					case 12:
						a = currentParameter.FUnicode;
						break;
					case 14:
						a = currentParameter.FUnsigned;
						break;
					default:
						a = false;
						break;
				}
				return a;
			} // GetBoolean
			#region -Access

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int FindStringSize(int Ordinal, Borland.Data.TDBXColumnDescriptor[] SourceColumns)
			{
				int a = DefaultStringSize;
				return a;
			} // FindStringSize

			#endregion

			/// <summary>
			/// Same flow as the sources cursor's AdvanceProcedure: the name is quoted into the
			/// template, the type is inserted unquoted, and the query runs without a catch.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool AdvanceProcedure()
			{
				index++;
				bool b;
				if (index >= procedureNames.Count)
				{
					b = false;
				}
				else
				{
					currentProcedure = (procedureNames[index] as string);
					currentProcType = (procedureTypes[index] as string);
					string c = sourceTemplate;
					c = owner.ReplaceNameSegment(c, Strings.ResourceStrings.ResolveString(651098),
					currentProcedure, true);
					c = owner.ReplaceNameSegment(c, Strings.ResourceStrings.ResolveString(651130),
					currentProcType, false);
					FCursor = (owner.FContext.ExecuteQuery(c, null, null));
					b = true;
				}
				return b;
			} // AdvanceProcedure
			/// <summary>
			/// Source column 2 feeds both parsers in turn. Each parser reinitializes the shared
			/// scanner, so neither depends on the other's position. The procedure type is passed as
			/// PtrFuncBody and decides whether a return slot is added.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void LoadParameters()
			{
				string a = ((FCursor)).GetAsString(2);
				definer = owner.ParseDefiner(a);
				owner.ParseProcedureParameters(a, currentProcType, parameters);
				parameterIndex = 0;
			} // LoadParameters
			#region -Lifecycle

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TDBXMySqlProcedureParametersCursor()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
			}

			#endregion
		} // TDBXMySqlProcedureParametersCursor
	} // TDBXMySqlCustomMetaDataReader
}
