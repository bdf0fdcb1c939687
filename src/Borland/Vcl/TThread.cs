/*
 * Wraps a System.Threading.Thread in a Delphi-style thread object. A subclass supplies Execute,
 * and a CoreRuntime.ThreadRunner delegate is what the worker runs, while callers control the
 * thread through Resume, Suspend, Terminate and WaitFor. A SuspendCount, guarded by locking the
 * instance, decides when the underlying thread is first started or later resumed. Work that must
 * run on the main thread goes through Synchronize, which blocks, or Queue, which does not; both
 * append requests to the shared Classes.SynchronizeQueue under Classes.SyncLock and wake the main
 * thread. Dispose stops the thread, waits for it and drops its pending queued calls, and the
 * nested ThreadFactory serves as the class reference for static class-level methods.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public abstract class TThread : IDisposable
    {
        /// <summary>
        /// Created in Initialize and set to null by Dispose.
        /// </summary>
        internal Thread WorkerThread;
        internal bool StartSuspended;
        internal bool Started;
        /// <summary>
        /// Number of outstanding suspensions: 1 after a suspended construction, raised by Suspend
        /// and lowered by Resume; the thread starts or continues only when it returns to 0.
        /// </summary>
        internal int SuspendCount;
        /// <summary>
        /// Only a request: Terminate sets it, and Execute has to poll Terminated to stop.
        /// </summary>
        internal bool TerminateRequested;
        internal bool SuspendedState;
        internal bool FreeOnTerminateFlag;
        internal bool DisposeStarted;
        internal int ReturnCode;
        internal TNotifyEvent TerminateHandler;
        /// <summary>
        /// Reused by every blocking Synchronize call from this thread; Queue builds a fresh local
        /// record instead.
        /// </summary>
        internal TSynchronizeRecord SynchronizeRecord;
        /// <summary>
        /// Exposed through FatalException and released by Dispose via TObjectHelper.Free.
        /// </summary>
        internal object FatalExceptionValue;
        protected internal bool Disposed_;
        
        protected internal abstract void Execute();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseThreadError(object a)
        {
            if (a != null)
            {
                string text1;
                if (a is Exception)
                {
                    text1 = ((Exception) a).Message;
                }
                else
                {
                    text1 = a.ToString();
                }
                EThread.ExceptionClassRef exceptionClass1 = EThread.ExceptionClassRef.Instance;
                string text2 = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(379696));
                object[] objArray1 = new object[] { text1 };
                throw EThread.CreateFmt(exceptionClass1, text2, objArray1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InvokeTerminateEvent()
        {
            if (this.TerminateHandler != null)
            {
                this.TerminateHandler.Invoke(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TThreadPriority ReadPriority()
        {
            TThreadPriority priority1 = default(TThreadPriority);
            TThreadPriority priority3;
            ThreadPriority priority2;
            try
            {
                priority2 = this.WorkerThread.Priority;
                priority1 = TThreadPriority.tpNormal;
                priority3 = TThreadPriority.tpLowest;
                do
                {
                    if (Classes.ThreadPriorities[(int) priority3] == priority2)
                    {
                        priority1 = priority3;
                        break;
                    }
                    priority3++;
                }
                while ((int) priority3 < Classes.ThreadPriorities.Length);
            }
            catch (Exception exception1)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception1;
                Exception exception2 = exception1;
                this.RaiseThreadError(exception2);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return priority1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WritePriority(TThreadPriority a)
        {
            try
            {
                // The enum ordinal indexes the same table that ReadPriority scans, so a value
                // written and then read back maps to the first index holding that ThreadPriority.
                this.WorkerThread.Priority = Classes.ThreadPriorities[(int) a];
            }
            catch (Exception exception1)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception1;
                Exception exception2 = exception1;
                this.RaiseThreadError(exception2);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSuspended(bool a)
        {
            // Through the Suspended property, suspending an already suspended thread or resuming a
            // running one does nothing, so the property never stacks counts; direct Suspend and
            // Resume calls do stack them.
            if (a != this.SuspendedState)
            {
                if (a)
                {
                    this.Suspend();
                }
                else
                {
                    this.Resume();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        internal static void SynchronizeInternal(TThread.ThreadFactory StaticData, TSynchronizeRecord AthreadRec, [DefaultParameterValue(false)] bool NoWait)
        {
            TSyncRequest request1 = new TSyncRequest();
            if (object.Equals(Thread.CurrentThread, Borland.Delphi.Units.System.MainThread()))
            {
                AthreadRec.FMethod();
            }
            else
            {
                if (!NoWait)
                {
                    // Only waiting requests get an event; a null SignalEvent marks a
                    // fire-and-forget request, and RemoveQueuedEvents relies on that mark.
                    request1.SignalEvent = new ManualResetEvent(false);
                }
                else
                {
                    request1.SignalEvent = null;
                }
                try
                {
                    Monitor.Enter(Classes.SyncLock);
                    try
                    {
                        request1.NoWait = NoWait;
                        if (Classes.SynchronizeQueue == null)
                        {
                            // The queue is created on first use, under SyncLock, so two threads
                            // cannot both create it.
                            Classes.SynchronizeQueue = new TList();
                        }
                        request1.SyncRecord = AthreadRec;
                        Monitor.Enter(Classes.SynchronizeQueue);
                        try
                        {
                            Classes.SynchronizeQueue.Add(request1);
                        }
                        finally
                        {
                            Monitor.Exit(Classes.SynchronizeQueue);
                        }
                        // SignalSync and the optional WakeMainThread callback, which receives the
                        // requesting thread, tell the main thread that the queue has work.
                        Classes.SignalSync();
                        if (Classes.WakeMainThread != null)
                        {
                            Classes.WakeMainThread.Invoke(request1.SyncRecord.FThread);
                        }
                        if (!NoWait)
                        {
                            // SyncLock is released for the wait so the main thread can take it to
                            // drain the queue; keeping it would deadlock both threads. The finally
                            // takes it again so the outer finally's Exit stays balanced.
                            Monitor.Exit(Classes.SyncLock);
                            try
                            {
                                request1.SignalEvent.WaitOne();
                            }
                            finally
                            {
                                Monitor.Enter(Classes.SyncLock);
                            }
                        }
                    }
                    finally
                    {
                        Monitor.Exit(Classes.SyncLock);
                    }
                }
                finally
                {
                    if (!NoWait)
                    {
                        // The event is closed only after the wait has ended, whether it ended
                        // normally or by an exception.
                        request1.SignalEvent.Close();
                    }
                }
                // An exception recorded in the request's record while its method ran on the main
                // thread is rethrown here on the calling thread; NoWait calls never report one.
                if ((!NoWait && (request1.SyncRecord.FSynchronizeException != null)))
                {
                    throw ((Exception) request1.SyncRecord.FSynchronizeException);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Initialize()
        {
            CoreRuntime.ThreadRunner runner1;
            // RunThread is the delegate the new thread runs. A suspended start leaves SuspendCount
            // at 1 and Started false, so the first Resume calls Thread.Start rather than
            // Thread.Resume.
            runner1 = new CoreRuntime.ThreadRunner(this);
            this.WorkerThread = new Thread(new ThreadStart(runner1.RunThread));
            if (!this.StartSuspended)
            {
                this.Started = true;
                this.WorkerThread.Start();
            }
            else
            {
                this.SuspendCount = 1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoTerminate()
        {
            // Synchronize makes the OnTerminate handler run on the main thread, and the call is
            // skipped entirely when no handler is set.
            if (this.TerminateHandler != null)
            {
                this.Synchronize(new TThreadMethod(this.InvokeTerminateEvent));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Queue(TThreadMethod AMethod)
        {
            TSynchronizeRecord tSynchronizeRecord1;
            tSynchronizeRecord1.FThread = this;
            tSynchronizeRecord1.FSynchronizeException = null;
            tSynchronizeRecord1.FMethod = AMethod;
            TThread.SynchronizeInternal(Borland.Delphi.Units.System.GetObjectClassInfo(this) as ThreadFactory, tSynchronizeRecord1, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Synchronize(TThreadMethod Method)
        {
            this.SynchronizeRecord.FThread = this;
            this.SynchronizeRecord.FSynchronizeException = null;
            this.SynchronizeRecord.FMethod = Method;
            TThread.SynchronizeInternal(Borland.Delphi.Units.System.GetObjectClassInfo(this) as ThreadFactory, this.SynchronizeRecord, false);
        }


        protected internal int ReturnValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int val;
                val = this.ReturnCode;
                return val;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ReturnCode = value;
            }
        }

        protected internal bool Terminated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool terminated;
                terminated = this.TerminateRequested;
                return terminated;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  TThread(bool CreateSuspended)
        {
            // Both flags take CreateSuspended before Initialize reads StartSuspended. Because this
            // base constructor runs before a subclass constructor body, a thread that is started
            // here could run Execute before the subclass fields are set.
            this.SuspendedState = CreateSuspended;
            this.StartSuspended = CreateSuspended;
            this.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                if (((this.WorkerThread != null) && this.Started) && !this.DisposeStarted)
                {
                    this.Terminate();
                    while (this.SuspendCount > 0)
                    {
                        this.Resume();
                    }
                    this.WaitFor();
                }
                TThread.RemoveQueuedEvents(Borland.Delphi.Units.System.GetObjectClassInfo(this) as ThreadFactory, this, null);
                this.WorkerThread = null;
                TObjectHelper.Free(this.FatalExceptionValue);
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resume()
        {
            if (this.SuspendCount > 0)
            {
                Monitor.Enter(this);
                try
                {
                    this.SuspendCount--;
                    if (this.SuspendCount == 0)
                    {
                        if (!this.Started)
                        {
                            this.WorkerThread.Start();
                            this.Started = true;
                        }
                        else
                        {
                            this.WorkerThread.Resume();
                        }
                        this.SuspendedState = false;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Suspend()
        {
            bool flag1 = this.SuspendedState;
            try
            {
                Monitor.Enter(this);
                try
                {
                    this.SuspendedState = true;
                    this.SuspendCount++;
                }
                finally
                {
                    Monitor.Exit(this);
                }
                this.WorkerThread.Suspend();
            }
            catch (Exception exception1)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception1;
                Exception exception2 = exception1;
                this.SuspendedState = flag1;
                this.RaiseThreadError(exception2);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Terminate()
        {
            this.TerminateRequested = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint WaitFor()
        {
            uint num1 = 0;
            this.WaitFor(-1, ref num1);
            return num1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WaitFor(int TimeOut, ref uint ReturnValue)
        {
            bool flag1;
            flag1 = false;
            try
            {
                // An unbounded wait on the main thread does not simply Join, because a worker
                // blocked in Synchronize needs the main thread to serve it. Instead it alternates
                // Join(500) with a 500 ms wait on Classes.SyncEvent and calls
                // Classes.CheckSynchronize each time that event is signalled.
                if ((TimeOut == -1) && object.Equals(Thread.CurrentThread, Borland.Delphi.Units.System.MainThread()))
                {
                    while (true)
                    {
                        flag1 = this.WorkerThread.Join(500);
                        if (flag1)
                        {
                            ReturnValue = (uint) this.ReturnCode;
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return flag1;
                        }
                        if (Classes.SyncEvent.WaitOne(500, true))
                        {
                            Classes.CheckSynchronize(0);
                        }
                    }
                }
                flag1 = this.WorkerThread.Join(TimeOut);
                if (flag1)
                {
                    ReturnValue = (uint) this.ReturnCode;
                }
            }
            catch (Exception exception1)
            {
                Borland.Delphi.Units.System.ExceptionObject = exception1;
                Exception exception2 = exception1;
                this.RaiseThreadError(exception2);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return flag1;
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static void Queue(TThread.ThreadFactory Self, TThread AThread, TThreadMethod AMethod)
        {
            TSynchronizeRecord tSynchronizeRecord1;
            if (AThread != null)
            {
                AThread.Queue(AMethod);
            }
            else
            {
                tSynchronizeRecord1.FThread = null;
                tSynchronizeRecord1.FSynchronizeException = null;
                tSynchronizeRecord1.FMethod = AMethod;
                TThread.SynchronizeInternal(Self, tSynchronizeRecord1, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static void RemoveQueuedEvents(TThread.ThreadFactory Self, TThread AThread, TThreadMethod AMethod)
        {
            Monitor.Enter(Classes.SyncLock);
            try
            {
                if (Classes.SynchronizeQueue != null)
                {
                    int num1 = Classes.SynchronizeQueue.Count - 1;
                    if (num1 >= 0)
                    {
                        do
                        {
                            TSyncRequest request1 = (TSyncRequest) Classes.SynchronizeQueue[num1];
                            if (request1.SignalEvent == null)
                            {
                                if (((AThread != null) && object.Equals(request1.SyncRecord.FThread, AThread)) || ((AMethod != null) && (AMethod).Equals((request1.SyncRecord.FMethod))))
                                {
                                    Classes.SynchronizeQueue.Delete(num1);
                                }
                            }
                            num1--;
                        }
                        while (num1 != -1);
                    }
                }
            }
            finally
            {
                Monitor.Exit(Classes.SyncLock);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static void StaticQueue(TThread.ThreadFactory StaticData, TThread AThread, TThreadMethod AMethod)
        {
            TThread.Queue(StaticData, AThread, AMethod);
        }

        [Browsable(false)]
        public object FatalException
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object fatalException;
                fatalException = this.FatalExceptionValue;
                return fatalException;
            }
        }

        [Browsable(false)]
        public bool FreeOnTerminate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool freeOnTerminate;
                freeOnTerminate = this.FreeOnTerminateFlag;
                return freeOnTerminate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FreeOnTerminateFlag = value;
            }
        }

        [Browsable(false)]
        public Thread Handle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Thread handle;
                handle = this.WorkerThread;
                return handle;
            }
        }

        [Browsable(false)]
        public TThreadPriority Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TThreadPriority priority1;
                priority1 = this.ReadPriority();
                return priority1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.WritePriority(value);
            }
        }

        [Browsable(false)]
        public bool Suspended
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool suspended;
                suspended = this.SuspendedState;
                return suspended;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetSuspended(value);
            }
        }

        /// <summary>
        /// Adding replaces any existing handler rather than combining delegates, and removing
        /// clears the handler only when the given delegate equals the current one.
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnTerminate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnTerminate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (this.TerminateHandler == value)
                {
                    this.set_OnTerminate(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnTerminate()
        {
            TNotifyEvent event1;
            event1 = this.TerminateHandler;
            return event1;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnTerminate(TNotifyEvent Value)
        {
            this.TerminateHandler = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These class-level helpers take the factory as Self and only forward to TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(TThread.ThreadFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(TThread.ThreadFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TThread.ThreadFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static Type ClassInfo(TThread.ThreadFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(TThread.ThreadFactory Self, Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static MemberInfo MethodAddress(TThread.ThreadFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(TThread.ThreadFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TThread()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public class ThreadFactory : ComponentClassType
        {
            public static TThread.ThreadFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ThreadFactory()
            {
                this.FInstanceTypeHandle = typeof(TThread).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ThreadFactory()
            {
                // Instance is assigned first, and then TThread's static constructor is forced to
                // run, which in turn runs the static initializer of Classes.
                TThread.ThreadFactory.Instance = new TThread.ThreadFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TThread).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(bool CreateSuspended)
            {
                object obj1;
                obj1 = null;
                return obj1;
            }
        }
    }
}
