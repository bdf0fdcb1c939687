using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    /// Unit of the SDE raster layer: readers of the big-endian samples of a raster block and the
    /// unpacking of 1-bit and 4-bit blocks.
    /// </summary>
    public sealed class GisLayerSDERaster
    {
        /// <summary>
        /// Runs once per app domain, on first access to any member of this class.
        /// </summary>
        static GisLayerSDERaster()
        {
            GisLayerSDERaster.InitSDERasterLayer();
        }

        public static void InitSDERasterLayer()
        {
        }

        /// <summary>
        /// Reads a 4-byte signed integer stored big-endian at _off. The array is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SwapInteger(
            [In] byte[] _arr,
            [In] int _off
        )
        {
            return GisFileSDTS.ReadBigEndianInt32(_arr, _off);
        }

        /// <summary>
        /// Reads an 8-byte float stored big-endian at _off. The array is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double SwapDouble(
            [In] byte[] _arr,
            [In] int _off
        )
        {
            long bits = 0;
            for (int i = 0; i < 8; i++)
                bits = (bits << 8) | _arr[_off + i];
            return BitConverter.Int64BitsToDouble(bits);
        }

        /// <summary>
        /// Unpacks a block of 1-bit or 4-bit samples (most significant bits first) into one byte a
        /// sample. The first _packedSize bytes of _buffer hold the packed samples; afterwards
        /// _buffer holds _size bytes, the samples past the packed data being 0.
        /// </summary>
        /// <param name="_packedSize">
        /// number of packed bytes
        /// </param>
        /// <param name="_size">
        /// number of samples (bytes) after unpacking
        /// </param>
        /// <param name="_buffer">
        /// block buffer; replaced by the unpacked one
        /// </param>
        /// <param name="_bits">
        /// bits a sample, 1 or 4
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnpackBits(
            [In] int _packedSize,
            [In] int _size,
            ref byte[] _buffer,
            [In] int _bits
        )
        {
            if ((_bits != 1) && (_bits != 4))
                return;
            byte[] result = new byte[_size < 0 ? 0 : _size];
            int perByte = 8 / _bits;
            int mask = (1 << _bits) - 1;
            int available = _buffer == null ? 0 : Math.Min(_packedSize, _buffer.Length);
            for (int i = 0; i < result.Length; i++)
            {
                int src = i / perByte;
                if (src >= available)
                    break;
                int shift = 8 - _bits * (i % perByte + 1);
                result[i] = (byte)((_buffer[src] >> shift) & mask);
            }
            _buffer = result;
        }
    }
}
