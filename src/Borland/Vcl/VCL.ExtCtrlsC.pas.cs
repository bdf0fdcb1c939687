/*
 * Defines the grid panel's error type, the row and column size items, and the owned collection
 * that holds those items. Each TCellItem stores a size style and a value. Changing either calls
 * Changed(false), which notifies the owning collection. The collection's Update override then
 * marks the owning TCustomGridPanel's layout as pending, repaints it and realigns it. The
 * collection also builds three attribute columns of display text per item from resource strings.
 * Every type carries a nested class-reference object with a static singleton that records its
 * instance type, can create instances, and whose static constructor also triggers the ExtCtrls
 * unit initializer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  /// <summary>
  /// Exception type for grid panel errors; apart from its three constructors, its members forward
  /// to shared helper classes.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public  class EGridPanelException: System.Exception
  {
    /// <summary>
    /// Each static Create* method takes the class reference as an explicit Self and passes it with
    /// the message to ExceptionHelper, returning the built exception rather than throwing it, so
    /// the caller must throw the result itself.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Exception CreateFmt(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object [] Args)
    {
      return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Exception CreateHelp(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext)
    {
      return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Exception CreateFmtHelp(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] object [] Args, int AHelpContext)
    {
      return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Exception CreateRes(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string Msg)
    {
      return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Exception CreateResFmt(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object [] Args)
    {
      return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }

    /// <summary>
    /// Free, ClassType, FieldAddress and Dispatch are the only members here that pass this to
    /// TObjectHelper; the class-level queries below pass the class reference Self instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// The class-level queries ClassName through MethodName each forward Self and their argument
    /// unchanged to the matching TObjectHelper method.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static String ClassName(EGridPanelException.EGridPanelExceptionClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(EGridPanelException.EGridPanelExceptionClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Type ClassInfo(EGridPanelException.EGridPanelExceptionClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(EGridPanelException.EGridPanelExceptionClass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo MethodAddress(EGridPanelException.EGridPanelExceptionClass Self, [System.Runtime.InteropServices.In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static String MethodName(EGridPanelException.EGridPanelExceptionClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress( [System.Runtime.InteropServices.In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    /// <summary>
    /// Message is passed by reference, so the helper can replace the caller's message object during
    /// dispatch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces the ExtCtrls unit's class constructor to run before any static member of this
    /// exception is used; the other types below repeat this pattern.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static EGridPanelException()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    /// <summary>
    /// Class-reference object for EGridPanelException; the Create* helpers above take one of these
    /// as Self to know which type to build.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EGridPanelExceptionClass : ComponentClassType
    {
      /// <summary>
      /// Shared singleton, created once by the static constructor below.
      /// </summary>
      public static EGridPanelException.EGridPanelExceptionClass Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EGridPanelExceptionClass()
      {
        // Records which concrete type this class reference stands for; unlike the collection
        // factories below, this constructor sets no parent class reference.
        FInstanceTypeHandle = typeof(EGridPanelException).TypeHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EGridPanelExceptionClass()
      {
        // Instance is assigned before the outer type's static constructor is forced to run, so
        // code reached from that initialization sees a non-null Instance.
        Instance = new EGridPanelException.EGridPanelExceptionClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EGridPanelException).TypeHandle);
      }

      /// <summary>
      /// The virtual Create overloads each build a new EGridPanelException with the matching
      /// constructor and return it typed as object.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object Create()
      {
        Object Result = new EGridPanelException();
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object Create(String message)
      {
        Object Result = new EGridPanelException(message);
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object Create(String message, Exception innerException)
      {
        Object Result = new EGridPanelException(message, innerException);
        return Result;
      }

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EGridPanelException()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EGridPanelException(String message) : base(message)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EGridPanelException(String message, Exception innerException) : base(message, innerException)
    {
    }

  }

  /// <summary>
  /// Sizing entry for one grid row or column: a size style, a value whose meaning depends on the
  /// style, a cached integer size and a flag telling whether the entry was added automatically.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public  class TCellItem: TCollectionItem
  {
    /// <summary>
    /// Starts as ssPercent in the constructor; written only through SetSizeStyle or AssignTo.
    /// </summary>
    internal TSizeStyle sizeStyle;

    /// <summary>
    /// The value as last stored; for ssAbsolute it always holds a whole number because SetValue
    /// truncates it first.
    /// </summary>
    internal Double cellValue;

    /// <summary>
    /// SetValue and AssignTo set this; for other styles, other code assigns it through the Size
    /// property.
    /// </summary>
    internal int size;

    /// <summary>
    /// Read and written only through AutoAdded; AssignTo does not copy it.
    /// </summary>
    internal bool autoAdded;

    /// <summary>
    /// Copies style, value and size straight into the target's fields, bypassing the setters, so
    /// the target raises no Changed notification. Any destination that is not a TCellItem is left
    /// untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void AssignTo(MarshalByRefObject Dest)
    {
      if (Dest is TCellItem)
      {
        TCellItem Dst = Dest as TCellItem;
        Dst.sizeStyle = sizeStyle;
        Dst.cellValue = cellValue;
        Dst.size = size;
      }

    }

    /// <summary>
    /// Notifies only on a real change. The stored value is not converted, so switching from
    /// ssPercent with value 33.5 to ssAbsolute keeps cellValue at 33.5 and leaves size as it was.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetSizeStyle(TSizeStyle Value)
    {
      if (Value != sizeStyle)
      {
        sizeStyle = Value;
        Changed(false);
      }

    }

    /// <summary>
    /// For ssAbsolute the value is truncated toward zero and written to both size and cellValue:
    /// setting 42.7 stores size 42 and cellValue 42. For other styles only cellValue changes and
    /// size is left alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetValue(Double Value)
    {
      // Compares against the stored value before any truncation, so on an absolute item holding
      // 42, setting 42.7 still counts as a change and calls Changed again.
      if (Value != cellValue)
      {
        switch (sizeStyle)
        {
          case TSizeStyle.ssAbsolute:
            size = (int)Borland.Delphi.Units.System.TruncToInt64(Value);
            cellValue = size;
            break;
          default:
            cellValue = Value;
            break;
        }

        // Changed(false) reports this single item to the collection, whose Update override
        // triggers the relayout.
        Changed(false);
      }

    }

    /// <summary>
    /// Plain access to the cached size with no change notification, so a write here does not
    /// trigger a relayout.
    /// </summary>
    protected internal int Size
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return size;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        size = value;
      }

    }

    /// <summary>
    /// Raw flag access with no notification.
    /// </summary>
    protected internal bool AutoAdded
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return autoAdded;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        autoAdded = value;
      }

    }

    /// <summary>
    /// New items start as ssPercent with value 0 and size 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCellItem(TCollection Collection) : base(Collection)
    {
      sizeStyle = TSizeStyle.ssPercent;
    }

    /// <summary>
    /// Public setter routes through SetSizeStyle so that only real changes notify.
    /// </summary>
    [System.ComponentModel.DefaultValue((short)1)]
    [System.ComponentModel.Browsable(true)]
    public TSizeStyle SizeStyle
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return sizeStyle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetSizeStyle(value);
      }

    }

    /// <summary>
    /// Public setter routes through SetValue, so the absolute-style truncation applies to every
    /// assignment.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public Double Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return cellValue;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetValue(value);
      }

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TCellItem()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    /// <summary>
    /// Factory that a collection uses to create plain TCellItem entries; RowItemClass and
    /// ColumnItemClass derive from it and override CreateInstance.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CellItemClass : TCollectionItem.CollectionItemFactory
    {
      public static TCellItem.CellItemClass Instance129;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public CellItemClass()
      {
        FInstanceTypeHandle = typeof(TCellItem).TypeHandle;
        // Links this factory to the base collection-item factory as its parent class reference.
        FClassParent = TCollectionItem.CollectionItemFactory.Instance;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static CellItemClass()
      {
        // Instance129 is created before TCellItem's static constructor is forced to run.
        Instance129 = new TCellItem.CellItemClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCellItem).TypeHandle);
      }

      /// <summary>
      /// Builds the item with the given collection as its owner.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance(TCollection Collection)
      {
        Object Result = new TCellItem(Collection);
        return Result;
      }

    }

  }

  /// <summary>
  /// Row entry; adds no state or behaviour to TCellItem and exists as a distinct type that
  /// RowItemClass can create.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public  class TRowItem: TCellItem
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TRowItem()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TRowItem(TCollection Collection) : base(Collection)
    {
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RowItemClass : TCellItem.CellItemClass
    {
      /// <summary>
      /// Shared singleton for creating row items, set by the static constructor.
      /// </summary>
      public static TRowItem.RowItemClass Instance200;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public RowItemClass()
      {
        FInstanceTypeHandle = typeof(TRowItem).TypeHandle;
        // Parent class reference is the TCellItem factory singleton, mirroring the type's own
        // inheritance.
        FClassParent = TCellItem.CellItemClass.Instance129;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static RowItemClass()
      {
        Instance200 = new TRowItem.RowItemClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRowItem).TypeHandle);
      }

      /// <summary>
      /// Overrides the base factory so that collections built with this class reference get
      /// TRowItem entries.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance(TCollection Collection)
      {
        Object Result = new TRowItem(Collection);
        return Result;
      }

    }

  }

  /// <summary>
  /// Column entry; like TRowItem, it adds nothing to TCellItem.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public  class TColumnItem: TCellItem
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TColumnItem()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TColumnItem(TCollection Collection) : base(Collection)
    {
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ColumnItemClass : TCellItem.CellItemClass
    {
      /// <summary>
      /// Shared singleton for creating column items, set by the static constructor.
      /// </summary>
      public static TColumnItem.ColumnItemClass Instance141;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ColumnItemClass()
      {
        FInstanceTypeHandle = typeof(TColumnItem).TypeHandle;
        // Same parent link as RowItemClass: the TCellItem factory singleton.
        FClassParent = TCellItem.CellItemClass.Instance129;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ColumnItemClass()
      {
        Instance141 = new TColumnItem.ColumnItemClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColumnItem).TypeHandle);
      }

      /// <summary>
      /// Returns a TColumnItem owned by the given collection.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance(TCollection Collection)
      {
        Object Result = new TColumnItem(Collection);
        return Result;
      }

    }

  }

  /// <summary>
  /// Owned collection of cell items whose owner is a TCustomGridPanel. It describes each item
  /// through three text attributes and relayouts the panel whenever an item changes.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public  class TCellCollection: TOwnedCollection
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override int GetAttrCount()
    {
      // Must match the number of cases handled in GetAttr, which covers indexes 0 to 2.
      return 3;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override string GetAttr(int Index)
    {
      String Result;
      switch (Index)
      {
        // Column 0 holds the row or column label that TRowCollection and TColumnCollection fill
        // in; GetItemAttr gives the size style in column 1 and the value in column 2.
        case 0:
          Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sSize");
          break;
        case 1:
          Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sSizeStyle");
          break;
        case 2:
          Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sValue");
          break;
        default:
          Result = "";
          break;
      }

      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override string GetItemAttr(int Index, int ItemIndex)
    {
      String Result;
      switch (Index)
      {
        case 1:
          Result = FormatSizeStyle(this, ItemIndex);
          break;
        case 2:
          Result = FormatValue(this, ItemIndex);
          break;
        default:
          Result = "";
          break;
      }

      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new TCellItem GetItem(int Index)
    {
      // The as cast yields null instead of throwing when the stored item is not a TCellItem.
      return base.GetItem(Index) as TCellItem;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetItem(int Index, TCellItem Value)
    {
      base.SetItem(Index, Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void Update(TCollectionItem Item)
    {
      base.Update(Item);
      if (Owner() != null)
      {
        TCustomGridPanel Control = Owner();
        Control.layoutPending = true;
        (Control).Invalidate();
        Control.Realign();
      }

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCustomGridPanel Owner()
    {
      return (TCustomGridPanel)GetOwner();
    }

    /// <summary>
    /// Typed indexer over GetItem and SetItem; exposed under the name Items and hidden from the
    /// property browser.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public TCellItem this[int Index]
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return GetItem(Index);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetItem(Index, value);
      }

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TCellCollection()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    /// <summary>
    /// Passes the owner and the item factory on to TOwnedCollection; the factory decides whether
    /// entries are cell, row or column items.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCellCollection(MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : base(AOwner, ItemClass)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static private string FormatSizeStyle( [System.Runtime.InteropServices.In] TCellCollection Cells, int ItemIndex)
    {
      TCellItem di;
      di = Cells[ItemIndex];
      string Result;
      switch (di.SizeStyle)
      {
        case TSizeStyle.ssAbsolute:
          Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sAbsolute");
          break;
        case TSizeStyle.ssPercent:
          Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sPercent");
          break;
        case TSizeStyle.ssAuto:
          Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sAuto");
          break;
      default:
        Result = "";
          break;
      }

      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static private string FormatValue( [System.Runtime.InteropServices.In] TCellCollection Cells, int ItemIndex)
    {
      TCellItem di;
      long ei;
      string Result;
      di = Cells[ItemIndex];
      switch (di.SizeStyle)
      {
        case TSizeStyle.ssAbsolute:
          ei = Borland.Delphi.Units.System.TruncToInt64(di.Value);
          Result = ei.ToString();
          break;
        case TSizeStyle.ssPercent:
          Result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sPerFmt"), new object[] { di.Value });
          break;
      default:
        Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "sAuto");
          break;
      }

      return Result;
    }

    /// <summary>
    /// Class reference for TCellCollection, chained to the owned-collection factory Instance127 as
    /// its parent.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CellCollectionClass : TOwnedCollection.OwnedCollectionFactory
    {
      /// <summary>
      /// Shared singleton, created by the static constructor before TCellCollection's own static
      /// initialization is forced to run.
      /// </summary>
      public static TCellCollection.CellCollectionClass Instance128;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public CellCollectionClass()
      {
        FInstanceTypeHandle = typeof(TCellCollection).TypeHandle;
        FClassParent = TOwnedCollection.OwnedCollectionFactory.Instance127;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static CellCollectionClass()
      {
        Instance128 = new TCellCollection.CellCollectionClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCellCollection).TypeHandle);
      }

      /// <summary>
      /// Virtual, so derived collection factories can return their own collection type from the
      /// same call.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateCollection(MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass)
      {
        Object Result = new TCellCollection(AOwner, ItemClass);
        return Result;
      }

    }

  }

}
