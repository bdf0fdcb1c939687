using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// This object is used to store properties used in filtering meta data objects
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataReader")]
	public class TDBXFilterProps : TDBXStringStore
	{
		#region [Constructors/Destructors]
		/// <summary>
		/// Forces the DBXMetaDataReader unit's class constructor to run before this class is used.
		/// The runtime runs it at most once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TDBXFilterProps() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TDBXFilterProps() { }
		/// <summary>
		/// Metaclass for TDBXFilterProps, derived from the TDBXStringStore metaclass rather than
		/// directly from ComponentClassType.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class FilterPropsMetaClass : TDBXStringStore.StringStoreMetaclass
		{
			public static TDBXFilterProps.FilterPropsMetaClass FilterPropsMetaInstance;
			/// <summary>
			/// FClassParent points at the TDBXStringStore metaclass instance. Walking class parents
			/// from TDBXFilterProps therefore reaches TDBXStringStore. The other metaclasses in
			/// these files never assign FClassParent.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public FilterPropsMetaClass() : base() { FInstanceTypeHandle = typeof(Borland.Data.TDBXFilterProps).TypeHandle; FClassParent = TDBXStringStore.StringStoreMetaclass.Instance; }
			/// <summary>
			/// The singleton is assigned before the outer class's static constructor is forced, so
			/// code run from that chain sees a non-null FilterPropsMetaInstance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static FilterPropsMetaClass() { FilterPropsMetaInstance = new FilterPropsMetaClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXFilterProps).TypeHandle); }
			
			/// <summary>
			/// Always returns a new, empty TDBXFilterProps.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance() { TDBXFilterProps Result = new Borland.Data.TDBXFilterProps(); return Result; }
		}
		#endregion //[Constructors/Destructors]
	}
	
	/// <summary>
	/// Constants defining the names of the parameters passed to the meta data methods.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataReader")]
	public class TDBXParameterName
	{
		#region [RTTI]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string ClassName(ParameterNameMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool ClassNameIs(ParameterNameMetaClass Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static Borland.Delphi.ComponentClassType ClassParent(ParameterNameMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Type ClassInfo(ParameterNameMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool InheritsFrom(ParameterNameMetaClass Self, Borland.Delphi.ComponentClassType AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(ParameterNameMetaClass Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string MethodName(ParameterNameMetaClass Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
		/// <summary>
		/// Metaclass exposing TDBXParameterName as a type value. It is not CLS-compliant.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ParameterNameMetaClass : Borland.Delphi.ComponentClassType
		{
			public static TDBXParameterName.ParameterNameMetaClass ParameterNameMetaInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public ParameterNameMetaClass() : base() { FInstanceTypeHandle = typeof(Borland.Data.TDBXParameterName).TypeHandle; }
			/// <summary>
			/// The singleton is set first, then the outer static constructor is forced, so
			/// ParameterNameMetaInstance is non-null from then on.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ParameterNameMetaClass() { ParameterNameMetaInstance = new ParameterNameMetaClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXParameterName).TypeHandle); }
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance() { TDBXParameterName Result = new Borland.Data.TDBXParameterName(); return Result; }
		}
		#endregion //[RTTI]
		#region [Constructors/Destructors]
		/// <summary>
		/// Runs the DBXMetaDataReader unit initialization before any member here is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TDBXParameterName() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TDBXParameterName() { }
		#endregion //[Constructors/Destructors]
		#region [Constants]
		/// <summary>
		/// Declared as a char, not a string. ':' + TableName concatenates to ":TABLE_NAME". Adding
		/// two chars, as in ':' + ':', gives an int sum instead of text.
		/// </summary>
		public const char DefaultMarker = ':';
		
		/// <summary>
		/// Upper-case names with underscores. They differ from TDBXViewsColumns even where the
		/// meaning overlaps: ViewName here is "VIEW_NAME", there it is "ViewName". The values are
		/// const and compiled into callers, so a change needs callers rebuilt.
		/// </summary>
		public const string CatalogName = "CATALOG_NAME";
		public const string SchemaName = "SCHEMA_NAME";
		public const string TableName = "TABLE_NAME";
		public const string NewSchemaName = "NEW_SCHEMA_NAME";
		public const string NewTableName = "NEW_TABLE_NAME";
		public const string Tables = "TABLES";
		public const string Views = "VIEWS";
		public const string SystemTables = "SYSTEM_TABLES";
		public const string SystemViews = "SYSTEM_VIEWS";
		public const string Synonyms = "SYNONYMS";
		public const string ViewName = "VIEW_NAME";
		public const string IndexName = "INDEX_NAME";
		public const string ForeignKeyName = "FOREIGN_KEY_NAME";
		public const string PrimaryCatalogName = "PRIMARY_CATALOG_NAME";
		public const string PrimarySchemaName = "PRIMARY_SCHEMA_NAME";
		public const string PrimaryTableName = "PRIMARY_TABLE_NAME";
		public const string PrimaryKeyName = "PRIMARY_KEY_NAME";
		public const string SynonymName = "SYNONYM_NAME";
		/// <summary>
		/// This is the parameter name "PROCEDURE_TYPE". TDBXProcedureType.ProcedureType is a
		/// different constant, holding "PROCEDURE".
		/// </summary>
		public const string ProcedureType = "PROCEDURE_TYPE";
		public const string ProcedureName = "PROCEDURE_NAME";
		public const string PackageName = "PACKAGE_NAME";
		public const string ParameterName = "PARAMETER_NAME";
		#endregion //[Constants]
	}
	
	/// <summary>
	/// Produced procedure type
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataReader")]
	public class TDBXProcedureType
	{
		#region [RTTI]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string ClassName(ProcedureTypeMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool ClassNameIs(ProcedureTypeMetaClass Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static Borland.Delphi.ComponentClassType ClassParent(ProcedureTypeMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Type ClassInfo(ProcedureTypeMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool InheritsFrom(ProcedureTypeMetaClass Self, Borland.Delphi.ComponentClassType AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(ProcedureTypeMetaClass Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string MethodName(ProcedureTypeMetaClass Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
		/// <summary>
		/// Metaclass exposing TDBXProcedureType as a type value. It is not CLS-compliant.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ProcedureTypeMetaClass : Borland.Delphi.ComponentClassType
		{
			public static TDBXProcedureType.ProcedureTypeMetaClass ProcedureTypeMetaInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public ProcedureTypeMetaClass() : base() { FInstanceTypeHandle = typeof(Borland.Data.TDBXProcedureType).TypeHandle; }
			/// <summary>
			/// Assigns the singleton before forcing the outer static constructor, so
			/// ProcedureTypeMetaInstance is already set when that constructor runs.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ProcedureTypeMetaClass() { ProcedureTypeMetaInstance = new ProcedureTypeMetaClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXProcedureType).TypeHandle); }
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance() { TDBXProcedureType Result = new Borland.Data.TDBXProcedureType(); return Result; }
		}
		#endregion //[RTTI]
		#region [Constructors/Destructors]
		/// <summary>
		/// Runs the DBXMetaDataReader unit initialization first, at most once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TDBXProcedureType() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TDBXProcedureType() { }
		#endregion //[Constructors/Destructors]
		#region [Constants]
		/// <summary>
		/// Shares its member name with TDBXParameterName.ProcedureType but not its value. Qualify
		/// with the class name wherever both classes are in scope.
		/// </summary>
		public const string ProcedureType = "PROCEDURE";
		public const string FunctionType = "FUNCTION";
		#endregion //[Constants]
	}
}
