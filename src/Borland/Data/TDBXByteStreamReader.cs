namespace Borland.Data {
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// Reads a slice of a byte array in place, without copying it. Its size is known up front.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXByteStreamReader: TDBXStreamReader, IDisposable {
        
        public byte[] FBytes;
        
        public int FOffset;
        
        public int FCount;
        
        /// <summary>
        /// Bytes already read, counted from FOffset. It stays within 0..FCount.
        /// </summary>
        public int FPosition;
        
        public bool FEOS;
        
        protected internal bool Disposed_;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXByteStreamReader(byte[] Bytes, int Offset, int Count) {
            this.FBytes = Bytes;
            this.FOffset = Offset;
            this.FCount = Count;
            this.FPosition = 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            if (!Disposed_) {
                // Drops only the reference, since the array belongs to the caller.
                this.FBytes = null;
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read([In] byte[] Buffer, int Offset, int Count) {
            int Result;
            int I;
            Result = Count;
            // Clamps to the bytes left. For example, FCount 10, FPosition 8 and Count 5 copy 2
            // bytes, and at the end 0 are copied.
            I = (this.FCount-this.FPosition);
            if (Result>I) {
                Result = I;
            }
            System.Array.Copy(this.FBytes, this.FOffset + this.FPosition, Buffer, Offset, Result);
            this.FPosition+=Result;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Eos() {
            // True exactly when all FCount bytes have been read.
            return (this.FCount==this.FPosition);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long Size() {
            return this.FCount;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXByteStreamReader() {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public class ByteStreamReaderClass : TDBXStreamReader.StreamReaderClass {
            
            public static TDBXByteStreamReader.ByteStreamReaderClass ByteStreamReaderClassRef;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ByteStreamReaderClass() {
                this.FInstanceTypeHandle = typeof(TDBXByteStreamReader).TypeHandle;
                this.FClassParent = TDBXStreamReader.StreamReaderClass.StreamReaderClassRef;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateByteReader(byte[] Bytes, int Offset, int Count) {
                object Result;
                Result = new TDBXByteStreamReader(Bytes, Offset, Count);
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ByteStreamReaderClass() {
                TDBXByteStreamReader.ByteStreamReaderClass.ByteStreamReaderClassRef = new TDBXByteStreamReader.ByteStreamReaderClass();
            }
        }
    }
}
