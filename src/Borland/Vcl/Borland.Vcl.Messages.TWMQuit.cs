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
  /// Typed view over a quit message; the exit code travels in WParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMQuit : TWMNoParams
  {
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr ExitCode
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // WParam is returned whole, so exit codes wider than 32 bits survive on 64-bit processes.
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

    static TWMQuit()
    {
      // Initializes the Messages unit before this type is used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMQuit() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMQuit(TMessage Message) : base( Message)
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class QuitFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory instance, assigned only by the static constructor.
      /// </summary>
      public static TWMQuit.QuitFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public QuitFactory() : base()
      {
        // Ties this factory to the wrapper type it builds.
        this.FInstanceTypeHandle = typeof (TWMQuit).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static QuitFactory()
      {
        // The instance is created first, then the wrapper class is initialized, so later lookups
        // see a ready factory.
        TWMQuit.QuitFactory.Instance = new TWMQuit.QuitFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMQuit).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMQuit();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMQuit(Message);
        return result;
      }

    }
  }
}
