/*
 * Wraps another THwndWrapper so that when that wrapper finalizes, this guard fires its own
 * notifications once and clears its handle. The constructor registers OnFinalize with the wrapped
 * object. The factory creates guards from a wrapper and points its class parent at
 * HwndWrapperMetaclass.Instance.
 */
using System;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace App.HwndGuards
{
  internal class HwndFinalizeGuard : THwndWrapper
  {
    internal THwndWrapper WrappedHwnd;
    internal TFinalizeHWNDNotify FinalizeNotify;
    /// <summary>
    /// Checks this guard's own Handle, not the Handle argument. Zeroing it after CallNotifies means
    /// a second call skips the notifications, while WrappedHwnd is cleared on every call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected void OnFinalize([THandle] IntPtr Handle)
    {
      if (this.Handle != IntPtr.Zero)
      {
        CallNotifies();
        this.Handle = new IntPtr(0);
      }
      WrappedHwnd = null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public HwndFinalizeGuard(THwndWrapper a)
      : base()
    {
      // The delegate is built and kept in FinalizeNotify before it is registered. If a is null,
      // RegisterFinalizeNotify throws and WrappedHwnd is never set.
      FinalizeNotify = OnFinalize;
      a.RegisterFinalizeNotify(FinalizeNotify);
      WrappedHwnd = a;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static HwndFinalizeGuard()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HwndFinalizeGuardFactory : HwndWrapperMetaclass
    {
      public static HwndFinalizeGuardFactory SharedInstance;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public HwndFinalizeGuardFactory()
        : base()
      {
        FInstanceTypeHandle = typeof(HwndFinalizeGuard).TypeHandle;
        FClassParent = HwndWrapperMetaclass.Instance;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static HwndFinalizeGuardFactory()
      {
        SharedInstance = new HwndFinalizeGuardFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HwndFinalizeGuard).TypeHandle);
      }
      /// <summary>
      /// Requires the wrapper to watch and passes it straight to the constructor, which registers
      /// with it at once.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(THwndWrapper a)
      {
        Object b = new HwndFinalizeGuard(a);
        return b;
      }
    }
  }
}
