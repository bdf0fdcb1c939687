namespace Borland.Data {
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Transaction wrapper that pairs the driver's transaction handle with the isolation level it
    /// was begun at.
    /// </summary>
    [TUnitName ("Borland.Data.DBXDynalink")]
    public class TDBXDynalinkTransaction : TDBXTransaction {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TransactionFactory : TDBXTransaction.TransactionMeta {
            public static TransactionFactory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TransactionFactory() {
                FInstanceTypeHandle = typeof(TDBXDynalinkTransaction).TypeHandle;
                FClassParent = TDBXTransaction.TransactionMeta.Prototype;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TransactionFactory() {
                // Instance is assigned before the transaction class constructor is forced to run,
                // in the same order as the other factories.
                Instance = new TransactionFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkTransaction).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual object NewTransaction(TDBXDynalinkConnection Connection, int IsolationLevel, IntPtr TransactionHandle) {
                var Result = new TDBXDynalinkTransaction(Connection, IsolationLevel, TransactionHandle);
                return Result;
            }
        }
        /// <summary>
        /// Opaque driver handle that TDBXDynalinkConnection passes back when committing or rolling
        /// back.
        /// </summary>
        internal IntPtr TransactionHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDynalinkTransaction(TDBXDynalinkConnection Connection, int IsolationLevel, IntPtr TransactionHandle) : base(Connection) {
            FIsolationLevel = IsolationLevel;
            this.TransactionHandle = TransactionHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXDynalinkTransaction () {
            RuntimeHelpers.RunClassConstructor(typeof (Borland.Data.Units.DBXDynalink).TypeHandle);
        }
    }
}
