using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	/// <summary>
	/// Makes sure the metadata helper unit and string support are initialized before the scanner.
	/// </summary>
	public sealed class DBXSqlScanner : Object
	{
		/// <summary>
		/// Fields only reference the scanner type.
		/// </summary>
		private class SqlScannerHolder
		{
			private TDBXSqlScanner sqlScanner;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXSqlScanner()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXSqlScanner).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Empty initializer; kept as the unit's start-up hook.
			InitializeSqlScanner();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeSqlScanner()
		{
		}
	}
}
