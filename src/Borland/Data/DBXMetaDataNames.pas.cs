using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 1591, 0162, 1574, 0219, 649, 675, 3021, 3005
namespace Borland.Data {
  using Borland.Delphi;

  /// <summary>
  /// These are field names for column-constraint metadata rows. TDBXColumnConstraintsIndex gives
  /// the position of each name in a row.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
  public class TDBXColumnConstraintsColumns
  {
    /// <summary>
    /// Each name equals its member name. As compile-time constants the strings are embedded in
    /// callers, so changing one needs callers rebuilt to see the new text.
    /// </summary>
    public const string CatalogName = "CatalogName";

    public const string SchemaName = "SchemaName";

    public const string TableName = "TableName";

    public const string ConstraintName = "ConstraintName";

    public const string ColumnName = "ColumnName";

    /// <summary>
    /// The holder has no fields, only constants, so Free has nothing of its own to release. It
    /// defers to TObjectHelper.
    /// </summary>
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public ComponentClassType ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// This is a class method. It takes the metaclass as Self instead of an instance, so it can be
    /// called without creating a holder. Every class method below hands its work to TObjectHelper
    /// with that Self.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    public static string ClassName(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
    )
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    public static bool ClassNameIs(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
      , [System.Runtime.InteropServices.InAttribute()] string Name
    )
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static ComponentClassType ClassParent(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
    )
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    public static Type ClassInfo(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
    )
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    public static bool InheritsFrom(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
      , ComponentClassType AClass
    )
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    public static System.Reflection.MemberInfo MethodAddress(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
      , [System.Runtime.InteropServices.In] string AName
    )
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(
      (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
    )]
    public static string MethodName(
      TDBXColumnConstraintsColumns.ColumnConstraintsColumnsClass Self
      , System.Reflection.MemberInfo ACode
    )
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public TDBXColumnConstraintsColumns() {}
    
    /// <summary>
    /// The lookup is by name at run time. A holder with no fields gives it only inherited members
    /// to find.
    /// </summary>
    public object FieldAddress(
      [System.Runtime.InteropServices.In] string AName
    )
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    /// <summary>
    /// Message is passed by ref, so the dispatch can replace the caller's object.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    
      [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
      public class ColumnConstraintsColumnsClass : ComponentClassType
      {
          public static ColumnConstraintsColumnsClass ColumnConstraintsColumnsClassInstance;
          
          /// <summary>
          /// The type handle of the holder is stored here, which binds this metaclass to the type
          /// it describes. A copy of this class for another holder must change this typeof.
          /// </summary>
          public ColumnConstraintsColumnsClass() : base() {FInstanceTypeHandle = typeof(Borland.Data.TDBXColumnConstraintsColumns).TypeHandle; }
          
          /// <summary>
          /// The shared metaclass object is stored first. Then the static constructor of
          /// TDBXColumnConstraintsColumns is run, which in turn runs the unit's static constructor.
          /// RunClassConstructor does nothing for a constructor that has already run.
          /// </summary>
          static ColumnConstraintsColumnsClass()
          {
            ColumnConstraintsColumnsClassInstance = new ColumnConstraintsColumnsClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXColumnConstraintsColumns).TypeHandle);
          }

          /// <summary>
          /// This virtual factory returns a new holder on every call, typed as object. Code that
          /// has only the metaclass can create an instance this way.
          /// </summary>
          public virtual object CreateInstance()
          {
            object result;
                result = new TDBXColumnConstraintsColumns();
            return result;
          }
        
      
        }
    

    /// <summary>
    /// Running the unit type's static constructor here means DBXMetaDataNames is initialised before
    /// this holder's static members are first used.
    /// </summary>
    static TDBXColumnConstraintsColumns() 
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
    }
  
              
  }

