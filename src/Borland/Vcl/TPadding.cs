/*
 * Subclass of TMargins whose four edge properties only forward to the base class. They are
 * redeclared with new so that each can carry its own Browsable and DefaultValue(0) attributes. The
 * nested metaclass records TPadding's type handle and names TMargins's metaclass as its parent. It
 * creates instances bound to a control and overrides InitDefaults with an empty body. Static
 * constructors chain: initializing the metaclass runs TPadding's class constructor, which in turn
 * runs the Controls unit's.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
  public class TPadding : TMargins
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class PaddingClassInfo : TMargins.MarginsMetaclass
    {
      /// <summary>
      /// Single metaclass instance, created when this metaclass type is first initialized.
      /// </summary>
      public static TPadding.PaddingClassInfo Instance187 = new TPadding.PaddingClassInfo();
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static PaddingClassInfo()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPadding ).TypeHandle);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public PaddingClassInfo() : base()
      {
        FInstanceTypeHandle = typeof(TPadding ).TypeHandle;
        // Links the TMargins metaclass as parent, alongside the instance type handle set just
        // above.
        FClassParent = TMargins.MarginsMetaclass.Instance;
      }
      
      /// <summary>
      /// Empty override, so this initialization step leaves the passed TMargins object unchanged.
      /// </summary>
      protected internal override void InitDefaults(TMargins Margins)
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance(TControl Control)
      {
        object result = default(object);
        // Each call returns a fresh TPadding for the given control, typed as object.
        result = new TPadding(Control);
        
        return result;
      }
      
    }
    
    /// <summary>
    /// Get and set go straight to the TMargins property, so any checks or change handling there
    /// still apply; only the attributes differ.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(0)]
    public new TMarginSize Left
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        TMarginSize result = default(TMarginSize);
        result = base.Left;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Left = value;
      }
    }
    
    /// <summary>
    /// Top, Right and Bottom below follow the same forwarding pattern as Left.
    /// </summary>
    [DefaultValue(0)]
    [Browsable(true)]
    public new TMarginSize Top
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        TMarginSize result = default(TMarginSize);
        result = base.Top;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Top = value;
      }
    }
    
    [Browsable(true)]
    [DefaultValue(0)]
    public new TMarginSize Right
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        TMarginSize result = default(TMarginSize);
        result = base.Right;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Right = value;
      }
    }
    
    [Browsable(true)]
    [DefaultValue(0)]
    public new TMarginSize Bottom
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        TMarginSize result = default(TMarginSize);
        result = base.Bottom;
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Bottom = value;
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TPadding()
    {
      // Makes sure the Controls unit type is initialized before TPadding is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls ).TypeHandle);
    }
    
    /// <summary>
    /// All state setup is left to the TMargins constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TPadding(TControl Control) : base(Control)
    {
    }
    
  }
}
