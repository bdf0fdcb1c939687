/*
 * Runs a TThread's work on whatever thread calls RunThread. If the thread is not already
 * terminated, it calls Initialize and then Execute, and stores any exception in
 * FatalExceptionValue instead of letting it escape. In every case it then runs the termination
 * sequence. The other instance and static methods pass Delphi-style object and class queries to
 * TObjectHelper. The nested ThreadRunnerClass is the metaclass whose CreateInstance wraps a given
 * thread. The static constructors force related types to initialize first.
 */
using System;
using System.Web;
using System.Windows.Forms;
using BorDe = Borland.Delphi;
using BorSys = Borland.Delphi.Units.System;
using BorEH = Borland.Vcl;
using Math = System.Math;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CoreRuntime
{
  internal class ThreadRunner
  {
    /// <summary>
    /// The thread that RunThread drives; it is set once, in the constructor.
    /// </summary>
    public BorEH.TThread Thread;

    public ThreadRunner( BorEH.TThread thread )
      : base()

    {
      this.Thread = thread;
    }

    public void RunThread(  )
    {
      {
        bool freeOnTerminate;
        try
        {
          // A thread terminated before it ran skips Initialize and Execute, but it still goes
          // through the finally block, so DoTerminate, SignalSync and the optional Free still
          // happen.
          if ( !this.Thread.Terminated )
          {
            try
            {
              this.Initialize(  );
              this.Thread.Execute(  );
            }
            catch (System.Exception exception)
            {
              // The exception is visible in ExceptionObject only while it is stored, and then
              // cleared. It is not rethrown, so RunThread returns normally and the failure shows
              // only through FatalExceptionValue.
              BorSys.ExceptionObject = exception;
              this.Thread.FatalExceptionValue = exception;
              BorSys.ExceptionObject = null;
            }
          }

        }
        finally
        {
          // The flag is read before DoTerminate and Free, because Free may release the thread
          // object after which it can no longer be asked.
          freeOnTerminate = this.Thread.FreeOnTerminateFlag;
          this.Thread.DoTerminate(  );
          this.Thread.DisposeStarted = true;
          // DisposeStarted is already true when SignalSync runs, so anything woken by that signal
          // sees it set.
          BorEH.Units.Classes.SignalSync(  );
          if ( freeOnTerminate )
          {
            this.Thread.Free(  );
          }

        }
      }
    }

    /// <summary>
    /// Runs inside the same try as Execute, so an exception thrown by an override is recorded the
    /// same way; the base version does nothing.
    /// </summary>
    public virtual void Initialize(  )
    {

    }

    public void FreeSelf(  )
    {
      BorDe.TObjectHelper.Free(this);
    }

    public BorDe.ComponentClassType GetClassType(  )
    {
      return (BorDe.TObjectHelper.ClassType(this));
    }

    /// <summary>
    /// These static members take the metaclass object instead of an instance and return whatever
    /// TObjectHelper reports for it.
    /// </summary>
    [BorDe.TMethodAttribute(4u)]
    public static string GetClassNameOf( ThreadRunnerClass a )
    {
      return (BorDe.TObjectHelper.ClassName(a));
    }

    [BorDe.TMethodAttribute(4u)]
    public static bool IsClassNamed( ThreadRunnerClass a, string b )
    {
      return (BorDe.TObjectHelper.ClassNameIs(a, b));
    }

    [BorDe.TMethodAttribute(4u)]
    public static BorDe.ComponentClassType GetClassParent( ThreadRunnerClass a )
    {
      return (BorDe.TObjectHelper.ClassParent(a));
    }

    [BorDe.TMethodAttribute(4u)]
    public static System.Type GetClassInfo( ThreadRunnerClass a )
    {
      return (BorDe.TObjectHelper.ClassInfo(a));
    }

    [BorDe.TMethodAttribute(4u)]
    public static bool InheritsFromClass( ThreadRunnerClass a, BorDe.ComponentClassType b )
    {
      return (BorDe.TObjectHelper.InheritsFrom(a, b));
    }

    [BorDe.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo GetMethodAddress( ThreadRunnerClass a, string b )
    {
      return (BorDe.TObjectHelper.MethodAddress(a, b));
    }

    [BorDe.TMethodAttribute(4u)]
    public static string GetMethodName( ThreadRunnerClass a, System.Reflection.MemberInfo b )
    {
      return (BorDe.TObjectHelper.MethodName(a, b));
    }

    public System.Object GetFieldAddress( string a )
    {
      return BorDe.TObjectHelper.FieldAddress(this, a);
    }

    public void DispatchMessage( ref System.Object a )
    {
      BorDe.TObjectHelper.Dispatch(this, ref a);
    }

    static ThreadRunner(  )
    {
      // RunClassConstructor runs that type's static constructor if it has not run yet, so Classes
      // is ready before any runner is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BorEH.Units.Classes).TypeHandle);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ThreadRunnerClass : BorDe.ComponentClassType
    {
      /// <summary>
      /// One shared metaclass object, created when the type is initialized.
      /// </summary>
      public static CoreRuntime.ThreadRunner.ThreadRunnerClass Instance = new CoreRuntime.ThreadRunner.ThreadRunnerClass();

      public ThreadRunnerClass(  )
        : base()

      {
        this.FInstanceTypeHandle = typeof(CoreRuntime.ThreadRunner).TypeHandle;
      }

      /// <summary>
      /// Virtual, so a derived metaclass can return another runner type; each call wraps the given
      /// thread in a new runner.
      /// </summary>
      public virtual System.Object CreateInstance( BorEH.TThread a )
      {
        System.Object result;
        result = new CoreRuntime.ThreadRunner( a );
        return result;
      }

      static ThreadRunnerClass(  )
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreRuntime.ThreadRunner).TypeHandle);
      }
    }
  }
}
