using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
  /// <summary>
  /// Represents a glass frame for a form. The glass frame can extend around any edge of the form's client area, or the
  /// entire client area, where it creates a glass effect while desktop composition is enabled.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
  public class TGlassFrame : MarshalByRefObject, Borland.Vcl.IPersistentComponent
  {
    /// <summary>
    /// Class reference for TGlassFrame. It records the frame's type handle and builds frames for a
    /// form through CreateInstance.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class GlassFrameClassInfo : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// Created once during type initialization and shared by every caller that needs the glass
      /// frame class reference.
      /// </summary>
      public static TGlassFrame.GlassFrameClassInfo Instance = new TGlassFrame.GlassFrameClassInfo();
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static GlassFrameClassInfo()
      {
        // Forces TGlassFrame's type initializer, and through it the Forms unit initialization, to
        // run before this class info is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGlassFrame).TypeHandle);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GlassFrameClassInfo() : base()
      {
        FInstanceTypeHandle = typeof(TGlassFrame).TypeHandle;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(TCustomForm Client)
      {
        object result = default(object);
        // Each call builds a new frame bound to the given form. No existing frame is reused.
        result = new TGlassFrame(Client);
        
        return result;
      }
      
    }
    
    /// <summary>
    /// Aggregated form instance.
    /// </summary>
    internal TCustomForm clientForm;
    /// <summary>
    /// Value of enabled property.
    /// </summary>
    internal bool enabled;
    /// <summary>
    /// Value of left property.
    /// </summary>
    internal int left;
    /// <summary>
    /// Value of top property.
    /// </summary>
    internal int top;
    /// <summary>
    /// Value of right property.
    /// </summary>
    internal int right;
    /// <summary>
    /// Value of bottom property.
    /// </summary>
    internal int bottom;
    /// <summary>
    /// Value of onchange property.
    /// </summary>
    internal TNotifyEvent onChange;
    /// <summary>
    /// Value of sheetofglass property.
    /// </summary>
    internal bool sheetOfGlass;
    /// <summary>
    /// Sets the value of the <see cref="Borland.Vcl.TGlassFrame.Enabled">Enabled</see> property.
    /// </summary>
    /// <param name="value">
    /// New value of the property.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetEnabled(bool value)
    {
      // An unchanged value stores nothing and reports no change.
      if (value != enabled)
      {
        enabled = value;
        // Glass and a transparent color key are not kept together, so turning glass on clears the
        // form's TransparentColor. Turning glass off does not restore it.
        if (enabled && clientForm.TransparentColor)
        {
          clientForm.TransparentColor = false;
        }
        Change();
      }
    }
    
    /// <summary>
    /// Sets the value of property with specified index.
    /// </summary>
    /// <param name="index">
    /// Index of the property.
    /// </param>
    /// <param name="value">
    /// New value of the property.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetEdge(int index, int value)
    {
      // Index 0 to 3 selects Left, Top, Right and Bottom. Any other index returns without storing
      // or reporting anything.
      switch (index)
      {
        case 0 : 
          if (value != left)
          {
            left = value;
            // An edge of -1 means the glass covers the whole client area, so SheetOfGlass is
            // switched on with it. Giving the edge another value later leaves SheetOfGlass on.
            if (value == -1)
            {
              sheetOfGlass = true;
            }
          }
          break;
        case 1 : 
          if (value != top)
          {
            top = value;
            if (value == -1)
            {
              sheetOfGlass = true;
            }
          }
          break;
        case 2 : 
          if (value != right)
          {
            right = value;
            if (value == -1)
            {
              sheetOfGlass = true;
            }
          }
          break;
        case 3 : 
          if (value != bottom)
          {
            bottom = value;
            if (value == -1)
            {
              sheetOfGlass = true;
            }
          }
          break;
        default : 
          return;
      }
      // Reached for every index from 0 to 3, whether or not the edge value changed.
      Change();
    }
    
    /// <summary>
    /// Sets the value of the <see cref="Borland.Vcl.TGlassFrame.SheetOfGlass">SheetOfGlass</see> property.
    /// </summary>
    /// <param name="value">
    /// New value of the property.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetSheetOfGlass(bool value)
    {
      if (value != sheetOfGlass)
      {
        // SheetOfGlass can always be turned on. It can be turned off only while no edge is -1, and
        // otherwise the call is ignored and no change is reported. Example: with Left = -1,
        // SheetOfGlass stays true until Left gets another value.
        if (!sheetOfGlass || left != -1 && top != -1 && right != -1 && bottom != -1)
        {
          sheetOfGlass = value;
          Change();
        }
      }
    }
    
    /// <summary>
    /// Calls the OnChange event handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Change()
    {
      // With no handler assigned, nothing is notified.
      if (onChange != null)
      {
        onChange(this);
      }
    }
    
    /// <summary>
    /// Creates an instance of a glass frame.
    /// </summary>
    /// <param name="Client">
    /// The form that will have the glass frame.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TGlassFrame(TCustomForm Client) : base()
    {
      TPersistentHelper.Create(this );
      // The form must be non-null before Enabled is set to true, because SetEnabled reads its
      // TransparentColor.
      clientForm = Client;
      // A new frame starts disabled, with all edges at zero and no sheet, so FrameExtended returns
      // false until it is configured.
      left = 0;
      top = 0;
      right = 0;
      bottom = 0;
      sheetOfGlass = false;
    }
    
    /// <summary>
    /// Assigns a source glass frame to the glass frame.
    /// </summary>
    /// <param name="Source">
    /// Frame to assign.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Assign(MarshalByRefObject Source)
    {
      // Fields are copied directly and bypass the setters. The form's TransparentColor is not
      // cleared, and a -1 edge is not reinterpreted. Exactly one change is reported after all six
      // values are copied.
      if (Source is TGlassFrame)
      {
        enabled = (Source as TGlassFrame).Enabled;
        left = (Source as TGlassFrame).Left;
        top = (Source as TGlassFrame).Top;
        right = (Source as TGlassFrame).Right;
        bottom = (Source as TGlassFrame).Bottom;
        sheetOfGlass = (Source as TGlassFrame).SheetOfGlass;
        Change();
      }
      else
      {
        // Sources other than a glass frame go to the generic persistent assignment.
        TPersistentHelper.Assign(this, Source );
      }
    }
    
    /// <summary>
    /// Checks if the glass frame has an extended frame effect.
    /// </summary>
    /// <returns>
    /// Boolean indicating if the glass frame has effect on the window.  
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool FrameExtended()
    {
      // Active only with the frame enabled, desktop composition on, and either SheetOfGlass set or
      // at least one non-zero edge. Example: enabled, composition on, edges 0, 0, 0, 0 and no
      // sheet gives false. Setting Top = 30 gives true.
      if (!enabled || !Compositing.Dwm.DwmApi.IsAeroEnabled() || !sheetOfGlass && Left == 0 && Top == 0 && Right == 0 && Bottom == 0)
      {
        return false;
      }
      else
      {
        return true;
      }
    }
    
    /// <summary>
    /// Checks to see if any part of the glass frame overlaps any part of the client area of a control (such as a button). 
    /// </summary>
    /// <param name="Control">
    /// The control being tested for intersection with the glass frame.
    /// </param>
    /// <returns>
    /// Boolean indicating any overlap with the control. 
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IntersectsControl(TControl Control)
    {
      bool result = default(bool);
      result = false;
      // With the frame disabled or composition off, no control overlaps the glass.
      if (!enabled || !Compositing.Dwm.DwmApi.IsAeroEnabled())
      {
        return result;
      }
      
      if (sheetOfGlass)
      {
        // A sheet of glass covers the whole client area, so every control overlaps it.
        result = true;
      }
      else
      {
        TRect R = Control.ClientRect;
        // Both corners are mapped into the form's client coordinates so they can be compared with
        // the edge widths.
        R.TopLeft = Control.ClientToParent(R.TopLeft , clientForm );
        R.BottomRight = Control.ClientToParent(R.BottomRight , clientForm );
        TRect R2 = clientForm.ClientRect ;
        // R2 is the part of the client area the glass does not cover. Example: a client area of
        // 400 by 300 with edges 10, 20, 10, 30 gives the rectangle from (10, 20) to (390, 270).
        R2 = Borland.Vcl.Units.Types.Rect(left, top, R2.Right - right, R2.Bottom - bottom);
        // Only the two corners are tested, and the control overlaps when either lies outside the
        // clear area. Example with the rectangle above: a control whose top-left corner maps to
        // (5, 50) overlaps the left edge.
        if (!Borland.Vcl.Units.Types.PtInRect(R2, R.TopLeft) || !Borland.Vcl.Units.Types.PtInRect(R2, R.BottomRight))
        {
          result = true;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Occurs when a setting of the glass frame changes.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnChange
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        // Adding a handler replaces the current one. The event holds a single handler, not a list.
        set_OnChange(value);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        // The handler is cleared only when it is the one currently assigned. Any other delegate
        // passed here is ignored.
        if (onChange == value)
        {
          set_OnChange(null);
        }
      }
    }
    
    /// <summary>
    /// Synchronized on the instance, like the event add and remove accessors, so reads and writes
    /// of the handler do not interleave.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TNotifyEvent get_OnChange()
    {
      TNotifyEvent result;
      result = onChange;
      return result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void set_OnChange(TNotifyEvent Value)
    {
      onChange = Value;
    }
    
    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool Enabled
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        bool result = default(bool);
        result = enabled;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetEnabled(value);
      }
    }
    
    /// <summary>
    /// The left side of the glass frame. 
    /// </summary>
    [Browsable(true)]
    [DefaultValue(0)]
    public int Left
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int result = default(int);
        result = left;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetEdge(0, value);
      }
    }
    
    /// <summary>
    /// The top side of the glass frame.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(0)]
    public int Top
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int result = default(int);
        result = top;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetEdge(1, value);
      }
    }
    
    /// <summary>
    /// The right side of the glass frame. 
    /// </summary>
    [Browsable(true)]
    [DefaultValue(0)]
    public int Right
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int result = default(int);
        result = right;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetEdge(2, value);
      }
    }
    
    /// <summary>
    /// The bottom side of the glass frame. 
    /// </summary>
    [Browsable(true)]
    [DefaultValue(0)]
    public int Bottom
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int result = default(int);
        result = bottom;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetEdge(3, value);
      }
    }
    
    /// <summary>
    /// Makes the entire client area within the glass frame draw the glass effect.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool SheetOfGlass
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        bool result = default(bool);
        result = sheetOfGlass;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SetSheetOfGlass(value);
      }
    }
    
    #region Additions
    /// <summary>
    /// Copies the glass frame to another object.
    /// </summary>
    /// <param name="Dest">
    /// Object to copy to.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest );
    }
    
    void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
    {
      AssignTo(Dest );
    }
    
    /// <summary>
    /// Defines the properties that are streamed.
    /// </summary>
    /// <param name="Filer">
    /// The filer used for streaming.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer );
    }
    
    void IPersistentComponent.DefineProperties(TFiler Filer)
    {
      DefineProperties(Filer );
    }
    
    /// <summary>
    /// Gets the owner of the glass frame.
    /// </summary>
    /// <returns>
    /// An object reference.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }
    
    MarshalByRefObject IPersistentComponent.GetOwner()
    {
      return GetOwner();
    }
    
    /// <summary>
    /// Gets the name path of the glass frame.
    /// </summary>
    /// <returns>
    /// The path name.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }
    
    /// <summary>
    /// Gets the designer of the root component.
    /// </summary>
    /// <returns>
    /// Root designer.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }
    
    #endregion
    #region Emulation for Delphi classes
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType ))]
    public ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    public static string ClassName(TGlassFrame.GlassFrameClassInfo Self)
    {
      return TObjectHelper.ClassName(Self );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    public static bool ClassNameIs(TGlassFrame.GlassFrameClassInfo Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    [return: TAliasType(typeof(ComponentClassType ))]
    public static ComponentClassType ClassParent(TGlassFrame.GlassFrameClassInfo Self)
    {
      return TObjectHelper.ClassParent(Self );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    public static Type ClassInfo(TGlassFrame.GlassFrameClassInfo Self)
    {
      return TObjectHelper.ClassInfo(Self );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    public static bool InheritsFrom(TGlassFrame.GlassFrameClassInfo Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    public static MemberInfo MethodAddress(TGlassFrame.GlassFrameClassInfo Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(0x4)]
    public static string MethodName(TGlassFrame.GlassFrameClassInfo Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName );
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message );
    }
    
    #endregion
    
    /// <summary>
    /// Runs the Forms unit initialization before any glass frame member is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TGlassFrame()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms ).TypeHandle);
    }
  }
}
