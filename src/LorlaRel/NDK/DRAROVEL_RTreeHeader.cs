namespace LorlaRel.NDK
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Header of an R-tree index file, stored in page 0 as one 512-byte record: eight int32
    /// values low byte first (Magic at 0, Version at 4, Subversion at 8, Commited at 12,
    /// PageCount at 16, ItemCount at 20, LastFree at 24, Root at 28), then the copyright text as
    /// single-byte characters ending at the first 0 byte, up to the end of the page.
    /// </summary>
    public struct DRAROVEL_RTreeHeader
    {
        public int Magic;
        public int Version;
        public int Subversion;
        public int Commited;
        public int PageCount;
        public int ItemCount;
        public int LastFree;
        public int Root;
        public string Copyright;

        private const int TextOffset = 32;

        /// <summary>
        /// Size of the record in bytes: one whole page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SizeOf()
        {
            return 512;
        }

        /// <summary>
        /// Resets every field to zero and the copyright to an empty text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            Magic = 0;
            Version = 0;
            Subversion = 0;
            Commited = 0;
            PageCount = 0;
            ItemCount = 0;
            LastFree = 0;
            Root = 0;
            Copyright = "";
        }

        private static int readInt(byte[] _bytes, int _offset)
        {
            return _bytes[_offset] | (_bytes[_offset + 1] << 8) | (_bytes[_offset + 2] << 16) | (_bytes[_offset + 3] << 24);
        }

        private static void writeInt(byte[] _bytes, int _offset, int _value)
        {
            _bytes[_offset] = (byte)(_value & 255);
            _bytes[_offset + 1] = (byte)((_value >> 8) & 255);
            _bytes[_offset + 2] = (byte)((_value >> 16) & 255);
            _bytes[_offset + 3] = (byte)((_value >> 24) & 255);
        }

        /// <summary>
        /// Fills the fields from a record read from the file; _bytes must hold SizeOf bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BytesToStructure(byte[] _bytes)
        {
            Magic = readInt(_bytes, 0);
            Version = readInt(_bytes, 4);
            Subversion = readInt(_bytes, 8);
            Commited = readInt(_bytes, 12);
            PageCount = readInt(_bytes, 16);
            ItemCount = readInt(_bytes, 20);
            LastFree = readInt(_bytes, 24);
            Root = readInt(_bytes, 28);
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = TextOffset; i < SizeOf() && _bytes[i] != 0; i++)
                text.Append((char)_bytes[i]);
            Copyright = text.ToString();
        }

        /// <summary>
        /// The record as written to the file, SizeOf bytes long. A copyright longer than the
        /// room left in the page is cut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] StructureToBytes()
        {
            byte[] result = new byte[SizeOf()];
            writeInt(result, 0, Magic);
            writeInt(result, 4, Version);
            writeInt(result, 8, Subversion);
            writeInt(result, 12, Commited);
            writeInt(result, 16, PageCount);
            writeInt(result, 20, ItemCount);
            writeInt(result, 24, LastFree);
            writeInt(result, 28, Root);
            string text = Copyright ?? "";
            for (int i = 0; i < text.Length && TextOffset + i < SizeOf() - 1; i++)
                result[TextOffset + i] = (byte)text[i];
            return result;
        }
    }
}
