using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// Only constants are defined here. The remaining members give the class the Delphi object
	/// protocol: Free, ClassType, a metaclass and class-level queries.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXIndexesIndex
	{
		/// <summary>
		/// The holder owns no fields or resources, so release is left entirely to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class IndexesIndexMeta : ComponentClassType
		{
			public static TDBXIndexesIndex.IndexesIndexMeta SharedInstance;

			public IndexesIndexMeta()
			{
				// Ties this metaclass to the holder type that CreateInstance builds.
				FInstanceTypeHandle = typeof(TDBXIndexesIndex).TypeHandle;
			}

			static IndexesIndexMeta()
			{
			  SharedInstance = new TDBXIndexesIndex.IndexesIndexMeta();
			  // SharedInstance is assigned first, so it is already set when the holder's static
			  // constructor and, through it, the unit's class constructor run.
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXIndexesIndex).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				// Returns a new holder on every call. The holder has no instance fields, so
				// instances differ only in identity.
				object instance = new TDBXIndexesIndex();
				return instance;
			}
		}

		/// <summary>
		/// Class-level methods are static and take the metaclass as Self, so they can be called
		/// without a holder instance. Each one only forwards to TObjectHelper.
		/// </summary>
		[TMethodAttribute(0x04)]
		public static string ClassName(IndexesIndexMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool ClassNameIs(IndexesIndexMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(0x04)][return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(IndexesIndexMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(0x04)]
		public static System.Type ClassInfo(IndexesIndexMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool InheritsFrom(IndexesIndexMeta Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(0x04)]
		public static System.Reflection.MemberInfo MethodAddress(IndexesIndexMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(0x04)]
		public static string MethodName(IndexesIndexMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch( ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDBXIndexesIndex()
		{
			// Reading a const never runs this initializer, because const values are copied into
			// the calling code. Only non-const use of the holder, such as creating it or calling a
			// method, forces the unit's class constructor here.
			System.Type systemReferenced = typeof(Borland.Data.Units.DBXMetaDataNames);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(systemReferenced.TypeHandle);
		}

		public TDBXIndexesIndex()
		{
		}
		/// <summary>
		/// Positions of index metadata columns, counted from zero. These are consts whose values
		/// are compiled into callers, so renumbering needs every reading assembly rebuilt.
		/// </summary>
		public const byte CatalogName = 0x0;
		public const byte SchemaName = 0x1;
		public const byte TableName = 0x2;
		public const byte IndexName = 0x3;
		public const byte ConstraintName = 0x4;
		public const byte IsPrimary = 0x5;
		public const byte IsUnique = 0x6;
		public const byte IsAscending = 0x7;
		/// <summary>
		/// Last equals the highest position (IsAscending), so a row has Last + 1 = 8 columns. A new
		/// column must move Last as well.
		/// </summary>
		public const byte Last = 0x7;
	}

	/// <summary>
	/// Numeric identifiers for metadata collections, carrying the same Delphi object protocol as
	/// TDBXIndexesIndex.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXMetaDataCollectionIndex
	{
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CollectionIndexMeta : ComponentClassType
		{
			public static TDBXMetaDataCollectionIndex.CollectionIndexMeta SharedInstance;

			public CollectionIndexMeta()
			{
				// Ties this metaclass to TDBXMetaDataCollectionIndex, the type CreateInstance
				// builds.
				FInstanceTypeHandle = typeof(TDBXMetaDataCollectionIndex).TypeHandle;
			}

			static CollectionIndexMeta()
			{
			  SharedInstance = new TDBXMetaDataCollectionIndex.CollectionIndexMeta();
			  // Runs after SharedInstance is set, as in IndexesIndexMeta.
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataCollectionIndex).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object instance = new TDBXMetaDataCollectionIndex();
				return instance;
			}
		}

		[TMethodAttribute(0x04)]
		public static string ClassName(CollectionIndexMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool ClassNameIs(CollectionIndexMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(0x04)][return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(CollectionIndexMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(0x04)]
		public static System.Type ClassInfo(CollectionIndexMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool InheritsFrom(CollectionIndexMeta Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(0x04)]
		public static System.Reflection.MemberInfo MethodAddress(CollectionIndexMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(0x04)]
		public static string MethodName(CollectionIndexMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch( ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDBXMetaDataCollectionIndex()
		{
			// Const reads bypass this initializer, as in TDBXIndexesIndex, so only non-const use
			// runs the unit's class constructor.
			System.Type systemReferenced = typeof(Borland.Data.Units.DBXMetaDataNames);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(systemReferenced.TypeHandle);
		}

		public TDBXMetaDataCollectionIndex()
		{
		}
		/// <summary>
		/// Collections are numbered from 1, not 0, up to ReservedWords = 0x16 (22). They use the
		/// same member names in the same order as TDBXMetaDataCollectionName, so both lists must
		/// change together.
		/// </summary>
		public const byte DataTypes = 0x1;
		public const byte Catalogs = 0x2;
		public const byte Schemas = 0x3;
		public const byte Tables = 0x4;
		public const byte Views = 0x5;
		public const byte Synonyms = 0x6;
		public const byte Columns = 0x7;
		public const byte ColumnConstraints = 0x8;
		public const byte Indexes = 0x9;
		public const byte IndexColumns = 0xA;
		public const byte ForeignKeys = 0xB;
		public const byte ForeignKeyColumns = 0xC;
		public const byte Procedures = 0xD;
		public const byte ProcedureSources = 0xE;
		public const byte ProcedureParameters = 0xF;
		public const byte Packages = 0x10;
		public const byte PackageProcedures = 0x11;
		public const byte PackageProcedureParameters = 0x12;
		public const byte PackageSources = 0x13;
		public const byte Users = 0x14;
		public const byte Roles = 0x15;
		public const byte ReservedWords = 0x16;
	}

	/// <summary>
	/// Collection names matching the numeric identifiers in TDBXMetaDataCollectionIndex.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXMetaDataCollectionName
	{
		/// <summary>
		/// Each string equals its member name. For example, Indexes is "Indexes", paired with
		/// Indexes = 9 in TDBXMetaDataCollectionIndex.
		/// </summary>
		public const string DataTypes = "DataTypes";
		public const string Catalogs = "Catalogs";
		public const string Schemas = "Schemas";
		public const string Tables = "Tables";
		public const string Views = "Views";
		public const string Synonyms = "Synonyms";
		public const string Columns = "Columns";
		public const string ColumnConstraints = "ColumnConstraints";
		public const string Indexes = "Indexes";
		public const string IndexColumns = "IndexColumns";
		public const string ForeignKeys = "ForeignKeys";
		public const string ForeignKeyColumns = "ForeignKeyColumns";
		public const string Procedures = "Procedures";
		public const string ProcedureSources = "ProcedureSources";
		public const string ProcedureParameters = "ProcedureParameters";
		public const string Packages = "Packages";
		public const string PackageProcedures = "PackageProcedures";
		public const string PackageProcedureParameters = "PackageProcedureParameters";
		public const string PackageSources = "PackageSources";
		public const string Users = "Users";
		public const string Roles = "Roles";
		public const string ReservedWords = "ReservedWords";

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CollectionNameMeta : ComponentClassType
		{
			public static TDBXMetaDataCollectionName.CollectionNameMeta SharedInstance;

			public CollectionNameMeta()
			{
				FInstanceTypeHandle = typeof(TDBXMetaDataCollectionName).TypeHandle;
			}

			static CollectionNameMeta()
			{
			  SharedInstance = new TDBXMetaDataCollectionName.CollectionNameMeta();
			  // Runs after SharedInstance is set, as in IndexesIndexMeta.
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataCollectionName).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object instance = new TDBXMetaDataCollectionName();
				return instance;
			}
		}

		[TMethodAttribute(0x04)]
		public static string ClassName(CollectionNameMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool ClassNameIs(CollectionNameMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(0x04)][return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(CollectionNameMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(0x04)]
		public static System.Type ClassInfo(CollectionNameMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool InheritsFrom(CollectionNameMeta Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(0x04)]
		public static System.Reflection.MemberInfo MethodAddress(CollectionNameMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(0x04)]
		public static string MethodName(CollectionNameMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch( ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDBXMetaDataCollectionName()
		{
			// Const reads bypass this initializer, so only non-const use runs the unit's class
			// constructor.
			System.Type systemReferenced = typeof(Borland.Data.Units.DBXMetaDataNames);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(systemReferenced.TypeHandle);
		}

		public TDBXMetaDataCollectionName()
		{
		}
	}

	/// <summary>
	/// Column names of a package procedure parameter row. No numeric positions are defined for them
	/// here.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackageProcedureParametersColumns
	{
		/// <summary>
		/// Each string equals its member name. Renaming a value changes the column name that
		/// callers match against.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		public const string PackageName = "PackageName";
		public const string ProcedureName = "ProcedureName";
		public const string ParameterName = "ParameterName";
		public const string ParameterMode = "ParameterMode";
		public const string TypeName = "TypeName";
		public const string Precision = "Precision";
		public const string Scale = "Scale";
		public const string Ordinal = "Ordinal";
		public const string IsNullable = "IsNullable";
		public const string DbxDataType = "DbxDataType";
		public const string IsFixedLength = "IsFixedLength";
		public const string IsUnicode = "IsUnicode";
		public const string IsLong = "IsLong";
		public const string IsUnsigned = "IsUnsigned";

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PackageProcedureParametersColumnsMeta : ComponentClassType
		{
			public static TDBXPackageProcedureParametersColumns.PackageProcedureParametersColumnsMeta SharedInstance;

			public PackageProcedureParametersColumnsMeta()
			{
				FInstanceTypeHandle = typeof(TDBXPackageProcedureParametersColumns).TypeHandle;
			}

			static PackageProcedureParametersColumnsMeta()
			{
			  SharedInstance = new TDBXPackageProcedureParametersColumns.PackageProcedureParametersColumnsMeta();
			  // Runs after SharedInstance is set, as in IndexesIndexMeta.
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPackageProcedureParametersColumns).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object instance = new TDBXPackageProcedureParametersColumns();
				return instance;
			}
		}

		[TMethodAttribute(0x04)]
		public static string ClassName(PackageProcedureParametersColumnsMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool ClassNameIs(PackageProcedureParametersColumnsMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(0x04)][return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(PackageProcedureParametersColumnsMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(0x04)]
		public static System.Type ClassInfo(PackageProcedureParametersColumnsMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(0x04)]
		public static bool InheritsFrom(PackageProcedureParametersColumnsMeta Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(0x04)]
		public static System.Reflection.MemberInfo MethodAddress(PackageProcedureParametersColumnsMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(0x04)]
		public static string MethodName(PackageProcedureParametersColumnsMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch( ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDBXPackageProcedureParametersColumns()
		{
			// Const reads bypass this initializer, so only non-const use runs the unit's class
			// constructor.
			System.Type systemReferenced = typeof(Borland.Data.Units.DBXMetaDataNames);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(systemReferenced.TypeHandle);
		}

		public TDBXPackageProcedureParametersColumns()
		{
		}
	}

}
