/*
 * Shows two timed reminder message boxes and then ends the program, with a class-reference helper
 * for creating and inspecting the notifier, plus a Value/Name struct. After construction,
 * InitializeTimers must run to wire both Tick handlers and set their intervals. Neither method
 * enables QuickTimer, so it must be enabled after InitializeTimers. QuickTimer's handler fires
 * once, shows its message, and enables SlowTimer. SlowTimer's handler shows a second message and
 * halts the program. The remaining members pass class and instance queries to TObjectHelper.
 */
using System;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Vcl {
  /// <summary>
  /// Pairs an integer Value with a Name; LayoutKind.Auto lets the runtime choose the field order,
  /// so the struct has no fixed memory layout for marshaling.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  public struct TIdentMapEntry {
    public int Value;
    public string Name;
    static TIdentMapEntry() {
      // Forces the Classes unit's class constructor to run before this struct's statics are first
      // used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    }
 }

}

namespace TimerMessages
{
  internal class ReminderNotifier : IDisposable
  {
    /// <summary>
    /// First-stage timer; its handler turns it off and starts SlowTimer.
    /// </summary>
    internal System.Windows.Forms.Timer QuickTimer;
    /// <summary>
    /// Second-stage timer; its handler ends the program.
    /// </summary>
    internal System.Windows.Forms.Timer SlowTimer;
    /// <summary>
    /// Lets Dispose free the timers only on its first call.
    /// </summary>
    protected internal bool Disposed;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void ShowQuickReminder( System.Object sender , System.EventArgs e )
      {
        // Disabling and unhooking make the quick reminder fire at most once, even if the timer is
        // enabled again later.
        QuickTimer.Enabled = false ;
        QuickTimer.Tick -= new System.EventHandler( ShowQuickReminder ) ;
        // The format string resolved from resource 11864 receives one argument, the byte 6.
        object[] args = new object[1];
          args[0] = (byte)6;
        System.Windows.Forms.MessageBox.Show( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 11864 ) , args ), Strings.ResourceStrings.ResolveString( 12180 ) ) ;
        // SlowTimer starts counting its 360000 ms from this point, after the modal message box has
        // been closed.
        SlowTimer.Enabled = true ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void ShowSlowReminder( System.Object sender , System.EventArgs e )
      {
        object[] args = new object[1];
          args[0] = (byte)6;
        // MessageBox.Show blocks, so the program halts only after the user dismisses this box.
        System.Windows.Forms.MessageBox.Show( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 12234 ) , args ), Strings.ResourceStrings.ResolveString( 12596 ) ) ;
        Borland.Delphi.Units.System.HaltProgram() ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void InitializeTimers()
      {
        // Intervals are in milliseconds: 3000 is 3 seconds and 360000 is 6 minutes. Calling this
        // twice adds each handler twice, and a single tick would then raise it twice.
        QuickTimer.Tick += new System.EventHandler( ShowQuickReminder ) ;
        QuickTimer.Interval = 3000 ;
        SlowTimer.Tick += new System.EventHandler( ShowSlowReminder ) ;
        SlowTimer.Interval = 360000 ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ReminderNotifier()
      {
        // A new Windows Forms timer starts disabled, so nothing fires until Enabled is set.
        QuickTimer = new System.Windows.Forms.Timer();
        SlowTimer = new System.Windows.Forms.Timer();
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void Dispose()
      {
        // A repeated call does nothing once both timers have been freed.
        if (!Disposed) {
          Borland.Delphi.TObjectHelper.Free(QuickTimer);
          Borland.Delphi.TObjectHelper.Free(SlowTimer);
          Disposed = true ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void FreeInstance()
      {
        // Routes the release of this instance through TObjectHelper.Free.
        Borland.Delphi.TObjectHelper.Free(this);
        return ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public Borland.Delphi.ComponentClassType GetClassType()
      {
        // Asks TObjectHelper for the runtime class of this instance.
        Borland.Delphi.ComponentClassType Result = default( Borland.Delphi.ComponentClassType );Result = Borland.Delphi.TObjectHelper.ClassType(this);

        return Result;
      }

    /// <summary>
    /// This and the following static members are one-line wrappers that pass a class reference to
    /// the matching TObjectHelper call and return its result unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
      static public System.String GetClassName( ReminderNotifierClassRef classRef )
      {
        System.String Result = default( System.String );Result = Borland.Delphi.TObjectHelper.ClassName(classRef);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
      static public System.Boolean ClassNameIs( ReminderNotifierClassRef classRef , [System.Runtime.InteropServices.In] System.String name )
      {
        System.Boolean Result = default( System.Boolean );Result = Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      static public Borland.Delphi.ComponentClassType GetClassParent( ReminderNotifierClassRef classRef )
      {
        Borland.Delphi.ComponentClassType Result = default( Borland.Delphi.ComponentClassType );Result = Borland.Delphi.TObjectHelper.ClassParent(classRef);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
      static public System.Type GetClassInfo( ReminderNotifierClassRef classRef )
      {
        System.Type Result = default( System.Type );Result = Borland.Delphi.TObjectHelper.ClassInfo(classRef);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
      static public System.Boolean InheritsFromClass( ReminderNotifierClassRef classRef , Borland.Delphi.ComponentClassType ancestor )
      {
        System.Boolean Result = default( System.Boolean );Result = Borland.Delphi.TObjectHelper.InheritsFrom(classRef, ancestor);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
      static public System.Reflection.MemberInfo GetMethodAddress( ReminderNotifierClassRef classRef , [System.Runtime.InteropServices.In] System.String name )
      {
        System.Reflection.MemberInfo Result = default( System.Reflection.MemberInfo );Result = Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4)]
      static public System.String GetMethodName( ReminderNotifierClassRef classRef , System.Reflection.MemberInfo method )
      {
        System.String Result = default( System.String );Result = Borland.Delphi.TObjectHelper.MethodName(classRef, method);

        return Result;
      }

    /// <summary>
    /// Looks up a field of this instance by name through TObjectHelper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public System.Object GetFieldAddress( [System.Runtime.InteropServices.In] System.String name )
      {
        System.Object Result = default( System.Object );Result = Borland.Delphi.TObjectHelper.FieldAddress(this, name);

        return Result;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void DispatchMessage( ref System.Object message )
      {
        // The message is passed by ref, so the dispatcher can replace the caller's object.
        Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        return ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ReminderNotifier()
      {
        // Runs GisBaseObject's class constructor before ReminderNotifier is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
      }

    /// <summary>
    /// Class-reference type for ReminderNotifier: it records the instance type handle and can
    /// create new instances.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
  public class ReminderNotifierClassRef : Borland.Delphi.ComponentClassType
    {
    public static ReminderNotifier.ReminderNotifierClassRef Default;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ReminderNotifierClassRef() 
      {
        // Ties this class reference to the ReminderNotifier type through its type handle.
        FInstanceTypeHandle = typeof( ReminderNotifier ).TypeHandle;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ReminderNotifierClassRef()
      {
        // Default is assigned first, then ReminderNotifier's static constructor is forced to run.
        Default = new ReminderNotifierClassRef();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReminderNotifier).TypeHandle);
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance( ) 
      {
        object Result;

        // Returns a notifier whose timers are not yet wired; the caller still has to call
        // InitializeTimers.
        Result = new ReminderNotifier();
        return Result;
      }
    }

  }

} // end TimerMessages
