using System;
using System.IO;
using Borland.Data;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class DbxConnectionFactoryTests
	{
		[Fact]
		public void IniFileFactoryReadsDriversAndConnectionsFromTheirFiles()
		{
			string folder = Path.Combine(Path.GetTempPath(), "lorlarel-dbx-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string drivers = Path.Combine(folder, "dbxdrivers.ini");
			string connections = Path.Combine(folder, "dbxconnections.ini");
			File.WriteAllText(drivers, "[ConnectionNames]\r\nPg=1\r\n\r\n[Pg]\r\nDriverName=Pg\r\nLibraryName= pgdrv.so \r\n");
			File.WriteAllText(connections, "[Office]\r\nDriverName=Pg\r\nHostName= srv \r\nDatabase=gis\r\n\r\n[Home]\r\nDriverName=Pg\r\n");
			// Without a connections file there is no factory.
			Assert.Null(TDBXConnectionFactory.CreateFromIniFile(TDBXConnectionFactory.FactoryClassRef.Instance, drivers, Path.Combine(folder, "none.ini")));
			TDBXIniFileConnectionFactoryEx factory = (TDBXIniFileConnectionFactoryEx)TDBXConnectionFactory.CreateFromIniFile(
				TDBXConnectionFactory.FactoryClassRef.Instance, drivers, connections);
			try
			{

				TStringList items = new TStringList();
				factory.GetConnectionItems(items);
				Assert.Equal(2, items.Count);
				Assert.Equal("Office", items.get_Strings(0));
				Assert.Equal("Home", items.get_Strings(1));

				TDBXProperties office = factory.GetConnectionProperties("Office");
				// Values are trimmed, and a connection gets its section name as Name.
				Assert.Equal("srv", office["HostName"]);
				Assert.Equal("gis", office["Database"]);
				Assert.Equal("Office", office["Name"]);

				TStringList driverNames = new TStringList();
				factory.GetDriverItems(driverNames);
				Assert.Equal(1, driverNames.Count);
				Assert.Equal("pgdrv.so", factory.GetDriverProperties("Pg")["LibraryName"]);

				Assert.Throws<TDBXError>(() => factory.GetConnectionProperties("Nowhere"));
			}
			finally
			{
				factory.Dispose();
				Directory.Delete(folder, true);
			}
		}
	}
}
