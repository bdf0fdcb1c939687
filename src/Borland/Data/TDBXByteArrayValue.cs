namespace Borland.Data {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// Binary column value. Reads come from the row unless a value was set locally, in which case
    /// they come from the caller's buffer.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXByteArrayValue: TDBXWritableValue {
        
        /// <summary>
        /// The caller's buffer, held by reference rather than copied.
        /// </summary>
        internal byte[] Bytes;
        
        internal long ByteLength;
        
        internal long Offset;
        
        internal long BufferOffset;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ApplyValue() {
            this.Row.SetDynamicBytes(this, this.Offset, this.Bytes, this.BufferOffset, this.ByteLength);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose() {
            if (!Disposed_) {
                this.Bytes = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsNull() {
            // The length and null flag are cached per row generation, with Ordinal holding the
            // generation last read. They are fetched again only after the row's generation
            // changes. With no row, the cached NullState is returned.
            if (base.Row!=null&&this.Ordinal!=base.Row.Generation) {
                base.Row.GetByteLength(this, ref this.ByteLength, ref NullState);
                this.Ordinal = base.Row.Generation;
            }
            return (NullState!=false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length) {
            long Result;
            // A pending value is copied from Bytes, capped at ByteLength. For example, Length 50
            // with ByteLength 20 copies 20 bytes.
            if (this.HasPendingValue) {
                Result = Length;
                if (Result>this.ByteLength) {
                    Result = this.ByteLength;
                }
                System.Array.Copy(this.Bytes, ((int)(((uint)(this.BufferOffset)))), Buffer, ((int)(((uint)(BufferOffset)))), ((int)(((uint)(Result)))));
            } else {
                Result = 0;
                // Reading from the row also refreshes NullState and marks the cache as current for
                // this generation.
                base.Row.GetBytes(this, Offset, Buffer, BufferOffset, Length, ref Result, ref NullState);
                this.Ordinal = base.Row.Generation;
            }
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetValueSize() {
            long Result;
            if (this.IsNull()) {
                Result = -1;
            } else {
                Result = this.ByteLength;
            }
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetStaticBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length) {
            NullState = false;
            this.Offset = Offset;
            Borland.Delphi.Units.System.RaiseAssertionFailed(global::Strings.ResourceStrings.ResolveString(71736), global::Strings.ResourceStrings.ResolveString(71776), 7118);
            this.BufferOffset = BufferOffset;
            this.ByteLength = Length;
            this.HasPendingValue = true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDynamicBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length) {
            // The buffer is stored, not copied, so changes the caller makes before ApplyValue are
            // seen.
            NullState = false;
            this.Offset = Offset;
            this.Bytes = Buffer;
            this.BufferOffset = BufferOffset;
            this.ByteLength = Length;
            this.HasPendingValue = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXByteArrayValue() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDBXByteArrayValue(TDBXValueType ValueType) : 
                base(ValueType) {
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public class ByteArrayValueFactoryBase : TDBXWritableValue.ValueFactoryBase {
            
            public static TDBXByteArrayValue.ByteArrayValueFactoryBase ByteArrayValueClassRef;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ByteArrayValueFactoryBase() {
                this.FInstanceTypeHandle = typeof(TDBXByteArrayValue).TypeHandle;
                this.FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(TDBXValueType ValueType) {
                object Result;
                Result = new TDBXByteArrayValue(ValueType);
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ByteArrayValueFactoryBase() {
                TDBXByteArrayValue.ByteArrayValueFactoryBase.ByteArrayValueClassRef = new TDBXByteArrayValue.ByteArrayValueFactoryBase();
            }
        }
    }
}
