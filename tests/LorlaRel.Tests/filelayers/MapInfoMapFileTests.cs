using System;
using System.IO;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The MapInfo MAP and ID readers on small files written here: header and style table,
	/// compressed and full coordinates, reads running over a chain of coordinate blocks.
	/// </summary>
	public class MapInfoMapFileTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "tab-" + Guid.NewGuid().ToString("N"));

		public MapInfoMapFileTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private static void I16(byte[] b, int p, int v) { BitConverter.GetBytes((short)v).CopyTo(b, p); }
		private static void I32(byte[] b, int p, int v) { BitConverter.GetBytes(v).CopyTo(b, p); }
		private static void F64(byte[] b, int p, double v) { BitConverter.GetBytes(v).CopyTo(b, p); }

		private string WriteMap()
		{
			byte[] b = new byte[3072];
			// Header block.
			I32(b, 0x100, 42424242);
			I16(b, 0x104, 300);
			I16(b, 0x106, 512);
			I32(b, 0x110, 0); I32(b, 0x114, 0); I32(b, 0x118, 10000); I32(b, 0x11C, 20000);
			I32(b, 0x138, 1024);          // first tool block
			b[0x161] = 1;                 // origin quadrant 1
			b[0x164] = 1;                 // one pen
			b[0x16D] = 1; b[0x16F] = 7;   // projection 1, units 7
			F64(b, 0x170, 1000); F64(b, 0x178, 1000);
			F64(b, 0x190, 15.0);          // first projection parameter
			// Object block at 512: centre (1000, 2000); a compressed point record.
			I16(b, 512, 2); I16(b, 514, 10); I32(b, 516, 1000); I32(b, 520, 2000);
			b[532] = 1; I32(b, 533, 7); I16(b, 537, 500); I16(b, 539, -250); b[541] = 3;
			// Tool block at 1024 with one pen: width 2, pattern 2, red.
			I16(b, 1024, 5); I16(b, 1026, 12); I32(b, 1028, 0);
			b[1032] = 1; I32(b, 1033, 1); b[1037] = 2; b[1038] = 2; b[1039] = 0;
			b[1040] = 0xFF; b[1041] = 0; b[1042] = 0;
			// Coordinate block at 1536, full (504 bytes = 63 pairs), continued at 2560.
			I16(b, 1536, 3); I16(b, 1538, 504); I32(b, 1540, 2560);
			for (int i = 0; i < 63; i++) { I32(b, 1544 + i * 8, i * 1000); I32(b, 1548 + i * 8, 0); }
			// Block 2048 is unrelated (an object block); the chain skips it.
			I16(b, 2048, 2);
			I16(b, 2560, 3); I16(b, 2562, 8); I32(b, 2564, 0);
			I32(b, 2568, 99000); I32(b, 2572, 5000);
			string path = Path.Combine(dir, "t.map");
			File.WriteAllBytes(path, b);
			return path;
		}

		[Fact]
		public void HeaderStylesAndRecordsAreRead()
		{
			DRAROVEL_FileTAB_MAP map = new DRAROVEL_FileTAB_MAP(WriteMap(), false);
			try
			{
				map.CursorOpen(0);
				map.ReadHeader();
				Assert.Equal(300, map.Version);
				Assert.Equal(1, map.CoordOriginQuadrant);
				Assert.Equal(7, map.UnitsId);
				Assert.Equal(15.0, map.ProjParams[0]);
				Assert.Equal(10.0, map.Extent.XMax);
				Assert.Equal(20.0, map.Extent.YMax);

				Assert.Single(map.TabPenDef);
				Assert.Equal(2, map.TabPenDef[0].nLinePattern);
				Assert.Equal(0xFF0000, map.TabPenDef[0].rgbColor);

				map.Position = 532;
				DRAROVEL_RecordTAB_MAP rec = map.ReadRecord(0);
				Assert.Equal(1, rec.RecordType);
				Assert.Equal(7, rec.RecordNumber);
				map.ReadCenterFromBlock(0);
				DRAROVEL_Point p = map.ReadCoordinate(true, 0);
				Assert.Equal(1.5, p.X, 9);
				Assert.Equal(1.75, p.Y, 9);
				Assert.Equal(3, map.ReadByte());
			}
			finally
			{
				map.Free();
			}
		}

		[Fact]
		public void CoordinatesFollowTheBlockChain()
		{
			DRAROVEL_FileTAB_MAP map = new DRAROVEL_FileTAB_MAP(WriteMap(), false);
			try
			{
				map.CursorOpen(0);
				map.ReadHeader();
				map.Position = 1544;
				DRAROVEL_Point last = default(DRAROVEL_Point);
				for (int i = 0; i < 64; i++)
					last = map.ReadCoordinate(false, 0);
				Assert.Equal(99.0, last.X, 9);
				Assert.Equal(5.0, last.Y, 9);
			}
			finally
			{
				map.Free();
			}
		}

		[Fact]
		public void IdFileGivesTheRecordOffsets()
		{
			string path = Path.Combine(dir, "t.id");
			byte[] b = new byte[12];
			I32(b, 0, 532); I32(b, 4, 0); I32(b, 8, 600);
			File.WriteAllBytes(path, b);
			DRAROVEL_FileTAB_ID id = new DRAROVEL_FileTAB_ID(path, false);
			try
			{
				Assert.Equal(3, id.RecordsCount);
				Assert.Equal(532, id.ReadRecord(1, 0).Offset);
				Assert.Equal(0, id.ReadRecord(2, 0).Offset);
				Assert.Equal(600, id.ReadRecord(3, 0).Offset);
				Assert.Equal(0, id.ReadRecord(4, 0).Offset);
			}
			finally
			{
				id.Free();
			}
		}

		[Fact]
		public void PrerecognitionCodesMatchTheTypeLines()
		{
			Assert.Equal(1, (int)DRAROVEL_FileTABPrerecognition.TAB_DBF);
			Assert.Equal(4, (int)DRAROVEL_FileTABPrerecognition.Raster);
		}
	}
}