/// <summary>
/// These are positions for the fields named in TDBXColumnConstraintsColumns, in the same order and
/// numbered from 0 without gaps. ConstraintName sits at 3, between TableName and ColumnName, so
/// these positions differ from TDBXColumnsIndex from 3 onward.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXColumnConstraintsIndex
{
  /// <summary>
  /// Positions are Byte constants, which caps them at 255. Like all C# constants they are copied
  /// into callers at build time, so renumbering takes effect in a caller only after it is rebuilt.
  /// </summary>
  public const Byte CatalogName = 0;

  public const Byte SchemaName = 1;

  public const Byte TableName = 2;

  public const Byte ConstraintName = 3;

  public const Byte ColumnName = 4;

  /// <summary>
  /// Last is the highest position, not a count. A row holding every field therefore needs Last + 1
  /// = 5 slots (0 through 4). If a field is appended, raise Last to match it, or loops bounded by
  /// Last will skip the new field.
  /// </summary>
  public const Byte Last = 4;

  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public ComponentClassType ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static string ClassName(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static bool ClassNameIs(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
    , [System.Runtime.InteropServices.InAttribute()] string Name
  )
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static Type ClassInfo(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static bool InheritsFrom(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
    , ComponentClassType AClass
  )
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static System.Reflection.MemberInfo MethodAddress(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
    , [System.Runtime.InteropServices.In] string AName
  )
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static string MethodName(
    TDBXColumnConstraintsIndex.ColumnConstraintsIndexClass Self
    , System.Reflection.MemberInfo ACode
  )
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  public TDBXColumnConstraintsIndex() {}
  
  public object FieldAddress(
    [System.Runtime.InteropServices.In] string AName
  )
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  
      [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
      public class ColumnConstraintsIndexClass : ComponentClassType
      {
          public static ColumnConstraintsIndexClass ColumnConstraintsIndexClassInstance;
          
          public ColumnConstraintsIndexClass() : base() {FInstanceTypeHandle = typeof(Borland.Data.TDBXColumnConstraintsIndex).TypeHandle; }
          
          /// <summary>
          /// This runs in the same order as the other metaclasses: the shared instance is stored
          /// first, then the holder's static constructor and through it the unit's.
          /// </summary>
          static ColumnConstraintsIndexClass()
          {
            ColumnConstraintsIndexClassInstance = new ColumnConstraintsIndexClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXColumnConstraintsIndex).TypeHandle);
          }

          public virtual object CreateInstance()
          {
            object result;
                result = new TDBXColumnConstraintsIndex();
            return result;
          }
        
      
        }
    

  static TDBXColumnConstraintsIndex() 
  {
    // Same unit initialisation as the other holders, so any holder reached first sets up the unit.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
  }
  
            
}

/// <summary>
/// These are field names for column metadata rows. TDBXColumnsIndex gives the position of each
/// name.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXColumnsColumns
{
  public const string CatalogName = "CatalogName";

  public const string SchemaName = "SchemaName";

  public const string TableName = "TableName";

  public const string ColumnName = "ColumnName";

  public const string TypeName = "TypeName";

  public const string Precision = "Precision";

  public const string Scale = "Scale";

  public const string Ordinal = "Ordinal";

  public const string DefaultValue = "DefaultValue";

  public const string IsNullable = "IsNullable";

  public const string IsAutoIncrement = "IsAutoIncrement";

  public const string MaxInline = "MaxInline";

  public const string DbxDataType = "DbxDataType";

  public const string IsFixedLength = "IsFixedLength";

  public const string IsUnicode = "IsUnicode";

  public const string IsLong = "IsLong";

  public const string IsUnsigned = "IsUnsigned";

  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public ComponentClassType ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static string ClassName(
    TDBXColumnsColumns.ColumnsColumnsClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static bool ClassNameIs(
    TDBXColumnsColumns.ColumnsColumnsClass Self
    , [System.Runtime.InteropServices.InAttribute()] string Name
  )
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(
    TDBXColumnsColumns.ColumnsColumnsClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static Type ClassInfo(
    TDBXColumnsColumns.ColumnsColumnsClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static bool InheritsFrom(
    TDBXColumnsColumns.ColumnsColumnsClass Self
    , ComponentClassType AClass
  )
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static System.Reflection.MemberInfo MethodAddress(
    TDBXColumnsColumns.ColumnsColumnsClass Self
    , [System.Runtime.InteropServices.In] string AName
  )
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static string MethodName(
    TDBXColumnsColumns.ColumnsColumnsClass Self
    , System.Reflection.MemberInfo ACode
  )
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  public TDBXColumnsColumns() {}
  
  public object FieldAddress(
    [System.Runtime.InteropServices.In] string AName
  )
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  
      [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
      public class ColumnsColumnsClass : ComponentClassType
      {
          public static ColumnsColumnsClass ColumnsColumnsClassInstance;
          
          public ColumnsColumnsClass() : base() {FInstanceTypeHandle = typeof(Borland.Data.TDBXColumnsColumns).TypeHandle; }
          
          /// <summary>
          /// Same order: the shared instance first, then the static constructors of
          /// TDBXColumnsColumns and the unit.
          /// </summary>
          static ColumnsColumnsClass()
          {
            ColumnsColumnsClassInstance = new ColumnsColumnsClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXColumnsColumns).TypeHandle);
          }

          public virtual object CreateInstance()
          {
            object result;
                result = new TDBXColumnsColumns();
            return result;
          }
        
      
        }
    

    static TDBXColumnsColumns() 
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
    }
  
              
  }

/// <summary>
/// These are positions for the names in TDBXColumnsColumns, in the same order and numbered from 0
/// without gaps. ColumnName is 3 here but 4 in TDBXColumnConstraintsIndex, so positions from one
/// holder do not fit rows described by the other.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXColumnsIndex
{
  public const Byte CatalogName = 0;

  public const Byte SchemaName = 1;

  public const Byte TableName = 2;

  public const Byte ColumnName = 3;

  public const Byte TypeName = 4;

  public const Byte Precision = 5;

  public const Byte Scale = 6;

  public const Byte Ordinal = 7;

  public const Byte DefaultValue = 8;

  public const Byte IsNullable = 9;

  public const Byte IsAutoIncrement = 10;

  public const Byte MaxInline = 11;

  public const Byte DbxDataType = 12;

  public const Byte IsFixedLength = 13;

  public const Byte IsUnicode = 14;

  public const Byte IsLong = 15;

  public const Byte IsUnsigned = 16;

  /// <summary>
  /// Last equals the highest position, IsUnsigned at 16, so a full column row needs Last + 1 = 17
  /// slots. If a trailing field is added, move Last with it.
  /// </summary>
  public const Byte Last = 16;

  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public ComponentClassType ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static string ClassName(
    TDBXColumnsIndex.ColumnsIndexClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static bool ClassNameIs(
    TDBXColumnsIndex.ColumnsIndexClass Self
    , [System.Runtime.InteropServices.InAttribute()] string Name
  )
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(
    TDBXColumnsIndex.ColumnsIndexClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static Type ClassInfo(
    TDBXColumnsIndex.ColumnsIndexClass Self
  )
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static bool InheritsFrom(
    TDBXColumnsIndex.ColumnsIndexClass Self
    , ComponentClassType AClass
  )
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static System.Reflection.MemberInfo MethodAddress(
    TDBXColumnsIndex.ColumnsIndexClass Self
    , [System.Runtime.InteropServices.In] string AName
  )
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [Borland.Delphi.TMethodAttribute(
    (Borland.Delphi.TMethodKind.Class | Borland.Delphi.TMethodKind.Procedure)
  )]
  public static string MethodName(
    TDBXColumnsIndex.ColumnsIndexClass Self
    , System.Reflection.MemberInfo ACode
  )
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  public TDBXColumnsIndex() {}
  
  public object FieldAddress(
    [System.Runtime.InteropServices.In] string AName
  )
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  
      [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
      public class ColumnsIndexClass : ComponentClassType
      {
          public static ColumnsIndexClass ColumnsIndexClassInstance;
          
          public ColumnsIndexClass() : base() {FInstanceTypeHandle = typeof(Borland.Data.TDBXColumnsIndex).TypeHandle; }
          
          /// <summary>
          /// Same order: the shared instance first, then the static constructors of
          /// TDBXColumnsIndex and the unit.
          /// </summary>
          static ColumnsIndexClass()
          {
            ColumnsIndexClassInstance = new ColumnsIndexClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXColumnsIndex).TypeHandle);
          }

          public virtual object CreateInstance()
          {
            object result;
                result = new TDBXColumnsIndex();
            return result;
          }
        
      
        }
    

    static TDBXColumnsIndex() 
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
    }
  
            
}

}
