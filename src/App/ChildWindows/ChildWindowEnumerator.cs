/*
 * Sends message 45130 to matching non-VCL windows during an enumeration and passes the caller's
 * Data along as wParam. The caller sets OwnerWindow first, then hands OnEnumWindow to whatever
 * drives the enumeration, which calls it once per window. The nested factory acts as the class
 * reference and is created once in its static constructor. That constructor then forces this
 * class's constructor, which in turn forces the Forms unit's constructor. The static class-level
 * helpers take that factory and pass it to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace App.ChildWindows
{
  /// <summary>
  /// Callback target for window enumeration: each window whose GetWindow result equals OwnerWindow
  /// gets message 45130, unless it is the owner itself or a VCL control.
  /// </summary>
  internal class ChildWindowEnumerator : Object
  {
    /// <summary>
    /// Set this before enumeration starts. A new instance holds IntPtr.Zero, and with that value
    /// any non-VCL window whose GetWindow result is also zero passes the test below.
    /// </summary>
    public IntPtr OwnerWindow;
    /// <summary>
    /// Called once per enumerated window. Data goes out unchanged as the message's wParam, and
    /// lParam is always zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LongBool OnEnumWindow([THandle] IntPtr Window, [THandle] IntPtr Data)
    {
      // The && chain stops at the first false test. FindControl runs only for windows other than
      // the owner, and the native GetWindow call with command 4 runs only for windows the VCL does
      // not map to a control.
      if (Window != OwnerWindow && Borland.Vcl.Units.Controls.FindControl(Window) == null && global::Interop.NativeMethods.GetWindow(Window, System.Convert.ToUInt32(4)) == OwnerWindow)
      {
        // SendMessage waits until the target window has processed the message, so OnEnumWindow
        // does not return before each matching window has handled it.
        global::Interop.NativeMethods.SendMessage(Window, System.Convert.ToUInt32(45130), Data, new IntPtr(0));
      }
      // Returns -1, a true LongBool, for every window whether or not it matched, so this callback
      // never reports a stop.
      return (LongBool)(-1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      // Releases the instance through TObjectHelper.Free; the class does no cleanup of its own and
      // leaves OwnerWindow untouched.
      TObjectHelper.Free(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType GetClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// These static helpers take the factory object as the class reference and pass it to
    /// TObjectHelper, so they answer class-level questions without needing an enumerator instance.
    /// </summary>
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetClassName(ChildWindowEnumeratorFactory a)
    {
      return TObjectHelper.ClassName(a);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(ChildWindowEnumeratorFactory a, [In] string b)
    {
      return TObjectHelper.ClassNameIs(a, b);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType GetClassParent(ChildWindowEnumeratorFactory a)
    {
      return TObjectHelper.ClassParent(a);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Type GetClassInfo(ChildWindowEnumeratorFactory a)
    {
      return (TObjectHelper.ClassInfo(a));
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(ChildWindowEnumeratorFactory a, ComponentClassType b)
    {
      return (TObjectHelper.InheritsFrom(a, b));
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo GetMethodAddress(ChildWindowEnumeratorFactory a, [In] string b)
    {
      return (TObjectHelper.MethodAddress(a, b));
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetMethodName(ChildWindowEnumeratorFactory a, System.Reflection.MemberInfo b)
    {
      return (TObjectHelper.MethodName(a, b));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Object GetFieldAddress([In] string a)
    {
      return (TObjectHelper.FieldAddress(this, a));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref Object a)
    {
      TObjectHelper.Dispatch(this, ref a);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ChildWindowEnumerator()
    {
      // Runs the Forms unit's class constructor before any member of this type is first used.
      // RunClassConstructor does nothing if that constructor has already run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ChildWindowEnumerator()
      : base()
    {
    }
    /// <summary>
    /// Metaclass object for the enumerator. FInstanceTypeHandle ties it to ChildWindowEnumerator,
    /// and CreateInstance builds instances without arguments.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ChildWindowEnumeratorFactory : ComponentClassType
    {
      public static ChildWindowEnumeratorFactory SharedInstance;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ChildWindowEnumeratorFactory()
        : base()
      {
        FInstanceTypeHandle = typeof(ChildWindowEnumerator).TypeHandle;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ChildWindowEnumeratorFactory()
      {
        // SharedInstance is assigned before the enumerator's class constructor is forced, so code
        // run from there already sees a non-null factory.
        SharedInstance = new ChildWindowEnumeratorFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChildWindowEnumerator).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance()
      {
        // The new enumerator's OwnerWindow stays zero until the caller assigns it.
        Object a = new ChildWindowEnumerator();
        return a;
      }
    }
  }
}
