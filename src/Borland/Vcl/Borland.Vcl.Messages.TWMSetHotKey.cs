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
  /// Typed view over a set-hot-key message; the key value is the whole WParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMSetHotKey : TWMNoParams
  {
    [THandle]
    [System.ComponentModel.Browsable(false)]
    public IntPtr Key
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // The key value is returned exactly as stored in WParam, with no splitting into key code
        // and modifiers.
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

    static TWMSetHotKey()
    {
      // Runs the Messages unit's initialization before this type is first used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetHotKey() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetHotKey(TMessage Message) : base( Message)
    {
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class SetHotKeyFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory, set only by the static constructor below.
      /// </summary>
      public static TWMSetHotKey.SetHotKeyFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public SetHotKeyFactory() : base()
      {
        // Records TWMSetHotKey as the type this factory produces.
        this.FInstanceTypeHandle = typeof (TWMSetHotKey).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static SetHotKeyFactory()
      {
        // Instance is assigned first, then the wrapper type is initialized.
        TWMSetHotKey.SetHotKeyFactory.Instance = new TWMSetHotKey.SetHotKeyFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMSetHotKey).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMSetHotKey();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMSetHotKey(Message);
        return result;
      }

    }
  }
}
