using System;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class SdeRasterSampleTests
	{
		[Fact]
		public void BigEndianSamplesAreRead()
		{
			byte[] block = { 9, 0, 0, 1, 2, 0xFF, 0xFF, 0xFF, 0xFE };
			Assert.Equal(258, GisLayerSDERaster.SwapInteger(block, 1));
			Assert.Equal(-2, GisLayerSDERaster.SwapInteger(block, 5));

			byte[] d = BitConverter.GetBytes(1.5);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(d);
			Assert.Equal(1.5, GisLayerSDERaster.SwapDouble(d, 0));
		}

		[Fact]
		public void PackedSamplesAreUnpackedOneByteEach()
		{
			byte[] bits = { 0xB0 };
			GisLayerSDERaster.UnpackBits(1, 4, ref bits, 1);
			Assert.Equal(new byte[] { 1, 0, 1, 1 }, bits);

			byte[] nibbles = { 0xAB, 0x10 };
			GisLayerSDERaster.UnpackBits(1, 3, ref nibbles, 4);
			Assert.Equal(new byte[] { 0x0A, 0x0B, 0 }, nibbles);
		}

		[Fact]
		public void RecachedTileIsReadBackWithItsNewBytes()
		{
			var layer = new App.SdeRaster.RasterSubLayer();
			var band = new TileData.TileBlock();
			layer.bandList.Add(band);
			layer.tileBufferSize = 2;
			var cache = (LayerCache.EntryList)layer.tileCache;
			var tile = new Borland.Vcl.TPoint(1, 2);
			band.RawBuffer = new byte[] { 1, 2 };
			Assert.False(cache.FindOrAdd(0, tile, 1));
			band.RawBuffer = new byte[] { 3, 4 };
			Assert.True(cache.FindOrAdd(0, tile, 1));
			band.RawBuffer = new byte[2];
			Assert.True(cache.TryRead(0, tile, 1, 1));
			Assert.Equal(new byte[] { 3, 4 }, band.RawBuffer);
		}
	}
}
