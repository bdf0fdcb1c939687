namespace Borland.Data {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using System.Runtime.InteropServices;
    using Borland.Data.Units;
    using Borland.Vcl;

    /// <summary>
    /// Connection that forwards every operation to a natively loaded driver through FMethodTable,
    /// identifying itself to the driver by FConnectionHandle.
    /// </summary>
    [TUnitName ("Borland.Data.DBXDynalink")]
    public class TDBXDynalinkConnection : TDBXConnectionEx {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ConnectionFactory : TDBXConnectionEx.ConnectionExClass {
            public static ConnectionFactory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ConnectionFactory() {
                FInstanceTypeHandle = typeof(TDBXDynalinkConnection).TypeHandle;
                FClassParent = TDBXConnectionEx.ConnectionExClass.SharedInstance3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ConnectionFactory() {
                // The static instance is created before the connection class constructor is forced
                // to run, so Instance is already set when that constructor's dependencies
                // initialise.
                Instance = new ConnectionFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkConnection).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewConnection(TDBXConnectionBuilder ConnectionBuilder, IntPtr ConnectionHandle, TDBXMethodTable MethodTable) {
                var Result = new TDBXDynalinkConnection(ConnectionBuilder, ConnectionHandle, MethodTable);
                return Result;
            }
        }
        /// <summary>
        /// Held in a field so the delegate handed to native code stays reachable; a delegate that
        /// is only local could be collected while the driver still calls it.
        /// </summary>
        internal DBXTraceCallback TraceCallback;
        protected internal IntPtr FConnectionHandle;
        protected internal TDBXMethodTable FMethodTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CheckResult(int DBXResult) {
            if (DBXResult != 0) {
                 FMethodTable.ReportDbxError(FDBXContext, DBXResult, FConnectionHandle, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXTransaction CreateAndBeginTransaction(int Isolation) {
            TDBXTransaction Result;
            IntPtr Transaction_Handle;
            // The driver fills in the transaction handle; CheckResult runs before the wrapper is
            // built, so a failed begin creates no transaction object.
            CheckResult(FMethodTable.FDBXConnection_BeginTransaction.Invoke(FConnectionHandle, out Transaction_Handle, Isolation));
            Result = new TDBXDynalinkTransaction(this, Isolation, Transaction_Handle);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Commit(TDBXTransaction InTransaction) {
            // The "as" cast yields null for a transaction of another type, and reading
            // TransactionHandle then throws, so only transactions made by this connection can be
            // committed.
            TDBXDynalinkTransaction Transaction = InTransaction as TDBXDynalinkTransaction;
            CheckResult(FMethodTable.FDBXConnection_Commit.Invoke(FConnectionHandle, Transaction.TransactionHandle));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Rollback(TDBXTransaction InTransaction) {
            TDBXDynalinkTransaction Transaction = InTransaction as TDBXDynalinkTransaction;
            CheckResult(FMethodTable.FDBXConnection_Rollback.Invoke(FConnectionHandle, Transaction.TransactionHandle));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal CBRType DBXCallback(IntPtr Handle, int TraceFlag,
        [MarshalAs(UnmanagedType.LPWStr)] string TraceMessage)
        {
            // Called from native code for each driver trace message; the return value of the
            // context's Trace handler goes back to the driver.
            return FDBXContext.Trace(TraceFlag, TraceMessage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Close() {
            // Base cleanup runs before the native handle is closed; the handle is zeroed only when
            // the driver close succeeds, because CheckResult can throw first.
            base.Close();
            CheckResult(FMethodTable.FDBXBase_Close.Invoke(FConnectionHandle));
            FConnectionHandle = IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetTraceInfoEvent(TDBXTraceEvent TraceInfoEvent) {
            base.SetTraceInfoEvent(TraceInfoEvent);
            // A null event unregisters the callback in the driver by passing a zero info pointer
            // and a null delegate.
            if (TraceInfoEvent == null) {
                CheckResult(FMethodTable.FDBXConnection_SetCallbackEvent.Invoke(FConnectionHandle, IntPtr.Zero, null));
            }
            else {
                // A fresh delegate replaces any earlier one; storing it in TraceCallback keeps it
                // alive for as long as the driver may call it.
                TraceCallback = new DBXTraceCallback(DBXCallback);
                IntPtr CallbackInfo = IntPtr.Zero;
                CheckResult(FMethodTable.FDBXConnection_SetCallbackEvent.Invoke(FConnectionHandle, CallbackInfo, TraceCallback));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXCommand DerivedCreateCommand() {
            TDBXCommand Result = new TDBXMorphicCommand(FDBXContext, this);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedOpen() {
            int ResultCode;
            // The property count comes from Properties.Count, so the name and value arrays filled
            // by GetLists are expected to hold that many entries.
            var nProperties = FConnectionProperties.Properties.Count;
            string[] pPropertyNames = null, pPropertyValues = null;

            FConnectionProperties.GetLists(ref pPropertyNames, ref pPropertyValues);
            CheckResult(FMethodTable.FDBXConnection_Connect.Invoke(FConnectionHandle, nProperties, pPropertyNames, pPropertyValues));

            int IsolationLevel;
            ResultCode = FMethodTable.FDBXConnection_GetIsolation.Invoke(FConnectionHandle, out IsolationLevel);
            // Result code 5 from the isolation query is not treated as an error; the level falls
            // back to 2 and opening still succeeds.
            if (ResultCode == 5) {
                IsolationLevel = 2;
            }
            else {
                CheckResult(ResultCode);
            }
            FIsolationLevel = IsolationLevel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedGetCommandTypes(TStrings List) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedGetCommands(string CommandType, TStrings List) {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetVendorProperty([In] string Name) {
            int Status;
            string Result;
            // The vendor-property entry can be absent from the method table, and then the result
            // is an empty string.
            if (FMethodTable.FDBXConnection_GetVendorProperty != null)  {
                // Room for 129 characters, while only 128 are offered to the driver, which leaves
                // one spare slot beyond the stated length.
                StringBuilder WideString = TDBXPlatform.CreateWideStringBuilder(129);
                try {
                    Status = FMethodTable.FDBXConnection_GetVendorProperty.Invoke(FConnectionHandle, Name, WideString, 128);
                    if (Status == TDBXErrorCodes.None) {
                        Result = TDBXPlatform.ToWideString(WideString);
                    }
                    else {
                        Result = "";
                    }
                }
                catch (Exception E) {
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    Result = "";
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                // Runs on success, on a failed status and after a caught exception, because the
                // catch swallows every exception.
                TDBXPlatform.FreeAndNilWideStringBuilder(ref WideString);
            }
            else {
                Result = "";
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXDynalinkConnection(TDBXConnectionBuilder ConnectionBuilder, IntPtr ConnectionHandle, TDBXMethodTable MethodTable) : base(ConnectionBuilder) {
            FConnectionHandle = ConnectionHandle;
            FMethodTable = MethodTable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXDynalinkConnection () {
            RuntimeHelpers.RunClassConstructor(typeof (Borland.Data.Units.DBXDynalink).TypeHandle);
        }
    }
}
