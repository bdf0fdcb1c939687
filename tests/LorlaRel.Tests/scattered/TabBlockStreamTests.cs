using System;
using System.IO;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class TabBlockStreamTests
	{
		private static string TempPath(string extension)
		{
			return Path.Combine(Path.GetTempPath(), "lorlarel-" + Guid.NewGuid().ToString("N") + extension);
		}

		[Fact]
		public void IdFileReadsBackTheEntriesWrittenAcrossChunks()
		{
			string path = TempPath(".id");
			try
			{
				Storage.IndexedStreams.IndexedFileStream ids = new Storage.IndexedStreams.IndexedFileStream(
					path, null, DRAROVEL_StreamMode.gisStreamCreate, null, null);
				// 130 entries: the last two lie in the second 512-byte chunk.
				for (int index = 1; index <= 130; index++)
				{
					ids.WriteIndexEntry(index, index * 10);
				}
				// Going back into the first chunk loads it from the file before changing entry 2.
				ids.WriteIndexEntry(2, 777);
				ids.CloseWriter();
				ids.Dispose();

				byte[] bytes = File.ReadAllBytes(path);
				Assert.Equal(130 * 4, bytes.Length);
				Assert.Equal(10, BitConverter.ToInt32(bytes, 0));
				Assert.Equal(777, BitConverter.ToInt32(bytes, 4));
				Assert.Equal(1280, BitConverter.ToInt32(bytes, 127 * 4));
				Assert.Equal(1300, BitConverter.ToInt32(bytes, 129 * 4));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void MapFileGetsHeaderBlockAndPointsRoundTripThroughItsScale()
		{
			string path = TempPath(".map");
			string idPath = Path.ChangeExtension(path, ".id");
			try
			{
				TabFileStorage.TabFileStream map = new TabFileStorage.TabFileStream(
					path, null, DRAROVEL_StreamMode.gisStreamCreate, null, null);
				DRAROVEL_Extent extent = GisDefs.GisExtent(0, 0, 100, 100);
				map.UpdateExtent(ref extent);

				// The extent fills -1e9..1e9, so its centre is the origin.
				Borland.Vcl.TPoint centre = map.ToPixelPoint(GisDefs.GisPoint(50, 50), false);
				Assert.Equal(0, centre.X);
				Assert.Equal(0, centre.Y);
				DRAROVEL_Point back = map.ToGisPoint(map.ToPixelPoint(GisDefs.GisPoint(12.5, 80), false));
				Assert.Equal(12.5, back.X, 6);
				Assert.Equal(80, back.Y, 6);

				map.ReleaseAll();
				map.Dispose();

				byte[] bytes = File.ReadAllBytes(path);
				// Header block, then the block holding the (empty) style table.
				Assert.Equal(1024, bytes.Length);
				Assert.Equal(42424242, BitConverter.ToInt32(bytes, 256));
				Assert.Equal(GisFileTAB.TabLookupTable[1], bytes[1]);
				Assert.True(File.Exists(idPath));
				Assert.Equal(0L, new FileInfo(idPath).Length);
			}
			finally
			{
				File.Delete(path);
				File.Delete(idPath);
			}
		}

		[Fact]
		public void StyleTableKeepsItsFontsWhenTheMapFileIsReadBack()
		{
			string path = TempPath(".map");
			string idPath = Path.ChangeExtension(path, ".id");
			try
			{
				TabFileStorage.TabFileStream map = new TabFileStorage.TabFileStream(
					path, null, DRAROVEL_StreamMode.gisStreamCreate, null, null);
				DRAROVEL_TABPenDef pen = default(DRAROVEL_TABPenDef);
				pen.nLinePattern = 2;
				Assert.Equal(1, map.GetPenIndex(pen));
				foreach (string name in new[] { "Arial", "Courier New" })
				{
					DRAROVEL_TABFontDef font = default(DRAROVEL_TABFontDef);
					font.__Initialize__();
					name.CopyTo(0, font.szFontName, 0, name.Length);
					map.GetFontIndex(font);
				}
				map.ReleaseAll();
				map.Dispose();

				DRAROVEL_FileTAB_MAP reader = new DRAROVEL_FileTAB_MAP(path, false);
				try
				{
					reader.CursorOpen(0);
					reader.ReadHeader();
					Assert.Single(reader.TabPenDef);
					Assert.Equal(2, reader.TabFontDef.Length);
					Assert.Equal("Courier New", new string(reader.TabFontDef[1].szFontName).TrimEnd('\0'));
				}
				finally
				{
					reader.Free();
				}
			}
			finally
			{
				File.Delete(path);
				File.Delete(idPath);
			}
		}

		[Fact]
		public void AFullRootMovesItsEntriesDownAndHoldsOnlyNodes()
		{
			string path = TempPath(".map");
			string idPath = Path.ChangeExtension(path, ".id");
			try
			{
				TabFileStorage.TabFileStream map = new TabFileStorage.TabFileStream(
					path, null, DRAROVEL_StreamMode.gisStreamCreate, null, null);
				// Zeroed bytes stand in for the data blocks the entries point at.
				map.Position = 0;
				map.WriteBuffer(new byte[32768], 32768);
				SpatialIndex.RTreeNode root = new SpatialIndex.RTreeNode(default(BlockModes.AccessMode), true);
				root.InitNewBlock(map, 512, map.Allocator.NextOffset());
				root.BlockFile = map.Allocator;

				// The 26th entry finds the root full with 25.
				for (int index = 0; index < 26; index++)
				{
					root.Insert(GisFileTAB.MakeRect(index * 10, 0, index * 10 + 5, 5), 20000 + index, false);
				}

				Assert.Equal(2, root.EntryCount);
				Assert.All(new[] { root.Entries[0].Reserved, root.Entries[1].Reserved }, offset => Assert.True(offset < 20000));
				Assert.Equal(255, root.GetBounds().XMax);
				map.Dispose();
			}
			finally
			{
				File.Delete(path);
				File.Delete(idPath);
			}
		}
	}
}
