using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
  /// <summary>
  /// Typed view over a raw message whose power event code is carried in WParam; reads and writes go
  /// straight through to the underlying message.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMPower : TWMNoParams
  {
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr PowerEvt
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // The event code is the whole WParam, passed through unchanged as a pointer-sized value.
        result = GetWParam();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        SetWParam(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

    static TWMPower()
    {
      // Forces the Messages unit's class constructor to run first, so unit-level state is ready
      // before any wrapper of this type is used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMPower() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMPower(TMessage Message) : base( Message)
    {
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class PowerFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Set once by the static constructor below; callers use this shared instance rather than
      /// creating their own factory.
      /// </summary>
      public static TWMPower.PowerFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public PowerFactory() : base()
      {
        // Records which wrapper type this factory produces, so the dispatch code can match the
        // factory to the message class.
        this.FInstanceTypeHandle = typeof (TWMPower).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static PowerFactory()
      {
        // The instance is assigned before the wrapper class is initialized, so Instance is never
        // null once this constructor has finished.
        TWMPower.PowerFactory.Instance = new TWMPower.PowerFactory();
        // Runs the wrapper's static constructor, which in turn initializes the Messages unit.
        RuntimeHelpers.RunClassConstructor(typeof(TWMPower).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMPower();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMPower(Message);
        return result;
      }

    }
  }
}
