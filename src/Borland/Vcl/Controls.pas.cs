namespace Borland.Vcl
{
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Resources;
using Borland.Delphi;

#region TSizeConstraints

[TUnitName("Borland.Vcl.Controls")]
public class TSizeConstraints : MarshalByRefObject, IPersistentComponent
{
  internal TControl OwnerControl;
  internal TConstraintSize MaxHeightValue;
  internal TConstraintSize MaxWidthValue;
  internal TConstraintSize MinHeightValue;
  internal TConstraintSize MinWidthValue;
  internal TNotifyEvent ChangeHandler;
  
  #region ничего
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetConstraint(int a, TConstraintSize b)
  {
    // Indexes are 0 MaxHeight, 1 MaxWidth, 2 MinHeight, 3 MinWidth; any other index changes
    // nothing and raises no notification. Each setter keeps its pair consistent, and Change fires
    // once per call, even when both values of the pair move.
    switch (a)
    {
      case 0: if (b != this.MaxHeightValue)
      {
        this.MaxHeightValue = b;
        // A new nonzero maximum below the current minimum pulls the minimum down to it. For
        // example, with MinHeight 100, setting MaxHeight to 50 leaves both at 50. A maximum of 0
        // is skipped here, so it never lowers the minimum.
        if ((uint) b > 0 && (uint) b < (uint) (this.MinHeightValue))
          this.MinHeightValue = b;
        this.Change();
      }
      break;
      case 1: if (b != this.MaxWidthValue)
      {
        this.MaxWidthValue = b;
        if ((uint) b > 0 && (uint) b < (uint) (this.MinWidthValue))
          this.MinWidthValue = b;
        this.Change();
      }
      break;
      case 2: if (b != this.MinHeightValue)
      {
        this.MinHeightValue = b;
        // A new minimum above a nonzero maximum raises the maximum to match. For example, with
        // MaxHeight 50, setting MinHeight to 80 leaves both at 80. When MaxHeight is 0, no minimum
        // touches it.
        if ((uint) (this.MaxHeightValue) > 0 && (uint) b > (uint) (this.MaxHeightValue))
          this.MaxHeightValue = b;
        this.Change();
      }
      break;
      case 3: if (b != this.MinWidthValue)
      {
        this.MinWidthValue = b;
        if ((uint) (this.MaxWidthValue) > 0 && (uint) b > (uint) (this.MaxWidthValue))
          this.MaxWidthValue = b;
        this.Change();
      }
      break;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void Change( )
  {
    // The notification is raised only when a handler is set; with none, a change passes unnoticed.
    if (this.ChangeHandler != null)
      this.ChangeHandler(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void AssignTo(MarshalByRefObject Dest)
  {
    if (Dest is TSizeConstraints)
    {
      TSizeConstraints LSizeConstraints = ((Dest as TSizeConstraints));
      // The fields are copied directly rather than through the setters. No min/max reconciliation
      // runs on the destination, and it gets exactly one Change even if no value differed.
      LSizeConstraints.MinHeightValue = this.MinHeightValue;
      LSizeConstraints.MaxHeightValue = this.MaxHeightValue;
      LSizeConstraints.MinWidthValue = this.MinWidthValue;
      LSizeConstraints.MaxWidthValue = this.MaxWidthValue;
      LSizeConstraints.Change();
    }
    else
      Borland.Vcl.TPersistentHelper.AssignTo(this,Dest);
  }

  void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
  { this.AssignTo(Dest); }

  /// <summary>
  /// Returns the control passed to the constructor, which may be null.
  /// </summary>
  protected internal TControl Control
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.OwnerControl;
    }
  }
  #endregion
 
  #region События
  /// <summary>
  /// Synchronized locks on this instance, so reads and writes of the handler are serialised with
  /// the add and remove accessors.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public TNotifyEvent get_OnChange( )
  {
    return this.ChangeHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public void set_OnChange(TNotifyEvent Value)
  {
    this.ChangeHandler = Value;
  }

  [Browsable(false)]
  public event TNotifyEvent OnChange
  {
    [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
    add
    {
      // Adding replaces the single stored handler rather than combining handlers, so a second
      // subscriber silently drops the first.
      this.set_OnChange(value);
    }
    [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
    remove
    {
      // Removal clears the handler only if it is the one currently stored; removing any other
      // delegate does nothing.
      if (this.ChangeHandler == value)
        this.set_OnChange(null);
    }
  }
  #endregion
 
  #region Конструкторы и Деструкторы
  [MethodImpl(MethodImplOptions.NoInlining)]
  public TSizeConstraints(TControl Control)
    : base( )
  {
    Borland.Vcl.TPersistentHelper.Create(this);
    // The owner is kept only for reference through Control, and nothing in this class checks it
    // for null.
    this.OwnerControl = Control;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static TSizeConstraints()
  {
    // Runs the Controls unit's class constructor before this type is first used, so any state that
    // unit sets up is ready.
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  }
  #endregion
 
  #region Свойства
  /// <summary>
  /// The default of 0 matches the zero that the fields start with, so untouched constraints match
  /// their declared default.
  /// </summary>
  [DefaultValue(0)]
  [Browsable(true)]
  public TConstraintSize MaxHeight
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.MaxHeightValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetConstraint(0,value);
    }
  }

  [Browsable(true)]
  [DefaultValue(0)]
  public TConstraintSize MaxWidth
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.MaxWidthValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetConstraint(1,value);
    }
  }

  [Browsable(true)]
  [DefaultValue(0)]
  public TConstraintSize MinHeight
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.MinHeightValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetConstraint(2,value);
    }
  }

  [DefaultValue(0)]
  [Browsable(true)]
  public TConstraintSize MinWidth
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.MinWidthValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetConstraint(3,value);
    }
  }
  #endregion
 
  #region Методы
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void DefineProperties(TFiler Filer)
  {
    Borland.Vcl.TPersistentHelper.DefineProperties(this,Filer);
  }

  void IPersistentComponent.DefineProperties(TFiler Filer)
  { this.DefineProperties(Filer); }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual MarshalByRefObject GetOwner()
  {
    return Borland.Vcl.TPersistentHelper.GetOwner(this);
  }

  MarshalByRefObject IPersistentComponent.GetOwner()
  { return this.GetOwner(); }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void Assign(MarshalByRefObject Source)
  {
    Borland.Vcl.TPersistentHelper.Assign(this,Source);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual string GetNamePath()
  {
    return Borland.Vcl.TPersistentHelper.GetNamePath(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual IDesignerNotify GetRootDesigner()
  {
    return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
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

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static string ClassName(TSizeConstraints.SizeConstraintsMetaclass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static bool ClassNameIs(TSizeConstraints.SizeConstraintsMetaclass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self,Name);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: TAliasType(typeof(ComponentClassType))]
  [TMethod(4u)]
  public static ComponentClassType ClassParent(TSizeConstraints.SizeConstraintsMetaclass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static Type ClassInfo(TSizeConstraints.SizeConstraintsMetaclass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static bool InheritsFrom(TSizeConstraints.SizeConstraintsMetaclass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self,AClass);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static MemberInfo MethodAddress(TSizeConstraints.SizeConstraintsMetaclass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self,AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static string MethodName(TSizeConstraints.SizeConstraintsMetaclass Self, MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self,ACode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Object FieldAddress([In] string AName)
  {
    return TObjectHelper.FieldAddress(this,AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this,ref Message);
  }
  #endregion

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class SizeConstraintsMetaclass : Borland.Delphi.ComponentClassType
  {
    public static TSizeConstraints.SizeConstraintsMetaclass Instance = new TSizeConstraints.SizeConstraintsMetaclass();
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SizeConstraintsMetaclass()
      : base()
    {
      // Binds this metaclass to TSizeConstraints, so class-level queries through it describe that
      // type.
      this.FInstanceTypeHandle = typeof(TSizeConstraints).TypeHandle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static SizeConstraintsMetaclass()
    {
      // Makes sure TSizeConstraints' static setup has run before the metaclass hands out
      // instances.
      RuntimeHelpers.RunClassConstructor(typeof(TSizeConstraints).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance(TControl Control)
    {
      // Each call creates a new constraints object owned by the given control.
      var result = (new TSizeConstraints(Control));
      return result;
    }
  }
}

#endregion

#region TMargins

[TUnitName("Borland.Vcl.Controls")]
public partial class TMargins : MarshalByRefObject, IPersistentComponent
{
  internal TControl OwnerControl;
  internal TMarginSize LeftValue;
  internal TMarginSize TopValue;
  internal TMarginSize RightValue;
  internal TMarginSize BottomValue;
  internal TNotifyEvent ChangeHandler;
  
  #region ничего
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetMargin(int a, TMarginSize b)
  {
    switch (a)
    {
      // Indexes are 0 Left, 1 Top, 2 Right, 3 Bottom. Change fires only when the value actually
      // differs, and other indexes are ignored.
      case 0: if (b != this.LeftValue)
      {
        this.LeftValue = b;
        this.Change();
      }
      break;
      case 1: if (b != this.TopValue)
      {
        this.TopValue = b;
        this.Change();
      }
      break;
      case 2: if (b != this.RightValue)
      {
        this.RightValue = b;
        this.Change();
      }
      break;
      case 3: if (b != this.BottomValue)
      {
        this.BottomValue = b;
        this.Change();
      }
      break;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void Change( )
  {
    if (this.ChangeHandler != null)
      this.ChangeHandler(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void AssignTo(MarshalByRefObject Dest)
  {
    if (Dest is TMargins)
    {
      TMargins LMargins = ((Dest as TMargins));
      // The fields are copied directly, so the destination receives one Change whether or not any
      // margin differed.
      LMargins.LeftValue = this.LeftValue;
      LMargins.TopValue = this.TopValue;
      LMargins.RightValue = this.RightValue;
      LMargins.BottomValue = this.BottomValue;
      LMargins.Change();
    }
    else
      Borland.Vcl.TPersistentHelper.AssignTo(this,Dest);
  }

  void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
  { this.AssignTo(Dest); }
  #endregion
  
  #region Методы контролов | больше ничего
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual int GetControlBound(int Index)
  {
    int result = 0;
    // With no owning control, every index yields 0, as does any index outside 0 to 7.
    if (this.OwnerControl != null)
      switch (Index)
      {
        // Indexes 0 to 3 use the control's current Left, Top, Width and Height, and 4 to 7 use its
        // Explicit values. Margins count only when AlignWithMargins is set and the control has a
        // parent; otherwise the control's own value is returned.
        case 0: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.Left - ((int) ((uint) (LeftValue)));
        else
          result = this.OwnerControl.Left;
        break;
        case 1: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.Top - ((int) ((uint) (TopValue)));
        else
          result = this.OwnerControl.Top;
        break;
        case 2: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.Width + ((int) ((uint) (LeftValue))) + ((int) ((uint) (RightValue)));
        else
          result = this.OwnerControl.Width;
        break;
        case 3: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.Height + ((int) ((uint) (TopValue))) + ((int) ((uint) (BottomValue)));
        else
          result = this.OwnerControl.Height;
        break;
        case 4: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.ExplicitLeft - ((int) ((uint) (LeftValue)));
        else
          result = this.OwnerControl.ExplicitLeft;
        break;
        case 5: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.ExplicitTop - ((int) ((uint) (TopValue)));
        else
          result = this.OwnerControl.ExplicitTop;
        break;
        case 6: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.ExplicitWidth + ((int) ((uint) (LeftValue))) + ((int) ((uint) (RightValue)));
        else
          result = this.OwnerControl.ExplicitWidth;
        break;
        case 7: if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
          result = this.OwnerControl.ExplicitHeight + ((int) ((uint) (TopValue))) + ((int) ((uint) (BottomValue)));
        else
          result = this.OwnerControl.ExplicitHeight;
        break;
      }
    return result;
  }

  protected internal TControl Control
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.OwnerControl;
    }
  }
  #endregion
 
  #region ничего
  /// <summary>
  /// Places the control so that its bounds with the margins around them are the given ones (when
  /// AlignWithMargins applies), or at exactly the given bounds. While Aligning the move counts
  /// as an anchor move, so the control's anchor rules are kept.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public void SetControlBounds(int ALeft, int ATop, int AWidth, int AHeight, [DefaultParameterValue(false)] bool Aligning)
  {
    if (this.OwnerControl == null)
      return;
    if (Aligning)
      this.OwnerControl.FAnchorMove = true;
    try
    {
      if (this.OwnerControl.AlignWithMargins && this.OwnerControl.Parent != null)
        this.OwnerControl.SetBounds(ALeft + (int) LeftValue, ATop + (int) TopValue, AWidth - ((int) LeftValue + (int) RightValue), AHeight - ((int) TopValue + (int) BottomValue));
      else
        this.OwnerControl.SetBounds(ALeft, ATop, AWidth, AHeight);
    }
    finally
    {
      if (Aligning)
        this.OwnerControl.FAnchorMove = false;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void SetControlBounds([In] TRect ARect, [DefaultParameterValue(false)] bool Aligning)
  {
    // Converts the rectangle's right and bottom edges to width and height. For example, (10, 20,
    // 110, 70) passes on width 100 and height 50.
    this.SetControlBounds(ARect.Left,ARect.Top,ARect.Right - ARect.Left,ARect.Bottom - ARect.Top,Aligning);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void SetBounds(int ALeft, int ATop, int ARight, int ABottom)
  {
    // The four arguments are the margins themselves, not control bounds. All four are written and
    // a single Change is raised when at least one differs; if all match, nothing happens.
    if ((int) ((uint) (LeftValue)) != ALeft || (int) ((uint) (TopValue)) != ATop || (int) ((uint) (RightValue)) != ARight || (int) ((uint) (BottomValue)) != ABottom)
    {
      // Each int is stored through an unsigned conversion into TMarginSize.
      this.LeftValue = ((TMarginSize) ((uint) (ALeft)));
      this.TopValue = ((TMarginSize) ((uint) (ATop)));
      this.RightValue = ((TMarginSize) ((uint) (ARight)));
      this.BottomValue = ((TMarginSize) ((uint) (ABottom)));
      this.Change();
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TMargins(TControl Control)
    : base( )
  {
    Borland.Vcl.TPersistentHelper.Create(this);
    this.OwnerControl = Control;
    ((Borland.Delphi.Units.System.GetObjectClassInfo(this) as TMargins.MarginsMetaclass)).InitDefaults(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static TMargins()
  {
    // Runs the Controls unit's class constructor before this type is first used.
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  }
  #endregion
 
  #region Свойства
  /// <summary>
  /// Read-only: this gives the control's left edge including the margin, not the margin itself.
  /// </summary>
  [Browsable(false)]
  public int ControlLeft
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(0);
    }
  }

  [Browsable(false)]
  public int ControlTop
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(1);
    }
  }

  [Browsable(false)]
  public int ControlWidth
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(2);
    }
  }

  [Browsable(false)]
  public int ControlHeight
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(3);
    }
  }

  [Browsable(false)]
  public int ExplicitLeft
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(4);
    }
  }

  [Browsable(false)]
  public int ExplicitTop
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(5);
    }
  }

  [Browsable(false)]
  public int ExplicitWidth
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(6);
    }
  }

  [Browsable(false)]
  public int ExplicitHeight
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.GetControlBound(7);
    }
  }
  #endregion
 
  #region События
  [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public TNotifyEvent get_OnChange( )
  {
    return this.ChangeHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public void set_OnChange(TNotifyEvent Value)
  {
    this.ChangeHandler = Value;
  }

  [Browsable(false)]
  public event TNotifyEvent OnChange
  {
    [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
    add
    {
      this.set_OnChange(value);
    }
    [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
    remove
    {
      if (this.ChangeHandler == value)
        this.set_OnChange(null);
    }
  }
  #endregion
 
  #region Свойства
  [Browsable(true)]
  [DefaultValue(3)]
  public TMarginSize Left
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.LeftValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetMargin(0,value);
    }
  }

  [Browsable(true)]
  [DefaultValue(3)]
  public TMarginSize Top
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.TopValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetMargin(1,value);
    }
  }

  [Browsable(true)]
  [DefaultValue(3)]
  public TMarginSize Right
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.RightValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetMargin(2,value);
    }
  }

  [Browsable(true)]
  [DefaultValue(3)]
  public TMarginSize Bottom
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return this.BottomValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      this.SetMargin(3,value);
    }
  }
  #endregion
 
  #region Методы
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void DefineProperties(TFiler Filer)
  {
    Borland.Vcl.TPersistentHelper.DefineProperties(this,Filer);
  }

  void IPersistentComponent.DefineProperties(TFiler Filer)
  { this.DefineProperties(Filer); }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual MarshalByRefObject GetOwner()
  {
    return Borland.Vcl.TPersistentHelper.GetOwner(this);
  }

  MarshalByRefObject IPersistentComponent.GetOwner()
  { return this.GetOwner(); }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void Assign(MarshalByRefObject Source)
  {
    Borland.Vcl.TPersistentHelper.Assign(this,Source);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual string GetNamePath()
  {
    return Borland.Vcl.TPersistentHelper.GetNamePath(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual IDesignerNotify GetRootDesigner()
  {
    return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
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

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static string ClassName(TMargins.MarginsMetaclass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static bool ClassNameIs(TMargins.MarginsMetaclass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self,Name);
  }

  [return: TAliasType(typeof(ComponentClassType))]
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static ComponentClassType ClassParent(TMargins.MarginsMetaclass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4u)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static Type ClassInfo(TMargins.MarginsMetaclass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(4u)]
  public static bool InheritsFrom(TMargins.MarginsMetaclass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self,AClass);
  }

  [TMethod(4u)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static MemberInfo MethodAddress(TMargins.MarginsMetaclass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self,AName);
  }

  [TMethod(4u)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static string MethodName(TMargins.MarginsMetaclass Self, MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self,ACode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Object FieldAddress([In] string AName)
  {
    return TObjectHelper.FieldAddress(this,AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this,ref Message);
  }
  #endregion

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class MarginsMetaclass : Borland.Delphi.ComponentClassType
  {
    public static TMargins.MarginsMetaclass Instance = new TMargins.MarginsMetaclass();
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MarginsMetaclass()
      : base()
    {
      // Binds this metaclass to TMargins, so class-level queries through it describe that type.
      this.FInstanceTypeHandle = typeof(TMargins).TypeHandle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static MarginsMetaclass()
    {
      // Makes sure TMargins' own static setup has run before the metaclass hands out instances.
      RuntimeHelpers.RunClassConstructor(typeof(TMargins).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance(TControl Control)
    {
      // Each call creates a new margins object owned by the given control, with the default
      // margins of 3 already applied.
      var result = (new TMargins(Control));
      return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void InitDefaults(TMargins Margins)
    {
      // Writing the fields directly raises no Change during construction. These values must stay
      // in step with the DefaultValue(3) attributes on Left, Top, Right and Bottom, since the
      // designer compares against those to decide what to persist.
      Margins.LeftValue = ((TMarginSize) (3u));
      Margins.RightValue = ((TMarginSize) (3u));
      Margins.TopValue = ((TMarginSize) (3u));
      Margins.BottomValue = ((TMarginSize) (3u));
    }
  }
}

#endregion
}
