namespace Borland.Data {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [global::Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public abstract class TDBXDriver : IDisposable {
        /// <summary>
        /// Only changed while the registry's driver list is locked.
        /// </summary>
        internal int RefCount;
        internal string NameText;
        internal TDBXProperties Properties;
        protected internal TDBXContext FDBXContext;
        protected internal TDBXDriverLoader FDriverLoader;
        protected internal bool Disposed_;

        protected internal abstract TDBXConnection CreateConnection(TDBXConnectionBuilder ConnectionBuilder);
        protected internal abstract void Close();
        public abstract string GetDriverVersion();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddReference() {
            // ++ is a read-modify-write, so the registry list lock keeps concurrent increments
            // from being lost. The same lock keeps the count consistent with list membership.
            TDBXDriverRegistry.Instance.DriverList.LockList();
            try {
                this.RefCount++;
            } finally {
                TDBXDriverRegistry.Instance.DriverList.UnlockList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseReference() {
            TDBXDriverRegistry.Instance.DriverList.LockList();
            try {
                this.RefCount--;
                // The removal happens under the same lock as the decrement, so a concurrent
                // AddReference cannot raise the count on a driver that is being dropped from the
                // registry. The test is < 1 rather than == 0, so surplus releases still remove it.
                // For example, a count of 1 drops to 0 here and the driver is removed.
                if (this.RefCount < 1) {
                    TDBXDriverRegistry.Instance.RemoveDriver(this);
                }
            } finally {
                TDBXDriverRegistry.Instance.DriverList.UnlockList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CacheUntilFinalization() {
            // This takes a reference with no matching release in this class. The count therefore
            // stays at least 1 after every connection releases, and the driver stays registered.
            // For example, one connection raises it to 2, and that connection's release leaves 1.
            this.AddReference();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TDBXProperties GetDriverProperties() {
            TDBXProperties Result;
            Result = this.Properties;
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetDriverProperties(TDBXProperties DriverProperties) {
            this.Properties = DriverProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string GetDriverName() {
            string Result;
            Result = this.NameText;
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetDriverName([In]string DriverName) {
            this.NameText = DriverName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            // Only sets the flag. It neither calls Close nor releases the registry reference.
            if (!Disposed_) {
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TDBXProperties DriverProperties {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Goes through the virtual getter so driver overrides are honoured.
                return GetDriverProperties();
            }
        }

        [Browsable(false)]
        public string DriverName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetDriverName();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::Borland.Delphi.ComponentClassType ClassType() {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName(TDBXDriver.DriverMetaclass Self) {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(TDBXDriver.DriverMetaclass Self, [In]string Name) {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::Borland.Delphi.ComponentClassType ClassParent(TDBXDriver.DriverMetaclass Self) {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ClassInfo(TDBXDriver.DriverMetaclass Self) {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(TDBXDriver.DriverMetaclass Self, global::Borland.Delphi.ComponentClassType AClass) {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberInfo MethodAddress(TDBXDriver.DriverMetaclass Self, [In]string AName) {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethod(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MethodName(TDBXDriver.DriverMetaclass Self, MemberInfo ACode) {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In]string AName) {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DriverMetaclass : global::Borland.Delphi.ComponentClassType {
            public static TDBXDriver.DriverMetaclass SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DriverMetaclass() {
                this.FInstanceTypeHandle = typeof(TDBXDriver).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DriverMetaclass() {
                SharedInstance = new TDBXDriver.DriverMetaclass();
                // Forces TDBXDriver's static constructor, and through it the unit initialization,
                // before the metaclass is used.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDriver).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                // Always null. The described class is abstract and cannot be instantiated.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXDriver() {
            // Runs the DBXCommon unit's initialization before any driver member is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXDriver() {
        }
    }
}
