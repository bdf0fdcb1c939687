/*
 * Sends message 45130, with the caller's Data as wParam, to each non-VCL window handed to
 * OnEnumWindow whose GetWindowLong value at index -8 equals OwnerWindow. It works like
 * ChildWindowEnumerator except for that test and for forcing the Controls unit's class constructor
 * instead of the Forms one. The caller creates an instance, sets OwnerWindow, and passes
 * OnEnumWindow to the enumeration. The factory's shared instance is built in its static
 * constructor, which then forces this class's constructor. The static helpers answer class-level
 * queries through TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace App.ParentWindows
{
  internal class ParentWindowEnumerator : Object
  {
    /// <summary>
    /// Read on every callback. A fresh instance holds IntPtr.Zero, so with no owner set, any
    /// non-VCL window whose index -8 value is zero would pass the final test.
    /// </summary>
    public IntPtr OwnerWindow;
    /// <summary>
    /// Invoked per window. Data goes out unchanged as wParam with lParam zero, and the window is
    /// skipped without any message when any test fails.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LongBool OnEnumWindow([THandle] IntPtr Window, [THandle] IntPtr Data)
    {
      // The tests run left to right and stop at the first false one. The owner itself is excluded
      // first, then any window FindControl maps to a VCL control, and only after that is
      // GetWindowLong called.
      if (Window != OwnerWindow && Borland.Vcl.Units.Controls.FindControl(Window) == null && global::Interop.NativeMethods.GetWindowLong(Window, -8) == OwnerWindow)
      {
        // SendMessage does not return until the target has handled the message, so the callback
        // blocks on each matching window.
        global::Interop.NativeMethods.SendMessage(Window, System.Convert.ToUInt32(45130), Data, new IntPtr(0));
      }
      // -1 is a true LongBool and is returned on every path, so this callback never asks the
      // enumeration to stop.
      return (LongBool)(-1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      // Dispose only passes this instance to TObjectHelper.Free.
      TObjectHelper.Free(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType GetClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// Static members here receive the factory as the class reference and pass it to the matching
    /// TObjectHelper routine.
    /// </summary>
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetClassName(ParentWindowEnumeratorFactory a)
    {
      return TObjectHelper.ClassName(a);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(ParentWindowEnumeratorFactory a, [In] string b)
    {
      return TObjectHelper.ClassNameIs(a, b);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType GetClassParent(ParentWindowEnumeratorFactory a)
    {
      return TObjectHelper.ClassParent(a);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Type GetClassInfo(ParentWindowEnumeratorFactory a)
    {
      return (TObjectHelper.ClassInfo(a));
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(ParentWindowEnumeratorFactory a, ComponentClassType b)
    {
      return (TObjectHelper.InheritsFrom(a, b));
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo GetMethodAddress(ParentWindowEnumeratorFactory a, [In] string b)
    {
      return (TObjectHelper.MethodAddress(a, b));
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetMethodName(ParentWindowEnumeratorFactory a, System.Reflection.MemberInfo b)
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
    static ParentWindowEnumerator()
    {
      // Forces the Controls unit's class constructor to run first. RunClassConstructor does
      // nothing if it has already run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ParentWindowEnumerator()
      : base()
    {
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ParentWindowEnumeratorFactory : ComponentClassType
    {
      public static ParentWindowEnumeratorFactory SharedInstance;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ParentWindowEnumeratorFactory()
        : base()
      {
        FInstanceTypeHandle = typeof(ParentWindowEnumerator).TypeHandle;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ParentWindowEnumeratorFactory()
      {
        // SharedInstance is set before ParentWindowEnumerator's class constructor is forced, so
        // that constructor already sees a non-null factory.
        SharedInstance = new ParentWindowEnumeratorFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ParentWindowEnumerator).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance()
      {
        // The result is typed as Object, so callers must cast it back and still assign
        // OwnerWindow.
        Object a = new ParentWindowEnumerator();
        return a;
      }
    }
  }
}
