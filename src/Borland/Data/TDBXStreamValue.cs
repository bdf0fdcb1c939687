namespace Borland.Data {
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// Binary column value that can also carry a stream. When UsesExtendedTypes is set, a pending
    /// value goes to the row as a stream reader instead of a byte array.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXStreamValue: TDBXByteArrayValue {
        
        /// <summary>
        /// Holds the stream given to SetStream. This value owns the reader and frees it on Dispose.
        /// </summary>
        internal TDBXLookAheadStreamReader LookAheadReader;
        
        /// <summary>
        /// Wraps the bytes given to SetDynamicBytes in extended mode. This value owns the reader
        /// and frees it on Dispose.
        /// </summary>
        internal TDBXByteStreamReader ByteReader;
        
        internal bool UsesExtendedTypes;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ApplyValue() {
            // Each setter frees the other reader, so at most one of the two is non-null here, and
            // a stream wins over bytes.
            if (this.UsesExtendedTypes) {
                if (this.LookAheadReader!=null) {
                    (this.Row as TDBXRowEx).SetStream(this, LookAheadReader);
                } else {
                    (this.Row as TDBXRowEx).SetStream(this, this.ByteReader);
                }
            } else {
                base.ApplyValue();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXStreamValue(TDBXValueType ValueType) : 
                base(ValueType) {
            this.UpdateType();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void UpdateType() {
            // Extended mode is chosen when flag bit 64 is set on the value type, or else when the
            // row is a TDBXRowEx that reports extended types. Row is tested for null before it is
            // used.
            if ((ValueType.GetFlags()&64)!=0) {
                UsesExtendedTypes = true;
            } else {
                if ((Row!=null) && ((Row is TDBXRowEx) && (Row as TDBXRowEx).UseExtendedTypes())) {
                    UsesExtendedTypes = true;
                } else {
                    UsesExtendedTypes = false;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose() {
            // Guarded by Disposed_, so a second call does nothing. The readers are freed before
            // the base drops its bytes.
            if (!Disposed_) {
                object lookAhead = this.LookAheadReader;
                SysUtils.FreeAndNil(ref lookAhead);
                this.LookAheadReader = lookAhead as TDBXLookAheadStreamReader;
                object byteReader = this.ByteReader;
                SysUtils.FreeAndNil(ref byteReader);
                this.ByteReader = byteReader as TDBXByteStreamReader;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Borland.Vcl.TStream GetStream() {
            Borland.Vcl.TStream Result = null;
            // A pending stream comes back from the look-ahead reader as a memory stream rewound to
            // the start, and pending bytes as a new memory stream holding a copy of them. Otherwise
            // the row supplies the stream and updates NullState.
            if (this.HasPendingValue) {
                if (this.LookAheadReader!=null) {
                    Result = this.LookAheadReader.ConvertToMemoryStream();
                } else {
                    Result = new TMemoryStream();
                    if (this.ByteReader!=null) {
                        Result.Write(this.ByteReader.FBytes, this.ByteReader.FOffset, this.ByteReader.FCount);
                    } else {
                        Result.Write(this.Bytes, ((int)(((uint)(this.BufferOffset)))), ((int)(((uint)(this.ByteLength)))));
                    }
                    Result.Seek(0, TSeekOrigin.soBeginning);
                }
            } else {
                (this.Row as TDBXRowEx).GetStream(this, ref Result, ref NullState);
            }
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetValueSize() {
            long Result;
            if (this.UsesExtendedTypes) {
                if (this.IsNull()) {
                    Result = -1;
                } else {
                    Result = this.ByteLength;
                }
            } else {
                Result = base.GetValueSize();
            }
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDynamicBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Count) {
            // In extended mode the bytes go into a new reader rather than the base fields, and any
            // earlier stream is dropped.
            if (this.UsesExtendedTypes) {
                NullState = false;
                object lookAhead = this.LookAheadReader;
                SysUtils.FreeAndNil(ref lookAhead);
                this.LookAheadReader = lookAhead as TDBXLookAheadStreamReader;
                object byteReader = this.ByteReader;
                SysUtils.FreeAndNil(ref byteReader);
                this.ByteReader = byteReader as TDBXByteStreamReader;
                // Both values are narrowed to their low 32 bits. For example, BufferOffset 4 and
                // Count 100 give a reader over Buffer[4..103].
                this.ByteReader = new TDBXByteStreamReader(Buffer, ((int)(((uint)(BufferOffset)))), ((int)(((uint)(Count)))));
                this.HasPendingValue = true;
            } else {
                base.SetDynamicBytes(Offset, Buffer, BufferOffset, Count);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetStream([In] Borland.Vcl.TStream Stream) {
            // This runs in both modes and reuses an existing look-ahead reader. From then on the
            // reader holds the stream and frees it on its own Dispose.
            NullState = false;
            object byteReader = this.ByteReader;
            SysUtils.FreeAndNil(ref byteReader);
            this.ByteReader = byteReader as TDBXByteStreamReader;
            if (this.LookAheadReader==null) {
                this.LookAheadReader = new TDBXLookAheadStreamReader();
            }
            this.LookAheadReader.SetStream(Stream);
            this.HasPendingValue = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXStreamValue() {
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public class StreamValueClass : TDBXByteArrayValue.ByteArrayValueFactoryBase {
            
            /// <summary>
            /// Single shared factory instance, created by the static constructor.
            /// </summary>
            public static TDBXStreamValue.StreamValueClass StreamValueClassRef;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StreamValueClass() {
                this.FInstanceTypeHandle = typeof(TDBXStreamValue).TypeHandle;
                this.FClassParent = TDBXByteArrayValue.ByteArrayValueFactoryBase.ByteArrayValueClassRef;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TDBXValueType ValueType) {
                object Result;
                Result = new TDBXStreamValue(ValueType);
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StreamValueClass() {
                TDBXStreamValue.StreamValueClass.StreamValueClassRef = new TDBXStreamValue.StreamValueClass();
            }
        }
    }
}
