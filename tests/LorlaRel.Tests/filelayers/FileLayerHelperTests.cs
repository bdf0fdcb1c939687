using System;
using System.IO;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class FileLayerHelperTests
	{
		[Fact]
		public void IniFileListsSectionsAndValues()
		{
			string path = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N") + ".ini");
			DRAROVEL_IniFile ini = new DRAROVEL_IniFile(path);
			try
			{
				ini.WriteString("Main", "Colour", "red");
				ini.WriteString("Extra", "Size", "12");

				Borland.Vcl.TStringList values = new Borland.Vcl.TStringList();
				ini.ReadSectionValues("main", values);
				Assert.Equal(1, values.Count);
				Assert.Equal("Colour=red", values.get_Strings(0));

				Borland.Vcl.TStringList keys = new Borland.Vcl.TStringList();
				ini.ReadSection("Extra", keys);
				Assert.Equal("Size", keys.get_Strings(0));

				Borland.Vcl.TStringList all = new Borland.Vcl.TStringList();
				ini.GetStrings(all);
				Assert.Equal(new[] { "[Main]", "Colour=red", "", "[Extra]", "Size=12" },
					new[] { all.get_Strings(0), all.get_Strings(1), all.get_Strings(2), all.get_Strings(3), all.get_Strings(4) });
			}
			finally
			{
				ini.Dispose();
				if (File.Exists(path)) File.Delete(path);
			}
		}

		[Fact]
		public void IniFileReadsASectionWrittenAgainAfterItsErase()
		{
			DRAROVEL_IniFile ini = new DRAROVEL_IniFile("");
			try
			{
				ini.WriteString("Main", "Colour", "red");
				Assert.Equal("red", ini.ReadString("Main", "Colour", ""));
				ini.EraseSection("Main");
				ini.WriteString("Main", "Colour", "blue");
				Assert.Equal("blue", ini.ReadString("Main", "Colour", ""));
			}
			finally
			{
				ini.Dispose();
			}
		}

		[Fact]
		public void PathPartsComeFromTheResolvedAliasAndTheServerNameIsWhole()
		{
			LorlaRel.NDK.Units.GisDefs.GisAliasList().Add("PATHPARTSDIR", "/data/some/longer/folder");

			Assert.Equal("roads.shp", LorlaRel.NDK.Units.GisDefs.GetFileName("<#PATHPARTSDIR#>/roads.shp"));
			Assert.Equal("example.com", LorlaRel.NDK.Units.GisDefs.GetServerName("http://example.com"));
		}

		[Fact]
		public void GisIniSavedTwiceKeepsTheFirstSaveAsItsBackup()
		{
			string dir = Path.Combine(Path.GetTempPath(), "gisini-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string path = Path.Combine(dir, "layer.ini");
				DRAROVEL_Ini ini = new DRAROVEL_Ini(null, path);
				ini.WriteString("Colour", "red", "");
				ini.Save();
				Assert.False(ini.MustSave);
				ini.WriteString("Colour", "blue", "");
				ini.Save();

				// the second save copies the file as the first one wrote it to the backup first
				string backup = LorlaRel.NDK.Units.GisDefs.GetBackupName(path);
				Assert.Equal(2, Directory.GetFiles(dir).Length);
				Assert.Contains("Colour=blue", File.ReadAllText(path));
				Assert.Contains("Colour=red", File.ReadAllText(backup));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void GisIniNamesAFileBesideItRelativeToItsFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "gisini-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string image = Path.Combine(dir, "fill.bmp");
				using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(4, 4))
					b.Save(image, System.Drawing.Imaging.ImageFormat.Bmp);
				DRAROVEL_Bitmap pattern = new DRAROVEL_Bitmap((System.Drawing.Image)null);
				pattern.LoadFromFile(image);
				DRAROVEL_Ini ini = new DRAROVEL_Ini(null, Path.Combine(dir, "layer.ini"));
				ini.WriteBitmap("Pattern", pattern, null);
				Assert.Equal("fill.bmp", ini.ReadString("Pattern", ""));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void LineBitmapsAreSavedToTheIniAndLoadedBack()
		{
			string dir = Path.Combine(Path.GetTempPath(), "lineini-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string image = Path.Combine(dir, "fill.bmp");
				using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(4, 4))
					b.Save(image, System.Drawing.Imaging.ImageFormat.Bmp);
				DRAROVEL_Bitmap pattern = new DRAROVEL_Bitmap((System.Drawing.Image)null);
				pattern.LoadFromFile(image);
				// a second section, measured against the first; named colours throughout
				DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
				layer.ParamsList.Add();
				foreach (int i in new[] { 0, 1 })
				{
					((DRAROVEL_ParamsSectionVector)layer.ParamsList[i]).Line.Color = System.Drawing.Color.Red;
					((DRAROVEL_ParamsSectionVector)layer.ParamsList[i]).Line.OutlineColor = System.Drawing.Color.Red;
				}
				DRAROVEL_ParamsLine saved = ((DRAROVEL_ParamsSectionVector)layer.ParamsList[1]).Line;
				saved.AssignBitmap(pattern);
				saved.AssignOutlineBitmap(pattern);
				DRAROVEL_Ini ini = new DRAROVEL_Ini(null, Path.Combine(dir, "layer.ini"));
				saved.SaveToIni(ini);

				DRAROVEL_ParamsLine loaded = new DRAROVEL_ParamsSectionVector().Line;
				loaded.LoadFromIni(ini);
				Assert.Equal(image, loaded.RestoreBitmap().Path);
				Assert.Equal(image, loaded.RestoreOutlineBitmap().Path);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void LayerWhoseNativeLibraryIsMissingFailsToOpen()
		{
			// the OGR layer goes to the library's folder, looks for it beside this module, then
			// by name alone
			DRAROVEL_LayerOGR layer = new DRAROVEL_LayerOGR();
			layer.Path = Path.Combine(Path.GetTempPath(), "missing.gml");
			Assert.Throws<EGIS_Exception>(() => layer.Open());
		}

		[Fact]
		public void SaxHandlerEscapesAndStripsText()
		{
			T_SaxHandler handler = new T_SaxHandler();
			Assert.Equal("a&lt;b &amp; &apos;c&apos; &quot;d&quot;&gt;", handler.escape_text("a<b & 'c' \"d\">"));
			Assert.Equal("", handler.escape_text(null));
			Assert.Equal("a b c", handler.remove_whites_fast("a\tb\r\nc"));
		}

		[Fact]
		public void PaletteEntriesArePackedBlueFirst()
		{
			Assert.Equal(0x00030201u, Interop.NativeMethods.MakeRgbQuad(1, 2, 3));
		}

		[Fact]
		public void EcwProjectionTableKnowsUtmAndMgaZones()
		{
			Gis.ProjectionLists.ViewBuffer buffer = new Gis.ProjectionLists.ViewBuffer();
			App.Contexts.CoordinateSystemCollection list = new App.Contexts.CoordinateSystemCollection();
			list.Context = buffer;
			LorlaRel.NDK.Units.GisLayerECW.RegisterProjections(ref list);
			LorlaRel.NDK.Units.GisLayerECW.AddCoordinateSystems(ref list);

			Gis.ProjectionEntries.ProjectionEntry north = buffer.ByWKT("NUTM33");
			Assert.NotNull(north);
			Assert.Equal(9807, north.Code);
			Assert.Equal(15.0 * Math.PI / 180, north.Parameters.CentralMeridian, 9);
			Assert.Equal(0.0, north.Parameters.FalseNorthing);
			Assert.Equal(10000000.0, buffer.ByWKT("SUTM33").Parameters.FalseNorthing);
			Assert.Equal(147.0 * Math.PI / 180, buffer.ByWKT("MGA55").Parameters.CentralMeridian, 9);
		}

		[Fact]
		public void EcwProjectionTableGivesTheNad83NewJerseyAndNewYorkEastZonesTheirScale()
		{
			// EPSG 32111 and 32115: 74 30 W, 38 50 N, false easting 150000 m, scale 0.9999. The
			// list fills itself from the ECW tables when it is made.
			Gis.ProjectionLists.ViewBuffer buffer = new Gis.ProjectionLists.ViewBuffer();

			int found = 0;
			for (int i = 0; i < buffer.Count(); i++)
			{
				DRAROVEL_CSProjParameters prm = ((Gis.ProjectionEntries.ProjectionEntry)buffer[i]).Parameters;
				if (Math.Abs(prm.CentralMeridian + 74.5 * Math.PI / 180) > 1e-8 || Math.Abs(prm.FalseEasting - 150000) > 0.001)
					continue;
				Assert.Equal(0.9999, prm.ScaleFactor, 9);
				found++;
			}
			Assert.Equal(4, found);
		}

		[Fact]
		public void EcwViewStructuresHaveTheSdkLayout()
		{
			// NCSFileViewSetInfo: pointer, band count, band list, window, size, block counts and
			// the world window; the doubles start after the 13 fields before them.
			int pointer = IntPtr.Size;
			int offset = (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(DRAROVEL_LayerECW_NCSFileViewSetInfo), "nBlocksInView");
			Assert.True(offset >= pointer * 2 + 4 * 7);
			Assert.Equal(0, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(DRAROVEL_LayerECW_NCSViewFileInfo), "nSizeX"));
		}
	}
}
