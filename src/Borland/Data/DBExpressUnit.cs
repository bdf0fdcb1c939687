/*
 * Names the columns of two metadata result sets: one that describes data types and one that
 * describes foreign key columns. Each column has a string name in one class and a zero-based byte
 * ordinal in a matching index class. Each name class and its index class list the same columns in
 * the same order, so TDBXDataTypesIndex.IsLong (11) is the position of the column named by
 * TDBXDataTypesColumns.IsLong. Every class nests a metaclass deriving from
 * Borland.Delphi.ComponentClassType. Each metaclass keeps one static instance, records the outer
 * class's type handle, creates new outer instances on request, and runs the outer class's type
 * initializer.
 */
using System;
using System.Data.Common;
namespace Borland.Data
{
	/// <summary>
	/// Column names for the data-types result set; the class holds only constants, so instances
	/// created through its metaclass carry no data.
	/// </summary>
	public class TDBXDataTypesColumns 
	{
		/// <summary>
		/// Declaration order mirrors TDBXDataTypesIndex, so inserting a name here means shifting
		/// every later ordinal there and raising its Last.
		/// </summary>
		public const System.String TypeName = "TypeName" ;
		public const System.String DbxDataType = "DbxDataType" ;
		public const System.String ColumnSize = "ColumnSize" ;
		public const System.String CreateFormat = "CreateFormat" ;
		public const System.String CreateParameters = "CreateParameters" ;
		public const System.String DataType = "DataType" ;
		public const System.String IsAutoIncrementable = "IsAutoIncrementable" ;
		public const System.String IsBestMatch = "IsBestMatch" ;
		public const System.String IsCaseSensitive = "IsCaseSensitive" ;
		public const System.String IsFixedLength = "IsFixedLength" ;
		public const System.String IsFixedPrecisionScale = "IsFixedPrecisionScale" ;
		public const System.String IsLong = "IsLong" ;
		public const System.String IsNullable = "IsNullable" ;
		public const System.String IsSearchable = "IsSearchable" ;
		public const System.String IsSearchableWithLike = "IsSearchableWithLike" ;
		public const System.String IsUnsigned = "IsUnsigned" ;
		public const System.String MaximumScale = "MaximumScale" ;
		public const System.String MinimumScale = "MinimumScale" ;
		public const System.String IsConcurrencyType = "IsConcurrencyType" ;
		public const System.String MaximumVersion = "MaximumVersion" ;
		public const System.String MinimumVersion = "MinimumVersion" ;
		public const System.String IsLiteralSupported = "IsLiteralSupported" ;
		public const System.String LiteralPrefix = "LiteralPrefix" ;
		public const System.String LiteralSuffix = "LiteralSuffix" ;
		public const System.String IsUnicode = "IsUnicode" ;
		public const System.String ProviderDbType = "ProviderDbType" ;

		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class DataTypesColumnsMetaclass : Borland.Delphi.ComponentClassType	{
			/// <summary>
			/// Shared metaclass object. C# runs this field initializer before the static
			/// constructor body, so FInstanceTypeHandle is already set when RunClassConstructor is
			/// called below.
			/// </summary>
			public static Borland.Data.TDBXDataTypesColumns.DataTypesColumnsMetaclass DataTypesColumnsClassInstance = new Borland.Data.TDBXDataTypesColumns.DataTypesColumnsMetaclass() ;
			public DataTypesColumnsMetaclass() {
				// FInstanceTypeHandle is inherited from ComponentClassType; assigning the outer
				// class's handle ties this metaclass to TDBXDataTypesColumns rather than to the
				// nested type itself.
				FInstanceTypeHandle = typeof(Borland.Data.TDBXDataTypesColumns).TypeHandle ;
			}

			/// <summary>
			/// Returns a new TDBXDataTypesColumns on every call, typed as object; being virtual, a
			/// derived metaclass can substitute another instance.
			/// </summary>
			public virtual System.Object CreateInstance() {
				System.Object __result = new Borland.Data.TDBXDataTypesColumns() ;
				return __result ;
			}

			// Class constructor
			static DataTypesColumnsMetaclass() {
				// Makes the outer class's static initialization run when this metaclass is first
				// initialized; the runtime runs a type initializer at most once, so later calls
				// have no further effect.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXDataTypesColumns).TypeHandle) ;
			}
		}
	}

