/*
 * Extends TDBXRow with overridable hooks for wide-char, stream and length access, plus custom
 * value creation, none of which produce data at this level. UseExtendedTypes returns false and
 * CreateCustomValue returns null. Each get and set hook calls the inherited NotImplemented and
 * leaves its ref outputs untouched, so a subclass must override the hooks it supports. The nested
 * RowExClass is the metaclass whose CreateRow builds a TDBXRowEx for a given TDBXContext.
 */
namespace Borland.Data {
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXRowEx : Borland.Data.TDBXRow {
        /// <summary>
        /// Returns false, the default for bool; a subclass may override it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool UseExtendedTypes() {
            bool tr0 = default;
            return tr0;
        }

        /// <summary>
        /// WideChars, Count and IsNull stay as the caller passed them; only an override fills them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetWideChars(Borland.Data.TDBXWideStringValue DbxValue, ref char[] WideChars, ref int Count, ref Borland.Delphi.LongBool IsNull) {
            NotImplemented();
        }

        /// <summary>
        /// Overloaded on TDBXStreamValue and TDBXWideStringValue so a subclass can supply a stream
        /// for either kind of value. Both overloads call NotImplemented here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetStream(Borland.Data.TDBXStreamValue DbxValue, ref Borland.Vcl.TStream Stream, ref Borland.Delphi.LongBool IsNull) {
            NotImplemented();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetStream(Borland.Data.TDBXWideStringValue DbxValue, ref Borland.Vcl.TStream Stream, ref Borland.Delphi.LongBool IsNull) {
            NotImplemented();
        }

        /// <summary>
        /// At this level nothing is written to Buffer, ReturnLength or IsNull.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetStreamBytes(Borland.Data.TDBXStreamValue DbxValue, [System.Runtime.InteropServices.In] byte[] Buffer, long BufferOffset, long Length, ref long ReturnLength, ref Borland.Delphi.LongBool IsNull) {
            NotImplemented();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetStreamLength(Borland.Data.TDBXStreamValue DbxValue, ref long StreamLength, ref Borland.Delphi.LongBool IsNull) {
            NotImplemented();
        }

        /// <summary>
        /// The setters below store nothing at this level. An override decides how Value or
        /// StreamReader reaches the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void SetWideChars(Borland.Data.TDBXWideStringValue DbxValue, [System.Runtime.InteropServices.In] string Value) {
            NotImplemented();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void SetStream(Borland.Data.TDBXStreamValue DbxValue, Borland.Data.TDBXStreamReader StreamReader) {
            NotImplemented();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void GetLength(Borland.Data.TDBXValue DbxValue, ref long ByteLength, ref Borland.Delphi.LongBool IsNull) {
            NotImplemented();
        }

        /// <summary>
        /// Returns null; an override decides which TDBXValue to build for a given TDBXValueType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual Borland.Data.TDBXValue CreateCustomValue(Borland.Data.TDBXValueType ValueType) {
            Borland.Data.TDBXValue tr1 = default;
            return tr1;
        }

        /// <summary>
        /// Forces the DBXCommon unit type's initializer to run first, as TDBXWideStringValue also
        /// does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXRowEx() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Data.Units.DBXCommon)).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TDBXRowEx(Borland.Data.TDBXContext DBXContext) : base(DBXContext) {
        }

        /// <summary>
        /// Metaclass for TDBXRowEx, held in the shared Instance80 and chained to TDBXRow's
        /// metaclass through FClassParent.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class RowExClass : Borland.Data.TDBXRow.RowMetaclass {
            public static Borland.Data.TDBXRowEx.RowExClass Instance80;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RowExClass() {
                FInstanceTypeHandle = (typeof(Borland.Data.TDBXRowEx)).TypeHandle;
                FClassParent = (Borland.Data.TDBXRow.RowMetaclass.Instance);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static RowExClass() {
                // Instance80 is set before TDBXRowEx's type initializer is forced to run, so that
                // initializer can already reach it.
                Instance80 = new Borland.Data.TDBXRowEx.RowExClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Data.TDBXRowEx)).TypeHandle);
            }

            /// <summary>
            /// Overrides the row factory of RowMetaclass so that rows created through this
            /// metaclass are TDBXRowEx objects bound to DBXContext.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal override object CreateRow(Borland.Data.TDBXContext DBXContext) {
                object tr2 = new Borland.Data.TDBXRowEx(DBXContext);
                return tr2;
            }

        }

    }
}
