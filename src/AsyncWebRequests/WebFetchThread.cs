/*
 * Runs one WebRequest.GetResponse call on a background TThread so the caller can poll for
 * completion instead of blocking. The constructor stores the request and a label, then starts the
 * thread. Execute stores the response and sets the Finished flag, which IsFinished exposes, after
 * which Response returns the stored result. A failed request still sets Finished but leaves the
 * response null. The nested factory creates instances through the class-reference scheme inherited
 * from TThread.
 */
namespace AsyncWebRequests
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal class WebFetchThread : TThread
    {
        /// <summary>
        /// Written by the worker thread in Execute and left null if GetResponse throws, so readers
        /// must check it after IsFinished turns true.
        /// </summary>
        internal WebResponse CachedResponse;
        internal WebRequest Request;
        internal string RequestLabel;
        internal bool SuspendOnCreate;
        internal bool Finished;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Execute()
        {
            try
            {
                this.CachedResponse = this.Request.GetResponse();
            }
            catch (Exception exception1)
            {
                object obj1 = exception1;
                Borland.Delphi.Units.System.ExceptionObject = obj1;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            // Set after the try/catch so completion is signalled on success and failure alike.
            this.Finished = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebFetchThread([In] WebRequest a, [In] string b, [In] bool c) : base(true)
        {
            this.Request = a;
            this.RequestLabel = b;
            this.SuspendOnCreate = c;
            this.Finished = false;
            // base(true) keeps Initialize from starting the thread, so the fields above are
            // assigned before Execute can read them; this single Resume lowers SuspendCount from 1
            // to 0 and starts it.
            this.Resume();
        }


        [Browsable(false)]
        public bool IsFinished
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool isFinished;
                isFinished = this.Finished;
                return isFinished;
            }
        }

        [Browsable(false)]
        public WebResponse Response
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                WebResponse ret;
                ret = this.CachedResponse;
                return ret;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WebFetchThread()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public class WebFetchThreadFactory : TThread.ThreadFactory
        {
            public static WebFetchThreadFactory Instance462;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WebFetchThreadFactory()
            {
                this.FInstanceTypeHandle = typeof(WebFetchThread).TypeHandle;
                this.FClassParent = TThread.ThreadFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static WebFetchThreadFactory()
            {
                // The single factory is linked to TThread.ThreadFactory.Instance as its class
                // parent.
                WebFetchThreadFactory.Instance462 = new WebFetchThreadFactory();
                RuntimeHelpers.RunClassConstructor(typeof(WebFetchThread).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([In] WebRequest a, [In] string b, [In] bool c)
            {
                object obj1;
                obj1 = new WebFetchThread(a, b, c);
                return obj1;
            }

        }
    }
}
