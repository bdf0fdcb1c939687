/*
 * Holds public fields for one dock position and routes the usual object helpers (free, class name,
 * ancestry, method and field lookup, message dispatch) to TObjectHelper. The nested DockPosClass
 * is a class-reference object: its static constructor creates the shared Instance and forces
 * TDockPos's static constructor to run. That constructor initializes the runtime and runs the
 * ExtCtrls unit's class constructor, so unit setup happens before either type is used.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  using Borland.Delphi;
  using Borland.Vcl.Units;
  
  [global::Borland.Delphi.TUnitName ("Borland.Vcl.ExtCtrls")]
  public class TDockPos
  {
    public TControl Control;
    public TRect Insets;
    public bool Visible;
    public bool Break;
    public TPoint Pos;
    public int Width;
    public int Height;
    public int RowCount;
    public int TempRow;
    /// <summary>
    /// Parent and SubItem reference other TDockPos objects; nothing in this class sets or reads
    /// them.
    /// </summary>
    public TDockPos Parent;
    public TDockPos SubItem;
    /// <summary>
    /// TempBreak, TempPos and TempWidth pair with Break, Pos and Width, but this class never copies
    /// values between them.
    /// </summary>
    public bool TempBreak;
    public TPoint TempPos;
    public int TempWidth;
    
    public void Free ()
    {
      TObjectHelper.Free (this);
    }
    
    [return: TAliasType (typeof(ComponentClassType))]
    public ComponentClassType ClassType ()
    {
      return ((TObjectHelper.ClassType(this)));
    }
    
    /// <summary>
    /// These static helpers take a DockPosClass Self rather than an instance, so they answer
    /// questions about the class reference, for example ClassName(DockPosClass.Instance).
    /// </summary>
    [TMethod (4u)]
    public static string ClassName (TDockPos.DockPosClass Self)
    {
      return ((TObjectHelper.ClassName(Self)));
    }
    
    [TMethod (4u)]
    public static bool ClassNameIs (TDockPos.DockPosClass Self, [In] string Name)
    {
      return (TObjectHelper.ClassNameIs(Self, Name));
    }
    
    [TMethod (4u)]
    [return: TAliasType (typeof(ComponentClassType))]
    public static ComponentClassType ClassParent (TDockPos.DockPosClass Self)
    {
      return (TObjectHelper.ClassParent(Self));
    }
    
    [TMethod (4u)]
    public static Type ClassInfo (TDockPos.DockPosClass Self)
    {
      return (TObjectHelper.ClassInfo(Self));
    }
    
    [TMethod (4u)]
    public static bool InheritsFrom (TDockPos.DockPosClass Self, ComponentClassType AClass)
    {
      return (TObjectHelper.InheritsFrom(Self, AClass));
    }
    
    [TMethod (4u)]
    public static global::System.Reflection.MemberInfo MethodAddress (
      TDockPos.DockPosClass Self, 
      [In] string AName)
    {
      return (TObjectHelper.MethodAddress(Self, AName));
    }
    
    [TMethod (4u)]
    public static string MethodName (
      TDockPos.DockPosClass Self, 
      global::System.Reflection.MemberInfo ACode)
    {
      return (TObjectHelper.MethodName(Self, ACode));
    }
    
    public object FieldAddress ([In] string AName)
    {
      return (TObjectHelper.FieldAddress(this, AName));
    }
    
    public void Dispatch (ref object Message)
    {
      TObjectHelper.Dispatch (this, ref Message);
    }
    
    static TDockPos ()
    {
      global::Bootstrap.RuntimeInitializer.Initialize ();
      // Running the ExtCtrls class constructor here means unit-level initialization completes
      // before the first TDockPos is used.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }
    
    public TDockPos ()
    {
      global::Bootstrap.RuntimeInitializer.Initialize ();
    }
    
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class DockPosClass : ComponentClassType
    {
      public static TDockPos.DockPosClass Instance;
      
      public DockPosClass ()
      {
        global::Bootstrap.RuntimeInitializer.Initialize ();
        // Records TDockPos as the type this class reference describes.
        FInstanceTypeHandle = typeof(TDockPos).TypeHandle;
      }
      
      static DockPosClass ()
      {
        global::Bootstrap.RuntimeInitializer.Initialize ();
        Instance = (new TDockPos.DockPosClass());
        // Touching DockPosClass therefore also triggers TDockPos's static setup, including the
        // ExtCtrls initialization.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(TDockPos).TypeHandle);
      }
      
      public virtual object CreateInstance ()
      {
        // The new TDockPos is returned typed as object, so callers must cast it.
        object result = ((new TDockPos()));
        
        return result;
      }
    }
  }
}
