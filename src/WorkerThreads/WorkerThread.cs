/*
 * Runs as the startup hook for a TThread and signals when that thread is ready. For a
 * TWin32Thread, Initialize records the native id of the calling thread and then sets
 * InitializedEvent, so a waiting thread can read the id. WorkerThreadFactory creates these runners
 * through a metaclass-style shared instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Borland.Vcl;
using CoreRuntime;
using Interop;

namespace WorkerThreads
{
    internal class WorkerThread : CoreRuntime.ThreadRunner
    {
        /// <summary>
        /// Starts unsignaled and is set only by Initialize, and only for a TWin32Thread.
        /// </summary>
        internal ManualResetEvent InitializedEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkerThread(TThread thread) : base(thread)
        {
            InitializedEvent = new ManualResetEvent(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize()
        {
            if (Thread is TWin32Thread)
            {
                TWin32Thread win32Thread = Thread as TWin32Thread;
                // Runs on the new thread, so GetCurrentThreadId returns that thread's own id.
                win32Thread.threadId = (Int32)NativeMethods.GetCurrentThreadId();
                // Set after the id is stored, so a waiter woken by the event sees the id.
                InitializedEvent.Set();
                // With nothing between entering and leaving the monitor, Initialize returns only
                // after no other thread holds the lock on this object.
                Monitor.Enter(this);
                try
                {
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WorkerThread()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class WorkerThreadFactory : CoreRuntime.ThreadRunner.ThreadRunnerClass
        {
            public static WorkerThread.WorkerThreadFactory SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkerThreadFactory()
            {
                FInstanceTypeHandle = typeof(WorkerThread).TypeHandle;
                FClassParent = CoreRuntime.ThreadRunner.ThreadRunnerClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static WorkerThreadFactory()
            {
                SharedInstance = new WorkerThread.WorkerThreadFactory();
                // Makes sure WorkerThread's static setup, which initializes the Classes unit, has
                // run.
                RuntimeHelpers.RunClassConstructor(typeof(WorkerThread).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance(TThread thread)
            {
                Object b = new WorkerThread(thread);
                return b;
            }
        }
    }
}
