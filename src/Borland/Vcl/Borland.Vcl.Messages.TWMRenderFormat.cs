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
  /// Typed view over a clipboard render request; the requested format is carried in WParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMRenderFormat : TWMNoParams
  {
    /// <summary>
    /// The property name is spelled Foramt; renaming it would break callers that already use that
    /// name.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr Foramt
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // The format value is the raw WParam, with no range check.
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

    static TWMRenderFormat()
    {
      // Makes sure the Messages unit is initialized before any instance exists.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMRenderFormat() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMRenderFormat(TMessage Message) : base( Message)
    {
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class RenderFormatFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Single shared factory, set in the static constructor.
      /// </summary>
      public static TWMRenderFormat.RenderFormatFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public RenderFormatFactory() : base()
      {
        // Identifies the produced wrapper type for dispatch lookup.
        this.FInstanceTypeHandle = typeof (TWMRenderFormat).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static RenderFormatFactory()
      {
        // Assigns Instance before initializing the wrapper class.
        TWMRenderFormat.RenderFormatFactory.Instance = new TWMRenderFormat.RenderFormatFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMRenderFormat).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMRenderFormat();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMRenderFormat(Message);
        return result;
      }

    }
  }
}
