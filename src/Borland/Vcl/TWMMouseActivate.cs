/*
 * Typed view over a TMessage that exposes wParam as a window handle and the two 16-bit halves of
 * lParam as separate numbers. Each property reads and writes straight through the inherited
 * parameter helpers, so the wrapper keeps no state of its own beyond the message. The nested
 * factory is the class reference. It is stored in Prototype by its static constructor, names
 * NoParamsMessageClass.BaseClassInfo as its parent, and creates instances with or without a
 * message to wrap.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Units;
using WParameter = Borland.Vcl.TParam;
using LParameter = Borland.Vcl.TParam;
using Borland.Vcl;

namespace Borland.Vcl
{
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMMouseActivate : TWMNoParams
  {
    /// <summary>
    /// wParam, read and written as a handle through the inherited HWND helpers.
    /// </summary>
    [THandle]
    [System.ComponentModel.Browsable(false)]
    public IntPtr TopLevel
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr a = this.GetWParamHWND();
        return a;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        this.SetWParamHWND(value);
      }
    }
    /// <summary>
    /// Low 16 bits of lParam: for an lParam of 0x00050003, GetLParamLo yields 3.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public UInt16 HitTestCode
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetLParamLo();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetLParamLo(value);
      }
    }
    /// <summary>
    /// High 16 bits of lParam: for the same lParam of 0x00050003, GetLParamHi yields 5.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public UInt16 MouseMsg
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetLParamHi();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetLParamHi(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWMMouseActivate()
    {
      // Runs the Messages unit's class constructor before this type is first used; a repeat call
      // does nothing.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMMouseActivate()
      : base()
    {
    }
    /// <summary>
    /// Builds the view around Message through the base constructor, so the properties work on that
    /// message's parameters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMMouseActivate(TMessage Message)
      : base(Message)
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MouseActivateFactory : NoParamsMessageClass
    {
      public static MouseActivateFactory Prototype;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MouseActivateFactory()
        : base()
      {
        FInstanceTypeHandle = typeof(TWMMouseActivate).TypeHandle;
        FClassParent = NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static MouseActivateFactory()
      {
        // Prototype is assigned before this class's static constructor is forced, so code run from
        // there already sees a non-null factory.
        Prototype = new MouseActivateFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMMouseActivate).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance()
      {
        Object a = new TWMMouseActivate();
        return a;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(TMessage Message)
      {
        Object a = new TWMMouseActivate(Message);
        return a;
      }
    }
  }
}
