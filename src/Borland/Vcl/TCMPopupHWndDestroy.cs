/*
 * Typed view over a TMessage whose wParam points to a TPopupFormInfo record and whose lParam
 * carries a window handle. PopupFormInfo copies the record out of and back into that unmanaged
 * memory through Marshal. PopupControlWnd reads and writes lParam as a handle through the
 * inherited helpers. Instances come from the explicit TMessage conversion or from the nested
 * factory's two CreateInstance overloads. The factory's static constructor sets Prototype, then
 * forces this class's and the Controls unit's class constructors.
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
  [TUnitName("Borland.Vcl.Controls")]
  public class TCMPopupHWndDestroy : TWMNoParams
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal TPopupFormInfo GetPopupFormInfo()
    {
      // Marshal.PtrToStructure returns a copy, so editing the returned record leaves the message
      // memory unchanged; write it back through the PopupFormInfo setter. WParam must point to
      // memory laid out as TPopupFormInfo.
      return (TPopupFormInfo)Marshal.PtrToStructure(WParam, typeof(TPopupFormInfo));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetPopupFormInfo(TPopupFormInfo Value)
    {
      // Writes into the memory that OriginalMessage.WParam points to. Passing false means the old
      // contents are overwritten without first being freed.
      Marshal.StructureToPtr(Value, OriginalMessage.WParam, false);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static explicit operator TCMPopupHWndDestroy(TMessage Message)
    {
      return new TCMPopupHWndDestroy(Message);
    }
    [System.ComponentModel.Browsable(false)]
    public TPopupFormInfo PopupFormInfo
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetPopupFormInfo();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.SetPopupFormInfo(value);
      }
    }
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr PopupControlWnd
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        // The handle is taken from lParam through GetLParamHWND and written back with
        // SetLParamHWND.
        IntPtr a = this.GetLParamHWND();
        return a;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        this.SetLParamHWND(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TCMPopupHWndDestroy()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCMPopupHWndDestroy()
      : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCMPopupHWndDestroy(TMessage Message)
      : base(Message)
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PopupHwndDestroyFactory : NoParamsMessageClass
    {
      public static PopupHwndDestroyFactory Prototype;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public PopupHwndDestroyFactory()
        : base()
      {
        FInstanceTypeHandle = typeof(TCMPopupHWndDestroy).TypeHandle;
        // Links this class reference to NoParamsMessageClass.BaseClassInfo as its parent.
        FClassParent = NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static PopupHwndDestroyFactory()
      {
        Prototype = new PopupHwndDestroyFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMPopupHWndDestroy).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance()
      {
        Object a = new TCMPopupHWndDestroy();
        return a;
      }
      /// <summary>
      /// Use this overload to wrap an existing message. The parameterless overload returns a
      /// wrapper built by the base class's parameterless constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(TMessage Message)
      {
        Object a = new TCMPopupHWndDestroy(Message);
        return a;
      }
    }
  }
}