	/// <summary>
	/// Ordinals 0 through 25 for the data-types result set, one for each name in
	/// TDBXDataTypesColumns, in the same order.
	/// </summary>
	public class TDBXDataTypesIndex 
	{
		public const System.Byte TypeName = 0 ;
		public const System.Byte DbxDataType = 1 ;
		public const System.Byte ColumnSize = 2 ;
		public const System.Byte CreateFormat = 3 ;
		public const System.Byte CreateParameters = 4 ;
		public const System.Byte DataType = 5 ;
		public const System.Byte IsAutoIncrementable = 6 ;
		public const System.Byte IsBestMatch = 7 ;
		public const System.Byte IsCaseSensitive = 8 ;
		public const System.Byte IsFixedLength = 9 ;
		public const System.Byte IsFixedPrecisionScale = 10 ;
		public const System.Byte IsLong = 11 ;
		public const System.Byte IsNullable = 12 ;
		public const System.Byte IsSearchable = 13 ;
		public const System.Byte IsSearchableWithLike = 14 ;
		public const System.Byte IsUnsigned = 15 ;
		public const System.Byte MaximumScale = 16 ;
		public const System.Byte MinimumScale = 17 ;
		public const System.Byte IsConcurrencyType = 18 ;
		public const System.Byte MaximumVersion = 19 ;
		public const System.Byte MinimumVersion = 20 ;
		public const System.Byte IsLiteralSupported = 21 ;
		public const System.Byte LiteralPrefix = 22 ;
		public const System.Byte LiteralSuffix = 23 ;
		public const System.Byte IsUnicode = 24 ;
		public const System.Byte ProviderDbType = 25 ;
		/// <summary>
		/// Last equals the highest ordinal, so a row has Last + 1 = 26 columns and loops over them
		/// run from 0 to Last inclusive; because the type is byte, this scheme cannot go past
		/// ordinal 255.
		/// </summary>
		public const System.Byte Last = 25 ;

		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class DataTypesIndexMetaclass : Borland.Delphi.ComponentClassType	{
			/// <summary>
			/// Follows the same pattern as the other metaclasses, but its type handle and
			/// CreateInstance refer to TDBXDataTypesIndex.
			/// </summary>
			public static Borland.Data.TDBXDataTypesIndex.DataTypesIndexMetaclass DataTypesIndexClassInstance = new Borland.Data.TDBXDataTypesIndex.DataTypesIndexMetaclass() ;
			public DataTypesIndexMetaclass() {
				FInstanceTypeHandle = typeof(Borland.Data.TDBXDataTypesIndex).TypeHandle ;
			}

			public virtual System.Object CreateInstance() {
				System.Object __result = new Borland.Data.TDBXDataTypesIndex() ;
				return __result ;
			}

			// Class constructor
			static DataTypesIndexMetaclass() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXDataTypesIndex).TypeHandle) ;
			}
		}
	}

	/// <summary>
	/// Column names for the foreign-key-columns result set; the Primary-prefixed names sit
	/// alongside their unprefixed counterparts and must stay in step with
	/// TDBXForeignKeyColumnsIndex.
	/// </summary>
	public class TDBXForeignKeyColumnsColumns 
	{
		public const System.String CatalogName = "CatalogName" ;
		public const System.String SchemaName = "SchemaName" ;
		public const System.String TableName = "TableName" ;
		public const System.String ForeignKeyName = "ForeignKeyName" ;
		public const System.String ColumnName = "ColumnName" ;
		public const System.String PrimaryCatalogName = "PrimaryCatalogName" ;
		public const System.String PrimarySchemaName = "PrimarySchemaName" ;
		public const System.String PrimaryTableName = "PrimaryTableName" ;
		public const System.String PrimaryKeyName = "PrimaryKeyName" ;
		public const System.String PrimaryColumnName = "PrimaryColumnName" ;
		public const System.String Ordinal = "Ordinal" ;

		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class ForeignKeyColumnsMetaclass : Borland.Delphi.ComponentClassType	{
			/// <summary>
			/// Singleton metaclass for the name class, created before the static constructor below
			/// runs.
			/// </summary>
			public static Borland.Data.TDBXForeignKeyColumnsColumns.ForeignKeyColumnsMetaclass ForeignKeyColumnsClassInstance = new Borland.Data.TDBXForeignKeyColumnsColumns.ForeignKeyColumnsMetaclass() ;
			public ForeignKeyColumnsMetaclass() {
				FInstanceTypeHandle = typeof(Borland.Data.TDBXForeignKeyColumnsColumns).TypeHandle ;
			}

			public virtual System.Object CreateInstance() {
				System.Object __result = new Borland.Data.TDBXForeignKeyColumnsColumns() ;
				return __result ;
			}

			// Class constructor
			static ForeignKeyColumnsMetaclass() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXForeignKeyColumnsColumns).TypeHandle) ;
			}
		}
	}

	/// <summary>
	/// Ordinals 0 through 10, in the same order as the names in TDBXForeignKeyColumnsColumns, so an
	/// ordinal can be used instead of a name lookup.
	/// </summary>
	public class TDBXForeignKeyColumnsIndex 
	{
		public const System.Byte CatalogName = 0 ;
		public const System.Byte SchemaName = 1 ;
		public const System.Byte TableName = 2 ;
		public const System.Byte ForeignKeyName = 3 ;
		public const System.Byte ColumnName = 4 ;
		public const System.Byte PrimaryCatalogName = 5 ;
		public const System.Byte PrimarySchemaName = 6 ;
		public const System.Byte PrimaryTableName = 7 ;
		public const System.Byte PrimaryKeyName = 8 ;
		public const System.Byte PrimaryColumnName = 9 ;
		public const System.Byte Ordinal = 10 ;
		/// <summary>
		/// Last = 10 gives 11 columns; if a column is appended, Last must be raised with it, or
		/// loops bounded by Last will skip the new column.
		/// </summary>
		public const System.Byte Last = 10 ;

		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class ForeignKeyColumnsIndexMetaclass : Borland.Delphi.ComponentClassType	{
			/// <summary>
			/// Singleton metaclass for the foreign-key index class; its constructor and
			/// CreateInstance refer to TDBXForeignKeyColumnsIndex, not to the name class above.
			/// </summary>
			public static Borland.Data.TDBXForeignKeyColumnsIndex.ForeignKeyColumnsIndexMetaclass ForeignKeyColumnsIndexClassInstance = new Borland.Data.TDBXForeignKeyColumnsIndex.ForeignKeyColumnsIndexMetaclass() ;
			public ForeignKeyColumnsIndexMetaclass() {
				FInstanceTypeHandle = typeof(Borland.Data.TDBXForeignKeyColumnsIndex).TypeHandle ;
			}

			public virtual System.Object CreateInstance() {
				System.Object __result = new Borland.Data.TDBXForeignKeyColumnsIndex() ;
				return __result ;
			}

			// Class constructor
			static ForeignKeyColumnsIndexMetaclass() {
				// Runs the foreign-key index class's type initializer when this metaclass is first
				// initialized, as in the other three metaclasses.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXForeignKeyColumnsIndex).TypeHandle) ;
			}
		}
	}
}
