namespace Borland.Data
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackageSourcesColumns
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PackageSourcesColumnsClass : ComponentClassType
		{
			public static PackageSourcesColumnsClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PackageSourcesColumnsClass() {
				// Links this class reference to TDBXPackageSourcesColumns, the type that
				// CreateInstance builds.
				FInstanceTypeHandle = typeof(TDBXPackageSourcesColumns).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static PackageSourcesColumnsClass() {
				// SharedInstance is set before the outer class's static constructor is forced to
				// run. Code reached from that constructor on this thread therefore already sees a
				// non-null SharedInstance.
				SharedInstance = new PackageSourcesColumnsClass();
				// Forcing the outer class's static constructor also runs the DBXMetaDataNames unit
				// constructor through it. Touching the class reference is enough to have the whole
				// unit initialised.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXPackageSourcesColumns).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				// Each call returns a new holder. Since all members are constants, every instance
				// behaves the same.
				return new TDBXPackageSourcesColumns();
			}
		}

		/// <summary>
		/// These are const, so the compiler copies each string into every assembly that reads it. A
		/// changed name reaches callers only after they are rebuilt.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		public const string PackageName = "PackageName";
		public const string Definition = "Definition";

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXPackageSourcesColumns() {
			// Every holder in this unit forces the same unit constructor. The runtime runs a
			// static constructor at most once, so only the first holder to load pays for it.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free() {
			// The holder declares no fields of its own, so nothing specific to it is released
			// here. The call is left to TObjectHelper.
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(PackageSourcesColumnsClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(PackageSourcesColumnsClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(PackageSourcesColumnsClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(PackageSourcesColumnsClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(PackageSourcesColumnsClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(PackageSourcesColumnsClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(PackageSourcesColumnsClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackageSourcesIndex
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PackageSourcesIndexClass : ComponentClassType
		{
			public static PackageSourcesIndexClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PackageSourcesIndexClass() {
				FInstanceTypeHandle = typeof(TDBXPackageSourcesIndex).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static PackageSourcesIndexClass() {
				SharedInstance = new PackageSourcesIndexClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXPackageSourcesIndex).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				return new TDBXPackageSourcesIndex();
			}
		}

		/// <summary>
		/// Positions follow the order of the names in TDBXPackageSourcesColumns: CatalogName 0,
		/// SchemaName 1, PackageName 2, Definition 3. Keep both lists in step. Being byte
		/// constants, positions can only range from 0 to 255.
		/// </summary>
		public const byte CatalogName = 0;
		public const byte SchemaName = 1;
		public const byte PackageName = 2;
		public const byte Definition = 3;
		/// <summary>
		/// Last equals Definition, so a package sources row holds Last + 1 = 4 columns, numbered 0
		/// through 3.
		/// </summary>
		public const byte Last = 3;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXPackageSourcesIndex() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(PackageSourcesIndexClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(PackageSourcesIndexClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(PackageSourcesIndexClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(PackageSourcesIndexClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(PackageSourcesIndexClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(PackageSourcesIndexClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(PackageSourcesIndexClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXProcedureParametersColumns
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProcedureParametersColumnsClass : ComponentClassType
		{
			public static ProcedureParametersColumnsClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ProcedureParametersColumnsClass() {
				FInstanceTypeHandle = typeof(TDBXProcedureParametersColumns).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ProcedureParametersColumnsClass() {
				SharedInstance = new ProcedureParametersColumnsClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProcedureParametersColumns).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				return new TDBXProcedureParametersColumns();
			}
		}

		/// <summary>
		/// Each name here has a position of the same name in TDBXProcedureParametersIndex. Add,
		/// remove or reorder names in both classes together.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXProcedureParametersColumns() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(ProcedureParametersColumnsClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ProcedureParametersColumnsClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ProcedureParametersColumnsClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ProcedureParametersColumnsClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ProcedureParametersColumnsClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(ProcedureParametersColumnsClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(ProcedureParametersColumnsClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXProcedureParametersIndex
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProcedureParametersIndexClass : ComponentClassType
		{
			public static ProcedureParametersIndexClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ProcedureParametersIndexClass() {
				FInstanceTypeHandle = typeof(TDBXProcedureParametersIndex).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ProcedureParametersIndexClass() {
				SharedInstance = new ProcedureParametersIndexClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProcedureParametersIndex).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				return new TDBXProcedureParametersIndex();
			}
		}

		/// <summary>
		/// Each position matches the constant of the same name in TDBXProcedureParametersColumns,
		/// in the same order. Reorder one list without the other and a lookup by name and a lookup
		/// by position land on different columns.
		/// </summary>
		public const byte CatalogName = 0;
		public const byte SchemaName = 1;
		public const byte ProcedureName = 2;
		public const byte ParameterName = 3;
		public const byte ParameterMode = 4;
		public const byte TypeName = 5;
		public const byte Precision = 6;
		public const byte Scale = 7;
		public const byte Ordinal = 8;
		public const byte IsNullable = 9;
		/// <summary>
		/// DbxDataType sits at position 10, between IsNullable and IsFixedLength. The flag columns
		/// IsFixedLength through IsUnsigned occupy 11 to 14.
		/// </summary>
		public const byte DbxDataType = 10;
		public const byte IsFixedLength = 11;
		public const byte IsUnicode = 12;
		public const byte IsLong = 13;
		public const byte IsUnsigned = 14;
		/// <summary>
		/// Last is the highest position, so a parameter row holds Last + 1 = 15 columns, numbered 0
		/// through 14. A loop over all columns runs to Last inclusive, so raise Last whenever a
		/// position is appended.
		/// </summary>
		public const byte Last = 14;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXProcedureParametersIndex() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(ProcedureParametersIndexClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ProcedureParametersIndexClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ProcedureParametersIndexClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ProcedureParametersIndexClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ProcedureParametersIndexClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(ProcedureParametersIndexClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(ProcedureParametersIndexClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXProceduresColumns
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProceduresColumnsClass : ComponentClassType
		{
			public static ProceduresColumnsClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ProceduresColumnsClass() {
				FInstanceTypeHandle = typeof(TDBXProceduresColumns).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ProceduresColumnsClass() {
				SharedInstance = new ProceduresColumnsClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProceduresColumns).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				return new TDBXProceduresColumns();
			}
		}

		/// <summary>
		/// CatalogName, SchemaName and ProcedureName carry the same strings as the matching names
		/// in TDBXProcedureParametersColumns.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		public const string ProcedureName = "ProcedureName";
		public const string ProcedureType = "ProcedureType";

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXProceduresColumns() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(ProceduresColumnsClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ProceduresColumnsClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ProceduresColumnsClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ProceduresColumnsClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ProceduresColumnsClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(ProceduresColumnsClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(ProceduresColumnsClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
