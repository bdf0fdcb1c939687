namespace Borland.Data
{
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using VariantParam = System.Object;
using ShortStringParam = Borland.Delphi.ShortString;

// ---------------------------------------------------------------------------

[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXForeignKeysColumns // Class 
{
/// <summary>
/// Column names for the foreign-key metadata table. Each name pairs with the TDBXForeignKeysIndex
/// ordinal that has the same member name, so CatalogName here is column 0 there. These are const,
/// so their values are copied into every calling assembly at compile time, and changing one means
/// rebuilding those callers.
/// </summary>
public const string CatalogName = "CatalogName"
 /* string */;
public const string SchemaName = "SchemaName"
 /* string */;
public const string TableName = "TableName"
 /* string */;
/// <summary>
/// This is the last name of the table. TDBXForeignKeysIndex.Last is 3, which gives 3 + 1 = 4
/// columns. A name added here needs a matching ordinal there, with Last raised to match.
/// </summary>
public const string ForeignKeyName = "ForeignKeyName"
 /* string */;
  /// <summary>
  /// Ends the object's life through the shared helper. The class has no instance fields, so the
  /// constants stay usable without ever creating an instance.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Free()
  {
      Delphi.TObjectHelper.Free(this);
  }
  
  /// <summary>
  /// Returns the class reference for this instance's runtime type, as the helper derives it.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType()
  {
      return Delphi.TObjectHelper.ClassType(this);
  }
  
  /// <summary>
  /// Class methods become static methods with an explicit Self class reference standing in for the
  /// class. ForeignKeysColumnsSingleton is the value of that type declared below.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string ClassName(ForeignKeysColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassName(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool ClassNameIs(ForeignKeysColumnsClass Self, [In] string Name)
  {
      return Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  [TMethodAttribute(TMethodKind.Class)]
  public static ComponentClassType ClassParent(ForeignKeysColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassParent(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static global::System.Type ClassInfo(ForeignKeysColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassInfo(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool InheritsFrom(ForeignKeysColumnsClass Self, ComponentClassType AClass)
  {
      return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static MemberInfo MethodAddress(ForeignKeysColumnsClass Self, [In] string AName)
  {
      return Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string MethodName(ForeignKeysColumnsClass Self, MemberInfo ACode)
  {
      return Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  
  /// <summary>
  /// The helper resolves the field by its name as a string. Renaming a field changes which names
  /// resolve.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([In] string AName)
  {
      return Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  
  /// <summary>
  /// The message is passed by ref, so whatever the helper or a handler assigns to it is visible to
  /// the caller afterwards.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
      Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
  
  /// <summary>
  /// Class reference for TDBXForeignKeysColumns. It is a value that stands for the class itself and
  /// can create instances of it.
  /// </summary>
  [global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
  public class ForeignKeysColumnsClass : Borland.Delphi.ComponentClassType // ClassRef 
  {  // Class 
    /// <summary>
    /// Static field initializers run before the static constructor body below, so this singleton
    /// exists before initialization of TDBXForeignKeysColumns is forced.
    /// </summary>
    public static ForeignKeysColumnsClass ForeignKeysColumnsSingleton = new ForeignKeysColumnsClass();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ForeignKeysColumnsClass() : base()
    {
      // Ties this reference to TDBXForeignKeysColumns. Taking a type handle does not run that
      // type's static constructor.
      FInstanceTypeHandle = typeof(TDBXForeignKeysColumns).TypeHandle;
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ForeignKeysColumnsClass()
    {
      // Forces the static constructor of TDBXForeignKeysColumns, which in turn runs the unit's.
      // Any use of the class reference therefore leaves both initialized. RunClassConstructor does
      // nothing if the constructor has already run.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXForeignKeysColumns).TypeHandle);
    }
  
    /// <summary>
    /// Each call returns a new instance typed as object, and callers cast it back to
    /// TDBXForeignKeysColumns.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
        object utmp;

      utmp = new TDBXForeignKeysColumns();
      return utmp;

    }
  }
  #region Initialization 
  /// <summary>
  /// Runs the static constructor of the DBXMetaDataNames unit before this type is first used, so
  /// unit-level setup comes before any access. Reading the const names does not trigger this,
  /// because the compiler inlines them.
  /// </summary>
  static TDBXForeignKeysColumns()
      { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
  #endregion

} // TDBXForeignKeysColumns


// ---------------------------------------------------------------------------

[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXForeignKeysIndex // Class 
{
  /// <summary>Ordinal 0 for class TDBXForeignKeysIndex. This is an Ordianl array option.</summary>
  public const byte CatalogName = 0;
  /// <summary>Ordinal 1 for class TDBXForeignKeysIndex. This is an Ordianl array option.</summary>
  public const byte SchemaName = 1;
  /// <summary>Ordinal 2 for class TDBXForeignKeysIndex. This is an Ordianl array option.</summary>
  public const byte TableName = 2;
  /// <summary>Ordinal 3 for class TDBXForeignKeysIndex. This is an Ordianl array option.</summary>
  public const byte ForeignKeyName = 3;
  /// <summary>Ordinal 3 for class TDBXForeignKeysIndex. This is an Ordianl array option.</summary>
  public const byte Last = 3;
  /// <summary>
  /// The ordinals above run from 0 to Last (3) and index the columns named in
  /// TDBXForeignKeysColumns. Last is the highest valid ordinal, not a count, so one row of values
  /// needs Last + 1 = 4 slots. The byte type limits any ordinal to 0..255.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Free()
  {
      Delphi.TObjectHelper.Free(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType()
  {
      return Delphi.TObjectHelper.ClassType(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string ClassName(ForeignKeysIndexClass Self)
  {
      return Delphi.TObjectHelper.ClassName(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool ClassNameIs(ForeignKeysIndexClass Self, [In] string Name)
  {
      return Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  [TMethodAttribute(TMethodKind.Class)]
  public static ComponentClassType ClassParent(ForeignKeysIndexClass Self)
  {
      return Delphi.TObjectHelper.ClassParent(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static global::System.Type ClassInfo(ForeignKeysIndexClass Self)
  {
      return Delphi.TObjectHelper.ClassInfo(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool InheritsFrom(ForeignKeysIndexClass Self, ComponentClassType AClass)
  {
      return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static MemberInfo MethodAddress(ForeignKeysIndexClass Self, [In] string AName)
  {
      return Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string MethodName(ForeignKeysIndexClass Self, MemberInfo ACode)
  {
      return Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([In] string AName)
  {
      return Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
      Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
  
  [global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
  public class ForeignKeysIndexClass : Borland.Delphi.ComponentClassType // ClassRef 
  {  // Class 
    /// <summary>
    /// Created by a field initializer before the static constructor below runs, the same way as
    /// ForeignKeysColumnsSingleton.
    /// </summary>
    public static ForeignKeysIndexClass ForeignKeysIndexSingleton = new ForeignKeysIndexClass();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ForeignKeysIndexClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXForeignKeysIndex).TypeHandle;
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ForeignKeysIndexClass()
    {
      // Forces initialization of TDBXForeignKeysIndex, and through it the unit's, before the
      // reference is used.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXForeignKeysIndex).TypeHandle);
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
        object utmp;

      // Each call creates a new TDBXForeignKeysIndex. The ordinals are const, so reading them
      // needs no instance.
      utmp = new TDBXForeignKeysIndex();
      return utmp;

    }
  }
  #region Initialization 
  /// <summary>
  /// Runs the unit's static constructor first. Reading the byte ordinals does not trigger it,
  /// because they are compiled in as literals.
  /// </summary>
  static TDBXForeignKeysIndex()
      { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
  #endregion

} // TDBXForeignKeysIndex


// ---------------------------------------------------------------------------

[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXIndexColumnsColumns // Class 
{
/// <summary>
/// Column names for the index-column metadata table. They pair by member name with
/// TDBXIndexColumnsIndex ordinals 0 through 6.
/// </summary>
public const string CatalogName = "CatalogName"
 /* string */;
public const string SchemaName = "SchemaName"
 /* string */;
public const string TableName = "TableName"
 /* string */;
public const string IndexName = "IndexName"
 /* string */;
public const string ColumnName = "ColumnName"
 /* string */;
/// <summary>
/// This is the column name text "Ordinal", which is distinct from the byte constant
/// TDBXIndexColumnsIndex.Ordinal whose value is 5.
/// </summary>
public const string Ordinal = "Ordinal"
 /* string */;
/// <summary>
/// The same text also names a column of TDBXIndexesColumns. Each constant belongs to its own
/// table's name set.
/// </summary>
public const string IsAscending = "IsAscending"
 /* string */;
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Free()
  {
      Delphi.TObjectHelper.Free(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType()
  {
      return Delphi.TObjectHelper.ClassType(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string ClassName(IndexColumnsColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassName(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool ClassNameIs(IndexColumnsColumnsClass Self, [In] string Name)
  {
      return Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  [TMethodAttribute(TMethodKind.Class)]
  public static ComponentClassType ClassParent(IndexColumnsColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassParent(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static global::System.Type ClassInfo(IndexColumnsColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassInfo(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool InheritsFrom(IndexColumnsColumnsClass Self, ComponentClassType AClass)
  {
      return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static MemberInfo MethodAddress(IndexColumnsColumnsClass Self, [In] string AName)
  {
      return Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string MethodName(IndexColumnsColumnsClass Self, MemberInfo ACode)
  {
      return Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([In] string AName)
  {
      return Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
      Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
  
  [global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
  public class IndexColumnsColumnsClass : Borland.Delphi.ComponentClassType // ClassRef 
  {  // Class 
    /// <summary>
    /// Built before the static constructor body runs, and it only records the type handle of
    /// TDBXIndexColumnsColumns.
    /// </summary>
    public static IndexColumnsColumnsClass IndexColumnsColumnsSingleton = new IndexColumnsColumnsClass();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IndexColumnsColumnsClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXIndexColumnsColumns).TypeHandle;
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static IndexColumnsColumnsClass()
    {
      // Chains initialization: class reference, then TDBXIndexColumnsColumns, then the
      // DBXMetaDataNames unit.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXIndexColumnsColumns).TypeHandle);
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
        object utmp;

      // Each call yields a fresh instance typed as object.
      utmp = new TDBXIndexColumnsColumns();
      return utmp;

    }
  }
  #region Initialization 
  /// <summary>
  /// Makes unit initialization precede first use of this type. Const reads do not count as use.
  /// </summary>
  static TDBXIndexColumnsColumns()
      { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
  #endregion

} // TDBXIndexColumnsColumns


// ---------------------------------------------------------------------------

[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXIndexColumnsIndex // Class 
{
  /// <summary>Ordinal 0 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte CatalogName = 0;
  /// <summary>Ordinal 1 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte SchemaName = 1;
  /// <summary>Ordinal 2 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte TableName = 2;
  /// <summary>Ordinal 3 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte IndexName = 3;
  /// <summary>Ordinal 4 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte ColumnName = 4;
  /// <summary>Ordinal 5 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte Ordinal = 5;
  /// <summary>Ordinal 6 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte IsAscending = 6;
  /// <summary>Ordinal 6 for class TDBXIndexColumnsIndex. This is an Ordianl array option.</summary>
  public const byte Last = 6;
  /// <summary>
  /// Last is 6, so one row of index-column values holds 6 + 1 = 7 entries, from CatalogName at 0 to
  /// IsAscending at 6. Last equals IsAscending, so adding a column means raising Last too.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Free()
  {
      Delphi.TObjectHelper.Free(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType()
  {
      return Delphi.TObjectHelper.ClassType(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string ClassName(IndexColumnsIndexClass Self)
  {
      return Delphi.TObjectHelper.ClassName(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool ClassNameIs(IndexColumnsIndexClass Self, [In] string Name)
  {
      return Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  [TMethodAttribute(TMethodKind.Class)]
  public static ComponentClassType ClassParent(IndexColumnsIndexClass Self)
  {
      return Delphi.TObjectHelper.ClassParent(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static global::System.Type ClassInfo(IndexColumnsIndexClass Self)
  {
      return Delphi.TObjectHelper.ClassInfo(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool InheritsFrom(IndexColumnsIndexClass Self, ComponentClassType AClass)
  {
      return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static MemberInfo MethodAddress(IndexColumnsIndexClass Self, [In] string AName)
  {
      return Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string MethodName(IndexColumnsIndexClass Self, MemberInfo ACode)
  {
      return Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([In] string AName)
  {
      return Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
      Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
  
  [global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
  public class IndexColumnsIndexClass : Borland.Delphi.ComponentClassType // ClassRef 
  {  // Class 
    /// <summary>
    /// Created by a field initializer ahead of the static constructor below.
    /// </summary>
    public static IndexColumnsIndexClass IndexColumnsIndexSingleton = new IndexColumnsIndexClass();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IndexColumnsIndexClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXIndexColumnsIndex).TypeHandle;
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static IndexColumnsIndexClass()
    {
      // Forces initialization of TDBXIndexColumnsIndex, and through it the unit's.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXIndexColumnsIndex).TypeHandle);
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
        object utmp;

      utmp = new TDBXIndexColumnsIndex();
      return utmp;

    }
  }
  #region Initialization 
  /// <summary>
  /// Runs the unit's static constructor before first use of this type.
  /// </summary>
  static TDBXIndexColumnsIndex()
      { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
  #endregion

} // TDBXIndexColumnsIndex


// ---------------------------------------------------------------------------

[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXIndexesColumns // Class 
{
/// <summary>
/// Column names for the indexes metadata table, eight in all. Names shared with
/// TDBXIndexColumnsColumns, such as IndexName and IsAscending, carry the same text.
/// </summary>
public const string CatalogName = "CatalogName"
 /* string */;
public const string SchemaName = "SchemaName"
 /* string */;
public const string TableName = "TableName"
 /* string */;
public const string IndexName = "IndexName"
 /* string */;
/// <summary>
/// The constraint name is a separate column from IndexName, so an index and the constraint it backs
/// can carry different names.
/// </summary>
public const string ConstraintName = "ConstraintName"
 /* string */;
public const string IsPrimary = "IsPrimary"
 /* string */;
public const string IsUnique = "IsUnique"
 /* string */;
public const string IsAscending = "IsAscending"
 /* string */;
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Free()
  {
      Delphi.TObjectHelper.Free(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType()
  {
      return Delphi.TObjectHelper.ClassType(this);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string ClassName(IndexesColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassName(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool ClassNameIs(IndexesColumnsClass Self, [In] string Name)
  {
      return Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  [TMethodAttribute(TMethodKind.Class)]
  public static ComponentClassType ClassParent(IndexesColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassParent(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static global::System.Type ClassInfo(IndexesColumnsClass Self)
  {
      return Delphi.TObjectHelper.ClassInfo(Self);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static bool InheritsFrom(IndexesColumnsClass Self, ComponentClassType AClass)
  {
      return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static MemberInfo MethodAddress(IndexesColumnsClass Self, [In] string AName)
  {
      return Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [TMethodAttribute(TMethodKind.Class)]
  public static string MethodName(IndexesColumnsClass Self, MemberInfo ACode)
  {
      return Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([In] string AName)
  {
      return Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
      Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
  
  [global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
  public class IndexesColumnsClass : Borland.Delphi.ComponentClassType // ClassRef 
  {  // Class 
    /// <summary>
    /// The singleton is built before the static constructor runs, and it only records the type
    /// handle of TDBXIndexesColumns.
    /// </summary>
    public static IndexesColumnsClass IndexesColumnsSingleton = new IndexesColumnsClass();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IndexesColumnsClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXIndexesColumns).TypeHandle;
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static IndexesColumnsClass()
    {
      // Chains initialization: class reference, then TDBXIndexesColumns, then the DBXMetaDataNames
      // unit.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXIndexesColumns).TypeHandle);
    }
  
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
        object utmp;

      // Each call creates a new TDBXIndexesColumns returned as object.
      utmp = new TDBXIndexesColumns();
      return utmp;

    }
  }
  #region Initialization 
  /// <summary>
  /// Ensures the unit's static constructor has run before this type is first used.
  /// </summary>
  static TDBXIndexesColumns()
      { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle); }
  #endregion

} // TDBXIndexesColumns

} // namespace Borland.Data
