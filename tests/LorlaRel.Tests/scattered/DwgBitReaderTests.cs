using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class DwgBitReaderTests
	{
		[Fact]
		public void BitShortWithByteCodeReadsAcrossByteBoundary()
		{
			// 01 (bit short holding one byte) followed by the byte 0x2A, packed from the top bit:
			// 01001010 10000000.
			T_DWG_Bits bits = new T_DWG_Bits();
			bits.chain = new byte[] { 0x4A, 0x80, 0x00 };
			bits.count = 3;
			T_DWG_ByteUtils reader = new T_DWG_ByteUtils();

			uint value = reader.bit_read_BS(ref bits);

			Assert.Equal(42u, value);
			Assert.Equal(1u, bits.offset);
			Assert.Equal((byte)2, bits.bits);
			Assert.Equal((byte)0, reader.bit_read_B(ref bits));
		}

		[Fact]
		public void HandleTakesCodeAndCountFromItsFirstByte()
		{
			// Code 4, two handle bytes 0x01 0x02: value 0x0102.
			T_DWG_Bits bits = new T_DWG_Bits();
			bits.chain = new byte[] { 0x42, 0x01, 0x02, 0x00 };
			bits.count = 4;
			T_DWG_Handler handle = new T_DWG_Handler();
			T_DWG_ByteUtils reader = new T_DWG_ByteUtils();

			int result = reader.bit_read_H(ref bits, ref handle);

			Assert.Equal(0, result);
			Assert.Equal((byte)4, handle.code);
			Assert.Equal((byte)2, handle.count);
			Assert.Equal(0x0102u, handle.value);
		}
	}
}
