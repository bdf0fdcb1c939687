using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
  /// <summary>
  /// Typed view over a set-icon message: the size flag is in WParam and the icon handle is in
  /// LParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMSetIcon : TWMNoParams
  {
    /// <summary>
    /// BigIcon is a 32-bit Boolean over WParam, so any nonzero value reads as true.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public LongBool BigIcon
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        LongBool result = new LongBool();
        result = GetWParamBool();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        // Writes the flag back into WParam, replacing whatever value was there.
        SetWParamBool(value);
      }
    }
    [THandle]
    [System.ComponentModel.Browsable(false)]
    public IntPtr Icon
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // Reads LParam as an icon handle; zero is returned unchanged.
        result = GetLParamHICON();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        SetLParamHICON(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

    static TWMSetIcon()
    {
      // Initializes the Messages unit before this wrapper is used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetIcon() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetIcon(TMessage Message) : base( Message)
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SetIconFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory instance, set only in the static constructor.
      /// </summary>
      public static TWMSetIcon.SetIconFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public SetIconFactory() : base()
      {
        // Binds this factory to TWMSetIcon for dispatch.
        this.FInstanceTypeHandle = typeof (TWMSetIcon).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static SetIconFactory()
      {
        // Creates the instance before initializing the wrapper class, so Instance is set before
        // any lookup.
        TWMSetIcon.SetIconFactory.Instance = new TWMSetIcon.SetIconFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMSetIcon).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMSetIcon();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMSetIcon(Message);
        return result;
      }

    }
  }
}
