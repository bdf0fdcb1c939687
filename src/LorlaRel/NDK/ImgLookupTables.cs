namespace LorlaRel.NDK {
    /// <summary>
    /// Byte table for 1-bit IMG tiles: IMAGINE stores the first pixel of a byte in its lowest
    /// bit, a Windows bitmap in its highest, so each byte's bit order is reversed
    /// (0x01 becomes 0x80, 0x03 becomes 0xC0). Georaster reverses its 1-bit rows with it too.
    /// </summary>
    internal static class GrayLookupTables {
        internal static readonly byte[] Table = build();

        private static byte[] build() {
            byte[] t = new byte[256];
            for (int v = 0; v < 256; v++) {
                int r = 0;
                for (int bit = 0; bit < 8; bit++)
                    if ((v & (1 << bit)) != 0) r |= 0x80 >> bit;
                t[v] = (byte)r;
            }
            return t;
        }
    }

    /// <summary>
    /// Byte table for 4-bit IMG tiles: IMAGINE stores the first pixel of a byte in its low
    /// nibble, a Windows bitmap in its high nibble, so the nibbles are swapped (0x12 becomes 0x21).
    /// </summary>
    internal static class ColorLookupTables {
        internal static readonly byte[] Table = build();

        private static byte[] build() {
            byte[] t = new byte[256];
            for (int v = 0; v < 256; v++)
                t[v] = (byte)(((v & 0x0F) << 4) | (v >> 4));
            return t;
        }
    }
}
