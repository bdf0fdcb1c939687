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
  /// Typed view over a spooler status message: the status is in WParam and the job count is in the
  /// low word of LParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMSpoolerStatus : TWMNoParams
  {
    [System.ComponentModel.Browsable(false)]
    [THandle]
    public IntPtr JobStatus
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // The status is the raw WParam value.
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
    /// <summary>
    /// Only 16 bits are kept, so counts above 65535 cannot be represented; the high word of LParam
    /// is left untouched.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public ushort JobsLeft
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        ushort result = 0;
        // Reads just the low word of LParam; for example, an LParam of 0x00050003 gives 3.
        result = GetLParamLo();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        SetLParamLo(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

    static TWMSpoolerStatus()
    {
      // Runs the Messages unit's initialization before first use.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSpoolerStatus() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSpoolerStatus(TMessage Message) : base( Message)
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SpoolerStatusFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory, assigned only in the static constructor.
      /// </summary>
      public static TWMSpoolerStatus.SpoolerStatusFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public SpoolerStatusFactory() : base()
      {
        // Records TWMSpoolerStatus as the produced type.
        this.FInstanceTypeHandle = typeof (TWMSpoolerStatus).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static SpoolerStatusFactory()
      {
        // Instance is assigned before the wrapper class is initialized.
        TWMSpoolerStatus.SpoolerStatusFactory.Instance = new TWMSpoolerStatus.SpoolerStatusFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMSpoolerStatus).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMSpoolerStatus();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMSpoolerStatus(Message);
        return result;
      }

    }
  }
}
