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
  /// Typed view over a set-redraw message; the flag is exposed as a raw pointer-sized WParam, not
  /// as a Boolean.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMSetRedraw : TWMNoParams
  {
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr Redraw
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // Any nonzero WParam is passed back unchanged; callers must compare it with zero
        // themselves.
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

    static TWMSetRedraw()
    {
      // Runs the Messages unit's initialization first.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetRedraw() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetRedraw(TMessage Message) : base( Message)
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SetRedrawFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory, assigned in the static constructor.
      /// </summary>
      public static TWMSetRedraw.SetRedrawFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public SetRedrawFactory() : base()
      {
        // Identifies TWMSetRedraw as the type this factory produces.
        this.FInstanceTypeHandle = typeof (TWMSetRedraw).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static SetRedrawFactory()
      {
        // Instance is set before the wrapper's class constructor runs.
        TWMSetRedraw.SetRedrawFactory.Instance = new TWMSetRedraw.SetRedrawFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMSetRedraw).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMSetRedraw();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMSetRedraw(Message);
        return result;
      }

    }
  }
}
