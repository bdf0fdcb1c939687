namespace Borland.Data {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// Reader over a forward-only stream that detects the end by reading one byte ahead. The byte
    /// is held and returned first by the next Read.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXLookAheadStreamReader: TDBXStreamReader, IDisposable {
        
        /// <summary>
        /// Owned by this reader: freed on Dispose and replaced when copied to memory.
        /// </summary>
        internal TStream BaseStream;
        
        internal bool EndReached;
        
        /// <summary>
        /// True while PeekedByte has been taken from BaseStream but not yet handed out.
        /// </summary>
        internal bool HasPeekedByte;
        
        internal byte PeekedByte;
        
        protected internal bool Disposed_;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            if (!Disposed_) {
                object stream = this.BaseStream;
                SysUtils.FreeAndNil(ref stream);
                this.BaseStream = stream as TStream;
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStream(TStream Stream) {
            // Resets the look-ahead state for the new stream. The previous BaseStream is not freed
            // here.
            this.EndReached = false;
            this.HasPeekedByte = false;
            this.BaseStream = Stream;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read([In] byte[] Buffer, int Offset, int Count) {
            int Result;
            // A byte held by Eos goes first, at Buffer[Offset], and counts toward the result.
            if (this.HasPeekedByte) {
                Buffer[Offset] = this.PeekedByte;
                this.HasPeekedByte = false;
                Result = (this.BaseStream.Read(ref Buffer, Offset + 1, Count - 1)+1);
            } else {
                Result = this.BaseStream.Read(ref Buffer, Offset, Count);
            }
            // A short read marks the end, so later Eos calls answer without touching the stream.
            if (Result<Count) {
                this.EndReached = true;
            }
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Eos() {
            // Reads only when neither the end nor a held byte is known, so repeated calls consume
            // no data.
            if (!this.EndReached&&!this.HasPeekedByte) {
                if (this.BaseStream.Read(ref this.PeekedByte, 1)==1) {
                    this.HasPeekedByte = true;
                } else {
                    this.EndReached = true;
                }
            }
            return this.EndReached;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long Size() {
            long Result;
            Result = -1;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TStream ConvertToMemoryStream() {
            int elRead;
            TMemoryStream tmp;
            TStream Result = default(TStream);
            int Size;
            TStream NewStream;
            object OldStream;
            byte[] Buffer;
            // With no stream set, there is nothing to convert and null is returned.
            if (this.BaseStream==null) {
                Result = null;
            } else {
                Size = (int)(((uint)(this.Size())));
                // A memory stream is used as it is. Any other stream is copied in 256-byte chunks
                // and then freed.
                if (!(this.BaseStream is TMemoryStream)) {
                    tmp = new TMemoryStream();
                    // Size is -1 while the length is unknown; the copy then grows as it is written.
                    if (Size >= 0) {
                        tmp.SetSize(Size);
                    }
                    // The held byte was already taken from BaseStream, so it is written first to
                    // keep the data in order.
                    if (this.HasPeekedByte) {
                        tmp.Write(this.PeekedByte, 1);
                    }
                    Buffer = new byte[256];
                    while (true) {
                        elRead = this.BaseStream.Read(ref Buffer, Buffer.Length);
                        if (elRead>0) {
                            tmp.Write(Buffer, elRead);
                        } else {
                            break;
                        }
                    }
                    NewStream = this.BaseStream;
                    this.BaseStream = tmp;
                    OldStream = NewStream;
                    SysUtils.FreeAndNil(ref OldStream);
                    NewStream = OldStream as TStream;
                }
                // After rewinding, every byte, the held one included, is read from the stream
                // again, so the flag is cleared.
                this.BaseStream.Seek(0, TSeekOrigin.soBeginning);
                this.HasPeekedByte = false;
                // The returned stream still belongs to this reader and is freed with it.
                Result = this.BaseStream;
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXLookAheadStreamReader() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXLookAheadStreamReader() {
        }
        
        [CLSCompliant(false), ComVisible(false)]
        public class LookAheadReaderClass : TDBXStreamReader.StreamReaderClass {
            
            public static TDBXLookAheadStreamReader.LookAheadReaderClass LookAheadReaderClassRef;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LookAheadReaderClass() {
                this.FInstanceTypeHandle = typeof(TDBXLookAheadStreamReader).TypeHandle;
                this.FClassParent = TDBXStreamReader.StreamReaderClass.StreamReaderClassRef;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateEmpty() {
                object Result;
                Result = new TDBXLookAheadStreamReader();
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static LookAheadReaderClass() {
                TDBXLookAheadStreamReader.LookAheadReaderClass.LookAheadReaderClassRef = new TDBXLookAheadStreamReader.LookAheadReaderClass();
            }
        }
    }
}
