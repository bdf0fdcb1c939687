using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// Constants for views columns
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXViewsColumns
	{
		#region [RTTI]
		/// <summary>
		/// Free hands this object to TObjectHelper.Free. The class declares no instance fields, so
		/// an instance carries no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
		/// <summary>
		/// These static helpers stand in for class methods, which C# lacks. The metaclass is passed
		/// as an explicit Self argument, for example ColumnsMetaClass.ColumnsMetaInstance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string ClassName(ColumnsMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool ClassNameIs(ColumnsMetaClass Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static Borland.Delphi.ComponentClassType ClassParent(ColumnsMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Type ClassInfo(ColumnsMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool InheritsFrom(ColumnsMetaClass Self, Borland.Delphi.ComponentClassType AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(ColumnsMetaClass Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string MethodName(ColumnsMetaClass Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
		/// <summary>
		/// Metaclass that lets TDBXViewsColumns be handled as a type value. It is marked CLS
		/// non-compliant, so languages that require CLS-compliant APIs cannot rely on it.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ColumnsMetaClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Single shared metaclass object. The static constructor below assigns it before doing
			/// anything else.
			/// </summary>
			public static TDBXViewsColumns.ColumnsMetaClass ColumnsMetaInstance;
			/// <summary>
			/// Binds this metaclass to TDBXViewsColumns through the type handle.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public ColumnsMetaClass() : base() { FInstanceTypeHandle = typeof(Borland.Data.TDBXViewsColumns).TypeHandle; }
			/// <summary>
			/// Order matters here. The singleton is assigned first, and only then is the outer
			/// class's static constructor forced. Code reached through that chain therefore already
			/// sees a non-null ColumnsMetaInstance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ColumnsMetaClass() { ColumnsMetaInstance = new ColumnsMetaClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXViewsColumns).TypeHandle); }
			
			/// <summary>
			/// Virtual, so a derived metaclass can produce its own type. This one always returns a
			/// fresh TDBXViewsColumns.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance() { TDBXViewsColumns Result = new Borland.Data.TDBXViewsColumns(); return Result; }
		}
		#endregion //[RTTI]
		#region [Constructors/Destructors]
		/// <summary>
		/// Forces the DBXMetaDataNames unit's class constructor to run before any member of this
		/// class is used. The runtime runs a class constructor at most once, so the repeated call
		/// from the metaclass is harmless.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TDBXViewsColumns() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TDBXViewsColumns() { }
		#endregion //[Constructors/Destructors]
		#region [Constants]
		/// <summary>
		/// Column names as they appear in view metadata. Being const, these values are copied into
		/// calling code at compile time, so changing one means rebuilding those callers. They are
		/// Pascal case, unlike the upper-case names in TDBXParameterName.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		public const string ViewName = "ViewName";
		public const string Definition = "Definition";
		#endregion //[Constants]
	}
	
	/// <summary>
	/// Zero based positional indexing for DBX view meta data
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXViewsIndex
	{
		#region [RTTI]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
		/// <summary>
		/// Same explicit-Self pattern as TDBXViewsColumns; pass
		/// ViewsIndexMetaClass.ViewsIndexMetaInstance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string ClassName(ViewsIndexMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool ClassNameIs(ViewsIndexMetaClass Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static Borland.Delphi.ComponentClassType ClassParent(ViewsIndexMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Type ClassInfo(ViewsIndexMetaClass Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static bool InheritsFrom(ViewsIndexMetaClass Self, Borland.Delphi.ComponentClassType AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(ViewsIndexMetaClass Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string MethodName(ViewsIndexMetaClass Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ViewsIndexMetaClass : Borland.Delphi.ComponentClassType
		{
			public static TDBXViewsIndex.ViewsIndexMetaClass ViewsIndexMetaInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public ViewsIndexMetaClass() : base() { FInstanceTypeHandle = typeof(Borland.Data.TDBXViewsIndex).TypeHandle; }
			/// <summary>
			/// The singleton is assigned before the outer class's static constructor is forced, for
			/// the same reason as in ColumnsMetaClass.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ViewsIndexMetaClass() { ViewsIndexMetaInstance = new ViewsIndexMetaClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXViewsIndex).TypeHandle); }
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance() { TDBXViewsIndex Result = new Borland.Data.TDBXViewsIndex(); return Result; }
		}
		#endregion //[RTTI]
		#region [Constructors/Destructors]
		/// <summary>
		/// Runs the DBXMetaDataNames unit initialization first, at most once per process.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TDBXViewsIndex() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TDBXViewsIndex() { }
		#endregion //[Constructors/Destructors]
		#region [Constants]
		/// <summary>
		/// Each position matches the same-named entry in TDBXViewsColumns. Reorder or insert in
		/// both classes together.
		/// </summary>
		public const byte CatalogName = 0;
		public const byte SchemaName = 1;
		public const byte ViewName = 2;
		public const byte Definition = 3;
		/// <summary>
		/// Highest valid index, not a count. There are Last + 1 = 4 view columns, numbered 0 to 3.
		/// Raise this along with any new position, or loops bounded by it will skip the new column.
		/// </summary>
		public const byte Last = 3;
		#endregion //[Constants]
	}
}
