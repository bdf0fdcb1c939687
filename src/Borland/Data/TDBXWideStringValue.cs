/*
 * Represents a wide-string value on top of TDBXWritableValue, with WideBuilder and WideText
 * fields. At this level the value reads as null and empty, and setting it does nothing; so do the
 * UpdateType and ApplyValue hooks. Only Dispose touches a field, by dropping the builder. The
 * nested WideStringValueClass metaclass creates instances for a given TDBXValueType.
 */
namespace Borland.Data {
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXWideStringValue : Borland.Data.TDBXWritableValue {
        /// <summary>
        /// Released through TDBXPlatform.FreeAndNilWideStringBuilder in Dispose.
        /// </summary>
        internal System.Text.StringBuilder WideBuilder;
        internal string WideText;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void UpdateType() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void ApplyValue() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TDBXWideStringValue(Borland.Data.TDBXValueType ValueType) : base(ValueType) {
        }

        /// <summary>
        /// Disposed_ guards against repeated calls, so a second Dispose does nothing. The builder
        /// reference is cleared before base.Dispose runs, and the flag is set only after it
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            if (!Disposed_) {
                Borland.Data.TDBXPlatform.FreeAndNilWideStringBuilder(ref WideBuilder);
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns true without consulting WideBuilder or WideText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool IsNull() {
            return true;
        }

        /// <summary>
        /// Returns an empty string, matching IsNull reporting true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetWideString() {
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetWideString([System.Runtime.InteropServices.In] string Value) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXWideStringValue() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Data.Units.DBXCommon)).TypeHandle);
        }

        /// <summary>
        /// Metaclass for TDBXWideStringValue, stored in the shared Instance and chained to the
        /// writable-value metaclass through FClassParent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class WideStringValueClass : Borland.Data.TDBXWritableValue.ValueFactoryBase {
            public static Borland.Data.TDBXWideStringValue.WideStringValueClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public WideStringValueClass() {
                FInstanceTypeHandle = (typeof(Borland.Data.TDBXWideStringValue)).TypeHandle;
                FClassParent = (Borland.Data.TDBXWritableValue.ValueFactoryBase.WritableValueInstance);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static WideStringValueClass() {
                Instance = new Borland.Data.TDBXWideStringValue.WideStringValueClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Data.TDBXWideStringValue)).TypeHandle);
            }

            /// <summary>
            /// Builds a new TDBXWideStringValue bound to ValueType and returns it as object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(Borland.Data.TDBXValueType ValueType) {
                object tr5 = new Borland.Data.TDBXWideStringValue(ValueType);
                return tr5;
            }

        }
    }
}
