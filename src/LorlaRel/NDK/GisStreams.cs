/*
 * Buffers reads and writes to a VCL TStream, and adds encoded-text and fixed-width field helpers
 * on top of byte-level Read and Write. DRAROVEL_BufferedStream keeps a 4096-byte read cache and a
 * 4096-byte write buffer in front of innerStream. logicalPosition counts buffered writes as
 * already written, and the caller-visible position is derived from it and the read-cache indexes.
 * The class's own EnsureEncoding flushes pending writes before every read, seek or rewind, and a
 * read marks syncPosition stale so the next write moves innerStream back first. DRAROVEL_Stream
 * decodes and encodes text through an Encoding cached per CodePage, and gathers line and token
 * bytes in a 16384-byte scratch array. Each class has a nested factory with a static singleton,
 * linked to its parent's factory, that constructs instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Reads are served from readBuffer, which holds the bytes just below logicalPosition. Writes
    /// collect in writeBuffer until it fills, a large write arrives, or another operation flushes
    /// them.
    /// </summary>
    [Borland.Delphi.TUnitName( "LorlaRel.NDK.GisStreams" )]
    public class DRAROVEL_BufferedStream : 
        DRAROVEL_Stream
    {   
        /// <summary>
        /// Factory whose Create overloads mirror the public constructors and return the new stream
        /// as Object, so callers must cast.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BufferedStreamFactory : 
           DRAROVEL_Stream.StreamFactory
        {
            /// <summary>
            /// Singleton built by the static constructor below; it is the object other code reaches
            /// this factory through.
            /// </summary>
            public static DRAROVEL_BufferedStream.BufferedStreamFactory Instance247;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BufferedStreamFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize() ;
                // Records the type this factory builds and links it to the DRAROVEL_Stream
                // factory, forming a parent chain of factories.
                FInstanceTypeHandle = typeof(DRAROVEL_BufferedStream).TypeHandle;
                FClassParent = DRAROVEL_Stream.StreamFactory.Instance246;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static BufferedStreamFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize() ;
                Instance247 = new DRAROVEL_BufferedStream.BufferedStreamFactory();
                // Forces the stream class's static constructor, which in turn runs the GisStreams
                // unit's, before the factory is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_BufferedStream).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual Object Create(                 Borland.Vcl.TStream _stream, DRAROVEL_ReadWriteEvent _onread, DRAROVEL_ReadWriteEvent _onwrite)
            {
                Object result;
                result = new LorlaRel.NDK.DRAROVEL_BufferedStream(
                     _stream,  _onread,  _onwrite);
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual Object Create(                 Borland.Vcl.TStream _stream)
            {
                Object result;
                result = new LorlaRel.NDK.DRAROVEL_BufferedStream(
                     _stream);
                return result;
            }
            /// <summary>
            /// Builds a stream with no innerStream: doCreate is not run, so innerStream stays null
            /// and the position fields stay 0.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual Object Create(DRAROVEL_ReadWriteEvent _onread, DRAROVEL_ReadWriteEvent _onwrite)
            {
                Object result;
                result = new LorlaRel.NDK.DRAROVEL_BufferedStream(
                    _onread,  _onwrite);
                return result;
            }
            /// <summary>
            /// Uses the parameterless constructor, which also leaves innerStream null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance()
            {
                Object result;
                result = new LorlaRel.NDK.DRAROVEL_BufferedStream();
                return result;
            }
        }

        /// <summary>
        /// Wrapped stream: cache fills read from it, and pending writes and large transfers go to
        /// it.
        /// </summary>
        internal Borland.Vcl.TStream innerStream;
        /// <summary>
        /// Offset in innerStream just past the cached bytes, with pending write bytes counted as
        /// already written. For example, after a 4096-byte fill starting at 8192 it is 12288.
        /// </summary>
        internal long logicalPosition;
        /// <summary>
        /// Size taken from innerStream at creation, raised by writes that go past it; Size and Eof
        /// use this value and never ask innerStream again.
        /// </summary>
        internal long streamLength;
        internal string readEventTag;
        /// <summary>
        /// Equals logicalPosition after each Write and is set to -1 by Read; Write repositions
        /// innerStream whenever the two differ.
        /// </summary>
        internal long syncPosition;
        /// <summary>
        /// Index of the next unread byte in readBuffer, from 0 up to bufferValidCount.
        /// </summary>
        internal int bufferReadIndex;
        /// <summary>
        /// Number of bytes the last fill put in readBuffer; 0 means the cache is empty.
        /// </summary>
        internal int bufferValidCount;
        internal int bufferPosition;
        /// <summary>
        /// Bytes in writeBuffer not yet on innerStream; reaching 4096 flushes, so between calls it
        /// stays below 4096.
        /// </summary>
        internal int pendingWriteCount;
        /// <summary>
        /// Allocated with 4096 bytes by the first Read; null until then.
        /// </summary>
        internal byte[] readBuffer;
        /// <summary>
        /// Allocated with 4096 bytes by the first Write; null until then.
        /// </summary>
        internal byte[] writeBuffer;
        /// <summary>
        /// Writes any pending bytes from writeBuffer to innerStream and empties the read cache. It
        /// hides DRAROVEL_Stream.EnsureEncoding, so calls made inside this class reach this flush,
        /// while ReadLine, WriteLine and the other base-class methods still reach the encoding one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void EnsureEncoding()
        {
            // Acts only when bytes are pending; with nothing pending the read cache is left as it
            // is, which Seek and Read depend on.
            if (pendingWriteCount > 0)
            {
                // Until this call innerStream lags logicalPosition by pendingWriteCount, because
                // Write advances logicalPosition for bytes it only buffered.
                innerStream.Write(
                    writeBuffer, pendingWriteCount)  ;
                bufferReadIndex = 0;
                bufferValidCount = 0;
                bufferPosition = 0;
                pendingWriteCount = 0;
            }
        }
        /// <summary>
        /// Queues _count bytes taken from the start of _buf and always reports _count as written.
        /// Writes over 2730 bytes flush what is pending and go straight to innerStream, so their
        /// order after earlier buffered bytes is kept. Smaller writes are copied in at most two
        /// pieces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int WriteToBuffer([System.Runtime.InteropServices.In] byte[]     _buf, int _count)
        {
            int firstPart = 0, rest = 0, free = 0, fitting = 0;
            int written = _count;
            byte[] source  = _buf;
            if (_count > 2730)
            {
                EnsureEncoding() ;
                innerStream.Write(_buf, _count);
            }
            else
            {
                // Example: pendingWriteCount 3000 and _count 2000 give free 1096, so 1096 bytes
                // fill the buffer, it is flushed, and the other 904 land at index 0, leaving 904
                // pending.
                free = 4096 - pendingWriteCount;
                fitting = Math.Min(_count, free);
                firstPart = fitting;
                LorlaRel.NDK.Units.GisStreams.CopyBytes(source, 0, writeBuffer, pendingWriteCount, firstPart)  ;
                pendingWriteCount += firstPart;
                if (pendingWriteCount == 4096)
                {
                    EnsureEncoding() ;
                }
                rest = _count - firstPart;
                // A second piece exists only when the first filled and flushed the buffer, and
                // _count is at most 2730 here, so the rest always fits in the now empty buffer.
                if (rest > 0)
                {
                    LorlaRel.NDK.Units.GisStreams.CopyBytes(source, firstPart, writeBuffer, pendingWriteCount, rest);
                    pendingWriteCount += rest;
                    if (pendingWriteCount == 4096)
                    {
                        EnsureEncoding() ;
                    }
                }
            }
            return written;
        }
        /// <summary>
        /// Subtracts the unread cached bytes from logicalPosition. Example: logicalPosition 12288,
        /// bufferValidCount 4096 and bufferReadIndex 100 give 12288 - 3996 = 8292.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal long getPosition()
        {
            return logicalPosition - (bufferValidCount - bufferReadIndex);
        }
        /// <summary>
        /// Goes through Seek from the beginning, then stores the value, truncated to int, in
        /// bufferPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setPosition(                 [System.Runtime.InteropServices.In]       long _value )
        {
            Seek(_value , Borland.Vcl.TSeekOrigin.soBeginning);
            bufferPosition = (int)_value   ;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetSize(                 [System.Runtime.InteropServices.In]       long _value )
        {
        }
        /// <summary>
        /// Position, the sync marker and Size start at the given stream's position and size, or at
        /// -1 when no stream is given. Buffers stay null until the first Read or Write. Events are
        /// stored by the base constructor, not here; the one-argument constructor leaves them null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void doCreate(                 [System.Runtime.InteropServices.In]       Borland.Vcl.TStream _stream,
                                         [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(null)]                DRAROVEL_ReadWriteEvent _onread,
                                         [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(null)]                DRAROVEL_ReadWriteEvent _onwrite)
        {
            innerStream = _stream   ;
            logicalPosition = ( _stream != null ) ? _stream.Position : -1;
            syncPosition = logicalPosition;
            streamLength = ( _stream != null ) ? _stream.Size : -1;
            readEventTag = "";
            bufferReadIndex = 0;
            bufferValidCount = 0;
            readBuffer = null;
            writeBuffer = null;
            innerStream = _stream;
        }
        /// <summary>
        /// Drops both buffers before the base teardown runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            readBuffer = new byte[ 0 ];
            readBuffer = null    ;

            writeBuffer = new byte[ 0 ];
            writeBuffer = null    ;
            base.doDestroy();
        }
        /// <summary>
        /// The base constructor stores the events; doCreate then captures the stream and its
        /// position and size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_BufferedStream(                 [System.Runtime.InteropServices.In]       Borland.Vcl.TStream _stream,
                                   [System.Runtime.InteropServices.In]       DRAROVEL_ReadWriteEvent _onread,
                                   [System.Runtime.InteropServices.In]       DRAROVEL_ReadWriteEvent _onwrite) : 
                base(_onread  , _onwrite)
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
            doCreate(_stream  , _onread  , _onwrite  );
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_BufferedStream([System.Runtime.InteropServices.In]       Borland.Vcl.TStream _stream)
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
            doCreate(_stream  , null , null  );
        }
        /// <summary>
        /// Takes one of three paths: one byte from the cache, a direct read of 4096 or more bytes
        /// that drops the cache, or a loop that copies from the cache and refills it. Returns the
        /// byte count; running out of data on a cache path returns early without raising onRead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int Read(ref byte[]    _buffer , int    _offset , int    _count )
        {
            int result = 0 , remaining = 0, targetIndex = 0 ;
            int available ;
            int toCopy ;
            byte[] target ;
            long position ;
            if ( readBuffer == null )
            {
                readBuffer = new byte[ 4096 ];
            }
            
            // Flushes pending writes so innerStream sits at logicalPosition, where FillReadBuffer
            // starts reading.
            EnsureEncoding() ;
            // Filling readBuffer moves innerStream ahead of logicalPosition, so the two are marked
            // as out of step. The next Write then repositions innerStream.
            syncPosition = -1;
            // Captured before any byte is consumed, so onRead reports where the read began.
            position = getPosition();
            if ( _count == 1 )
            {
                // Refills only when the cache is used up; a fill that yields no bytes means end of
                // data, and 0 is returned.
                if (  ( bufferReadIndex == bufferValidCount ) && ( !FillReadBuffer(this) ) )
                {
                    return result ;
                }
                _buffer[ _offset ] = readBuffer[ bufferReadIndex ];
                bufferReadIndex ++;
                result = _count  ;
            }
            else if ( _count >= 4096 )
            {
                // innerStream may be ahead of the caller's position by the unread cache, so it is
                // moved back before the direct read into _buffer.
                position = getPosition() ;
                innerStream.Position  = position ;
                result = innerStream.Read(  ref _buffer,  _count)  ;
                // Assigning Position goes through setPosition and Seek, so logicalPosition follows
                // innerStream; the cache indexes are then cleared.
                Position = innerStream.Position  ;
                bufferReadIndex = 0;
                bufferValidCount = 0;
            }
            else 
            {   target = _buffer;
                targetIndex = _offset;
                remaining = _count  ;
                if ( onRead != null )
                {
                    position = getPosition() ;
                }
                if ( remaining > 0 )
                {do
                {
                    // Example: _count 100 with 30 unread bytes copies 30, refills, then copies 70,
                    // for a result of 100. If a refill returns nothing, the partial count is
                    // returned.
                    if (  ( bufferReadIndex == bufferValidCount ) && ( !FillReadBuffer(this) ) )
                    {
                        return result ;
                    }
                    available = bufferValidCount - bufferReadIndex;
                    if ( available > remaining )
                    {
                        toCopy = remaining;
                    }
                    else
                    {
                        toCopy = available ;
                    }
                    LorlaRel.NDK.Units.GisStreams.CopyBytes(readBuffer, bufferReadIndex, target, targetIndex, toCopy)  ;
                    bufferReadIndex += toCopy;
                    targetIndex += toCopy;
                    remaining -= toCopy;
                    result += toCopy  ;
                }
                while( remaining > 0)  ;
                }
            }
            if ( onRead != null )
            {
                // The handler gets the start position truncated to int, the whole caller array and
                // the number of bytes read.
                onRead(this , new DRAROVEL_ReadWriteEventArgs((int)( position ), _buffer, result)  )  ;
            }
            return result;
        }
        /// <summary>
        /// Writes at the caller-visible position through WriteToBuffer, then advances
        /// logicalPosition and extends streamLength if the write passed the old end. Returns
        /// WriteToBuffer's count, which is always _count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int Write([System.Runtime.InteropServices.In]       byte[]    _buffer , int    _offset , int    _count )
        {
            int result;
            int written ;
            byte[] copy ;
            if ( writeBuffer == null )
            {
                writeBuffer = new byte[ 4096 ];
            }
            // Any write discards the read cache, so later reads go back to innerStream. The write
            // lands at the read position inside that cache.
            logicalPosition = getPosition();
            bufferReadIndex = 0;
            bufferValidCount = 0;
            // Back-to-back writes match syncPosition and skip this, so they keep appending to the
            // pending buffer. After a Read (syncPosition -1), innerStream is moved back from where
            // the cache fill left it.
            if ( logicalPosition != syncPosition )
            {
                innerStream.Position = logicalPosition  ;
            }
            // The handler gets a fresh copy of the first _count bytes, and that same array is then
            // written, so any change the handler makes to its contents is what reaches the stream.
            if ( onWrite != null )
            {
                if (  !( _count >= 0 ) )
                {
                    copy = new byte[ 0 ];
                }
                else
                {
                    copy = new byte[ _count ];
                }
                try
                {
                    LorlaRel.NDK.Units.GisStreams.CopyBytes(_buffer, 0, copy, 0, _count)  ;
                    onWrite(this , new DRAROVEL_ReadWriteEventArgs((int)( logicalPosition ), copy, _count)  )  ;
                    written = WriteToBuffer( copy , _count);
                }
                finally
                {
                    copy = null  ;
                }
            }
            else
            {
                written = WriteToBuffer( _buffer , _count);
            }
            // Example: logicalPosition 100, streamLength 120 and written 50 raise streamLength to
            // 150.
            if ( logicalPosition + written > streamLength )
            {
                streamLength = logicalPosition + written;
            }
            logicalPosition += written;
            syncPosition = logicalPosition  ;
            result = written  ;

            return result;
        }
        /// <summary>
        /// soEnd subtracts _offset from Size, so a positive offset moves back from the end; an
        /// unknown origin gives 0. Pending writes are flushed before the cache window is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override long Seek([System.Runtime.InteropServices.In]       long    _offset , Borland.Vcl.TSeekOrigin _origin )
        {
            long result = 0 , target ;
            switch ( _origin )
            {
                case Borland.Vcl.TSeekOrigin.soBeginning:
                    target = _offset;
                    break;

                case Borland.Vcl.TSeekOrigin.soCurrent:
                    target = Position + _offset;
                    break;

                case Borland.Vcl.TSeekOrigin.soEnd:
                    target = Size - _offset;
                    break;

                default:
                    target = 0;
                    break;
            }

            EnsureEncoding() ;
            // A target inside the cached window [logicalPosition - bufferValidCount,
            // logicalPosition] only moves bufferReadIndex and leaves innerStream alone; any other
            // target repositions innerStream and drops the cache.
            if (  ( target < logicalPosition - bufferValidCount ) || ( target > logicalPosition ) )
            {
                innerStream.Position = target  ;
                bufferReadIndex = 0;
                bufferValidCount = 0;
                logicalPosition = target  ;
            }
            else 
            {   bufferReadIndex = (int)( target - (logicalPosition - bufferValidCount));
            }
            result = target  ;
            return result;
        }
        /// <summary>
        /// Writes out pending bytes, then rewinds innerStream to 0 and drops the cache, so the
        /// position afterwards is 0 rather than where it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void FlushBuffer()
        {
            EnsureEncoding() ;
            innerStream.Position = 0;
            bufferReadIndex = 0;
            bufferValidCount = 0;
            logicalPosition = 0;
        }
        /// <summary>
        /// Compares the derived position with the cached streamLength.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override  bool Eof()
        {
            bool result = default(bool) ;
            result = Position >= streamLength;
            return result;
        }
        [Browsable(false)]
        public long Position
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                    long result = 0 ;
                    result = getPosition();
                    return result;
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                    setPosition(value);
                }
        }

        /// <summary>
        /// Read-only; returns the cached streamLength.
        /// </summary>
        [Browsable(false)]
        public long Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                    long result = 0 ;
                    result = streamLength;
                    return result;
                }
        }

        /// <summary>
        /// Makes sure the GisStreams unit's static constructor has run before this class is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_BufferedStream()
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
        }
        /// <summary>
        /// Stores only the events; doCreate is not run, so innerStream is null and the position
        /// fields stay 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_BufferedStream(                 [System.Runtime.InteropServices.In]       DRAROVEL_ReadWriteEvent _onread,
                                   [System.Runtime.InteropServices.In]       DRAROVEL_ReadWriteEvent _onwrite) : 
                base(_onread  , _onwrite)
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_BufferedStream() 
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
        }
        /// <summary>
        /// Reads up to 4096 bytes from innerStream's current position into readBuffer, advances
        /// logicalPosition by the count read and rewinds the read index. Returns false when nothing
        /// was read. Callers flush pending writes first so innerStream matches logicalPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static  bool FillReadBuffer([System.Runtime.InteropServices.In]       DRAROVEL_BufferedStream _stream)
        {
            bool result = default(bool) ;
            _stream.bufferValidCount =  _stream.innerStream.Read( ref _stream.readBuffer , 4096);
            _stream.logicalPosition = _stream.logicalPosition + _stream.bufferValidCount;
            _stream.bufferReadIndex = 0;
            result = _stream.bufferValidCount != _stream.bufferReadIndex;
            
            return result;
        }
    }
    
    /// <summary>
    /// Abstract base that builds text and field helpers on the byte-level Read and WriteBuffer it
    /// inherits, and keeps the cached Encoding they share.
    /// </summary>
    [Borland.Delphi.TUnitName( "LorlaRel.NDK.GisStreams" )]
    public abstract class DRAROVEL_Stream : 
        DRAROVEL_BaseStream
    {   
        /// <summary>
        /// Its Create and CreateInstance return null; the subclass factory supplies real
        /// construction.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class StreamFactory : 
           DRAROVEL_BaseStream.BaseStreamClass
        {
            /// <summary>
            /// Singleton built by the static constructor and used as the parent link by
            /// BufferedStreamFactory.
            /// </summary>
            public static DRAROVEL_Stream.StreamFactory Instance246;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public StreamFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize() ;
                FInstanceTypeHandle = typeof(DRAROVEL_Stream).TypeHandle;
                FClassParent = DRAROVEL_BaseStream.BaseStreamClass.Instance245;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static StreamFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize() ;
                Instance246 = new DRAROVEL_Stream.StreamFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Stream).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual Object Create(DRAROVEL_ReadWriteEvent _onread, DRAROVEL_ReadWriteEvent _onwrite)
            {
                Object result;
                result = null;
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance()
            {
                Object result;
                result = null;
                return result;
            }
        }

        public abstract bool Eof();
        /// <summary>
        /// 16384-byte scratch array for ReadLine and ReadToken; its size caps how many bytes one
        /// call returns.
        /// </summary>
        internal byte[] dataBuffer;
        /// <summary>
        /// Code page the cached encoding was last built for; compared with CodePage to detect a
        /// change.
        /// </summary>
        internal int encodingCodePage;
        internal System.Text.Encoding encoding;
        internal int codePageValue;
        internal int outCodePageValue;
        /// <summary>
        /// Handlers set by the two-argument constructor; null otherwise.
        /// </summary>
        internal DRAROVEL_ReadWriteEvent onRead;
        internal DRAROVEL_ReadWriteEvent onWrite;
        /// <summary>
        /// Rebuilds the cached encoding when CodePage has changed since the last build or no
        /// encoding exists yet; the old one is freed first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void EnsureEncoding()
        {
            if (  ( encodingCodePage != CodePage ) || ( encoding == null ) )
            {
                if ( encoding != null )
                {
                    { object oldEncoding ; 
                        oldEncoding = encoding;
                        LorlaRel.NDK.Units.GisDefs.FreeObject( ref oldEncoding )  ;
                        encoding = oldEncoding as System.Text.Encoding;
                    }
                }
                try
                {
                    encoding = System.Text.Encoding.GetEncoding(CodePage);
                }
                catch ( System.Exception e )
                {
                    object error = e;
                    Borland.Delphi.Units.System.ExceptionObject = error;
                    encoding = System.Text.Encoding.GetEncoding(LorlaRel.NDK.Units.GisDefs.GisSystemCodePage());
                    Borland.Delphi.Units.System.ExceptionObject = null ;
                }
                // Recorded even after a fallback, so a failing code page is not tried again until
                // CodePage changes.
                encodingCodePage = CodePage  ;
            }
        }
        /// <summary>
        /// Frees the cached encoding and forces a garbage collection before the base teardown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            dataBuffer = new byte[ 0 ];
            dataBuffer = null    ;

            if ( encoding != null )
            {
                { object oldEncoding ; 
                    oldEncoding = encoding;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref oldEncoding )  ;
                    encoding = oldEncoding as System.Text.Encoding;
                }
            }
            System.GC.Collect();
            base.doDestroy();
        }
        /// <summary>
        /// Both constructors allocate the 16384-byte scratch array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_Stream(                 [System.Runtime.InteropServices.In]       DRAROVEL_ReadWriteEvent _onread,
                           [System.Runtime.InteropServices.In]       DRAROVEL_ReadWriteEvent _onwrite)
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
            dataBuffer = new byte[ 16384 ];
            onRead = _onread;
            onWrite = _onwrite;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_Stream() 
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
            dataBuffer = new byte[ 16384 ];
        }
        /// <summary>
        /// Reads one byte at a time and decodes the gathered bytes with the cached encoding.
        /// Example: bytes A, B, 13, 10, C give the bytes A and B decoded, and the next call starts
        /// at C.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ReadLine()
        {
            string result ;
            byte value = 0 ;
            int length ;
            bool done = false ;
            length = 0;
            while ( !done && ( Read(  ref value, 1) == 1 ) )
            {
                switch (value)
                {
                    // Byte 13 is dropped wherever it appears, not only before a line feed.
                    case 13 :
                        break;
                    // 0, 10 and 0x1A end the line; the terminator is consumed and not included.
                    case 0 :
                    case 0xA :
                    case 0x1A :
                        done = true;
                        break;
                    default:
                        dataBuffer[ length ] = value;
                        length ++;
                        // At 16384 bytes the line is cut; the rest comes back from the next call.
                        if ( length >= 16384 )
                        {
                            done = true;
                        }

                        break;
                }

            }

            EnsureEncoding() ;
            // A blank line and end of data both give an empty string.
            if ( length > 0 )
            {
                result = encoding.GetString((byte[])(object)Borland.Delphi.Units.System.SubArray( dataBuffer , typeof(byte).TypeHandle , 0 , length ));
            }
            else 
            {   result = "" ;
            }
            return result;
        }
        /// <summary>
        /// Skips leading bytes 0, 9, 10, 13 and 32, then gathers bytes until one of them follows
        /// the token. Example: spaces, a, b, tab, c, d give the token ab, then cd. 0x1A stops at
        /// once and is dropped, even mid-token.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ReadToken()
        {
            string result ;
            byte value = 0 ;
            int length ;
            length = 0;
            while ( Read(  ref value, 1) == 1 )
            {
                if (  ( value != 0x0 ) && ( value != 0x9 ) && ( value != 0xA ) && ( value != 0xD ) && ( value != 0x20 ) )
                {
                    if ( value == 0x1A )
                    {
                        break;
                    }

                    dataBuffer[ length ] = value;
                    length ++;
                    if ( length >= 16384 )
                    {
                        break;
                    }

                    continue;
                }

                // The whitespace byte that ends a token is consumed; whitespace before any token
                // byte is only skipped.
                if ( length > 0 )
                {
                    break;
                }

                length = 0;
            }

            EnsureEncoding() ;
            if ( length > 0 )
            {
                result = encoding.GetString((byte[])(object)Borland.Delphi.Units.System.SubArray( dataBuffer , typeof(byte).TypeHandle , 0 , length ));
            }
            else 
            {   result = "" ;
            }
            return result;
        }
        /// <summary>
        /// Appends resource string 61790 to _buf, encodes the whole string and writes it. Returns
        /// the encoded byte count, appended part included; a null _buf writes the resource string
        /// alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteLine([System.Runtime.InteropServices.In]       string    _buf )
        {
            int result = 0;
            EnsureEncoding();
            byte[]    m;
            { string line; {  line = _buf + Strings.ResourceStrings.ResolveString(61790); }  m = encoding.GetBytes(line); };
            WriteBytes(m);
            if ( m != null )
                result = m.Length ;
            else
                result = 0 ;
            return result;
            
        }
        /// <summary>
        /// Reads up to _count bytes and decodes only the bytes actually read. The result is a byte
        /// count, not a character count; nothing read gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadString(            ref string _buf,
                                       [System.Runtime.InteropServices.In]       int _count )
        {
            int result = 0 ;
            byte[] bytes ;
            if ( _count < 0 )
            {
                bytes = new byte[ 0 ];
            }
            else
            {
                bytes = new byte[ _count ];
            }
            result = ReadBytesCnt(  ref bytes,  _count);
            EnsureEncoding() ;
            if ( result > 0 )
            {
                _buf = encoding.GetString((byte[])(object)Borland.Delphi.Units.System.SubArray( bytes , typeof(byte).TypeHandle , 0 , result ));
            }
            else 
            {   _buf = "" ;
            }
            bytes = null ;
            return result;
        }
        /// <summary>
        /// A null or empty string writes nothing and returns 0; otherwise returns the number of
        /// encoded bytes written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteString([System.Runtime.InteropServices.In]       string _buf )
        {
            int result = 0;
            if (  ( _buf != null ? _buf.Length: 0 ) <= 0 )
            {
                result = 0;
            }
            else 
            {   
                EnsureEncoding();
                byte[]    m;
                m = encoding.GetBytes(_buf);
                WriteBytes(m);
                if ( m != null )
                    result = m.Length ;
                else
                    result = 0 ;
            }
            return result;
            
        }
        /// <summary>
        /// Writes a fixed field of exactly _count bytes: the encoded bytes are cut off or padded
        /// with 0x20. Example: two encoded bytes with _count 4 write those two and then two 0x20
        /// bytes. _count of 0 or less writes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteStringCnt(            [System.Runtime.InteropServices.In]       string _buf,
                                           [System.Runtime.InteropServices.In]       int _count )
        {
            int result = 0 , last ;
            int index ;
            byte[] source;
            byte[] target;
            if ( _count <= 0 )
            {
                result = 0;
            }
            else 
            {   EnsureEncoding();
                target = new byte[ _count ];
                source = encoding.GetBytes(_buf);
                last = _count - 1;
                index = 0;
                if ( last >= index ) 
                {do
                {
                    // Positions past the encoded length, and any 0x00 byte in it, become 0x20.
                    if (  ( index >= ( source != null ? source.Length: 0) ) || ( source[ index ] == 0x0 ) )
                    {
                        target[ index ] = 0x20;
                    }
                    else
                    {
                        target[ index ] = source[ index ];
                    }
                }
                while ( ++index != ( last + 1)) ;
                }
                WriteBytes(target);
                if ( target != null )
                    result = target.Length ;
                else
                    result = 0 ;
            }
            return result;
            
        }
        /// <summary>
        /// Same fixed-field rule applied to _buf.ToString(); a null value gives a field of all
        /// 0x20, and a negative count writes an empty array and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteVarAsString(            [System.Runtime.InteropServices.In]       object    _buf,
                                             [System.Runtime.InteropServices.In]       int       _count )
        {
            int result = 0 , last ;
            int index ;
            EnsureEncoding() ;
            byte[] source;
            byte[] target;
            if ( _count < 0 )
            {
                target = new byte[ 0 ];
            }
            else
            {
                target = new byte[ _count ];
            }
            if ( _buf != null )
            {
                source = encoding.GetBytes(_buf.ToString());
            }
            else 
            {   source = null ;
            }
            last = _count - 1;
            index = 0;
            if ( last >= index ) 
            {do
            {
                if (  ( index >= ( source != null ? source.Length: 0) ) || ( source[ index ] == 0x0 ) )
                {
                    target[ index ] = 0x20;
                }
                else
                {
                    target[ index ] = source[ index ];
                }
            }
            while ( ++index != ( last + 1)) ;
            }
            WriteBytes(target);
            if ( target != null )
                result = target.Length ;
            else
                result = 0 ;
            return result;
            
        }
        /// <summary>
        /// Forwards to the two-argument Read, filling _buf from its start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadBytesCnt(            ref byte[]    _buf ,
                                         [System.Runtime.InteropServices.In]       int    _count )
        {
            int result = 0 ;
            result = Read(  ref _buf,  _count);
            return result;
        }
        /// <summary>
        /// Reads into a fresh array through ReadBytesSafe, then copies _count bytes into _buf at
        /// _offset; bytes past those actually read are copied as zeros. Returns the count actually
        /// read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadBytesCnt(                 ref byte[] _buf ,
                                             [System.Runtime.InteropServices.In]       int _count ,
                                             [System.Runtime.InteropServices.In]       int _offset )
        {
            int result = 0 ;
            byte[] bytes = null ;
            result = ReadBytesSafe(  ref bytes,  _count);
            System.Buffer.BlockCopy(bytes, 0, _buf, _offset, _count) ;
            return result;
        }
        /// <summary>
        /// Replaces _buf with a new array exactly _count long, keeping its first min(old length,
        /// _count) bytes, so Read fills an array of that exact length. Example: a 10-byte array
        /// with _count 4 becomes a 4-byte array holding the first 4 old bytes, which Read then
        /// overwrites as far as it gets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadBytesSafe(            ref byte[]    _buf ,
                                          [System.Runtime.InteropServices.In]       int    _count )
        {
            int result = 0 ;
            byte[] oldBuffer = _buf ;
            byte[] newBuffer ;
            int copyCount ;
            if ( _count < 0 )
            {
                newBuffer = new byte[ 0 ];
            }
            else
            {
                newBuffer = new byte[ _count ];
            }
            if (  ( _count > 0 ) && ( oldBuffer != null ) )
            {
                copyCount = oldBuffer.Length  ;
                if ( copyCount > _count )
                {
                    copyCount = _count  ;
                }
                if ( copyCount > 0 )
                    System.Array.Copy( oldBuffer , newBuffer , copyCount )  ;
            }
            _buf = newBuffer ;
            result = Read(  ref _buf,  _count);
            return result;
        }
        /// <summary>
        /// Writes the whole array; a null array is passed with a count of 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteBytes([System.Runtime.InteropServices.In]       byte[]    _buf )
        {
            WriteBuffer( _buf ,  ( _buf != null ? _buf.Length: 0));
        }
        /// <summary>
        /// Caps the count at the array length; for example, an 8-byte array with _count 20 writes 8
        /// bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteBytesCnt(            [System.Runtime.InteropServices.In]       byte[] _buf ,
                                  [System.Runtime.InteropServices.In]       int _count )
        {
            int length ;
            int count ;
            length = ( _buf != null ? _buf.Length: 0);
            count = System.Math.Min(length , _count);
            WriteBuffer( _buf , count);
        }
        /// <summary>
        /// Plain storage; a new value takes effect at the next EnsureEncoding, which rebuilds the
        /// encoding.
        /// </summary>
        [Browsable(false)]
        public int CodePage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                    int result = 0 ;
                    result = codePageValue;
                    return result;
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                    codePageValue = value;
                }
        }

        [Browsable(false)]
        public int OutCodePage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                    int result = 0 ;
                    result = outCodePageValue;
                    return result;
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                    outCodePageValue = value;
                }
        }

        /// <summary>
        /// Makes sure the GisStreams unit's static constructor has run before this class is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_Stream()
        {
            Bootstrap.RuntimeInitializer.Initialize() ;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
        }
    }
    
}
