using System.IO;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class IniFileTests
	{
		[Fact]
		public void MemIniFileReadsWritesAndSavesSections()
		{
			string path = Path.Combine(Path.GetTempPath(), "rtl-ini-" + Path.GetRandomFileName());
			try
			{
				File.WriteAllText(path, "; comment\r\n[Main]\r\nName = Map one \r\nZoom=3\r\n\r\n[Other]\r\nKey=Value\r\n");
				TMemIniFile ini = new TMemIniFile(path);
				Assert.Equal("Map one", ini.ReadString("main", "NAME", "none"));
				Assert.Equal("none", ini.ReadString("Main", "Missing", "none"));
				Assert.Equal(3, ini.ReadInteger("Main", "Zoom", 0));

				ini.WriteString("Main", "Zoom", "4");
				ini.WriteString("New", "A", "1");
				ini.DeleteKey("Main", "Name");
				ini.EraseSection("Other");

				TStringList names = new TStringList();
				ini.ReadSections(names);
				Assert.Equal(new[] { "Main", "New" }, StringListTests.Items(names));
				TStringList values = new TStringList();
				ini.ReadSectionValues("Main", values);
				Assert.Equal(new[] { "Zoom=4" }, StringListTests.Items(values));

				Assert.Equal("Map one", new TMemIniFile(path).ReadString("Main", "Name", ""));
				ini.UpdateFile();
				TMemIniFile reread = new TMemIniFile(path);
				Assert.Equal("", reread.ReadString("Main", "Name", ""));
				Assert.Equal("4", reread.ReadString("Main", "Zoom", ""));
				Assert.Equal("1", reread.ReadString("New", "A", ""));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void IniFileWritesEachChangeAtOnce()
		{
			string path = Path.Combine(Path.GetTempPath(), "rtl-ini-" + Path.GetRandomFileName());
			try
			{
				TIniFile ini = new TIniFile(path);
				ini.WriteString("S", "K", "V");
				Assert.Equal("V", new TIniFile(path).ReadString("S", "K", ""));
				TStringList keys = new TStringList();
				new TIniFile(path).ReadSection("S", keys);
				Assert.Equal(new[] { "K" }, StringListTests.Items(keys));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
