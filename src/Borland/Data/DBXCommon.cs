using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Data
{

[TUnitName("Borland.Data.DBXCommon")]
public class TDBXValueType  
{
  #region Embedded Classes

  [ComVisible(false), CLSCompliant(false)]
public class ValueTypeClass : ComponentClassType  
  {
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual object CreateInstance(TDBXContext DBXContext)
    {
      return new TDBXValueType(DBXContext);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ValueTypeClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXValueType).TypeHandle;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static ValueTypeClass()
    {
      // Instance is assigned before the TDBXValueType class constructor runs, so anything that
      // constructor touches already finds the class reference.
      Instance = new ValueTypeClass();
      RuntimeHelpers.RunClassConstructor(typeof(TDBXValueType).TypeHandle);
    }

    public static ValueTypeClass Instance;
  }

  #endregion

  internal string name;
  
  internal int ordinal;
  
  internal int dataType;
  
  internal int subType;
  
  internal long size;
  
  internal long precision;
  
  internal int scale;
  
  internal int childPosition;
  
  internal int flags;
  
  internal int parameterDirection;
  
  internal TDBXRow dbxRow;
  
  protected TDBXContext FDBXContext;
  
  internal bool modified;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal bool HasNullableFlag()  
  {
    bool Result = false;
    
    // Flag bits are 1 nullable, 2 read-only, 4 searchable, 8 auto-increment and 32 frozen.
    Result = (GetFlags() & 1) != 0;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal bool HasReadOnlyFlag()  
  {
    bool Result = false;
    
    Result = (GetFlags() & 2) != 0;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal bool HasSearchableFlag()  
  {
    bool Result = false;
    
    Result = (GetFlags() & 4) != 0;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal bool HasAutoIncrementFlag()  
  {
    bool Result = false;
    
    Result = (GetFlags() & 8) != 0;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal bool IsFrozen()  
  {
    bool Result = false;
    
    Result = (GetFlags() & 32) != 0;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetParameterDirection(int ParameterDirection)  
  {
    CheckNotFrozen();
    if (ParameterDirection != parameterDirection)
    {
      parameterDirection = ParameterDirection;
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetName([In] String Name)  
  {
    CheckNotFrozen();
    // Unlike most setters, this leaves modified untouched, so a rename alone does not trigger a
    // rebuild. SetSubType, SetPrecision and SetScale behave the same way.
    name = Name;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetOrdinal(int Ordinal)  
  {
    CheckNotFrozen();
    if (ordinal != Ordinal)
    {
      ordinal = Ordinal;
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetDataType(int DataType)  
  {
    CheckNotFrozen();
    if (dataType != DataType)
    {
      dataType = DataType;
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetSubType(int SubType)  
  {
    CheckNotFrozen();
    subType = SubType;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetPrecision(long Precision)  
  {
    CheckNotFrozen();
    precision = Precision;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetScale(int Scale)  
  {
    CheckNotFrozen();
    scale = Scale;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetChildPosition(int ChildPosition)  
  {
    CheckNotFrozen();
    if (ChildPosition != childPosition)
    {
      childPosition = ChildPosition;
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetFlags(int Flags)  
  {
    CheckNotFrozen();
    if (flags != Flags)
    {
      flags = Flags;
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetNullable(bool NullableValue)  
  {
    CheckNotFrozen();
    if (Nullable != NullableValue)
    {
      if (NullableValue)
      {
      // Adding or subtracting 1 only toggles the nullable bit because the Nullable check
      // guarantees bit 0 is clear before ++ and set before --, so no carry or borrow reaches other
      // flags. Example: 6 becomes 7, and 7 becomes 6.
      flags++;
      }
      else
      {
        flags--;
      }
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetSize(long Size)  
  {
    CheckNotFrozen();
    if (size != Size)
    {
      size = Size;
      modified = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetParameterDirection()  
  {
    int Result = 0;
    
    Result = parameterDirection;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual String GetName()  
  {
    String Result = null;
    
    Result = name;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetOrdinal()  
  {
    int Result = 0;
    
    Result = ordinal;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetDataType()  
  {
    int Result = 0;
    
    Result = dataType;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetSubType()  
  {
    int Result = 0;
    
    Result = subType;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual long GetPrecision()  
  {
    long Result = 0;
    
    Result = precision;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetScale()  
  {
    int Result = 0;
    
    Result = scale;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetChildPosition()  
  {
    int Result = 0;
    
    Result = childPosition;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetFlags()  
  {
    int Result = 0;
    
    Result = flags;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual long GetSize()  
  {
    long Result = 0;
    
    Result = size;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void Reserved()  
  {
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void CheckNotFrozen()  
  {
    // Error 9 carries the definition's name formatted into the message.
    if (IsFrozen()) FDBXContext.Error(9, Borland.Vcl.Units.SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(71450)
      ), new object[] {name
        }));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void Freeze()  
  {
    // This goes through SetFlags, which checks the frozen bit first, so freezing an already frozen
    // definition reports the frozen error rather than being a no-op. Once frozen, every setter
    // reports that error.
    SetFlags(flags | 32);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [SpecialName]
  internal TDBXContext GetContext()  
  {
    TDBXContext Result = null;
    
    Result = FDBXContext;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TDBXValueType(TDBXContext DBXContext) : base()
  {
    FDBXContext = DBXContext;
  }

  [Browsable(false)]
  public String Name
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      String Result = null;
      
      // This reads the field directly, so an override of GetName is not seen through Name.
      Result = name;
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [param: In]
    set    {
      SetName(value);
    }
  }

  [Browsable(false)]
  public int DataType
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetDataType();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetDataType(value);
    }
  }

  [Browsable(false)]
  public int Ordinal
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetOrdinal();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetOrdinal(value);
    }
  }

  [Browsable(false)]
  public int SubType
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetSubType();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetSubType(value);
    }
  }

  [Browsable(false)]
  public long Precision
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      long Result = 0;
      
      Result = GetPrecision();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetPrecision(value);
    }
  }

  [Browsable(false)]
  public int Scale
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetScale();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetScale(value);
    }
  }

  [Browsable(false)]
  public int ChildPosition
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetChildPosition();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetChildPosition(value);
    }
  }

  [Browsable(false)]
  public int ValueTypeFlags
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetFlags();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetFlags(value);
    }
  }

  [Browsable(false)]
  public long Size
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      long Result = 0;
      
      Result = GetSize();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetSize(value);
    }
  }

  [Browsable(false)]
  public bool Nullable
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool Result = false;
      
      Result = HasNullableFlag();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetNullable(value);
    }
  }

  /// <summary>
  /// There is no setter for this. The bit can only be changed through ValueTypeFlags, and the same
  /// holds for Searchable and AutoIncrement.
  /// </summary>
  [Browsable(false)]
  public bool ReadOnly
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool Result = false;
      
      Result = HasReadOnlyFlag();
      return Result;
    }
  }

  [Browsable(false)]
  public bool Searchable
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool Result = false;
      
      Result = HasSearchableFlag();
      return Result;
    }
  }

  [Browsable(false)]
  public bool AutoIncrement
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool Result = false;
      
      Result = HasAutoIncrementFlag();
      return Result;
    }
  }

  [Browsable(false)]
  public int ParameterDirection
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int Result = 0;
      
      Result = GetParameterDirection();
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
  set    {
      SetParameterDirection(value);
    }
  }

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
  
  /// <summary>
  /// These static helpers take the class reference as Self and delegate to TObjectHelper.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static String ClassName(ValueTypeClass Self)  
  {
    return TObjectHelper.ClassName(Self);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static bool ClassNameIs(ValueTypeClass Self, [In] String Name)  
  {
    return TObjectHelper.ClassNameIs(Self,Name);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  [return: TAliasType(typeof(ComponentClassType))]
  public static ComponentClassType ClassParent(ValueTypeClass Self)  
  {
    return TObjectHelper.ClassParent(Self);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static Type ClassInfo(ValueTypeClass Self)  
  {
    return TObjectHelper.ClassInfo(Self);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static bool InheritsFrom(ValueTypeClass Self, ComponentClassType AClass)  
  {
    return TObjectHelper.InheritsFrom(Self,AClass);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static MemberInfo MethodAddress(ValueTypeClass Self, [In] String AName)  
  {
    return TObjectHelper.MethodAddress(Self,AName);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static String MethodName(ValueTypeClass Self, MemberInfo ACode)  
  {
    return TObjectHelper.MethodName(Self,ACode);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
    public Object FieldAddress([In] String AName)
  {
return TObjectHelper.FieldAddress(this, AName);
}
  
  [MethodImpl(MethodImplOptions.NoInlining)]
public void Dispatch(ref object Message)    {
TObjectHelper.Dispatch(this, ref Message);
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  static TDBXValueType()  
  {
    // Forcing the unit's class constructor ensures unit-level initialisation has run before any
    // instance exists.
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }
  
}

[TUnitName("Borland.Data.DBXCommon")]
public class TDBXParameter : TDBXValueType, IDisposable
{
   #region Embedded Classes

  [ComVisible(false), CLSCompliant(false)]
public class ParameterClass : TDBXValueType.ValueTypeClass  
  {
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual object CreateInstance(TDBXContext DbxContext)
    {
      return new TDBXParameter(DbxContext);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ParameterClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXParameter).TypeHandle;

      // Reading ValueTypeClass.Instance triggers that class's static constructor, so the parent
      // reference is never null here.
      FClassParent = TDBXValueType.ValueTypeClass.Instance;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static ParameterClass()
    {
      ParameterInstance = new ParameterClass();
      RuntimeHelpers.RunClassConstructor(typeof(TDBXParameter).TypeHandle);
    }

    public static ParameterClass ParameterInstance;
  }

  #endregion

  internal TDBXWritableValue writableValue;
  
  protected internal bool Disposed_;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void RebuildValue(int defaultDataType)  
  {
    TDBXValue customValue = null;
    
    TDBXWritableValue previousValue = null;
    
    // Going through the DataType setter runs the frozen check, so a frozen parameter with type 0
    // fails here when a nonzero default is passed.
    if (DataType == 0) DataType = defaultDataType;
    
    // The holder is created only once. Later rebuilds reuse it and rely on UpdateType to follow
    // any type change. With type 0 the holder is a null value rather than a typed one.
    if (writableValue == null) if (DataType == 0) writableValue = new TDBXNullValue(this); else
    {
      writableValue = TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, FDBXContext, this, dbxRow,
      false) as TDBXWritableValue;
    }
    if (dbxRow != null)
    {
      // The row is attached, and a custom value is asked for, whenever the holder is not already on
      // this row. Binding a different row afterwards moves the holder to that row.
      if (!object.Equals(writableValue.Row, dbxRow))
      {
        writableValue.Row = dbxRow;
        if (dbxRow is TDBXRowEx)
        {
          customValue = (dbxRow as TDBXRowEx).CreateCustomValue(this);
          if (customValue != null)
          {
            previousValue = writableValue;
            // The row-supplied custom value replaces the holder. The old holder is kept until its
            // contents have been copied across below.
            writableValue = customValue as TDBXWritableValue;
            writableValue.Row = dbxRow;
          }
        }
      }
      // This runs on every rebuild with a row, even when the holder was already attached.
      dbxRow.SetValueType(writableValue.ValueType);
    }
    writableValue.UpdateType();
    // The modified flag is cleared only when a row is bound. Without a row, every read of Value
    // rebuilds again.
    if (dbxRow != null) modified = false;
    // The copy goes through TDBXParameterEx. The finally block frees the replaced holder even if
    // the copy throws.
    if (customValue != null) try {
      (this as TDBXParameterEx).CopyValue(previousValue);
    }
    finally
    {
      object freedValue = previousValue;
      SysUtils.FreeAndNil(ref freedValue);
      previousValue = freedValue as TDBXWritableValue;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TDBXParameter(TDBXContext DbxContext) : base(DbxContext)
  {
    // Modified is forced true even when the direction setter already set it, so the first read of
    // Value always builds a holder.
    ParameterDirection = 1;
    modified = true;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetDbxRow(TDBXRow DbxRow)   {
    // A different row marks the parameter modified, so the next read of Value rebuilds and
    // reattaches.
    if (!object.Equals(dbxRow, DbxRow))
    {
      dbxRow = DbxRow;
      modified = true;
  }
  }
  
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual TDBXWritableValue GetValue()  
  {
    TDBXWritableValue Result = null;
    
    // The holder is rebuilt lazily, only when a definition change or a row change has set
    // modified.
    if (modified) RebuildValue(DataType);
    Result = writableValue;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetParameter()  
  {
    if (modified) RebuildValue(DataType);
    // Value re-enters GetValue. With no row bound, modified is still true, so the holder is
    // rebuilt a second time before the pending value is set.
    Value.SetPendingValue();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
public virtual void Dispose()    {
    object valueObject = null;
    
    if (!Disposed_)
    {
      // Before the holder is freed, an assertion requires that it describes this parameter and
      // does not own its type.
      if (writableValue != null) if (writableValue.Descriptor != null) if (!object.Equals(writableValue.Descriptor,this)
        ||writableValue.OwnsType) Borland.Delphi.Units.System.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(71526),
        Strings.ResourceStrings.ResolveString(71564), 6095);
      // FreeAndNil leaves writableValue null. Disposed_ makes any later Dispose call do nothing.
      valueObject = writableValue;
      SysUtils.FreeAndNil(ref valueObject);
      writableValue = valueObject as TDBXWritableValue;
      Disposed_ = true;
    }
  }

  [Browsable(false)]
  public TDBXWritableValue Value
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TDBXWritableValue Result = null;
      
      Result = GetValue();
      return Result;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static TDBXParameter()  
  {
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }
  
}

[TUnitName("Borland.Data.DBXCommon")]
public class TDBXNullValue : TDBXWritableValue
{
   #region Embedded Classes

  [ComVisible(false),CLSCompliant(false)]
public class NullValueClass : TDBXWritableValue.ValueFactoryBase  
  {
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual object CreateInstance(TDBXValueType ValueType)
    {
      return new TDBXNullValue(ValueType);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public NullValueClass() : base()
    {
      FInstanceTypeHandle = typeof(TDBXNullValue).TypeHandle;

      FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static NullValueClass()
    {
      NullValueInstance = new NullValueClass();
      RuntimeHelpers.RunClassConstructor(typeof(TDBXNullValue).TypeHandle);
    }

    public static NullValueClass NullValueInstance;
  }

  #endregion

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TDBXNullValue(TDBXValueType ValueType) : base(ValueType)
  {
    // -1 is the all-bits-set true value of LongBool, so the holder starts as null.
    NullState = (LongBool)(-1);
    // A pending value is set from construction, so a null is supplied without any explicit
    // assignment.
    HasPendingValue = true;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
public override void Dispose()    {
    if (!Disposed_)
    {
      base.Dispose();
      Disposed_ = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override bool IsNull()  
  {
    bool Result = false;
    
    // This is always true, whatever state the base class holds.
    Result = true;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static TDBXNullValue()  
  {
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }
  
}

}
