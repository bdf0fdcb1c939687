namespace LorlaRel.NDK {
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Block-aware little-endian reader under the MapInfo MAP and ID files. Values are read at
    /// Position, which moves on by the size read. A MAP file is made of blocks (512 bytes unless
    /// the header says otherwise); coordinate blocks (type 3) and tool blocks (type 5) start with
    /// an 8-byte head (type, used bytes, next block of the chain), and data running past the used
    /// bytes of such a block goes on right after the head of the next block of the chain. The
    /// reads follow that chain, so a polyline or a style table spread over several blocks reads
    /// as one run.
    /// </summary>
    public class DRAROVEL_FileTAB_MAPInternal : DRAROVEL_BaseObjectDisposable {
        /// <summary>Block type of coordinate blocks.</summary>
        public const int BlockTypeCoord = 3;
        /// <summary>Block type of tool (style) blocks.</summary>
        public const int BlockTypeTool = 5;
        /// <summary>Size of the head of a chained block.</summary>
        public const int ChainedBlockHead = 8;

        protected internal FileStream stream;
        protected internal string path;
        protected internal bool writable;
        protected internal int blockSize = 512;
        /// <summary>Start of the block the last value was read from, -1 before any read.</summary>
        protected internal long lastBlock = -1;
        private long position;
        private readonly byte[] scratch = new byte[8];

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_FileTAB_MAPInternal(string _path, bool _write) : base() {
            path = _path;
            writable = _write;
            try {
                if (_write)
                    stream = new FileStream(_path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                else
                    stream = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (IOException) {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, _path, 0);
            }
            catch (UnauthorizedAccessException) {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, _path, 0);
            }
        }

        /// <summary>Byte offset of the next read.</summary>
        public long Position {
            get { return position; }
            set { position = value; lastBlock = -1; }
        }

        /// <summary>Length of the file in bytes.</summary>
        public long Size {
            get { return stream == null ? 0 : stream.Length; }
        }

        /// <summary>
        /// Drops whatever the stream holds in its buffer, so the next reads see the file as it is
        /// on disk now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void FlushBuffer() {
            if (stream == null) return;
            if (writable) stream.Flush();
            // Seeking makes the FileStream discard its read buffer.
            stream.Seek(0, SeekOrigin.Begin);
            lastBlock = -1;
            cachedBlock = -1;
        }

        /// <summary>Moves Position on by _count bytes, following the block chain.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Move(long _count) {
            while (_count > 0) {
                long block = blockOf(position);
                if (position > 0 && position % blockSize == 0 && lastBlock >= 0 && isChained(lastBlock))
                    block = lastBlock;
                if (!isChained(block)) {
                    position += _count;
                    return;
                }
                long end = dataEnd(block);
                long avail = end - position;
                if (_count < avail) {
                    position += _count;
                    lastBlock = block;
                    return;
                }
                _count -= Math.Max(0, avail);
                int next = readInt32At(block + 4);
                if (next <= 0) {
                    position = end + _count;
                    return;
                }
                position = next + ChainedBlockHead;
                lastBlock = next;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ReadByte() {
            fetch(1);
            return scratch[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ushort ReadWord() {
            fetch(2);
            return BitConverter.ToUInt16(scratch, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public short ReadSmallint() {
            fetch(2);
            return BitConverter.ToInt16(scratch, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ReadLongword() {
            fetch(4);
            return BitConverter.ToUInt32(scratch, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadLongint() {
            fetch(4);
            return BitConverter.ToInt32(scratch, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ReadDouble() {
            fetch(8);
            return BitConverter.ToDouble(scratch, 0);
        }

        /// <summary>
        /// Reads _count bytes into scratch at Position. When Position stands at the end of the
        /// used bytes of a chained block, the read goes on in the next block of the chain.
        /// </summary>
        private void fetch(int _count) {
            long block = blockOf(position);
            // A block filled to its last byte leaves Position on the next physical block; the
            // block read from last is the one whose chain counts.
            if (lastBlock >= 0 && lastBlock != block && isChained(lastBlock) && position == dataEnd(lastBlock))
                block = lastBlock;
            if (isChained(block) && position + _count > dataEnd(block) && position >= dataEnd(block)) {
                int next = readInt32At(block + 4);
                if (next > 0) {
                    position = next + ChainedBlockHead;
                    block = next;
                }
            }
            readAt(position, scratch, _count);
            position += _count;
            lastBlock = block;
        }

        protected internal long blockOf(long _offset) {
            return _offset - (_offset % blockSize);
        }

        /// <summary>True for a coordinate or tool block (never for the header block at 0).</summary>
        protected internal bool isChained(long _block) {
            if (_block <= 0 || stream == null || _block + ChainedBlockHead > stream.Length) return false;
            loadBlockHead(_block);
            return cachedType == BlockTypeCoord || cachedType == BlockTypeTool;
        }

        /// <summary>End of the used bytes of a chained block: head plus the used count.</summary>
        protected internal long dataEnd(long _block) {
            loadBlockHead(_block);
            return _block + ChainedBlockHead + Math.Max(0, Math.Min(cachedUsed, blockSize - ChainedBlockHead));
        }

        // Type and used count of the block whose head was read last; most reads stay in one block.
        private long cachedBlock = -1;
        private int cachedType;
        private int cachedUsed;

        private void loadBlockHead(long _block) {
            if (_block == cachedBlock) return;
            cachedType = readInt16At(_block);
            cachedUsed = readInt16At(_block + 2);
            cachedBlock = _block;
        }

        protected internal int readInt16At(long _offset) {
            byte[] b = new byte[2];
            readAt(_offset, b, 2);
            return BitConverter.ToInt16(b, 0);
        }

        protected internal int readInt32At(long _offset) {
            byte[] b = new byte[4];
            readAt(_offset, b, 4);
            return BitConverter.ToInt32(b, 0);
        }

        /// <summary>Reads exactly _count bytes at _offset; a read past the end raises a read error.</summary>
        protected internal void readAt(long _offset, byte[] _buffer, int _count) {
            if (stream == null || _offset < 0 || _offset + _count > stream.Length)
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, path, (int)Math.Min(int.MaxValue, Math.Max(0, _offset)));
            stream.Seek(_offset, SeekOrigin.Begin);
            int done = 0;
            while (done < _count) {
                int n = stream.Read(_buffer, done, _count - done);
                if (n <= 0)
                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, path, (int)Math.Min(int.MaxValue, _offset));
                done += n;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void doDestroy() {
            if (stream != null) {
                stream.Dispose();
                stream = null;
            }
            base.doDestroy();
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FileTAB_MAPInternalClass : DRAROVEL_BaseObjectDisposable.DisposableClassInfo {
            public static FileTAB_MAPInternalClass Instance = new FileTAB_MAPInternalClass();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileTAB_MAPInternalClass() {
                FInstanceTypeHandle = typeof(DRAROVEL_FileTAB_MAPInternal).TypeHandle;
                FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string _path, bool _write) {
                return new DRAROVEL_FileTAB_MAPInternal(_path, _write);
            }
        }
    }
}
