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
  /// Typed view over a clipboard resize message: the viewer window is in WParam and the RC handle
  /// is in LParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMSizeClipboard : TWMNoParams
  {
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr Viewer
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // Reads WParam as a window handle.
        result = GetWParamHWND();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        SetWParamHWND(value);
      }
    }
    /// <summary>
    /// RC is exposed only as a handle; reading whatever it points to is left to the caller.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr RC
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // LParam is returned as a handle without being dereferenced.
        result = GetLParamHandle();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        SetLParamHandle(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

    static TWMSizeClipboard()
    {
      // Initializes the Messages unit before this wrapper is used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSizeClipboard() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSizeClipboard(TMessage Message) : base( Message)
    {
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class SizeClipboardFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory instance, set only by the static constructor.
      /// </summary>
      public static TWMSizeClipboard.SizeClipboardFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public SizeClipboardFactory() : base()
      {
        // Binds this factory to TWMSizeClipboard.
        this.FInstanceTypeHandle = typeof (TWMSizeClipboard).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static SizeClipboardFactory()
      {
        // Creates the instance before initializing the wrapper class, so Instance is never null
        // after this runs.
        TWMSizeClipboard.SizeClipboardFactory.Instance = new TWMSizeClipboard.SizeClipboardFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMSizeClipboard).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMSizeClipboard();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMSizeClipboard(Message);
        return result;
      }

    }
  }
}
