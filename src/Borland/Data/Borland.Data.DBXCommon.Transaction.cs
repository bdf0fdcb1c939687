namespace Borland.Data {
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A database transaction.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public partial class TDBXTransaction : IDisposable {
        #region Fields

        /// <summary>
        /// Internal, so it can only be set from within this assembly.
        /// </summary>
        internal TDBXTransaction parentTransaction;

        internal TDBXConnection activeConnection;

        /// <summary>
        /// Protected so that derived transaction types can read and set the level directly.
        /// </summary>
        protected int FIsolationLevel;

        protected internal bool Disposed_;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Not public: instances come from TransactionMeta.CreateInstance or from derived classes
        /// within reach of protected internal access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDBXTransaction(TDBXConnection Connection) {
            this.activeConnection = Connection;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Read-only; the connection binding can change only through the internal activeConnection
        /// field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TDBXConnection Connection {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.activeConnection;
            }
        }

        #endregion Properties

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static String ClassName(TDBXTransaction.TransactionMeta Self) {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static bool ClassNameIs(TDBXTransaction.TransactionMeta Self, [In()] String Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TDBXTransaction.TransactionMeta Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Type ClassInfo(TDBXTransaction.TransactionMeta Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static bool InheritsFrom(TDBXTransaction.TransactionMeta Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static System.Reflection.MemberInfo MethodAddress(TDBXTransaction.TransactionMeta Self, [In()] String AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static String MethodName(TDBXTransaction.TransactionMeta Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object FieldAddress([In()] String AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref Object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the DBXCommon unit's type initializer before this type is used. Repeat calls have
        /// no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTransaction() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        #endregion Methods

        /// <summary>
        /// Class reference for TDBXTransaction. Unlike the registry class references, it has no
        /// parameterless CreateInstance, because a transaction is always created against a
        /// connection.
        /// </summary>
        [System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
        public class TransactionMeta : ComponentClassType {
            #region Static Fields

            public static TransactionMeta Prototype;

            #endregion Static Fields

            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TransactionMeta() {
                FInstanceTypeHandle = typeof(TDBXTransaction).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TransactionMeta() {
                // Prototype is assigned before TDBXTransaction's initializer is forced, so the
                // DBXCommon unit initialization can already reach it.
                Prototype = new TransactionMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTransaction).TypeHandle);
            }

            /// <summary>
            /// Protected internal: only this assembly or derived class references can create
            /// transactions this way. Overriding it lets a derived reference return a
            /// driver-specific transaction type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual Object CreateInstance(TDBXConnection Connection) {
                Object ret1 = new TDBXTransaction(Connection);
                return ret1;
            }

            #endregion Methods
        } // TDBXTransaction.TransactionMeta
    } // Borland.Data.TDBXTransaction
} // Borland.Data
