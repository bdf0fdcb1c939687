using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	/// <summary>
	/// Unit class for the metadata command factory, with the resource key for an unknown data type.
	/// </summary>
	public sealed class DBXMetaDataCommandFactory
	{
		[Borland.Delphi.TResourceKeyString]
		public const string SUnknownDataType = @"Borland.Data.DBXMetaDataCommandFactory:SUnknownDataType";

		#region Static Constructor

		/// <summary>
		/// ClassRegistry is started early because factories register with it. The reader-storage
		/// and command units come last, after the units they themselves depend on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataCommandFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommandFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ClassRegistry).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSqlScanner).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXReaderTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommand).TypeHandle);
			EnsureCommandFactoryLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Empty hook; a call to it guarantees the factory unit is initialized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureCommandFactoryLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		/// <summary>
		/// Unused fields that keep the factory and provider context types referenced.
		/// </summary>
		private static class CommandFactoryHolder
		{
			#pragma warning disable 169
			private static TDBXMetaDataCommandFactory commandFactory;
			private static TDBXDataExpressProviderContext providerContext;
			#pragma warning restore 169

		}


		#endregion
	}
}
