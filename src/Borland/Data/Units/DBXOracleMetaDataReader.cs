using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	/// <summary>
	/// Unit class for the Oracle metadata reader, with the same dependency order as the ASA reader
	/// unit.
	/// </summary>
	public sealed class DBXOracleMetaDataReader
	{
		#region Static Constructor

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXOracleMetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Runs after the SysUtils unit and the other dependencies are initialized.
			EnsureOracleReaderLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Empty hook; calling it ensures the Oracle reader unit is initialized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureOracleReaderLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		/// <summary>
		/// Never read; references the custom and concrete Oracle reader types.
		/// </summary>
		private static class OracleReaderHolder
		{
			#pragma warning disable 169
			private static TDBXOracleCustomMetaDataReader customReader;
			private static TDBXOracleMetaDataReader reader;
			#pragma warning restore 169

		}


		#endregion
	}
}
